/*
 * Keeps a clock of simulation time and an average frame rate. Each frame, Update splits elapsed
 * seconds into hours, minutes and seconds and appends the unscaled frame duration to a rolling
 * sample list. FPSCounter, also read through FPS, averages that list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace OneUseScripts
{
    public class Time_keeper : MonoBehaviour
    {
        public float simulationStarttime;
        /// <summary>
        /// Seconds added to the elapsed time, so the clock can start ahead of zero; Start resets it
        /// to zero.
        /// </summary>
        public float simulationOffsettime;


        List<float> deltatimes = new List<float>();
        private const int nFPSSamples = 100;


        public int hours;
        public int minutes;
        public int seconds;

        public int calc;


        public float FPS
        {
            get { return FPSCounter(); }
        }


        // Use this for initialization
        void Start()
        {
            simulationStarttime = Time.time;
            simulationOffsettime = 0;
            hours = 0;
            minutes = 0;
            seconds = 0;
            calc = 0;
        }

        // Update is called once per frame
        void Update()
        {
            // Example: 3725.4 elapsed seconds floor to 3725, giving seconds 5, then 3720/60 = 62,
            // minutes 2, and hours (62-2)/60 = 1; hours has no upper cap.
            calc = Mathf.FloorToInt(Time.time - simulationStarttime + simulationOffsettime);
            seconds = calc % 60;
            calc -= seconds;
            calc /= 60;
            minutes = calc % 60;
            calc -= minutes;
            hours = calc / 60;

            // The check runs before the add, so the list settles at nFPSSamples + 1 = 101 samples.
            if (deltatimes.Count > nFPSSamples)
            {
                deltatimes.RemoveAt(0);
            }
            deltatimes.Add(Time.unscaledDeltaTime);
        }

        public float FPSCounter()
        {
            if (deltatimes != null && deltatimes.Count > 0)
            {
                float sum = 0.0f;
                for (int i = 0; i < deltatimes.Count; ++i)
                    sum += deltatimes[i];

                // Sample count over total time is the inverse of the mean frame time, e.g. 100
                // samples summing to 2.0 s give 50 FPS; before the first Update the list is empty
                // and 0 is returned.
                return deltatimes.Count / sum;
            }
            else
                return 0;
        }
    }
}
