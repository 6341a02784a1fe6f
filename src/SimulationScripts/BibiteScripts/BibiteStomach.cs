using System.Collections.Generic;
using UnityEngine;

namespace SimulationScripts.BibiteScripts
{
    public class BibiteStomach : MonoBehaviour
    {
        public BibiteGenes gene;
        public List<StomachContent> stomachContents = new List<StomachContent>();
    }

    /// <summary>
    /// An amount of one material in the stomach, eaten in chunks, digested as well as the affinity
    /// for it allows.
    /// </summary>
    public class StomachContent
    {
        public MatterMaterial Material;
        public float Amount;
        public float AverageChunkAmount;
        public float Affinity;
    }
}
