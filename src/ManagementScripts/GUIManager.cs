/*
 * Keeps a static reference to the most recently awakened instance and writes world counts and
 * energy totals into one Text, one figure per line.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ManagementScripts
{
    public class GUIManager : MonoBehaviour
    {
        /// <summary>
        /// Each Awake overwrites this, so a second GUIManager replaces the first.
        /// </summary>
        public static GUIManager Instance { get; private set; }

        public Text biomassText;

        private void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Counts print as integers and energies with F0, so 1234.6 shows as "1235 E". The first
        /// energy argument, biomass, is labelled Free biomass.
        /// </summary>
        public void updateBiomass(int numPellets, int numMeats, int numBibites, int numEggs, float biomass,
            float entityBiomass, float activeBibiteEnergy, float eggBiomass, float plantMass, float meatMass)
        {
            biomassText.text =
                $"Plant pellets: {numPellets}\n" +
                $"Meat pellets: {numMeats}\n" +
                $"Creatures: {numBibites}\n" +
                $"Eggs: {numEggs}\n" +
                $"Free biomass: {biomass:F0} E\n" +
                $"Pellet biomass: {entityBiomass:F0} E\n" +
                $"Creature energy: {activeBibiteEnergy:F0} E\n" +
                $"Egg biomass: {eggBiomass:F0} E\n" +
                $"Plant mass: {plantMass:F0} E\n" +
                $"Meat mass: {meatMass:F0} E";
        }
    }
}
