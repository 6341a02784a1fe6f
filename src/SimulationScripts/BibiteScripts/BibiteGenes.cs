using UnityEngine;

namespace SimulationScripts.BibiteScripts
{
    public class BibiteGenes : MonoBehaviour
    {
        /// <summary>
        /// One slot per gene, in the order ConstManager.ConstantizeGenes gives (18 is the diet).
        /// </summary>
        public float[] genes = new float[28];
        public string speciesTag;
    }
}
