/*
 * Shows a preview of pellet spawner stats (count, radius, coverage and drift speed) computed from
 * the current setting values. InitializePreview registers the five settings before calling the
 * base, and UpdatePreview recomputes the figures through the same PelletSpawner helpers.
 */
using System.Collections.Generic;
using SettingScripts;
using SimulationScripts;
using UnityEngine;
using UIScripts.InfoHandles;

namespace UIScripts
{
    public class SpawnerPreviewer : TemporarySettingsPreviewer
    {
        public FloatValueTextHandle spawnerNumber;
        public FloatValueTextHandle spawnerRadius;
        public FloatValueTextHandle spawnerCoverage;
        public FloatValueTextHandle spawnerDrift;

        public override void InitializePreview()
        {
            settings = new List<ChangingSetting>()
            {
                GameSettings.Instance.SimulationSize,
                GameSettings.Instance.pelletSpawnSlicingFactor,
                GameSettings.Instance.pelletSpawnSlicingPower,
                GameSettings.Instance.pelletSpawnSizeFactor,
                GameSettings.Instance.pelletSpawnDrift,
            };
            base.InitializePreview();
        }

        protected override void UpdatePreview()
        {
            var simulationSize = GameSettings.Instance.SimulationSize.val;
            var sliceFactor = GameSettings.Instance.pelletSpawnSlicingFactor.val;
            var spawnSlicingPower = GameSettings.Instance.pelletSpawnSlicingPower.val;
            var spawnSizeFactor = GameSettings.Instance.pelletSpawnSizeFactor.val;

            var nSpawners = PelletSpawner.ComputeNSpawnPoints(sliceFactor, spawnSlicingPower);
            var spawnerRad = PelletSpawner.ComputeSpawnRadius(simulationSize, spawnSizeFactor, nSpawners);
            var spawnCoverage = spawnSizeFactor * spawnSizeFactor;
            // Uses the static multiplier that PelletSpawnPoint tracks, times the spawn point's
            // speed cap radius / 10000, so it matches the top speed of a live spawn point.
            var drift = spawnerRad / 10_000 * PelletSpawnPoint.pelletSpawnDrift;
            // Shows enough decimals for the first two significant digits: drift 0.05 gives
            // floor(log10) = -2 and so 3 decimals, while drift 12 gives 0.
            var driftPrecision = Mathf.Max(1 - Mathf.FloorToInt(Mathf.Log10(drift)), 0);

            spawnerDrift.precision = driftPrecision;
            spawnerNumber.UpdateValue(nSpawners);
            spawnerRadius.UpdateValue(spawnerRad);
            spawnerCoverage.UpdateValue(spawnCoverage);
            spawnerDrift.UpdateValue(drift);

            base.UpdatePreview();
        }
    }
}
