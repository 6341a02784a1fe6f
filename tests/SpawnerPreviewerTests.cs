/*
 * Tests the spawner preview in the settings scene, which shows four texts: spawner number, radius,
 * coverage and drift. The texts must match the current settings when the scene starts and update
 * as soon as a setting changes, with no frame in between.
 */
using Host;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    using SettingScripts;

    public class SpawnerPreviewerTests : EngineTest
    {
        private static string[] Preview()
        {
            return new[]
            {
                Find<Text>("SpawnerNumber").text, Find<Text>("SpawnerRadius").text,
                Find<Text>("SpawnerCoverage").text, Find<Text>("SpawnerDrift").text,
            };
        }

        [Fact]
        public void PreviewShowsTheCurrentSettingsAndIsRedrawnWhenOneChanges()
        {
            Scenes.Load("settings");
            Frames(1);
            Assert.Equal(new[] { "11", "452", "1.00", "0.045" }, Preview());

            GameSettings.Instance.pelletSpawnSizeFactor.val = 0.5f;
            // Halving the size factor halves the radius, 452 to 226, and quarters the coverage,
            // 1.00 to 0.25.
            Assert.Equal(new[] { "11", "226", "0.25", "0.023" }, Preview());

            GameSettings.Instance.pelletSpawnSlicingPower.val = 4;
            GameSettings.Instance.SimulationSize.val = 2000;
            // Raising the slicing power and the size changes the number, radius and drift
            // together.
            Assert.Equal(new[] { "16", "250", "0.25", "0.025" }, Preview());
        }

        [Fact]
        public void DriftDecimalsFollowItsSize()
        {
            Scenes.Load("settings");
            Frames(1);

            // The number of decimals in the drift text falls as the value grows: 0.45, then 4.5,
            // then 15 with none.
            GameSettings.Instance.pelletSpawnDrift.val = 1;
            Assert.Equal("0.45", Preview()[3]);
            GameSettings.Instance.pelletSpawnDrift.val = 2;
            Assert.Equal("4.5", Preview()[3]);
            GameSettings.Instance.pelletSpawnSlicingPower.val = 0;
            Assert.Equal("15", Preview()[3]);
        }
    }
}
