/*
 * Rots a meat pellet over time by draining its energy once it has existed long enough. Three
 * static settings are read once through Subscribe and kept current by callbacks, so every instance
 * shares the same switch, delay and rate. Each frame Update ages the pellet, and once rot applies
 * it removes energy through MatterPellet.RemoveEnergy. SaveState and LoadState round-trip the age
 * and the total rotted, so decay resumes where it stopped.
 */
using Newtonsoft.Json.Linq;
using ScriptHelpers;
using SettingScripts;
using UnityEngine;

namespace SimulationScripts
{
    public class MeatDecay : MonoBehaviour, ISaveable
    {
        private static readonly BoolSetting MeatRot = GameSettings.Instance.meatRot;

        private static readonly FloatSetting MeatRotTime =
            GameSettings.Instance.meatRotTime;

        private static readonly FloatSetting MeatRotRate =
            GameSettings.Instance.meatRotRate;

        /// <summary>
        /// The Subscribe return value seeds each static copy, and the matching Update callback
        /// below overwrites it when the setting changes.
        /// </summary>
        private static bool meatRot = MeatRot.Subscribe(UpdateMeatRot);
        private static float meatRotTime = MeatRotTime.Subscribe(UpdateMeatRotTime);
        private static float meatRotRate = MeatRotRate.Subscribe(UpdateMeatRotRate);

        [SerializeField] private float timeAlive = 0;

        [SerializeField] private float rotAmount = 0;

        private MatterPellet pellet;
        private PelletSpawner biosys;


        private static void UpdateMeatRot(bool val)
        {
            meatRot = val;
        }

        private static void UpdateMeatRotTime(float val)
        {
            meatRotTime = val;
        }

        private static void UpdateMeatRotRate(float val)
        {
            meatRotRate = val;
        }

        private void Awake()
        {
            pellet = GetComponent<MatterPellet>();
            biosys = ManagementScripts.SimulationManager.Instance.pelletSpawner;
        }


        // Update is called once per frame
        private void Update()
        {
            timeAlive += Time.deltaTime;

            // Age keeps counting while rot is off, so turning rot on later makes old meat start
            // rotting at once. Example: delay 10, rate 2 means that from ten seconds on, about 2
            // energy per second is removed.
            if (!meatRot || timeAlive < meatRotTime) return;

            var rotThisFrame = Time.deltaTime * meatRotRate;

            rotAmount += rotThisFrame;


            pellet.RemoveEnergy(rotThisFrame);
        }

        public JObject SaveState()
        {
            var save = new JObject();

            save["timeAlive"] = timeAlive;
            save["rotAmount"] = rotAmount;

            return save;
        }

        public void LoadState(JObject state)
        {
            rotAmount = (float)state["rotAmount"];
            timeAlive = (float)state["timeAlive"];
        }
    }
}
