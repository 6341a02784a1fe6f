/*
 * Tests the simulation scene: the pellet spawner, its spawn points and meat decay. SimulationTest
 * seeds Unity's random generator and sets biomassDensity before loading so each run is repeatable.
 * The main rule checked is that energy is kept: the spawner's free biomass plus pellet energy plus
 * the creature and egg equals biomassDensity times SimulationSize squared, and PlantCounter and
 * MeatCounter match the pellets under PelletHolder. Spawn points move inside a boundary tied to
 * SimulationSize, and meat pellets lose energy after a delay and are removed when empty.
 */
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    using SettingScripts;
    using SimulationScripts;

    public abstract class SimulationTest : EngineTest
    {
        /// <summary>
        /// The creature's and the egg's energy in the simulation scene.
        /// </summary>
        protected const float CreatureAndEggEnergy = 80 + 40 + 30;

        protected PelletSpawner spawner;

        protected void LoadSimulation()
        {
            // A fixed seed makes pellet placement and counts the same in every run.
            Random.InitState(1);
            GameSettings.Instance.biomassDensity.val = 0.05f;
            Scenes.Load("simulation");
            Frames(1);
            spawner = Find<PelletSpawner>("SimulationManager");
        }

        protected static float PelletEnergy()
        {
            // Sums the energy of every direct child of PelletHolder, plant and meat pellets alike.
            return GameObject.Find("PelletHolder").transform.Cast<Transform>()
                .Sum(child => child.GetComponent<MatterPellet>().energy);
        }
    }

    public class PelletSpawnerTests : SimulationTest
    {
        [Fact]
        public void SpawnerSeedsPelletsAndCountsBiomassThatAddsUpToTheTotal()
        {
            LoadSimulation();
            var gui = Find<Text>("GUIManager");
            // Cleared so the StartsWith check proves the GUI rewrote the text during the following
            // frames.
            gui.text = "";
            Frames(70);

            Assert.StartsWith("Plant pellets: ", gui.text);
            Assert.InRange(PlantCounter.Count, 700, 1000);
            Assert.Equal(PelletEnergy(), PlantCounter.Biomass + MeatCounter.Biomass, 0.5);
            spawner.UpdateBiomass();
            // The scene holds one meat pellet, one creature and one egg besides the plant pellets.
            Assert.StartsWith($"Plant pellets: {PlantCounter.Count}\nMeat pellets: 1\nCreatures: 1\nEggs: 1", gui.text);
            // 0.05 × 1500 × 1500 = 112500 in total; after the size and density change below,
            // UpdateBiomass must recompute free biomass so the total becomes 0.1 × 2000 × 2000 =
            // 400000.
            Assert.Equal(0.05 * 1500 * 1500, spawner.biomass + PelletEnergy() + CreatureAndEggEnergy, 0.5);
            GameSettings.Instance.SimulationSize.val = 2000;
            GameSettings.Instance.biomassDensity.val = 0.1f;
            spawner.UpdateBiomass();
            Assert.Equal(0.1 * 2000 * 2000, spawner.biomass + PelletEnergy() + CreatureAndEggEnergy, 0.5);
        }

        [Fact]
        public void GrowthMovesFreeBiomassIntoPelletsAtTheCurrentRate()
        {
            LoadSimulation();
            spawner.UpdateBiomass();
            var before = spawner.biomass;
            Frames(30);
            // 30 frames are 0.5 s, so the test expects 0.5 × 150e-6 × 1500² = 168.75 to leave free
            // biomass for pellets.
            Assert.Equal(before - 0.5 * 150e-6 * 1500 * 1500, spawner.biomass, 0.5);

            GameSettings.Instance.plantGrowth.val = 0;
            before = spawner.biomass;
            Frames(20);
            // With plantGrowth at 0 free biomass must stay exactly the same.
            Assert.Equal(before, spawner.biomass);
        }

        [Fact]
        public void PelletsSpawnAroundTheSpawnPointsWhereTheyAreNow()
        {
            LoadSimulation();
            var points = spawner.transform.Cast<Transform>().ToArray();
            Assert.Equal(11, points.Length);
            Assert.All(points, point => Assert.NotNull(point.GetComponent<PelletSpawnPoint>()));

            float MeanDistance()
            {
                foreach (var point in points) point.position = new Vector3(100, 200, 0);
                return Enumerable.Range(0, 2000)
                    .Average(i => (spawner.GetSpawnPoint() - new Vector3(100, 200, 0)).magnitude);
            }
            var spread = MeanDistance();
            Assert.InRange(spread, 150, 300);
            // No frame runs inside MeanDistance, so the first point having left (100, 200) shows
            // that GetSpawnPoint itself moves the points.
            Assert.NotEqual(new Vector3(100, 200, 0), points[0].position);

            GameSettings.Instance.pelletSpawnConcentration.val = 2.5f;
            // A higher concentration must pull spawns in, to under 80% of the earlier mean
            // distance.
            Assert.True(MeanDistance() < spread * 0.8f);
        }

        [Fact]
        public void RecyclingTakesEnergyBackFromPelletsUpToTheAmount()
        {
            LoadSimulation();
            spawner.UpdateBiomass();
            var free = spawner.biomass;
            var pellets = PelletEnergy();

            var count = PlantCounter.Count + MeatCounter.Count;

            // Asks for 1000 more than the free biomass, so exactly 1000 must be taken out of
            // pellets.
            spawner.RecyclePellets(free + 1000);

            Assert.Equal(free + 1000, spawner.biomass, 0.5);
            Assert.Equal(pellets - 1000, PelletEnergy(), 0.5);
            Assert.Equal(PelletEnergy(), PlantCounter.Biomass + MeatCounter.Biomass, 0.5);
            // Pellets emptied by recycling leave PelletHolder only after a frame, when its child
            // count and the counters agree again.
            Frames(1);
            Assert.Equal(GameObject.Find("PelletHolder").transform.childCount, PlantCounter.Count + MeatCounter.Count);
            Assert.True(PlantCounter.Count + MeatCounter.Count < count);
        }
    }

    public class PelletSpawnPointTests : SimulationTest
    {
        [Fact]
        public void PointBouncesAtItsBoundaryWhichFollowsTheSimulationSize()
        {
            GameSettings.Instance.pelletSpawnDrift.val = 2;
            LoadSimulation();
            var point = Find<PelletSpawnPoint>("PelletSpawnPoint");
            // The boundary is SimulationSize minus the point's radius.
            Assert.Equal(1500 - point.radius, point.spawnBoundaries);
            point.transform.position = new Vector3(point.spawnBoundaries - 1, 0, 0);
            // The point starts 1 unit inside the boundary, moving outward.
            point.vel = new Vector2(point.radiusInTenThousands, 0);

            for (var i = 0; i < 60; i++)
            {
                Frames(1);
                Assert.InRange(point.pos.x, -point.spawnBoundaries, point.spawnBoundaries);
            }
            // After 60 frames inside the bounds the velocity has reversed and the point has moved
            // back inward.
            Assert.True(point.vel.x < 0);
            Assert.True(point.pos.x < point.spawnBoundaries - 1);

            GameSettings.Instance.SimulationSize.val = 2000;
            // The boundary follows a size change at once, without a frame.
            Assert.Equal(2000 - point.radius, point.spawnBoundaries);
        }

        [Fact]
        public void VisibilityFollowsShowFertilityUntilThePointIsDestroyed()
        {
            LoadSimulation();
            var point = Find<PelletSpawnPoint>("PelletSpawnPoint");
            // Hidden at first because Dispose always leaves ShowFertility off.
            Assert.False(point.sr.enabled);
            Find<Toggle>("ShowFertility").isOn = true;
            Assert.True(point.sr.enabled);

            Object.Destroy(point.gameObject);
            // Destroy takes effect at the end of a frame; afterwards changes to ShowFertility and
            // SimulationSize must no longer reach the point, so its sprite stays on and its
            // boundary stays at the 1500 value.
            Frames(1);
            UserSettings.ShowFertility.val = false;
            GameSettings.Instance.SimulationSize.val = 2000;
            Assert.True(point.sr.enabled);
            Assert.Equal(1500 - point.radius, point.spawnBoundaries);
        }
    }

    public class MeatDecayTests : SimulationTest
    {
        [Fact]
        public void MeatRotsAtTheRateAfterTheDelayOnlyWhileRotIsOn()
        {
            GameSettings.Instance.meatRotTime.val = 1;
            GameSettings.Instance.meatRotRate.val = 6;
            LoadSimulation();
            var meat = Find<MatterPellet>("MeatPellet");

            Frames(50);
            // After 50 frames, under the 1 s delay, no energy has rotted.
            Assert.Equal(100, meat.energy);
            Frames(69);
            // 119 frames are about 1.98 s, roughly 0.98 s past the delay, and at 6 per second that
            // removes about 5.9, leaving about 94.1.
            Assert.InRange(meat.energy, 93.8f, 94.2f);
            Assert.Equal(meat.energy, MeatCounter.Biomass, 0.01);

            GameSettings.Instance.meatRot.val = false;
            var energy = meat.energy;
            Frames(60);
            // With meatRot off, energy stays exactly where it was.
            Assert.Equal(energy, meat.energy);
        }

        [Fact]
        public void StateLoadedIntoANewPelletCarriesItsAge()
        {
            GameSettings.Instance.meatRotTime.val = 10;
            LoadSimulation();
            Frames(59);
            var state = Find<MeatDecay>("MeatPellet").SaveState();
            // With the frame in LoadSimulation, 60 frames at 1/60 make 1 s alive.
            Assert.Equal(1, (float)state["timeAlive"], 2);

            var copy = new GameObject("Copy");
            copy.AddComponent<MatterPellet>().InitializePellet(50);
            var decay = copy.AddComponent<MeatDecay>();
            // A loaded timeAlive of 10 equals the delay, so rotting starts at once: a second later
            // the pellet is about 1 lower and rotAmount about 1 higher.
            decay.LoadState(new Newtonsoft.Json.Linq.JObject { ["timeAlive"] = 10, ["rotAmount"] = 4 });
            Frames(60);

            Assert.InRange(copy.GetComponent<MatterPellet>().energy, 48.9f, 49.1f);
            Assert.InRange((float)decay.SaveState()["rotAmount"], 4.9f, 5.1f);
        }

        [Fact]
        public void AnEmptiedPelletIsDestroyedAndUncounted()
        {
            GameSettings.Instance.meatRotTime.val = 0;
            GameSettings.Instance.meatRotRate.val = 10;
            LoadSimulation();
            var meat = Find<MatterPellet>("MeatPellet");
            // Leaves 5 energy; with no delay and a rate of 10, 40 frames (about 0.67 s) would
            // remove about 6.7, so the pellet empties.
            meat.RemoveEnergy(95);

            Frames(40);

            // A destroyed Unity object compares equal to null, so this checks destruction rather
            // than a dropped reference.
            Assert.True(meat == null);
            Assert.Equal(0, MeatCounter.Count);
            Assert.Equal(0, MeatCounter.Biomass, 0.01);
        }
    }
}
