/*
 * Holds every tunable simulation parameter as a named setting object and exposes one shared
 * instance through a static field. The constructor builds each setting with a display name, help
 * text, reference slug, default and current value, allowed range, display precision and unit text,
 * so a fresh instance holds the defaults. Float, boolean and integer settings are mixed, and
 * several booleans sit beside the numeric setting they switch, such as the bibite cap flag and its
 * count. Nothing here reads, clamps or validates the values, so ranges and pairings are carried
 * only as data for whatever consumes the settings.
 */
using System;
using System.Linq;


namespace SettingScripts
{
    /// <summary>
    /// [Serializable] marks the type for .NET runtime serialization, which records fields by name,
    /// so the set and names of these public setting fields form the stored shape of any serialized
    /// copy; renaming or removing one changes what previously serialized data maps onto.
    /// </summary>
    [Serializable()]
    public class GameSettings
    {
        /// <summary>
        /// Created once when the type is initialized, so every reader of Instance shares one
        /// object. The field is assignable, so storing another GameSettings here swaps all settings
        /// at once for later readers, while references taken earlier keep pointing at the old
        /// object.
        /// </summary>
        public static GameSettings Instance = new GameSettings();

        /// <summary>
        /// The three pigment channels share one shape: range 0 to 1, default 0, no factor, so a
        /// fresh instance starts with all three channels at zero.
        /// </summary>
        public FloatSetting colorR;
        public FloatSetting colorG;
        public FloatSetting colorB;
        public FloatSetting mutationChance;
        public FloatSetting mutationVariance;
        public FloatSetting brainMutationChance;
        public FloatSetting brainMutationVariance;
        /// <summary>
        /// Split of a brain mutation between synapse and neuron kinds. The defaults 0.85 and 0.15
        /// sum to 1, but each is its own setting with its own 0 to 1 range, so editing one does not
        /// move the other.
        /// </summary>
        public FloatSetting synapseMutationChance;
        public FloatSetting neuronMutationChance;
        /// <summary>
        /// The five synapse outcome probabilities default to 0.75, 0.025, 0.025, 0.1 and 0.1, which
        /// sum to exactly 1; as with the pair above, nothing here keeps that sum when one of them
        /// is edited.
        /// </summary>
        public FloatSetting synapseChangeChance;
        public FloatSetting synapseFlipChance;
        public FloatSetting synapseToggleChance;
        public FloatSetting synapseAddChance;
        public FloatSetting synapseRemoveChance;
        /// <summary>
        /// The three neuron outcome probabilities default to 0.3, 0.35 and 0.35, again summing to 1
        /// only through their defaults.
        /// </summary>
        public FloatSetting neuronChangeChance;
        public FloatSetting neuronAddChance;
        public FloatSetting neuronRemoveChance;
        public FloatSetting diet;
        public FloatSetting sizeRatio;
        public FloatSetting speedRatio;
        public FloatSetting layTime;
        public FloatSetting broodTime;
        public FloatSetting hatchTime;
        public FloatSetting strength;
        public FloatSetting defence;
        public FloatSetting viewAngle;
        public FloatSetting viewRadius;
        public FloatSetting clkSpeed;
        public FloatSetting pherosense;
        public FloatSetting baseImmuneActivation;
        /// <summary>
        /// Four herding rule weights plus the spacing the separation rule aims for; the velocity
        /// weight alone is limited to 1, the other three go up to 4.
        /// </summary>
        public FloatSetting herdSeparationWeight;
        public FloatSetting herdAlignmentWeight;
        public FloatSetting herdCohesionWeight;
        public FloatSetting herdVelocityWeight;
        public FloatSetting herdSeparationDistance;
        public FloatSetting growthFactor;
        public FloatSetting growthMaturityFactor;
        public FloatSetting growthMaturityExponent;
        /// <summary>
        /// Booleans are stored as BoolSetting next to the float settings they relate to; this one
        /// heads the virus group whose rates follow it.
        /// </summary>
        public BoolSetting virusEnabled;
        public FloatSetting virusGenerationTime;
        public FloatSetting virusHealthDamageRate;
        public FloatSetting virusEnergyDamageRate;
        public FloatSetting virusImmuneDamage;
        public FloatSetting cellInfectionProbabilityScale;
        public FloatSetting cellInfectionProbabilityPower;
        public FloatSetting skinInfectionProbabilityScale;
        public FloatSetting skinInfectionProbabilityPower;
        public FloatSetting airInfectionProbabilityScale;
        public FloatSetting airInfectionProbabilityPower;
        public FloatSetting defaultAirVirionProduction;
        public FloatSetting airVirionLifetime;
        public FloatSetting airVirionSpeed;
        public FloatSetting immuneActivationHealthImpact;
        public FloatSetting immuneActivationEnergyImpact;
        public FloatSetting immuneAbsoluteFighting;
        public FloatSetting immuneRelativeFighting;
        public FloatSetting virusCountFightingImpact;
        public BoolSetting pelletCollision;
        public BoolSetting pelletRotation;
        public BoolSetting pelletMerge;
        /// <summary>
        /// Integer settings are built without a precision value, unlike the float ones; this one
        /// ranges 0 to 4, matching the four numbered options its help text lists.
        /// </summary>
        public IntSetting helpfulMutations;
        public BoolSetting voidAvoidance;
        public FloatSetting voidAvoidanceDistance;
        public FloatSetting SimulationSize;
        public FloatSetting biomassDensity;
        public FloatSetting pelletSpawnConcentration;
        public FloatSetting pelletSpawnSlicingFactor;
        public FloatSetting pelletSpawnSlicingPower;
        public FloatSetting pelletSpawnSizeFactor;
        public FloatSetting pelletSpawnDrift;
        public FloatSetting plantGrowth;
        public FloatSetting pelletEnergy;
        public BoolSetting meatRot;
        public FloatSetting meatRotTime;
        public FloatSetting meatRotRate;
        public FloatSetting bibiteGrowth;
        /// <summary>
        /// Two flag and count pairs: capBibiteGrowth with capNumber stops spontaneous spawning, and
        /// limitBibiteBirth with bibiteLimit stops egg laying, each count ranging 0 to 500.
        /// </summary>
        public BoolSetting capBibiteGrowth;
        public IntSetting capNumber;
        public BoolSetting limitBibiteBirth;
        public IntSetting bibiteLimit;
        public FloatSetting dragCoefficient;
        public FloatSetting forwardForce;
        public FloatSetting backwardFraction;
        public FloatSetting bibiteMassDensity;
        public FloatSetting defenceMassFactor;
        public FloatSetting stomachContentContribution;
        public FloatSetting bitingPressure;
        public FloatSetting throwingForce;
        public FloatSetting bitingDamage;
        public FloatSetting collisionDamageConstant;
        public FloatSetting collisionDamageThreshold;
        /// <summary>
        /// Energy costs: continuous rates for staying alive, moving and turning, one-time costs per
        /// neuron and synapse at birth, ongoing upkeep per neuron and synapse, and a pheromone
        /// production rate.
        /// </summary>
        public FloatSetting metabolismCost;
        public FloatSetting moveCost;
        public FloatSetting turnCost;
        public FloatSetting neuronBirthCost;
        public FloatSetting synapseBirthCost;
        public FloatSetting neuronUpkeepCost;
        public FloatSetting synapseUpkeepCost;
        public FloatSetting pheromoneProductionCost;
        public FloatSetting maxEnergyToMaxHealthRatio;
        public FloatSetting baseBodyEnergyRatio;
        public FloatSetting healthBodyRatio;
        /// <summary>
        /// These four act as divisors in the body cost the help texts describe: a larger setting
        /// makes the matching trait cheaper per unit of body grown.
        /// </summary>
        public FloatSetting viewAngleBodyCost;
        public FloatSetting viewRadiusBodyCost;
        public FloatSetting strengthBodyCost;
        public FloatSetting immuneBodyCost;

