/*
 * Loads per-species override records from JSON files and writes their values onto bibites.
 * InitConstants fills the shared static list ConstBibits, and every other method scans that list
 * for records whose genes.tag equals the bibite's species tag. The Constantize methods overwrite
 * gene values, brain nodes and synapses, and for species tags containing ".dummy" they also
 * overwrite body, growth, clock and stomach state. The *IsConstized queries report whether a given
 * neuron, synapse, stomach material, size or dying flag comes from a record. A field left null in
 * a record leaves the bibite's own value alone, and with an empty list every method changes
 * nothing and returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using SimulationScripts;
using UnityEngine;


namespace SimulationScripts.BibiteScripts
{
    public static class ConstManager
    {
        /// <summary>
        /// Shared state read by every method below; it stays empty, and all lookups miss, until
        /// InitConstants has run.
        /// </summary>
        public static List<ConstBibite> ConstBibits = new();

        private static string GetModFolderPath()
        {
            return Application.dataPath + "/Mods/";
        }

        public static string json { get; set; }

        /// <summary>
        /// Reads every file in the Mods folder under Application.dataPath, whatever its extension,
        /// and parses each as one ConstBibite record.
        /// </summary>
        public static void InitConstants()
        {
            // Clearing first means a second call replaces the records instead of appending
            // duplicates of them.
            ConstBibits.Clear();
            string folderPath = GetModFolderPath();
            // Directory.GetFiles throws if the Mods folder does not exist, so the list then stays
            // empty after the Clear above.
            string[] files = Directory.GetFiles(folderPath);
            foreach (string file in files)
            {
                // A file that fails to parse throws out of this method, leaving only the records
                // read before it in the list.
                ConstBibite bibite = JsonConvert.DeserializeObject<ConstBibite>(File.ReadAllText(file));
                ConstBibits.Add(bibite);
            }
        }

        /// <summary>
        /// One record, mirroring the JSON layout; genes.tag selects the species it applies to, and
        /// any section may be absent.
        /// </summary>
        public class ConstBibite
        {
            public ConstBibite()
            {
            }

            public Genes genes { get; set; }
            public Brain brain { get; set; }
            public Body body { get; set; }
            public Growth growth { get; set; }
            public Clock clock { get; set; }
        }

        /// <summary>
        /// The tag here is the only key used to match a record to a bibite, and the match is exact
        /// and case-sensitive.
        /// </summary>
        public class Genes
        {
            public GeneValues genes { get; set; }
            public string tag { get; set; }

            public Genes()
            {
            }
        }

        /// <summary>
        /// Each nullable value overwrites one fixed slot of the bibite's gene array in
        /// ConstantizeGenes, in declaration order from slot 0 (LayTime) to slot 27
        /// (GrowthMaturityExponent).
        /// </summary>
        public class GeneValues
        {
            public float? LayTime { get; set; }
            public float? BroodTime { get; set; }
            public float? HatchTime { get; set; }
            public float? SizeRatio { get; set; }
            public float? SpeedRatio { get; set; }
            public float? ColorR { get; set; }
            public float? ColorG { get; set; }
            public float? ColorB { get; set; }
            public float? Strength { get; set; }
            public float? Defence { get; set; }
            public float? MutationAmountSigma { get; set; }
            public float? AverageMutationNumber { get; set; }
            public float? BrainMutationSigma { get; set; }
            public float? BrainAverageMutation { get; set; }
            public float? ViewAngle { get; set; }
            public float? ViewRadius { get; set; }
            public float? ClockSpeed { get; set; }
            public float? PheroSense { get; set; }
            public float? Diet { get; set; }
            public float? ImmuneSystemStrength { get; set; }
            public float? HerdSeparationWeight { get; set; }
            public float? HerdAlignmentWeight { get; set; }
            public float? HerdCohesionWeight { get; set; }
            public float? HerdVelocityWeight { get; set; }
            public float? HerdSeparationDistance { get; set; }
            public float? GrowthScale { get; set; }
            public float? GrowthMaturityFactor { get; set; }
            public float? GrowthMaturityExponent { get; set; }
        }

        public class Brain
        {
            public Node[] Nodes { get; set; }
            public Synaps[] Synapses { get; set; }
        }

        public class Node
        {
            /// <summary>
            /// Matched against the brain's node Index values, not against positions in the node
            /// list.
            /// </summary>
            public int Index { get; set; }

            public string Desc { get; set; }

            public Node()
            {
            }

            /// <summary>
            /// Cast directly to NEATBrain.NodeType when present; when absent, an existing node
            /// keeps its type and a new node becomes Sigmoid.
            /// </summary>
            public int? Type { get; set; }
        }

        public class Synaps
        {
            public int NodeIn { get; set; }

            public int NodeOut { get; set; }

            public Synaps()
            {
            }

            /// <summary>
            /// Typed object so the JSON can hold either a number or a string; convertobject turns
            /// it into the float weight.
            /// </summary>
            public object Weight { get; set; }

            public bool? En { get; set; }
        }

        public class Body
        {
            public Stomach stomach { get; set; }

            public Body()
            {
            }

            public float? health { get; set; }
            public float? energy { get; set; }
            public float? d2Size { get; set; }
            public bool? dying { get; set; }
        }

        public class Stomach
        {
            public Content[] content { get; set; }

            public Stomach()
            {
            }
        }

        public class Content
        {
            public string material { get; set; }
            /// <summary>
            /// Not nullable, so an entry without an amount key deserializes to 0.
            /// </summary>
            public float amount { get; set; }

            public Content()
            {
            }

            public float? averageChunkAmount { get; set; }
        }

        public class Growth
        {
            public Growth()
            {
            }

            public float? maturity { get; set; }
        }

        public class Clock
        {
            public Clock()
            {
            }

            public float? timeAlive { get; set; }
        }

        /// <summary>
        /// Applies every record whose tag equals the bibite's species tag; when several records
        /// share a tag, they are applied in list order, so for each gene the last record that sets
        /// it wins.
        /// </summary>
        public static void ConstantizeGenes(BibiteGenes dis)
        {
            foreach (ConstBibite bibite in ConstBibits)
            {
                if (bibite.genes != null)
                {
                    if (bibite.genes.tag == dis.speciesTag && bibite.genes.genes != null)
                    {
                        // For example, a record with only Diet set to 0.8 changes gene slot 18 to
                        // 0.8 and leaves the other 27 slots untouched.
                        if (bibite.genes.genes.LayTime.HasValue) dis.genes[0] = bibite.genes.genes.LayTime.Value;
                        if (bibite.genes.genes.BroodTime.HasValue) dis.genes[1] = bibite.genes.genes.BroodTime.Value;
                        if (bibite.genes.genes.HatchTime.HasValue) dis.genes[2] = bibite.genes.genes.HatchTime.Value;
                        if (bibite.genes.genes.SizeRatio.HasValue) dis.genes[3] = bibite.genes.genes.SizeRatio.Value;
                        if (bibite.genes.genes.SpeedRatio.HasValue) dis.genes[4] = bibite.genes.genes.SpeedRatio.Value;
                        if (bibite.genes.genes.ColorR.HasValue) dis.genes[5] = bibite.genes.genes.ColorR.Value;
                        if (bibite.genes.genes.ColorG.HasValue) dis.genes[6] = bibite.genes.genes.ColorG.Value;
                        if (bibite.genes.genes.ColorB.HasValue) dis.genes[7] = bibite.genes.genes.ColorB.Value;
                        if (bibite.genes.genes.Strength.HasValue) dis.genes[8] = bibite.genes.genes.Strength.Value;
                        if (bibite.genes.genes.Defence.HasValue) dis.genes[9] = bibite.genes.genes.Defence.Value;
                        if (bibite.genes.genes.MutationAmountSigma.HasValue) dis.genes[10] = bibite.genes.genes.MutationAmountSigma.Value;
                        if (bibite.genes.genes.AverageMutationNumber.HasValue) dis.genes[11] = bibite.genes.genes.AverageMutationNumber.Value;
                        if (bibite.genes.genes.BrainMutationSigma.HasValue) dis.genes[12] = bibite.genes.genes.BrainMutationSigma.Value;
                        if (bibite.genes.genes.BrainAverageMutation.HasValue) dis.genes[13] = bibite.genes.genes.BrainAverageMutation.Value;
                        if (bibite.genes.genes.ViewAngle.HasValue) dis.genes[14] = bibite.genes.genes.ViewAngle.Value;
                        if (bibite.genes.genes.ViewRadius.HasValue) dis.genes[15] = bibite.genes.genes.ViewRadius.Value;
                        if (bibite.genes.genes.ClockSpeed.HasValue) dis.genes[16] = bibite.genes.genes.ClockSpeed.Value;
                        if (bibite.genes.genes.PheroSense.HasValue) dis.genes[17] = bibite.genes.genes.PheroSense.Value;
                        if (bibite.genes.genes.Diet.HasValue) dis.genes[18] = bibite.genes.genes.Diet.Value;
                        if (bibite.genes.genes.ImmuneSystemStrength.HasValue) dis.genes[19] = bibite.genes.genes.ImmuneSystemStrength.Value;
                        if (bibite.genes.genes.HerdSeparationWeight.HasValue) dis.genes[20] = bibite.genes.genes.HerdSeparationWeight.Value;
                        if (bibite.genes.genes.HerdAlignmentWeight.HasValue) dis.genes[21] = bibite.genes.genes.HerdAlignmentWeight.Value;
                        if (bibite.genes.genes.HerdCohesionWeight.HasValue) dis.genes[22] = bibite.genes.genes.HerdCohesionWeight.Value;
                        if (bibite.genes.genes.HerdVelocityWeight.HasValue) dis.genes[23] = bibite.genes.genes.HerdVelocityWeight.Value;
                        if (bibite.genes.genes.HerdSeparationDistance.HasValue) dis.genes[24] = bibite.genes.genes.HerdSeparationDistance.Value;
                        if (bibite.genes.genes.GrowthScale.HasValue) dis.genes[25] = bibite.genes.genes.GrowthScale.Value;
                        if (bibite.genes.genes.GrowthMaturityFactor.HasValue) dis.genes[26] = bibite.genes.genes.GrowthMaturityFactor.Value;
                        if (bibite.genes.genes.GrowthMaturityExponent.HasValue) dis.genes[27] = bibite.genes.genes.GrowthMaturityExponent.Value;
                    }
                }
            }
        }

        /// <summary>
        /// True when any record for this tag lists a node with this Index, whether or not that node
        /// sets Type or Desc.
        /// </summary>
        public static bool NeuronIsConstized(string tag, int Index)
        {
            foreach (ConstBibite bibite in ConstBibits)
            {
                {
                    if (bibite.brain != null)
                    {
                        if (bibite.brain.Nodes != null && bibite.genes != null)
                        {
                            if (bibite.genes.tag == tag)
                            {
                                foreach (Node node in bibite.brain.Nodes)
                                {
                                    if (node.Index == Index)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Matches the ordered pair, so a record synapse from 3 to 7 does not match a query from 7
        /// to 3.
        /// </summary>
        public static bool SynapsIsConstized(string tag, int NodeIn, int NodeOut)
        {
            foreach (ConstBibite bibite in ConstBibits)
            {
                {
                    if (bibite.brain != null)
                    {
                        if (bibite.brain.Synapses != null && bibite.genes != null)
                        {
                            if (bibite.genes.tag == tag)
                            {
                                foreach (Synaps synaps in bibite.brain.Synapses)
                                {
                                    if (synaps.NodeIn == NodeIn && synaps.NodeOut == NodeOut)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when the neuron is either end of any record synapse for this tag, so it can be true
        /// even when the neuron itself is not listed under Nodes.
        /// </summary>
        public static bool NeuronHasConstizedSynapsConnection(string tag, int index)
        {
            foreach (ConstBibite bibite in ConstBibits)
            {
                {
                    if (bibite.brain != null)
                    {
                        if (bibite.brain.Synapses != null && bibite.genes != null)
                        {
                            if (bibite.genes.tag == tag)
                            {
                                foreach (Synaps synaps in bibite.brain.Synapses)
                                {
                                    if (synaps.NodeIn == index || synaps.NodeOut == index)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// For each record node, it updates the brain node with the same Index or appends a new
        /// hidden node. Because matching is by Index, a second call finds the nodes the first call
        /// appended and adds none again; ConstantizeSynapses relies on this when it calls this
        /// method.
        /// </summary>
        public static void ConstantizeNeurons(NEATBrain dis, BibiteGenes genes)
        {
            foreach (ConstBibite bibite in ConstBibits)
            {
                {
                    if (bibite.brain != null)
                    {
                        if (bibite.brain.Nodes != null && bibite.genes != null)
                        {
                            if (bibite.genes.tag == genes.speciesTag)
                            {
                                foreach (Node Node in bibite.brain.Nodes)
                                {
                                    bool skip = true;
                                    // Stops at the first brain node with a matching Index, so only
                                    // that one is updated.
                                    for (int i = 0; i < dis.nodese.Count; i++)
                                    {
                                        {
                                            NEATBrain.Node node = dis.nodese[i];
                                            if (Node.Index == node.Index)
                                            {
                                                if (Node.Type.HasValue)
                                                {
                                                    // TypeName is refreshed only when the type changes;
                                                    // a record that sets only Desc leaves the existing
                                                    // TypeName as it is.
                                                    node.Type = (NEATBrain.NodeType)Node.Type;
                                                    node.TypeName = node.Type.ToString();
                                                }

                                                if (Node.Desc != null)
                                                {
                                                    node.Desc = Node.Desc;
                                                }

                                                // Node is a value type, so the changed copy is
                                                // written back to the list.
                                                dis.nodese[i] = node;
                                                skip = false;
                                                break;
                                            }
                                        }
                                    }

                                    // No brain node has this Index, so a hidden node is appended
                                    // that keeps the Index from the record, whatever its position
                                    // in the list.
                                    if (skip)
                                    {
                                        NEATBrain.Node node = new NEATBrain.Node();
                                        node.Index = Node.Index;
                                        if (Node.Type.HasValue)
                                        {
                                            node.Type = (NEATBrain.NodeType)Node.Type;
                                        }
                                        else
                                        {
                                            node.Type = NEATBrain.NodeType.Sigmoid;
                                        }

                                        if (Node.Desc != null)
                                        {
                                            node.Desc = Node.Desc;
                                        }
                                        else
                                        {
                                            // The count is read before the Add; with 40 nodes in
                                            // the list, the new node is named "Hidden39".
                                            node.Desc = "Hidden" + (dis.nodese.Count - 1);
                                        }

                                        node.TypeName = node.Type.ToString();
                                        dis.nodese.Add(node);
                                        // nHidden grows with each appended node, and
                                        // ConstantizeSynapses uses it to decide which node indices
                                        // exist.
                                        dis.nHidden++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each record synapse, it updates every brain synapse with the same NodeIn and
        /// NodeOut, or appends a new one when none matches.
        /// </summary>
        public static void ConstantizeSynapses(NEATBrain dis, BibiteGenes genes)
        {
            foreach (ConstBibite bibite in ConstBibits)
            {
                {
                    if (bibite.brain != null)
                    {
                        if (bibite.brain.Synapses != null && bibite.genes != null)
                        {
                            if (bibite.genes.tag == genes.speciesTag)
                            {
                                foreach (Synaps synaps in bibite.brain.Synapses)
                                {
                                    bool skip = true;
                                    // The loop has no break, so duplicate brain synapses with the
                                    // same endpoints are all updated.
                                    for (int i = 0; i < dis.synapse.Count; i++)
                                    {
                                        {
                                            NEATBrain.Synaps synap = dis.synapse[i];
                                            if (synaps.NodeIn == synap.NodeIn && synaps.NodeOut == synap.NodeOut)
                                            {
                                                skip = false;
                                                if (synaps.Weight != null)
                                                {
                                                    synap.Weight = convertobject(synaps.Weight, genes);
                                                }

                                                if (synaps.En.HasValue)
                                                {
                                                    synap.En = synaps.En.Value;
                                                }

                                                dis.synapse[i] = synap;
                                            }
                                        }
                                    }

                                    if (skip)
                                    {
                                        // Indices at or above nHidden + NInputs + NOutputs lie
                                        // beyond the nodes the brain counts. For example, with
                                        // nHidden 2 and the input and output counts summing to 30,
                                        // a NodeIn of 32 fails this check.
                                        if (synaps.NodeIn >= dis.nHidden + NEATBrain.NInputs + NEATBrain.NOutputs | synaps.NodeOut >= dis.nHidden + NEATBrain.NInputs + NEATBrain.NOutputs)
                                        {
                                            // Adding the record's nodes can raise nHidden enough
                                            // to cover the endpoint; the check is then repeated
                                            // with the new count.
                                            ConstantizeNeurons(dis, genes);
                                            if (synaps.NodeIn >= dis.nHidden + NEATBrain.NInputs + NEATBrain.NOutputs | synaps.NodeOut >= dis.nHidden + NEATBrain.NInputs + NEATBrain.NOutputs)
                                            {
                                                // The endpoint is still out of range after the
                                                // record's nodes are added, so this synapse is not
                                                // created.
                                                continue;
                                            }
                                        }

                                        NEATBrain.Synaps synap = new NEATBrain.Synaps();
                                        synap.NodeIn = synaps.NodeIn;
                                        synap.NodeOut = synaps.NodeOut;
                                        if (synaps.Weight != null)
                                        {
                                            synap.Weight = convertobject(synaps.Weight, genes);
                                        }
                                        else
                                        {
                                            synap.Weight = 1f;
                                        }

                                        // A newly added synapse without En in the record is
                                        // enabled, as one without a weight gets weight 1.
                                        synap.En = synaps.En ?? true;
                                        dis.synapse.Add(synap);
                                        // nSynaps is kept in step with the list, one increment per
                                        // appended synapse.
                                        dis.nSynaps++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Newtonsoft gives an untyped JSON number as long when it is integral and as double
        /// otherwise, which the first branches handle; a string is read as a gene slot index.
        /// </summary>
        private static float convertobject(object obj, BibiteGenes genes)
        {
            Type type = obj.GetType();
            if (type == typeof(double)) return (float)(double)obj;
            if (type == typeof(float)) return (float)obj;
            if (type == typeof(int)) return (int)obj;
            if (type == typeof(long)) return (long)obj;
            // "18" makes the weight equal to gene slot 18 at the time of the call; int.Parse
            // throws on text that is not an integer.
            if (type == typeof(string)) return genes.genes[int.Parse((string)obj)];
            // Any other JSON shape, such as a bool or an array, gives weight 0.
            return 0f;
        }

        /// <summary>
        /// Runs only for species tags containing ".dummy". For each matching record, it sets
        /// health, energy, size, maturity and time alive, and replaces stomach entries for each
        /// listed material.
        /// </summary>
        public static void ConstantizeDummy(BibiteBody dis, BibiteGenes disdotgene, BibiteGrowth disdotgrowth, InternalClock disdotclock)
        {
            if (disdotgene.speciesTag.Contains(".dummy"))
                foreach (ConstBibite bibite in ConstBibits)
                {
                    if (bibite.genes != null)
                    {
                        if (disdotgene.speciesTag == bibite.genes.tag)
                        {
                            if (bibite.body != null)
                            {
                                if (bibite.body.health.HasValue)
                                {
                                    // Health above the maximum is cut to MaxAmount; any lower
                                    // value, even a negative one, is written unchanged.
                                    if (bibite.body.health > dis.Health.MaxAmount)
                                    {
                                        dis.Health.Amount = dis.Health.MaxAmount;
                                    }
                                    else
                                    {
                                        dis.Health.Amount = bibite.body.health.Value;
                                    }
                                }
                            }

                            if (bibite.body != null)
                            {
                                if (bibite.body.energy.HasValue)
                                {
                                    // Energy has no clamp, unlike health above.
                                    dis.Energy.Amount = bibite.body.energy.Value;
                                }
                            }

                            if (bibite.body != null)
                            {
                                if (bibite.body.d2Size.HasValue)
                                {
                                    dis.d2Size = bibite.body.d2Size.Value;
                                }
                            }

                            if (bibite.growth != null)
                            {
                                if (bibite.growth.maturity.HasValue)
                                {
                                    disdotgrowth.maturity = bibite.growth.maturity.Value;
                                }
                            }

                            if (bibite.clock != null)
                            {
                                if (bibite.clock.timeAlive.HasValue)
                                {
                                    disdotclock.timeAlive = bibite.clock.timeAlive.Value;
                                }
                            }

                            if (bibite.body != null && bibite.body.stomach != null && bibite.body.stomach.content != null)
                            {
                                foreach (Content content in bibite.body.stomach.content)
                                {
                                    StomachContent a = new StomachContent();
                                    // The material is found by its JSON name through
                                    // MatterMaterialManager.
                                    a.Material = MatterMaterialManager.FindMaterial(content.material);
                                    a.Amount = content.amount;
                                    if (content.averageChunkAmount.HasValue)
                                    {
                                        a.AverageChunkAmount = content.averageChunkAmount.Value;
                                    }
                                    else
                                    {
                                        a.AverageChunkAmount = 1f;
                                    }

                                    // Gene 18 is the slot ConstantizeGenes fills from Diet. With a
                                    // value of 0.75, meat gets affinity 0.75 and any other
                                    // material gets 0.25.
                                    if (a.Material == MatterMaterialManager.Meat)
                                    {
                                        a.Affinity = disdotgene.genes[18];
                                    }
                                    else
                                    {
                                        a.Affinity = 1f-disdotgene.genes[18];
                                    }

                                    // The index steps back after a removal, so back-to-back
                                    // duplicates of a material are all removed.
                                    for (int i = 0; i < dis.stomach.stomachContents.Count; i++)
                                    {
                                        {
                                            if (dis.stomach.stomachContents[i].Material == a.Material)
                                            {
                                                dis.stomach.stomachContents.RemoveAt(i--);
                                            }
                                        }
                                    }
                                    
                                    // Materials the record does not list stay in the stomach. If
                                    // the record lists a material twice, the later entry replaces
                                    // the earlier one.
                                    dis.stomach.stomachContents.Add(a);
                                }
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// True only for a ".dummy" species whose record lists this material by a name equal to
        /// material.Name.
        /// </summary>
        public static bool StomachIsConstized(BibiteStomach dis, MatterMaterial material)
        {
            if (dis.gene.speciesTag.Contains(".dummy"))
            {
                foreach (ConstBibite bibite in ConstBibits)
                {
                    if (bibite.genes != null)
                    {
                        if (dis.gene.speciesTag == bibite.genes.tag)
                        {
                            if (bibite.body != null)
                            {
                                if (bibite.body.stomach != null && bibite.body.stomach.content != null)
                                {
                                    foreach (Content content in bibite.body.stomach.content)
                                    {
                                        if (content.material == material.Name)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when a matching ".dummy" record sets dying to false; a record with
        /// dying true or with no dying value gives false.
        /// </summary>
        public static bool DyingIsConstized(BibiteBody dis, BibiteGenes disdotgene)
        {
            if (disdotgene.speciesTag.Contains(".dummy"))
            {
                foreach (ConstBibite bibite in ConstBibits)
                {
                    if (bibite.genes != null)
                    {
                        if (disdotgene.speciesTag == bibite.genes.tag)
                        {
                            if (bibite.body != null)
                            {
                                if (bibite.body.dying.HasValue)
                                {
                                    if (!bibite.body.dying.Value)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// True when a matching ".dummy" record sets d2Size, the value ConstantizeDummy writes onto
        /// the body.
        /// </summary>
        public static bool SizeIsConstized(BibiteBody dis, BibiteGenes disdotgene)
        {
            if (disdotgene.speciesTag.Contains(".dummy"))
            {
                foreach (ConstBibite bibite in ConstBibits)
                {
                    if (bibite.genes != null)
                    {
                        if (disdotgene.speciesTag == bibite.genes.tag)
                        {
                            if (bibite.body != null)
                            {
                                if (bibite.body.d2Size.HasValue)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
    }
}
