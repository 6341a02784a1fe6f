namespace SimulationScripts
{
    /// <summary>
    /// Number and energy of the plant pellets in the world, kept by MatterPellet.
    /// </summary>
    public static class PlantCounter
    {
        public static int Count;
        public static double Biomass;
    }

    /// <summary>
    /// Number and energy of the meat pellets in the world, kept by MatterPellet.
    /// </summary>
    public static class MeatCounter
    {
        public static int Count;
        public static double Biomass;
    }
}
