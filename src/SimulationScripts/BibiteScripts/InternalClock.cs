/*
 * Holds one public float, timeAlive, with no behaviour of its own.
 */
using UnityEngine;

namespace SimulationScripts.BibiteScripts
{
    public class InternalClock : MonoBehaviour
    {
        public float timeAlive;
    }
}
