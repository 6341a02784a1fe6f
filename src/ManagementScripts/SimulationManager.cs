using SimulationScripts;
using UnityEngine;

namespace ManagementScripts
{
    /// <summary>
    /// Runs the simulation scene: a new simulation starts its pellet spawner.
    /// </summary>
    public class SimulationManager : MonoBehaviour
    {
        public static SimulationManager Instance { get; private set; }

        public PelletSpawner pelletSpawner;

        private void Awake()
        {
            Instance = this;
        }

        private void Start()
        {
            pelletSpawner.StartSpawner();
        }
    }
}
