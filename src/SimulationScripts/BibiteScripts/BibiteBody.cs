using UnityEngine;

namespace SimulationScripts.BibiteScripts
{
    public class BibiteBody : MonoBehaviour
    {
        public BodyResource Health = new BodyResource();
        public BodyResource Energy = new BodyResource();
        public float d2Size;
        public BibiteStomach stomach;

        /// <summary>
        /// The energy the creature holds: its stored energy and the energy built into its health.
        /// </summary>
        public float TotalEnergy => Energy.Amount + Health.Amount;
    }

    /// <summary>
    /// An amount that a body holds, up to its maximum.
    /// </summary>
    public class BodyResource
    {
        public float Amount;
        public float MaxAmount;
    }
}
