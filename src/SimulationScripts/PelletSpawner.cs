/*
 * Keeps the world's free biomass pool and turns it into plant pellets spread around drifting spawn
 * points. The static simulation length, area, growth rate and total biomass all derive from
 * settings, with growth and total scaling with area. StartSpawner must run first because it builds
 * the spawn centres and points that GetSpawnPoint indexes, then ResumeSpawner starts three
 * coroutines. Once per real second CountBiomass recomputes free biomass as total minus plants,
 * meat, bibites and eggs. Update moves it into pelletProgress at growthRate, and every 0.1 s
 * SpawnEntity spends that progress on new pellets.
 */
using System;
using System.Collections;
using Newtonsoft.Json.Linq;
using ScriptHelpers;
using SettingScripts;
using UnityEngine;

namespace SimulationScripts
{
    public class PelletSpawner : MonoBehaviour
    {
        private static readonly FloatSetting SpawnBoundaries = GameSettings.Instance.SimulationSize;
        private static readonly FloatSetting BiomassDensity = GameSettings.Instance.biomassDensity;
        private static readonly FloatSetting AvgPelletEnergy = GameSettings.Instance.pelletEnergy;
        private static readonly FloatSetting PlantGrowthDensity = GameSettings.Instance.plantGrowth;

        private static readonly FloatSetting PelletSpawnConcentration = GameSettings.Instance.pelletSpawnConcentration;

        private static float simulationLength =
            SpawnBoundaries.Subscribe(ComputeArea);

        private static float simulationArea = simulationLength * simulationLength;

        private static float growthRate = simulationArea * PlantGrowthDensity.Subscribe(ComputeGrowth);

        private static float totalBiomass = simulationArea * BiomassDensity.Subscribe(ComputeTotalBiomass);

        /// <summary>
        /// Stored as a reciprocal because GetSpawnPoint uses it as an exponent. A concentration of
        /// 2 gives 0.5, which pulls pellets toward the point's centre, and a concentration of 1
        /// leaves the spread unchanged.
        /// </summary>
        private static float pelletSpawnConcentrationCoefficient = 1f / PelletSpawnConcentration.Subscribe(UpdatePelletSpawnConcentration);

        [SerializeField] public float biomass;

        /// <summary>
        /// Energy banked for pellets that have not been spawned yet; SpawnEntity drains it.
        /// </summary>
        [SerializeField] private float pelletProgress = 0;
        private GameObject pelletHolder;
        private readonly System.Random r = new System.Random();
        private MatterPellet spawnedPellet;

        /// <summary>
        /// Starting positions only. The live, drifting positions belong to the spawnPoints objects,
        /// which share the same index.
        /// </summary>
        [SerializeField] private Vector3[] spawnCenters;

        [SerializeField] private PelletSpawnPoint[] spawnPoints;

        [SerializeField] private float spawnRadius;

        [SerializeField] private float sqrtSpawnRadius;

        private Vector3 randPos;

        private GameObject pelletObject;


        private static void UpdatePelletSpawnConcentration(float val)
        {
            pelletSpawnConcentrationCoefficient = 1f / val;
        }

        public void ResumeSpawner()
        {
            pelletHolder = ManagementScripts.WorldObjectsSpawner.Instance.pelletHolder;
            ComputeArea();
            StartCoroutine("CountBiomass", 1f);
            StartCoroutine("SpawnEntity", 0.1f);
            StartCoroutine("CleanUnusedAssets");
        }

