using System;

namespace SimulationScripts
{
    /// <summary>
    /// What a pellet or a stomach content is made of.
    /// </summary>
    public class MatterMaterial
    {
        public string Name;

        public MatterMaterial(string name)
        {
            Name = name;
        }
    }

    public static class MatterMaterialManager
    {
        public static readonly MatterMaterial Plant = new MatterMaterial("Plant");
        public static readonly MatterMaterial Meat = new MatterMaterial("Meat");

        private static readonly MatterMaterial[] Materials = { Plant, Meat };

        /// <summary>
        /// The material of that name, or null.
        /// </summary>
        public static MatterMaterial FindMaterial(string name)
        {
            return Array.Find(Materials, material => material.Name == name);
        }
    }
}
