using SimulationScripts;
using UnityEngine;

namespace ManagementScripts
{
    /// <summary>
    /// Makes the world's objects and holds them: pellets under pelletHolder, creatures and eggs
    /// under bibiteHolder.
    /// </summary>
    public class WorldObjectsSpawner : MonoBehaviour
    {
        public static WorldObjectsSpawner Instance { get; private set; }

        public GameObject pelletHolder;
        public GameObject bibiteHolder;

        private void Awake()
        {
            Instance = this;
        }

        public GameObject GenerateNewPlantPellet(Vector3 position)
        {
            var pellet = new GameObject("PlantPellet");
            pellet.transform.position = position;
            pellet.transform.parent = pelletHolder.transform;
            pellet.AddComponent<MatterPellet>();
            return pellet;
        }
    }
}