        /// <summary>
        /// Builds every setting with an object initializer, and each initializer starts val at the
        /// same number as DefaultValue, so a new GameSettings holds the defaults. Each call creates
        /// its own setting objects, so two instances never share a setting and changing one leaves
        /// the other untouched.
        /// </summary>
        public GameSettings()
        {
            // No factor is given for the colors, so unlike the percent-style settings below, their
            // stored value and unit text are both the plain 0 to 1 scale.
            colorR= new FloatSetting { Name = "Red Color", HelperText = "The amount of red pigments in the bibite's skin.", WikiLink = "Red_Color", DefaultValue = 0, val = 0, minValue = 0, maxValue = 1, precision = 3, suffix = "" };
            colorG = new FloatSetting { Name = "Green Color", HelperText = "The amount of green pigments in the bibite's skin.", WikiLink = "Green_Color", DefaultValue = 0, val = 0, minValue = 0, maxValue = 1, precision = 3, suffix = "" };
            colorB = new FloatSetting { Name = "Blue Color", HelperText = "The amount of blue pigments in the bibite's skin.", WikiLink = "Blue_Color", DefaultValue = 0, val = 0, minValue = 0, maxValue = 1, precision = 3, suffix = "" };

            // A count rather than a probability: range 0 to 8 with one decimal, default 1 mutation
            // per generation on average; the help text gives 0 as no gene mutations at all.
            mutationChance = new FloatSetting { Name = "Average Gene Mutations", HelperText = "The average number of mutations that occurs in every generations.", WikiLink = "Mutation_Chance", DefaultValue = 1, val = 1, minValue = 0, maxValue = 8, precision = 1, suffix = "" };
            // The stored value is a fraction (0.15, maximum 0.5) while the suffix is a percent
            // sign; the factor of 100 matches that gap, 0.15 against 15 %.
            mutationVariance = new FloatSetting { Name = "Gene Mutation Variance", HelperText = "The standard deviation of the amount of change on mutations in genes. Expressed in fraction of current value.", WikiLink = "Mutation_Variance", DefaultValue = 0.15f, val = 0.15f, minValue = 0, maxValue = 0.5f, factor = 100, precision = 2, suffix = "%" };
            brainMutationChance = new FloatSetting { Name = "Average Brain Mutations", HelperText = "The average number of brain mutations that occurs in every generations.", WikiLink = "Brain_Mutation_Chance", DefaultValue = 1, val = 1, minValue = 0, maxValue = 8, precision = 1, suffix = "" };
            brainMutationVariance = new FloatSetting { Name = "Brain Mutation Variance", HelperText = "The standard deviation of the amount of change on mutations in the brain. Expressed in fraction of current value.", WikiLink = "Brain_Mutation_Variance", DefaultValue = 0.15f, val = 0.15f, minValue = 0, maxValue = 0.5f, factor = 100, precision = 2, suffix = "%" };

            // Stored as fractions with factor 100 and a percent suffix, like the other probability
            // settings; 0.85 here pairs with 0.15 on the next setting.
            synapseMutationChance = new FloatSetting { Name = "Synapse Mutation Probability", HelperText = "The probability that when a brain mutation occurs, it ends up being a synapse mutation (as opposed to a neuron mutation)", WikiLink = "Synapse_Mutation_Chance", DefaultValue = 0.85f, val = 0.85f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };
            neuronMutationChance = new FloatSetting { Name = "Neuron Mutation Probability", HelperText = "The probability that when a brain mutation occurs, it ends up being a neuron mutation (as opposed to a synapse mutation)", WikiLink = "Neuron_Mutation_Chance", DefaultValue = 0.15f, val = 0.15f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };

            // Strength changes dominate the synapse outcomes at 0.75; flips and toggles are rare
            // at 0.025 each, one fortieth of synapse mutations apiece by their defaults.
            synapseChangeChance = new FloatSetting { Name = "Synapse Strength Mutation Probability", HelperText = "The probability that when a synapse mutation occurs, it ends up being a modification of a synapse connection strength.", WikiLink = "Synapse_Change_Chance", DefaultValue = 0.75f, val = 0.75f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };
            synapseFlipChance = new FloatSetting { Name = "Synapse Flip Probability", HelperText = "The probability that when a synapse mutation occurs, it ends up being a flip of a synapse connection's polarity. (positive to negative or inversely)", WikiLink = "Synapse_Flip_Chance", DefaultValue = 0.025f, val = 0.025f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };
            synapseToggleChance = new FloatSetting { Name = "Synapse Toggle Probability", HelperText = "The probability that when a synapse mutation occurs, it ends up being the toggling of a synapse connection. (enabled connection becomes disabled or inversely)", WikiLink = "Synapse_Toggle_Chance", DefaultValue = 0.025f, val = 0.025f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };
            synapseAddChance = new FloatSetting { Name = "Synapse Add Probability", HelperText = "The probability that when a synapse mutation occurs, it ends up being the adding of a new synapse connection.", WikiLink = "Synapse_Add_Chance", DefaultValue = 0.1f, val = 0.1f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };
            synapseRemoveChance = new FloatSetting { Name = "Synapse Removal Probability", HelperText = "The probability that when a synapse mutation occurs, it ends up being the removal of an existing synapse connection.", WikiLink = "Synapse_Remove_Chance", DefaultValue = 0.1f, val = 0.1f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };
            
            // Function changes take 0.3 of neuron mutations and additions and removals 0.35 each,
            // so by default the neuron count drifts neither up nor down on average.
            neuronChangeChance = new FloatSetting { Name = "Neuron Function Mutation Probability", HelperText = "The probability that when a neuron mutation occurs, it ends up being a modification of that neuron's activation function.", WikiLink = "Neuron_Change_Chance", DefaultValue = 0.3f, val = 0.3f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };
            neuronAddChance = new FloatSetting { Name = "Neuron Add Probability", HelperText = "The probability that when a neuron mutation occurs, it ends up being the adding of a new neuron with a random function.", WikiLink = "Neuron_Add_Chance", DefaultValue = 0.35f, val = 0.35f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };
            neuronRemoveChance = new FloatSetting { Name = "Neuron Removal Probability", HelperText = "The probability that when a neuron mutation occurs, it ends up being the removal of an existing neuron.", WikiLink = "Neuron_Removal_Chance", DefaultValue = 0.35f, val = 0.35f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };

            // On the 0 herbivore to 1 carnivore scale the help text gives, the default 0.25 sits
            // halfway between herbivore and omnivore.
            diet = new FloatSetting { Name = "Diet", HelperText = "Decides what kind of food is best suited to the Bibite. 0 means completely herbivorous, 1 means completely carnivorous, 0.5 means omnivorous.", WikiLink = "Bibite_Diet", DefaultValue = 0.25f, val = 0.25f, minValue = 0, maxValue = 1, precision = 2, suffix = "" };
            // A length ratio from 0.25 to 2.5 with default 1; since the help text ties cost to
            // size, a ratio of 2 doubles length and, by area, roughly quadruples surface.
            sizeRatio = new FloatSetting { Name = "Size Ratio", HelperText = "The relative size of the bibite (1D, length). This increases the metabolism (energy cost each second) of the bibite, as well as many other dynamics.", WikiLink = "Size_Ratio", DefaultValue = 1, val = 1, minValue = 0.25f, maxValue = 2.5f, precision = 2, suffix = " u/u" };
            // The minimum is 0.001 rather than 0, so the allowed range excludes a speed of exactly
            // zero.
            speedRatio = new FloatSetting { Name = "Metabolism Speed", HelperText = "The relative metabolic activity of the bibite. This increases digestive activities, movement, etc., but also increases the default sustenance cost (energy/s) of the bibite.", WikiLink = "Metabolism_Speed", DefaultValue = 1, val = 1, minValue = 0.001f, maxValue = 3, precision = 2, suffix = " Spd"};

            // Lay, brood and hatch times all share the 1 to 50 second range; their defaults are
            // 15, 20 and 10 seconds.
            layTime = new FloatSetting { Name = "Lay Time", HelperText = "Time it takes a bibites between producing its eggs.", WikiLink = "Lay_Time", DefaultValue = 15, val = 15, minValue = 1, maxValue = 50, precision = 1, suffix = " s" };
            broodTime = new FloatSetting { Name = "Brood Time", HelperText = "Time during which a bibite keeps an egg before laying it.", WikiLink = "Brood_Time", DefaultValue = 20, val = 20, minValue = 1, maxValue = 50, precision = 1, suffix = " s" };
            hatchTime = new FloatSetting { Name = "Hatch Time", HelperText = "Time it takes for the egg to hatch. It's also used to calculate how developed the newborn will be when hatching. A longer hatch times usually cost more energy but makes the newborn's survival more likely.", WikiLink = "Hatch_Time", DefaultValue = 10, val = 10, minValue = 1, maxValue = 50, precision = 1, suffix = " s" };
            
            // This factor is 0.1, below 1, unlike the factor of 100 on percent settings; the
            // stored range is 1 to 25 with default 5, the same numbers as defence.
            strength = new FloatSetting
            {
                Name = "Mouth Strength",
                HelperText = "Strength is used to determine the amount of damages done when attacking, as well as the holding and throwing force of the bibite's mouth. Those value also scale with the bibite size",
                WikiLink = "Strength",
                DefaultValue = 5, val = 5, minValue = 1, maxValue = 25, precision = 2, factor = 0.1f, suffix = " STR/u"
            };
            
            // Same 1 to 25 range and default 5 as strength, but with no factor and one decimal
            // instead of two.
            defence = new FloatSetting
            {
                Name = "Defence",
                HelperText = "Defence is used to determine the amount of damages a bibite receives when being attacked.",
                WikiLink = "Defence",
                DefaultValue = 5, val = 5, minValue = 1, maxValue = 25, precision = 1, suffix = " DEF"
            };

            // Degrees from 0 to 360 with no decimals; the default 180 is a half circle.
            viewAngle = new FloatSetting { Name = "View Angle", HelperText = "The angle of their field of view.", WikiLink = "View_Angle", DefaultValue = 180, val = 180, minValue = 0, maxValue = 360, precision = 0, suffix = "°" };
            viewRadius = new FloatSetting { Name = "View Radius", HelperText = "The distance up to which bibites can see", WikiLink = "View_Radius", DefaultValue = 75, val = 75, minValue = 10, maxValue = 200, precision = 0, suffix = " u" };
            // Period of the brain clock in seconds, 0.1 to 10, default 1 second.
            clkSpeed = new FloatSetting { Name = "Clock Period", HelperText = "The period of the internal clock in the bibite's brain. Influences a few senses related to time.", WikiLink = "Internal_Clock_Period", DefaultValue = 1, val = 1, minValue = 0.1f, maxValue = 10, precision = 2, suffix = " s" };
            
            pherosense = new FloatSetting { Name = "Pheromones Sensing Radius", HelperText = "Influences the distance at which the bibite can sense pheromone, as well as how much they will respond to it.", WikiLink = "Pheromone_Sensibility", DefaultValue = 150, val = 150, minValue = 0, maxValue = 500, precision = 1, suffix = "u" };
            
            // Stored as a fraction with factor 100, so 0.05 corresponds to 5 IMN and the 0.25
            // maximum to 25 IMN, a quarter of the 100 IMN the help text calls complete activation.
            baseImmuneActivation = new FloatSetting { Name = "Base Immune Activation", HelperText = "The basic activation level of the bibite. A high activation Level becomes dangerous to the bibite's life. IMNs are analogs to %, so 100 IMN means complete activation.", WikiLink = "Base_Immune_Activation", DefaultValue = 0.05f, val = 0.05f, minValue = 0, maxValue = 0.25f, precision = 1, factor = 100, suffix = " IMN" };

            // Defaults 1, 1.5, 0.75 and 0.25 for separation, alignment, cohesion and velocity, so
            // alignment has the largest default weight.
            herdSeparationWeight = new FloatSetting { Name = "Herd Separation Weight", HelperText = "The weight controlling how much the separation rule is applied for the herd. This rule tries to prevent the bibites from bumping into one another.", WikiLink = "Herd_Separation_Weight", DefaultValue = 1f, val = 1f, minValue = 0, maxValue = 4, precision = 2, suffix = "" };
            herdAlignmentWeight = new FloatSetting { Name = "Herd Alignment Weight", HelperText = "The weight controlling how much the alignment rule is applied for the herd. This rule tries to align the herd so all bibites head in the same direction.", WikiLink = "Herd_Alignment_Weight", DefaultValue = 1.5f, val = 1.5f, minValue = 0, maxValue = 4, precision = 2, suffix = "" };
            herdCohesionWeight = new FloatSetting { Name = "Herd Cohesion Weight", HelperText = "The weight controlling how much the cohesion rule is applied for the herd. This rule tries to keep the herd together.", WikiLink = "Herd_Cohesion_Weight", DefaultValue = 0.75f, val = 0.75f, minValue = 0, maxValue = 4, precision = 2, suffix = "" };
            herdVelocityWeight = new FloatSetting { Name = "Herd Velocity Weight", HelperText = "The weight controlling how much the velocity rule is applied for the herd. This rule tries to match a bibite's speed to its herd.", WikiLink = "Herd_Velocity_Weight", DefaultValue = 0.25f, val = 0.25f, minValue = 0, maxValue = 1, precision = 2, suffix = "" };
            
            // With the 10 u bibite length the help text gives, the default 35 u keeps roughly
            // three and a half body lengths between herd members.
            herdSeparationDistance = new FloatSetting { Name = "Herd Separation Distance", HelperText = "The distance bibites will try to keep between them in a herd. A regular bibite usually measures 10u.", WikiLink = "Herd_Separation_Distance", DefaultValue = 35, val = 35, minValue = 0, maxValue = 100, precision = 1, suffix = "u" };

            // The three growth values share one reference slug and all have range 0 up to 4 or 10
            // with two decimals; defaults are 0.25, 1 and 1.
            growthFactor = new FloatSetting { Name = "Growth Scale Factor", HelperText = "The genetic value influencing the scale of the growth function.", WikiLink = "BibiteGrowth#Growth_Formula", DefaultValue = 0.25f, val = 0.25f, minValue = 0, maxValue = 4, precision = 2, suffix = "" };
            growthMaturityFactor = new FloatSetting { Name = "Growth Maturity Factor", HelperText = "The genetic value influencing the impact of maturity on growth.", WikiLink = "BibiteGrowth#Growth_Formula", DefaultValue = 1f, val = 1f, minValue = 0, maxValue = 10, precision = 2, suffix = "" };
            growthMaturityExponent = new FloatSetting { Name = "Growth Maturity Exponent", HelperText = "The genetic value determining the exponent of maturity's influence on growth.", WikiLink = "BibiteGrowth#Growth_Formula", DefaultValue = 1f, val = 1f, minValue = 0, maxValue = 10, precision = 2, suffix = "" };


            // Off by default, so a fresh instance runs without viruses even though the virus rates
            // below have nonzero defaults.
            virusEnabled = new BoolSetting { Name = "Enable Viruses Option", HelperText = "This will enable viruses in the simulation, allowing bibites to be infected and fight back with their immune system.", WikiLink = "Virus_Enabled", DefaultValue = false, val = false};
            // A new virus is introduced every 50 seconds by default, adjustable from 5 to 150
            // seconds.
            virusGenerationTime = new FloatSetting { Name = "Virus Generation Time", HelperText = "The time between each event where a new virus is introduced by the spawner to the simulation.", WikiLink = "Virus_Generation_Time", DefaultValue = 50, val = 50, minValue = 5, maxValue = 150, precision = 1, suffix = " s" };
            // Health and energy drain both default to 5 per second and share the 0.5 to 15 range;
            // both scale with the host's infection level per their help texts.
            virusHealthDamageRate = new FloatSetting { Name = "Virus Health Damage Rate", HelperText = "The amount of damage a virus inflicts to the health of its host each seconds. This scales with how infected the host is.", WikiLink = "Virus_Health_Damage_Rate", DefaultValue = 5, val = 5, minValue = 0.5f, maxValue = 15, precision = 1, suffix = " dmg/s" };
            virusEnergyDamageRate = new FloatSetting { Name = "Virus Energy Damage Rate", HelperText = "The amount of energy a virus drains from its host each seconds. This scales with how infected the host is.", WikiLink = "Virus_Energy_Damage_Rate", DefaultValue = 5, val = 5, minValue = 0.5f, maxValue = 15, precision = 1, suffix = " E/s" };
            // Stored as a fraction with factor 100 and a percent suffix: 0.05 corresponds to 5 %,
            // with a maximum of 1, or 100 %.
            virusImmuneDamage = new FloatSetting { Name = "Virus Immune Damage", HelperText = "The amount by which a virus damages the immune system of its host, leaving him defenseless against other infections. This scales with how infected the host is.", WikiLink = "Virus_Immune_Damage", DefaultValue = 0.05f, val = 0.05f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = "%" };
            
            // Cell, skin and air routes each get a scale and power pair with identical defaults
            // (scale 1, power 0.5) and ranges (0 to 5 and 0 to 4), so by default the three routes
            // infect equally.
            cellInfectionProbabilityScale = new FloatSetting { Name = "Cell Infection Probability Scale", HelperText = "The scale factor influencing the probability of an infection when a bibite is exposed to cell virions. The probability then scales with the infectious load of the source.", WikiLink = "Cell_Infection_Probability", DefaultValue = 1f, val = 1f, minValue = 0, maxValue = 5f, precision = 1, suffix = "" };
            cellInfectionProbabilityPower = new FloatSetting { Name = "Cell Infection Probability Power", HelperText = "The power coefficient influencing the probability of an infection when a bibite is exposed to cell virions. The probability then scales with the infectious load of the source.", WikiLink = "Cell_Infection_Probability", DefaultValue = 0.5f, val = 0.5f, minValue = 0, maxValue = 4f, precision = 1, suffix = "" };
            skinInfectionProbabilityScale = new FloatSetting { Name = "Skin Infection Probability Scale", HelperText = "The scale factor influencing the probability of an infection when a bibite is exposed to skin virions. The probability then scales with the infectious load of the source.", WikiLink = "Skin_Infection_Probability", DefaultValue = 1f, val = 1f, minValue = 0, maxValue = 5f, precision = 1, suffix = "" };
            skinInfectionProbabilityPower = new FloatSetting { Name = "Skin Infection Probability Power", HelperText = "The power coefficient influencing the probability of an infection when a bibite is exposed to skin virions. The probability then scales with the infectious load of the source.", WikiLink = "Skin_Infection_Probability", DefaultValue = 0.5f, val = 0.5f, minValue = 0, maxValue = 4f, precision = 1, suffix = "" };
            airInfectionProbabilityScale = new FloatSetting { Name = "Air Infection Probability Scale", HelperText = "The scale factor influencing the probability of an infection when a bibite is exposed to air virions. The probability then scales with the infectious load of the source.", WikiLink = "Air_Infection_Probability", DefaultValue = 1f, val = 1f, minValue = 0, maxValue = 5f, precision = 1, suffix = "" };
            airInfectionProbabilityPower = new FloatSetting { Name = "Air Infection Probability Power", HelperText = "The power coefficient influencing the probability of an infection when a bibite is exposed to air virions. The probability then scales with the infectious load of the source.", WikiLink = "Air_Infection_Probability", DefaultValue = 0.5f, val = 0.5f, minValue = 0, maxValue = 4f, precision = 1, suffix = "" };

            // Defaults produce 1.5 air virions per second; at 3 u/s drift over a 3 s lifetime,
            // each virion travels about 9 u, close to one 10 u bibite length.
            defaultAirVirionProduction = new FloatSetting { Name = "Default Air Virion Production", HelperText = "The default production rate of air virions for a virus. This then scales with the infection spread and the replication rate of the virus.", WikiLink = "Default_Air_Virion_Production", DefaultValue = 1.5f, val = 1.5f, minValue = 0.01f, maxValue = 15, precision = 1, suffix = " Hz" };
            airVirionLifetime = new FloatSetting { Name = "Air Virion Lifetime", HelperText = "The lifetime of an air virion particle.", WikiLink = "Air_Virion_Lifetime", DefaultValue = 3, val = 3, minValue = 1, maxValue = 15, precision = 1, suffix = " s" };
            airVirionSpeed = new FloatSetting { Name = "Air Virion Speed", HelperText = "The drift speed of an air virion particle over it's lifetime.", WikiLink = "Air_Virion_Speed", DefaultValue = 3, val = 3, minValue = 0.5f, maxValue = 10, precision = 1, suffix = " u/s" };

            // Per its help text this rate multiplies activation squared: at the default 0.05
            // activation, 25 × 0.05² = 0.0625 damage per second.
            immuneActivationHealthImpact = new FloatSetting { Name = "Immune Activation Health Impact", HelperText = "The amount of health damages dealt by the immune system. That value is multiplied to immune activation squared (%^2) to compute the actual impact so it will usually be much much lower.", WikiLink = "Immune_System#Impact", DefaultValue = 25, val = 25, minValue = 0, maxValue = 100, precision = 1, suffix = " dmg/s•IMN²" };
            // Multiplies activation linearly: 10 × 0.05 = 0.5 E/s at default activation, the same
            // as the default metabolism cost.
            immuneActivationEnergyImpact = new FloatSetting { Name = "Immune Activation Energy Impact", HelperText = "The amount of energy consumed by the immune system. That value is multiplied to immune activation to compute the actual impact so it will usually be much lower.", WikiLink = "Immune_System#Impact", DefaultValue = 10, val = 10, minValue = 0, maxValue = 100, precision = 1, suffix = " E/s•IMN" };
            // Two fighting rates: an absolute one, 2.5 mV/s by default with a range up to 200, and
            // a relative one, 25 %/s, both scaled by activation per their help texts.
            immuneAbsoluteFighting = new FloatSetting { Name = "Immune Absolute Fighting Rate", HelperText = "The amount of infection the immune system can fight off each seconds. This then scales with immune activation. Units are in mili-Virus per seconds.", WikiLink = "Immune_System#Fighting", DefaultValue = 2.5f, val = 2.5f, minValue = 0, maxValue = 200, precision = 1, suffix = " mV/s" };
            immuneRelativeFighting = new FloatSetting { Name = "Immune Relative Fighting Rate", HelperText = "The relative amount of infection the immune system can fight off each seconds. This then scales with immune activation. Units are in percent per seconds.", WikiLink = "Immune_System#Fighting", DefaultValue = 25, val = 25, minValue = 0, maxValue = 100, precision = 1, suffix = " %/s" };
            // Stored as a fraction with factor 100; the help text gives 0 as fighting each
            // infection at full capacity and 1 as splitting capacity fully across infections, with
            // 0.25 as the default.
            virusCountFightingImpact = new FloatSetting { Name = "Virus Count Fighting Impact", HelperText = "The influence of the number of different type strain of infections on the capacity of a bibite's immune system to fight. a value of 0% means that the immune system will fight every virus like it was the only one. A value of 100% means the fighting capacity of the immune system is fully split across all infections.", WikiLink = "Immune_System#Fighting", DefaultValue = 0.25f, val = 0.25f, minValue = 0, maxValue = 1, factor = 100, precision = 1, suffix = " %" };


            // The three pellet physics switches default to collision on, rotation on and merging
            // off.
            pelletCollision = new BoolSetting { Name = "Pellet Collision", HelperText = "If enabled, pellets will collide with bibites and acts as obstacles. This makes for a much more interesting simulation, but packs a pretty heavy load in term of performances.", WikiLink = "Pellet_Collision", DefaultValue = true, val = true };
            pelletRotation = new BoolSetting { Name = "Pellet Rotation", HelperText = "If enabled, pellets will be able to rotate and roll. Disabling this helps performances, but prevent pellets to roll against each others realistically.", WikiLink = "Pellet_Rotation", DefaultValue = true, val = true };
            pelletMerge = new BoolSetting { Name = "Pellet Merge", HelperText = "If enabled, pellets of the same type will merge when they collide. This can help with performances, but prevent pellets from interacting physically.", WikiLink = "Pellet_Merge", DefaultValue = false, val = false } ;
            // The help text is joined with + from four string literals into one string; the
            // setting's 0 to 4 range matches its four numbered options, and the default 2 is the
            // second of them.
            helpfulMutations = new IntSetting { Name = "Helpful Initial Connections", HelperText = "The number of helpful brain connections that the bibites start with. 1 links " +
                "accelerate with the constant input as well as a minimally adapted stomach, 2 links" +
                " rotate with one of the vision neurons, 3 links" +
                " one of the pheromones color inputs and outputs with random nodes, 4 links the herding neuron to the constant input", WikiLink = "Helpful_Mutation_Bias", DefaultValue = 2, val = 2, minValue = 0, maxValue = 4, suffix = ""};
            
            // Off by default; the distance setting that follows only describes how far out its
            // effect ramps up.
            voidAvoidance = new BoolSetting { Name = "Void-No-Mo'", HelperText = "This will enable Bibites to automatically turn back when they get out off the simulation area. It's cheating, but it's legal cheating.", WikiLink = "Automatic_Void_Avoidance", DefaultValue = false, val = false };
            // The minimum is 0.0001, so the range excludes zero. Per the help text the effect
            // ramps linearly: with the default 100 u, a bibite 50 u past the boundary gets half
            // the full effect.
            voidAvoidanceDistance = new FloatSetting { Name = "Void Avoidance Distance", HelperText = "The distance at which the void avoidance system will be in full effect after getting out of the simulation area. The effect will scale linearly between the boundary and that additional distance.", WikiLink = "Void_Avoidance_Distance", DefaultValue = 100, val = 100, minValue = 0.0001f, maxValue = 1000, precision = 0, suffix = " u" };


            // One value sets both width and height, so the default 1500 u gives a 1500 × 1500 area
            // of 2,250,000 u².
            SimulationSize = new FloatSetting { Name = "Size of the Simulation Area", HelperText = "Defines the Width and Height of the simulation. A bibite is usually approximately 10u long.", WikiLink = "Simulation_Size", DefaultValue = 1500, val = 1500, minValue = 500, maxValue = 3500, precision = 0, suffix = " u" };
            // By its E/u² unit, the default 0.25 over the default 2,250,000 u² area amounts to
            // 562,500 E of total biomass.
            biomassDensity = new FloatSetting { Name = "Biomass Density", HelperText = "Defines the amount of total biomass per unit of area. Biomass is used to spawn pellets and a high biomass density usually means a high number of max plant pellets.", WikiLink = "Biomass_Density", DefaultValue = 0.25f, val = 0.25f, minValue = 0.025f, maxValue = 1, precision = 3, suffix = " E/u²"};
            // 1 gives a uniform spread around each spawn center, and values up to 2.5 crowd
            // pellets nearer the center; the default is 1.25.
            pelletSpawnConcentration = new FloatSetting { Name = "Pellet Spawn Concentration", HelperText = "Defines how densely the the pellet will be spawned around a spawn center. A value of 1 means that the distribution is uniform, a higher value makes the pellets denser around the center.", WikiLink = "Plant_Growth#Spawn_Density", DefaultValue = 1.25f, val = 1.25f, minValue = 1, maxValue = 2.5f, precision = 2 };
            // The number of spawn points is the slicing factor raised to the slicing power. The
            // defaults give 2^3.5 ≈ 11 points.
            pelletSpawnSlicingFactor = new FloatSetting { Name = "Pellet Spawn Slicing Factor", HelperText = "The number of parts each slicing of the simulation area makes. The number of pellet spawn points is this factor raised to the slicing power.", WikiLink = "Plant_Growth#Spawn_Points", DefaultValue = 2, val = 2, minValue = 1, maxValue = 4, precision = 2 };
            pelletSpawnSlicingPower = new FloatSetting { Name = "Pellet Spawn Slicing Power", HelperText = "The number of times the simulation area is sliced into pellet spawn points.", WikiLink = "Plant_Growth#Spawn_Points", DefaultValue = 3.5f, val = 3.5f, minValue = 0, maxValue = 5, precision = 1 };
            // At 1, the spawn points together cover about the whole area; the coverage is the
            // factor squared.
            pelletSpawnSizeFactor = new FloatSetting { Name = "Pellet Spawn Size Factor", HelperText = "The size of each pellet spawn point relative to the size that makes them cover the simulation area together.", WikiLink = "Plant_Growth#Spawn_Size", DefaultValue = 1, val = 1, minValue = 0.25f, maxValue = 2, precision = 2 };
            // A base-10 exponent: 0 gives a drift multiplier of 1, 1 gives 10 and -1 gives 0.1.
            pelletSpawnDrift = new FloatSetting { Name = "Pellet Spawn Drift", HelperText = "How fast the pellet spawn points drift across the simulation area, as a power of ten.", WikiLink = "Plant_Growth#Spawn_Drift", DefaultValue = 0, val = 0, minValue = -2, maxValue = 2, precision = 1 };
            // Stored as 150/1,000,000 = 0.00015 with factor 1,000,000 to match the µE suffix. Over
            // the default 2,250,000 u² area that is 337.5 E per second, about 3.4 default 100 E
            // pellets each second.
            plantGrowth = new FloatSetting { Name = "Plant Growth", HelperText = "Defines the amount of energy that gets spawned each seconds per unit of area. Units are in milli-E because I don't want to deal with very small numbers. Correlated with how many bibites the simulation can sustain simultaneously.", WikiLink = "Pellet_Growth", DefaultValue = 150f/1000000f, val = 150f / 1000000f, minValue = 0, maxValue = 500f/1000000f, factor = 1000000, precision = 0, suffix = " µE/u²s" };
            // Range 25 to 250 E with default 100; the help text notes about 25 % variation on
            // spawned pellets, so a default pellet lands near 75 to 125 E.
            pelletEnergy = new FloatSetting { Name = "Plant Pellet Energy", HelperText = "Approximate amount of energy per plant pellet. In practice, there is a ~25% variation in their spawned value.", WikiLink = "Pellet_Size", DefaultValue = 100, val = 100, minValue = 25, maxValue = 250, precision = 0, suffix = " E" };
            // Rotting is on by default; after the 50 s delay, a 100 E meat pellet losing 1 E/s is
            // empty 100 s later, 150 s after the delay starts.
            meatRot= new BoolSetting { Name = "Enable Meat Rotting", HelperText = "This decides if meat rot or not after a certain time.", WikiLink = "Meat_Rotting_Enabled", DefaultValue = true, val = true };
            meatRotTime = new FloatSetting { Name = "Meat Rot Delay", HelperText = "Time it takes for the before meat starts to rot.", WikiLink = "Meat_Rotting_Time", DefaultValue = 50, val = 50, minValue = 0, maxValue = 300, precision = 0, suffix = " s" };
            meatRotRate = new FloatSetting { Name = "Meat Rot Rate", HelperText = "Once it starts rotting, at what rate is the pellet rotting or loosing energy?", WikiLink = "Meat_Rotting_Rate", DefaultValue = 1, val = 1, minValue = 0.05f, maxValue = 10, precision = 2, suffix = " E/s" };

            // One spontaneously spawned bibite per second by default; 0 stops such spawning, and
            // the maximum is 5 per second.
            bibiteGrowth = new FloatSetting { Name = "Bibite Spawning Rate", HelperText = "Number of 'virgin' bibites that are spawned each seconds.", WikiLink = "Bibite_Spawn_Rate", DefaultValue = 1, val = 1, minValue = 0, maxValue = 5, precision = 2, suffix = "Hz" };
            // The cap flag is off by default, so capNumber (default 50) has no effect until the
            // flag is turned on.
            capBibiteGrowth = new BoolSetting { Name = "Cap Bibite Spawn", HelperText = "This turns off the spawning of 'virgin births' bibites when they reach a certain number.", WikiLink = "Bibite_Spawn_Cap", DefaultValue = false, val = false };
            capNumber = new IntSetting { Name = "Bibite Cap Number", HelperText = "Number of bibites where spawning stops.", WikiLink = "Bibite_Cap_Number", DefaultValue = 50, val = 50, minValue = 0, maxValue = 500, suffix = ""};
            // Likewise off by default, so bibiteLimit (default 100) only matters once this flag is
            // on.
            limitBibiteBirth = new BoolSetting { Name = "Limit Bibite Birth", HelperText = "This prevents new eggs from being laid when a certain number of bibite is reached.", WikiLink = "Bibite_Limit", DefaultValue = false, val = false };
            bibiteLimit = new IntSetting { Name = "Bibite Limit", HelperText = "Number of bibites where birth stops.", WikiLink = "Bibite_Limit", DefaultValue = 100, val = 100, minValue = 0, maxValue = 500, suffix = ""};

            // Range 0 to 25 with default 5; the help text gives 0 as no friction at all.
            dragCoefficient = new FloatSetting { Name = "Drag Coefficient", HelperText = "Physical Constant representing the drag coefficient that affect the bibites. A higher value means that the 'environment' is thicker and it's harder to move through it. 0 means no friction.", WikiLink = "Drag_Coefficient", DefaultValue = 5, val = 5, minValue = 0, maxValue = 25, precision = 2, suffix = " Nu/s" };
            // Carries factor 0.1 like strength; the stored range is 1 to 1000 with default 300.
            forwardForce = new FloatSetting {  Name = "Muscle Force", HelperText = "Force exerted by 'Regular-sized' bibites when moving forward per units of length.", WikiLink = "Bibites_Movement_System", DefaultValue = 300, val = 300, minValue = 1, maxValue = 1000, precision = 1, factor = 0.1f, suffix = " N/u" };
            // A fraction of forward force: the default 0.5 halves it when moving backward, 0
            // forbids backward movement, and 1 makes both directions equal.
            backwardFraction = new FloatSetting { Name = "Backward Force Fraction", HelperText = "Fraction of the Forward Force that is applied when going backward. 0 means they can't go backward, 1 means there's no difference.", WikiLink = "Backward_Force_Fraction", DefaultValue = 0.5f, val = 0.5f, minValue = 0, maxValue = 1, precision = 2, suffix = "" };
            
            // Factor 1000 matches the milligram suffix, so 0.025 corresponds to 25. For the ~42 u²
            // the help text gives, 0.025 × 42 = 1.05 in stored units.
            bibiteMassDensity = new FloatSetting { Name = "Base Bibite Mass Density", HelperText = "Base mass density of bibites. Basically, how much does a bibite weight (mili-grams) per u² of space occupied. \n(A bibite with a size gene and maturity of 1.0 will occupy ~42u²)", WikiLink = "Bibite_Mass", DefaultValue = 0.025f, val = 0.025f, minValue = 0.001f, maxValue = 0.1f, factor = 1000, precision = 2, suffix = " mg/(u²)" };
            // Stored as a fraction with factor 100 and a + prefix: 0.05 corresponds to +5 % per
            // defence point, so the default defence of 5 adds 25 % at that per-point rate.
            defenceMassFactor = new FloatSetting { Name = "Defence Mass Factor", HelperText = "How much does the weight of a bibite increases with it's defence gene.", WikiLink = "Bibite_Mass", DefaultValue = 0.05f, val = 0.05f, minValue = 0.01f, maxValue = 0.25f, precision = 2, factor = 100, prefix = "+", suffix = " %/DEF" };
            // Stored as a fraction with factor 100: 1 corresponds to 100 %, and the range reaches
            // 2, or 200 %.
            stomachContentContribution = new FloatSetting { Name = "Stomach Content Weight Contribution", HelperText = "What percentage of the weight of the bibite's stomach's content is added to the bibite's weight. The only value that makes sense is 100%, but oh well. Feel free to try things that don't make physical sense.", WikiLink = "Bibite_Mass", DefaultValue = 1f, val = 1f, minValue = 0, maxValue = 2, factor = 100, precision = 0, suffix = " %" };

            // Pressure, throwing force and bite damage are all per unit of strength and size;
            // defaults 50, 25 and 20, so a bite applies more force than a throw at equal strength.
            bitingPressure = new FloatSetting { Name = "Biting Pressure Constant", HelperText = "The amount of force applied by the jaw of the bibites per units of strength. Also scales linearly with size.", WikiLink = "Biting_Pressure_Constant", DefaultValue = 50, val = 50, minValue = 1, maxValue = 500, precision = 0, suffix = " N/(STR*u)"};
            throwingForce = new FloatSetting { Name = "Throwing Force Constant", HelperText = "The amount of force applied when throwing a held object per units of strength. Also scales linearly with size.", WikiLink = "Throwing_Force_Constant", DefaultValue = 25, val = 25, minValue = 0, maxValue = 200, precision = 1, suffix = " N/(STR*u)"};
            bitingDamage = new FloatSetting { Name = "Biting Damage Constant", HelperText = "The amount of attack damages applied by the jaw of the bibites per units of strength. Also scales linearly with size.", WikiLink = "Biting_Damage_Constant", DefaultValue = 20, val = 20, minValue = 0, maxValue = 200, precision = 1, suffix = " Dmg/(STR*u)"};
            // Collision damage uses a constant (default 0.10) and a threshold speed (default 50
            // u/s); per their help texts, impacts below the threshold deal no damage.
            collisionDamageConstant = new FloatSetting { Name = "Collision Damage Constant", HelperText = "The amount of damage dealt by a collision", WikiLink = "Collision_Damage_Constant", DefaultValue = 0.10f, val = 0.10f, minValue = 0, maxValue = 2, precision = 2, suffix = " Dmg/(g*u/s)"};
            collisionDamageThreshold = new FloatSetting { Name = "Collision Damage Threshold", HelperText = "The minimum relative speed required so a collision is considered hurtful.", WikiLink = "Collision_Damage_Threshold", DefaultValue = 50, val = 50, minValue = 0, maxValue = 200, precision = 0, suffix = " u/s" };

            // Per its help text the cost scales with surface: a size ratio of 2 quadruples area,
            // turning the default 0.5 E/s into about 2 E/s before speed effects.
            metabolismCost = new FloatSetting
            {
                Name = "Default Metabolism Cost",
                HelperText = "The energy cost that a default bibite have to burn to stay alive. It then scale mainly with bibites' size (2D, surface) and speed proportionally.",
                WikiLink = "Default_Metabolism_Cost",
                DefaultValue = 0.5f, val = 0.5f, minValue = 0, maxValue = 1.5f, precision = 2, suffix = " E/s"
            };
            // Move and turn costs are rates at maximum force or torque, defaulting to 0.5 and 0.25
            // E/s, so by default full turning costs half as much as full pushing.
            moveCost = new FloatSetting
            {
                Name = "Default Move Cost",
                HelperText = "The energy rate that a default bibite have to burn to exert maximum force when moving. It then scale mainly with size and speed proportionally.",
                WikiLink = "Movement#Cost",
                DefaultValue = 0.5f, val = 0.5f, minValue = 0, maxValue = 1.5f, precision = 2, suffix = " E/s"
            };
            turnCost = new FloatSetting
            {
                Name = "Default Turn Cost",
                HelperText = "The energy rate that a default bibite have to burn to exert maximum torque when turning. It then scale mainly with size and speed proportionally.",
                WikiLink = "Movement#Cost",
                DefaultValue = 0.25f, val = 0.25f, minValue = 0, maxValue = 1.5f, precision = 2, suffix = " E/s"
            };

            // Birth costs by default: a brain with 4 hidden neurons and 20 synapses pays 4 × 1 +
            // 20 × 0.25 = 9 E at birth; only hidden-layer neurons are counted, per the help text.
            neuronBirthCost = new FloatSetting { Name = "Neuron Birth Cost", HelperText = "The energy cost at birth of a brain neuron (only count neurons in the hidden layer).", WikiLink = "Neuron_Birth_Cost", DefaultValue = 1f, val = 1, minValue = 0, maxValue = 5, precision = 2, suffix = " E" };
            synapseBirthCost = new FloatSetting { Name = "Synapse Birth Cost", HelperText = "The energy cost at birth of a brain synapse.", WikiLink = "Synapse_Birth_Cost", DefaultValue = 0.25f, val = 0.25f, minValue = 0, maxValue = 2.5f, precision = 2, suffix = " E" };
            // Stored in E/s with factor 1000 matching the mE suffix: 15/1000 = 0.015 corresponds
            // to 15 mE/s. The same 4 neurons and 20 synapses cost 0.06 + 0.1 = 0.16 E/s in upkeep.
            neuronUpkeepCost = new FloatSetting { Name = "Neuron Upkeep Cost", HelperText = "The energy rate that a bibite must spend to sustain a brain neuron.", WikiLink = "Neuron_Upkeep_Cost", DefaultValue = 15f / 1000f, val = 15f / 1000f, minValue = 0, maxValue = 250f / 1000f, precision = 0, factor = 1000, suffix = " mE/s" };
            synapseUpkeepCost = new FloatSetting { Name = "Synapse Upkeep Cost", HelperText = "The energy rate that a bibite must spend to sustain a brain synapse.", WikiLink = "Synapse_Upkeep_Cost", DefaultValue = 5f / 1000f, val = 5f / 1000f, minValue = 0, maxValue = 15f / 1000f, precision = 0, factor = 1000, suffix = " mE/s" };
            // Per second of pheromone lifetime, so a pheromone lasting twice as long costs twice
            // as much by the linear scaling in its help text.
            pheromoneProductionCost = new FloatSetting { Name = "Pheromone Production Cost", HelperText = "The per second energy cost a bibite has to spend to produce pheromones for each seconds it will last (then scales linearly)", WikiLink = "Pheromone_Production_Cost", DefaultValue = 0.05f, val = 0.05f, minValue = 0, maxValue = 0.5f, precision = 2, suffix = " E/s²" };


            // A bibite with 100 max health stores up to 150 energy at the default ratio of 1.5.
            maxEnergyToMaxHealthRatio = new FloatSetting { Name = "Max Energy to Max Health", HelperText = "The Ratio between max energy and max health. A value of 1.2 means that bibites can store 1.2 unit of energy for each unit of max health.", WikiLink = "MaxEnergyToMaxHealth", DefaultValue = 1.5f, val = 1.5f, minValue = 0.5f, maxValue = 3, precision = 2 };

            // Converts between energy and body points: at 1.5 E/BP, growing 10 body points costs
            // 15 E, and the help text ties the same constant to the meat left at death.
            baseBodyEnergyRatio = new FloatSetting { Name = "Base Body Points Cost", HelperText = "The base conversion constant between energy and Body Points (max health). Used when growing, when the bibites die and leave meat on the ground, and so on. Helps increasing the energy density of meat, but makes it costlier to grow.", WikiLink = "Base_BodyToEnergy_Constant", DefaultValue = 1.5f, val = 1.5f, minValue = 0.15f, maxValue = 5f, precision = 2, suffix = " E/BP" };
            // Default 4 HP per body point, range 0.5 to 10.
            healthBodyRatio = new FloatSetting { Name = "Health to Body Constant", HelperText = "The base energy proportion constant between health and body (max health). Used when healing, when energy is depleted, and so on.", WikiLink = "Base_HealthToBody_Ratio", DefaultValue = 4f, val = 4f, minValue = 0.5f, maxValue = 10, precision = 2, suffix = " HP/BP" };
            // Per the help text the added cost is the trait divided by this setting: at defaults,
            // view angle gives 180 / 360 = 0.5, view radius gives 75 / 500 = 0.15, and strength
            // gives 5 / 100 = 0.05.
            viewAngleBodyCost = new FloatSetting { Name = "View Angle Body Cost", HelperText = "The added energy cost of the view angle. The energy cost to grow each unit of body (max health) is increased by an amount proportional to the view angle divided by this setting. A low value helps increasing the energy density of meat, but makes it costlier to grow.", WikiLink = "View_Angle_Body_Cost", DefaultValue = 360, val = 360, minValue = 0, maxValue = 1800, precision = 0, suffix = " °/E" };
            viewRadiusBodyCost = new FloatSetting { Name = "View Radius Body Cost", HelperText = "The added energy cost of the view radius. The energy cost to grow each unit of body (max health) is increased by an amount proportional to the view radius divided by this setting. A low value helps increasing the energy density of meat, but makes it costlier to grow.", WikiLink = "View_Radius_Body_Cost", DefaultValue = 500, val = 500, minValue = 0, maxValue = 5000, precision = 0, suffix = " u/E"};
            strengthBodyCost = new FloatSetting { Name = "Strength Body Cost", HelperText = "The added energy cost of the view radius. The energy cost to grow each unit of body (max health) is increased by an amount proportional to its strength divided by this setting. A low value helps increasing the energy density of meat, but makes it costlier to grow", WikiLink = "Strength_Body_Cost", DefaultValue = 100, val = 100, minValue = 0, maxValue = 1000, precision = 1, suffix = " STR/E" };
            // Unlike the other three body costs, this one carries factor 0.01, with the same range
            // 0 to 1000 and default 100 as strengthBodyCost.
            immuneBodyCost = new FloatSetting { Name = "Immune System Body Cost", HelperText = "The added energy cost of the default Immune system activation gene. The energy cost to grow each unit of body (max health) is increased by an amount proportional to the default activation divided by this setting. A low value helps increasing the energy density of meat, but makes it costlier to grow.", WikiLink = "Immune_Body_Cost", DefaultValue = 100, val = 100, minValue = 0, maxValue = 1000, precision = 1, factor = 0.01f, suffix = " IMN/E" };
        }
    }
}
