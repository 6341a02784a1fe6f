/*
 * Holds one public float, energy; Scenes gives its sample egg 30.
 */
using UnityEngine;

namespace SimulationScripts.BibiteScripts
{
    public class EggHatching : MonoBehaviour
    {
        public float energy;
    }
}
