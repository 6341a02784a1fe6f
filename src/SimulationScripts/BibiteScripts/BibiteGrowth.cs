/*
 * Holds one public float, maturity, with no behaviour of its own.
 */
using UnityEngine;

namespace SimulationScripts.BibiteScripts
{
    public class BibiteGrowth : MonoBehaviour
    {
        public float maturity;
    }
}
