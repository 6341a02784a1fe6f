/*
 * A spawn point that wanders inside the square simulation area and bounces off its edges. Each
 * frame its velocity gets a small random push and is capped at radius / 10000, then the position
 * moves by velocity times frame time times a drift multiplier. Static fields follow the drift and
 * size settings through subscriptions. InitWithRadius must be called after creation to set radius,
 * scale, starting velocity and instance listeners, and OnDestroy removes those listeners.
 */
using System;
using UnityEngine;
using SettingScripts;

namespace SimulationScripts
{
    public class PelletSpawnPoint : MonoBehaviour
    {
        private static readonly FloatSetting PelletSpawnDrift = GameSettings.Instance.pelletSpawnDrift;
        private static readonly FloatSetting SimulationSize = GameSettings.Instance.SimulationSize;

        /// <summary>
        /// Static initializers run in declaration order, so PelletSpawnDrift is set before it is
        /// used here. The setting is a base-10 exponent: 0 gives a multiplier of 1, 1 gives 10, and
        /// -1 gives 0.1.
        /// </summary>
        public static float pelletSpawnDrift = Mathf.Pow(10, SettingSubscriber.Subscribe(
            PelletSpawnDrift,
            UpdatePelletSpawnDrift
        ));
        private static float simulationSize = SettingSubscriber.Subscribe(
            SimulationSize,
            UpdateSimulationSize
        );

        public Vector2 pos => transform.position;
        public Vector2 vel;
        public SpriteRenderer sr;

        public float radius;
        public float radiusInTenThousands;
        public float spawnBoundaries;

        public int index;

        private static void UpdatePelletSpawnDrift(float val) => pelletSpawnDrift = Mathf.Pow(10, val);
        private static void UpdateSimulationSize(float val) => simulationSize = val;

        /// <summary>
        /// The two unused parameters give it the shape of a setting-change listener; points move
        /// within plus or minus simulationSize - radius, so the whole circle stays inside.
        /// </summary>
        private void UpdateBoundaries(float a = 0, float b = 0) =>
            spawnBoundaries = simulationSize - radius;

        public void InitWithRadius(float spawnRadius)
        {
            radius = spawnRadius;
            UpdateBoundaries();
            SimulationSize.OnValueChange.AddListener(UpdateBoundaries);

            // Visibility startup
            ToggleVisibility(UserSettings.ShowFertility.val);
            UserSettings.ShowFertility.OnValueChange.AddListener(ToggleVisibility);

            // Serves as both the starting speed and the speed cap; a radius of 500 gives 0.05.
            radiusInTenThousands = spawnRadius / 10000;
            transform.localScale = Vector3.one * spawnRadius;
            vel = UnityEngine.Random.insideUnitCircle.normalized * radiusInTenThousands;
        }

        void Update()
        {
            // The random push is at most a tenth of the cap per second, so the direction changes
            // gradually.
            vel += UnityEngine.Random.insideUnitCircle * Time.deltaTime * radiusInTenThousands / 10;
            if (vel.magnitude > radiusInTenThousands) vel = vel.normalized * radiusInTenThousands;

            var newPos = transform.position + (Vector3)vel * Time.deltaTime * pelletSpawnDrift;

            // Crossing a wall clamps the axis to the wall and reverses that velocity component.
            // With a boundary of 950, an x of -960 becomes -950 and vel.x flips sign.
            if (Mathf.Abs(newPos.x) > spawnBoundaries)
            {
                newPos.x = Mathf.Sign(newPos.x) * spawnBoundaries;
                vel.x *= -1;
            }

            if (Mathf.Abs(newPos.y) > spawnBoundaries)
            {
                newPos.y = Mathf.Sign(newPos.y) * spawnBoundaries;
                vel.y *= -1;
            }

            transform.position = newPos;
        }

        /// <summary>
        /// The second parameter is unused and only matches the listener signature.
        /// </summary>
        public void ToggleVisibility(bool view, bool prevView = false)
        {
            sr.enabled = view;
        }

        void OnDestroy()
        {
            SimulationSize.OnValueChange.RemoveListener(UpdateBoundaries);
            UserSettings.ShowFertility.OnValueChange.RemoveListener(ToggleVisibility);
        }
    }
}
