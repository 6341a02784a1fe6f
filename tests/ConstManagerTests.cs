/*
 * Writes JSON records into the Mods folder under Application.dataPath, loads them with
 * ConstManager.InitConstants, and checks what the loaded records do to components whose gene tag
 * matches a record's tag. Gene values, brain nodes and synapses are pinned for any matching tag,
 * while body, growth, clock and stomach state are pinned only for the .dummy tags. The last test
 * checks the queries that report which of these values a record pins.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

namespace Tests
{
    using SimulationScripts;
    using SimulationScripts.BibiteScripts;

    public class ConstManagerTests : EngineTest
    {
        private static string Mods => Application.dataPath + "/Mods/";

        private static void Write(string name, object record)
        {
            Directory.CreateDirectory(Mods);
            File.WriteAllText(Mods + name, JsonConvert.SerializeObject(record));
        }

        private static void Load(params object[] records)
        {
            for (var i = 0; i < records.Length; i++) Write(i + ".json", records[i]);
            ConstManager.InitConstants();
        }

        private static T New<T>() where T : Component => new GameObject("Bibite").AddComponent<T>();

        /// <summary>
        /// Filling every gene with one value makes each entry that a later call overwrites stand
        /// out from the rest.
        /// </summary>
        private static BibiteGenes Genes(string tag, float fill = 0)
        {
            var genes = New<BibiteGenes>();
            genes.speciesTag = tag;
            Array.Fill(genes.genes, fill);
            return genes;
        }

        [Fact]
        public void InitConstantsLoadsEveryFileAndReplacesTheList()
        {
            Write("a.json", new { genes = new { tag = "a" } });
            Write("b.txt", new { genes = new { tag = "b" } });
            ConstManager.InitConstants();
            Assert.Equal(2, ConstManager.ConstBibits.Count);

            File.Delete(Mods + "a.json");
            ConstManager.InitConstants();

            // Both the .json and the .txt file load, and after a.json is deleted only b remains,
            // so each call replaces the list rather than adding to it.
            Assert.Equal("b", Assert.Single(ConstManager.ConstBibits).genes.tag);
        }

        [Fact]
        public void ConstantizeGenesWritesOnlyTheSetGenesOfItsTag()
        {
            Load(new { genes = new { tag = "s", genes = new { SpeedRatio = 1.5, Diet = 0.3, GrowthMaturityExponent = 2 } } });
            var genes = Genes("s", 9);
            var other = Genes("t", 9);

            ConstManager.ConstantizeGenes(genes);
            ConstManager.ConstantizeGenes(other);

            var expected = Enumerable.Repeat(9f, 28).ToArray();
            (expected[4], expected[18], expected[27]) = (1.5f, 0.3f, 2f);
            Assert.Equal(expected, genes.genes);
            Assert.Equal(Enumerable.Repeat(9f, 28), other.genes);
        }

        [Fact]
        public void ConstantizeNeuronsUpdatesExistingNodesAndAddsMissingOnesAsHidden()
        {
            Load(new { genes = new { tag = "n" }, brain = new { Nodes = new object[] { new { Index = 5, Type = 0, Desc = "Eye" }, new { Index = 40 } } } });
            var brain = New<NEATBrain>();
            brain.nodese.Add(new NEATBrain.Node { Index = 5, Desc = "Old" });
            brain.nodese.Add(new NEATBrain.Node { Index = 6, Desc = "Keep" });

            ConstManager.ConstantizeNeurons(brain, Genes("n"));

            // Node 5 is changed in place to Eye with Type 0 named Sigmoid, node 6, absent from the
            // record, is kept, and node 40 is appended as a hidden Sigmoid node named Hidden1.
            Assert.Equal(3, brain.nodese.Count);
            Assert.Equal(("Eye", "Sigmoid"), (brain.nodese[0].Desc, brain.nodese[0].TypeName));
            Assert.Equal("Keep", brain.nodese[1].Desc);
            Assert.Equal(new NEATBrain.Node { Index = 40, Type = NEATBrain.NodeType.Sigmoid, TypeName = "Sigmoid", Desc = "Hidden1" }, brain.nodese[2]);
            Assert.Equal(1, brain.nHidden);
        }

        [Fact]
        public void ConstantizeSynapsesUpdatesAddsAndSkipsOutOfRange()
        {
            // The lowest index above all input and output nodes; the record's node at this index
            // ends up as the brain's single hidden node.
            var top = NEATBrain.NInputs + NEATBrain.NOutputs;
            Load(new
            {
                genes = new { tag = "y" },
                brain = new
                {
                    Nodes = new object[] { new { Index = top } },
                    Synapses = new object[]
                    {
                        new { NodeIn = 0, NodeOut = 24, Weight = 2.5, En = true }, new { NodeIn = 1, NodeOut = 25, Weight = 3 },
                        new { NodeIn = 2, NodeOut = top, Weight = "18", En = false }, new { NodeIn = 3, NodeOut = top + 1, Weight = 1, En = true },
                    },
                },
            });
            var genes = Genes("y");
            // A string weight names a gene slot: "18" makes that synapse take genes[18], 0.7.
            genes.genes[18] = 0.7f;
            var brain = New<NEATBrain>();
            brain.synapse.Add(new NEATBrain.Synaps { NodeIn = 0, NodeOut = 24, Weight = 1 });
            // The brain starts with synapse 0 to 24, weight 1, counted in nSynaps, so the record's
            // matching entry must update it rather than add a second one.
            brain.nSynaps = 1;

            ConstManager.ConstantizeSynapses(brain, genes);

            // Traced: 0 to 24 gets weight 2.5, 1 to 25 is added with En true though the record
            // omits En, 2 to top is added disabled with weight 0.7, and 3 to top + 1 is skipped as
            // out of range.
            Assert.Equal((3, 1), (brain.nSynaps, brain.nHidden));
            Assert.Equal(new NEATBrain.Synaps[]
            {
                new() { NodeIn = 0, NodeOut = 24, Weight = 2.5f, En = true }, new() { NodeIn = 1, NodeOut = 25, Weight = 3, En = true },
                new() { NodeIn = 2, NodeOut = top, Weight = 0.7f, En = false },
            }, brain.synapse);
        }

        [Fact]
        public void ConstantizeDummyPinsBodyGrowthClockAndStomachOnlyForDummyTags()
        {
            object Record(string tag) => new
            {
                genes = new { tag },
                body = new
                {
                    health = 150, energy = 40, d2Size = 2,
                    stomach = new { content = new object[] { new { material = "Meat", amount = 3 }, new { material = "Plant", amount = 4, averageChunkAmount = 0.5 } } },
                },
                growth = new { maturity = 0.5 },
                clock = new { timeAlive = 12 },
            };
            Load(Record("d.dummy"), Record("d"));

            (BibiteBody, BibiteGrowth, InternalClock) Apply(BibiteGenes genes)
            {
                var body = New<BibiteBody>();
                // MaxAmount 100 sits below the record's health 150, so the expected health of 100
                // shows the pinned value is capped.
                body.Health.MaxAmount = 100;
                body.stomach = New<BibiteStomach>();
                body.stomach.stomachContents.Add(new StomachContent { Material = MatterMaterialManager.Meat, Amount = 9 });
                var (growth, clock) = (New<BibiteGrowth>(), New<InternalClock>());
                ConstManager.ConstantizeDummy(body, genes, growth, clock);
                return (body, growth, clock);
            }

            var genes = Genes("d.dummy");
            genes.genes[18] = 0.8f;
            var (body, growth, clock) = Apply(genes);

            Assert.Equal((100f, 40f, 2f, 0.5f, 12f), (body.Health.Amount, body.Energy.Amount, body.d2Size, growth.maturity, clock.timeAlive));
            // Traced with Diet 0.8 in gene 18: Meat gets amount 3, chunk amount 1 where the record
            // gives none, and affinity 0.8; Plant gets 4, 0.5 and 1 - 0.8 = 0.2; the earlier Meat
            // 9 entry is gone.
            Assert.Equal(new[] { (MatterMaterialManager.Meat, 3f, 1f, 0.8f), (MatterMaterialManager.Plant, 4f, 0.5f, 1f - 0.8f) },
                body.stomach.stomachContents.Select(c => (c.Material, c.Amount, c.AverageChunkAmount, c.Affinity)));

            (body, growth, clock) = Apply(Genes("d"));
            // Under the plain tag d nothing changes: all five values stay 0 and the stomach keeps
            // only the Meat 9 entry added before the call.
            Assert.Equal((0f, 0f, 0f, 0f, 0f), (body.Health.Amount, body.Energy.Amount, body.d2Size, growth.maturity, clock.timeAlive));
            Assert.Equal(9, Assert.Single(body.stomach.stomachContents).Amount);
        }

        [Fact]
        public void QueriesAnswerTrueOnlyWhereARecordPins()
        {
            object Record(string tag, bool dying) => new
            {
                genes = new { tag },
                brain = new { Nodes = new object[] { new { Index = 40 } }, Synapses = new object[] { new { NodeIn = 3, NodeOut = 40 } } },
                body = new { dying, d2Size = 1, stomach = new { content = new object[] { new { material = "Meat", amount = 1 } } } },
            };
            Load(Record("q.dummy", false), Record("r.dummy", true), new { genes = new { tag = "q" }, body = new { dying = false, d2Size = 1 } });
            var body = New<BibiteBody>();
            var q = Genes("q.dummy");
            var stomach = New<BibiteStomach>();
            stomach.gene = q;

            Assert.True(ConstManager.NeuronIsConstized("q.dummy", 40));
            Assert.False(ConstManager.NeuronIsConstized("q.dummy", 41));
            Assert.False(ConstManager.NeuronIsConstized("x", 40));
            Assert.True(ConstManager.SynapsIsConstized("q.dummy", 3, 40));
            Assert.False(ConstManager.SynapsIsConstized("q.dummy", 40, 3));
            // A neuron counts when it is either end of a pinned synapse: 3 as input and 40 as
            // output both answer true, 5 does not.
            Assert.True(ConstManager.NeuronHasConstizedSynapsConnection("q.dummy", 3));
            Assert.True(ConstManager.NeuronHasConstizedSynapsConnection("q.dummy", 40));
            Assert.False(ConstManager.NeuronHasConstizedSynapsConnection("q.dummy", 5));
            Assert.True(ConstManager.StomachIsConstized(stomach, MatterMaterialManager.Meat));
            Assert.False(ConstManager.StomachIsConstized(stomach, MatterMaterialManager.Plant));
            Assert.True(ConstManager.DyingIsConstized(body, q));
            Assert.False(ConstManager.DyingIsConstized(body, Genes("r.dummy")));
            // Dying answers true only for q.dummy, whose record has dying false; r.dummy with
            // dying true and the plain tag q answer false.
            Assert.False(ConstManager.DyingIsConstized(body, Genes("q")));
            Assert.True(ConstManager.SizeIsConstized(body, q));
            // Size is pinned for q.dummy but not for the plain q, although both records give
            // d2Size 1.
            Assert.False(ConstManager.SizeIsConstized(body, Genes("q")));
        }
    }
}