        public void StartSpawner()
        {
            // Determine number of spawn centers
            var numCenters = ComputeNSpawnPoints(GameSettings.Instance.pelletSpawnSlicingFactor.val,
                GameSettings.Instance.pelletSpawnSlicingPower.val);

            spawnCenters = new Vector3[numCenters];

            spawnRadius = ComputeSpawnRadius(simulationLength, GameSettings.Instance.pelletSpawnSizeFactor.val,
                numCenters);

            sqrtSpawnRadius = Mathf.Sqrt(spawnRadius);

            // Limits each coordinate so that a circle of spawnRadius around a centre stays inside
            // the square of half-width simulationLength.
            var randomRange = simulationLength - spawnRadius;

            for (var i = 0; i < spawnCenters.Length; i++)
                spawnCenters[i] = new Vector3(UnityEngine.Random.Range(-randomRange, randomRange),
                    UnityEngine.Random.Range(-randomRange, randomRange), 0);

            // Each centre becomes a spawn point that drifts on its own.
            spawnPoints = new PelletSpawnPoint[numCenters];
            for (var i = 0; i < spawnPoints.Length; i++)
            {
                var pointObject = new GameObject("PelletSpawnPoint");
                pointObject.transform.position = spawnCenters[i];
                pointObject.transform.parent = transform;
                spawnPoints[i] = pointObject.AddComponent<PelletSpawnPoint>();
                spawnPoints[i].sr = pointObject.AddComponent<SpriteRenderer>();
                spawnPoints[i].index = i;
                spawnPoints[i].InitWithRadius(spawnRadius);
            }

            ComputeArea();


            // Banks 85% of the biomass above the 5000 reserve, so the first SpawnEntity passes
            // fill the world. Example: a total of 105000 gives 85000.
            pelletProgress = 0.85f * (totalBiomass - 5000f);
            
            ResumeSpawner();
        }

        /// <summary>
        /// The slicing factor raised to the slicing power, rounded, at least 1.
        /// </summary>
        public static int ComputeNSpawnPoints(float slicingFactor, float slicingPower)
        {
            // Example: factor 2 with power 3 gives 8 points; a factor of 0.3 with power 1 rounds
            // to 0 and is raised to 1.
            return Mathf.Max(Mathf.RoundToInt(Mathf.Pow(slicingFactor, slicingPower)), 1);
        }

        /// <summary>
        /// With a size factor of 1 the points' circles together cover roughly the square's area;
        /// the share covered is the size factor squared.
        /// </summary>
        public static float ComputeSpawnRadius(float simulationSize, float spawnSizeFactor, int nSpawnPoints)
        {
            // Example: size 100, factor 1 and 4 points give a radius of 50.
            return simulationSize * spawnSizeFactor / Mathf.Sqrt(nSpawnPoints);
        }

        /// <summary>
        /// Rereads the size setting and recomputes the area-dependent totals, so UpdateBiomass
        /// picks up a changed simulation size every second.
        /// </summary>
        private static void ComputeArea()
        {
            simulationLength = SpawnBoundaries.val;
            simulationArea = simulationLength * simulationLength;

            ComputeTotalBiomass();
            ComputeGrowth();
        }

        private static void ComputeGrowth()
        {
            growthRate = PlantGrowthDensity.val * simulationArea;
        }

        private static void ComputeTotalBiomass()
        {
            totalBiomass = BiomassDensity.val * simulationArea;
        }

        private void Update()
        {
            // Growth stops when this frame's transfer would leave less than 5000 in the pool.
            // Example: growthRate 200 and a 0.02 s frame move 4 units.
            if (biomass - 5000 < growthRate * Time.deltaTime)
                return;

            pelletProgress += growthRate * Time.deltaTime;
            biomass -= growthRate * Time.deltaTime;
        }

        private IEnumerator SpawnEntity(float delay)
        {
            float tempEnergy = 0f;
            var delayWS = new WaitForSeconds(delay);

            while (true)
            {
                // The per-pellet energy is capped at five times the average, the same value as
                // this threshold, so one pellet never takes more than the progress banked.
                while (pelletProgress > 5f * AvgPelletEnergy.val)
                {
                    pelletObject = ManagementScripts.WorldObjectsSpawner.Instance.GenerateNewPlantPellet(GetSpawnPoint());
                    spawnedPellet = pelletObject.GetComponent<MatterPellet>();

                    tempEnergy = AvgPelletEnergy.val *
                                 Mathf.Min((float)r.NextPowerGaussian(1.5f), 5f);

                    spawnedPellet.InitializePellet(tempEnergy);

                    pelletProgress -= tempEnergy;
                }

                yield return delayWS;
            }
        }

        private IEnumerator CountBiomass(float delay)
        {
            var delayWS = new WaitForSecondsRealtime(delay);

            while (true)
            {
                UpdateBiomass();
                yield return delayWS;
            }
        }

