/*
 * Holds a brain as plain data, with no behaviour of its own. It keeps lists of nodes and synapses
 * and their counts, and fixes the numbers of input and output nodes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SimulationScripts.BibiteScripts
{
    /// <summary>
    /// The creature's brain: input nodes, then output nodes, then hidden nodes, joined by synapses.
    /// </summary>
    public class NEATBrain : MonoBehaviour
    {
        /// <summary>
        /// With inputs first and outputs next, inputs are nodes 0 to 23, outputs are 24 to 35, and
        /// hidden nodes start at 36.
        /// </summary>
        public const int NInputs = 24;
        public const int NOutputs = 12;

        public enum NodeType
        {
            Sigmoid
        }

        public struct Node
        {
            public int Index;
            public NodeType Type;
            public string TypeName;
            public string Desc;
        }

        public struct Synaps
        {
            public int NodeIn;
            public int NodeOut;
            public float Weight;
            public bool En;
        }

        public List<Node> nodese = new List<Node>();
        public List<Synaps> synapse = new List<Synaps>();
        public int nHidden;
        public int nSynaps;
    }
}
