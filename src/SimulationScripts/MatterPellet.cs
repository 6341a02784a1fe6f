using UnityEngine;

namespace SimulationScripts
{
    /// <summary>
    /// A pellet of plant or meat holding energy. It is counted from its initialization until it is
    /// destroyed, which happens once its energy is gone.
    /// </summary>
    public class MatterPellet : MonoBehaviour
    {
        public MatterMaterial material = MatterMaterialManager.Plant;
        public float energy;

        private bool counted;

        public void InitializePellet(float energy)
        {
            this.energy = energy;
            Count(1, energy);
            counted = true;
        }

        /// <summary>
        /// Removes up to amount and returns what was removed.
        /// </summary>
        public float RemoveEnergy(float amount)
        {
            var removed = Mathf.Min(amount, energy);
            energy -= removed;
            if (counted) Count(0, -removed);
            if (energy <= 0) Destroy(gameObject);
            return removed;
        }

        private void OnDestroy()
        {
            if (counted) Count(-1, -energy);
            counted = false;
        }

        private void Count(int pellets, float biomass)
        {
            if (material == MatterMaterialManager.Meat)
            {
                MeatCounter.Count += pellets;
                MeatCounter.Biomass += biomass;
            }
            else
            {
                PlantCounter.Count += pellets;
                PlantCounter.Biomass += biomass;
            }
        }
    }
}