        public Vector3 GetSpawnPoint()
        {
            var randCenterIndex = UnityEngine.Random.Range(0, spawnCenters.Length);

            // The radius r inside the unit circle is reshaped to 1-(1-r)^k, where k is the
            // concentration coefficient. Example: r 0.75 and k 0.5 give 0.5.
            Vector3 offset = UnityEngine.Random.insideUnitCircle;

            var squareScale = offset.magnitude;

            offset = offset.normalized * (1-Mathf.Pow(1-squareScale, pelletSpawnConcentrationCoefficient));
            
            // Move pellet spawner

            randPos = spawnPoints[randCenterIndex].transform.position + offset * (offset.magnitude * spawnRadius);
            
            // The chosen point also drifts by a hundredth of the offset, scaled by the radius. The
            // move is applied only if it keeps the point's circle inside the boundary, so points
            // can walk but never leave the square.
            var newPos = spawnPoints[randCenterIndex].transform.position + offset * spawnRadius / 100;

            if (Mathf.Abs(newPos.x) < simulationLength - spawnRadius &&
                Mathf.Abs(newPos.y) < simulationLength - spawnRadius)
            {
                spawnPoints[randCenterIndex].transform.position = newPos;
            }


            // The distance from the point's centre is the reshaped radius squared times
            // spawnRadius, so 0.5 lands at a quarter of the radius.
            return randPos;
        }

        public void UpdateBiomass()
        {
            ComputeArea();

            var entityBiomass = 0f;
            var activeBibiteEnergy = 0f;
            var eggBiomass = 0f;
            var plantMass = 0f;
            var meatMass = 0f;

            int numEggs = 0, numPellets = 0, numMeats = 0, numBibites = 0;

            BibiteScripts.BibiteBody body;
            BibiteScripts.EggHatching egg;

            // Plant and meat totals come from counters, while bibites and eggs are summed by
            // walking the children of bibiteHolder.
            numPellets = PlantCounter.Count;
            plantMass = (float)PlantCounter.Biomass;
            numMeats = MeatCounter.Count;
            meatMass = (float)MeatCounter.Biomass;

            entityBiomass = meatMass + plantMass;


            foreach (Transform child in ManagementScripts.WorldObjectsSpawner.Instance.bibiteHolder.transform)
            {
                if (child.gameObject.CompareTag("bibite"))
                {
                    body = child.GetComponent<BibiteScripts.BibiteBody>();

                    if (body == null)
                        continue;

                    numBibites++;
                    activeBibiteEnergy += body.TotalEnergy;
                }
                else if (child.gameObject.CompareTag("egg"))
                {
                    egg = child.GetComponent<BibiteScripts.EggHatching>();

                    numEggs++;
                    eggBiomass += egg.energy;
                }
            }

            // Whatever the total holds that is not in pellets, living bibites or eggs counts as
            // free biomass.
            biomass = totalBiomass - entityBiomass - activeBibiteEnergy
                      - eggBiomass;


            ManagementScripts.GUIManager.Instance.updateBiomass(numPellets, numMeats, numBibites, numEggs, biomass,
                entityBiomass, activeBibiteEnergy, eggBiomass, plantMass, meatMass);
        }


        public void RecyclePellets(float amount)
        {
            MatterPellet pellet;


            foreach (Transform child in ManagementScripts.WorldObjectsSpawner.Instance.pelletHolder.transform)
            {
                if (biomass >= amount) break;

                pellet = child.gameObject.GetComponent<MatterPellet>();

                // Each pellet is asked only for the remaining shortfall, and the energy it reports
                // is added back. Example: biomass 100 and amount 150 ask the first pellet for 50.
                // The loop stops once the pool reaches amount.
                biomass += pellet.RemoveEnergy(amount - biomass);
            }
        }

        private IEnumerator CleanUnusedAssets()
        {
            // Scaled-time wait, so the asset unload runs every 600 seconds of game time.
            var delayWS = new WaitForSeconds(600f);

            while (true)
            {
                Resources.UnloadUnusedAssets();
                yield return delayWS;
            }
        }

        private void OnDrawGizmos()
        {
            Gizmos.DrawWireCube(Vector3.zero,
                new Vector3(2 * simulationLength, 2 * simulationLength, 1));

            // Draws the starting centres, not the points' current drifted positions.
            foreach (var center in spawnCenters) Gizmos.DrawWireSphere(center, spawnRadius);
        }
    }
}
