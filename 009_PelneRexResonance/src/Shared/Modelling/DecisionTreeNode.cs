using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// One node of a decision tree model: the split that leads to it from its parent (attribute,
    /// operator, value; the root has none), the share of each cluster that falls in it, and its
    /// child nodes. The client's decision tree diagram draws it, one shape a node.
    /// </summary>
    [Serializable]
    public class DecisionTreeNode
    {
        public string AttributeName { get; set; }

        public DecisionTreeOperator? Operator { get; set; }

        public string Value { get; set; }

        public List<DecisionTreeNodeCluster> Clusters { get; set; } = new List<DecisionTreeNodeCluster>();

        public List<DecisionTreeNode> ChildNodes { get; set; } = new List<DecisionTreeNode>();

        /// <summary>
        /// A copy of the tree with at most maxNodes nodes, taken level by level from the root, so a
        /// large tree keeps its upper levels. The nodes themselves are not changed.
        /// </summary>
        public DecisionTreeNode CropTree(int maxNodes)
        {
            var root = CopyNode(this);
            int count = 1;
            var pending = new Queue<KeyValuePair<DecisionTreeNode, DecisionTreeNode>>();
            pending.Enqueue(new KeyValuePair<DecisionTreeNode, DecisionTreeNode>(this, root));
            while (pending.Count > 0)
            {
                var pair = pending.Dequeue();
                foreach (var child in pair.Key.ChildNodes ?? Enumerable.Empty<DecisionTreeNode>())
                {
                    if (count >= maxNodes)
                    {
                        return root;
                    }
                    var childCopy = CopyNode(child);
                    pair.Value.ChildNodes.Add(childCopy);
                    count++;
                    pending.Enqueue(new KeyValuePair<DecisionTreeNode, DecisionTreeNode>(child, childCopy));
                }
            }
            return root;
        }

        private static DecisionTreeNode CopyNode(DecisionTreeNode node)
        {
            return new DecisionTreeNode
            {
                AttributeName = node.AttributeName,
                Operator = node.Operator,
                Value = node.Value,
                Clusters = node.Clusters?.ToList() ?? new List<DecisionTreeNodeCluster>(),
            };
        }

        /// <summary>
        /// The split, for example "Age &lt;= 40"; "All" for the root.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(AttributeName) || Operator == null)
            {
                return "All";
            }
            string symbol = Operator == DecisionTreeOperator.LESS_THAN_OR_EQUAL ? "<="
                : Operator == DecisionTreeOperator.GREATER_THAN ? ">"
                : "=";
            return AttributeName + " " + symbol + " " + Value;
        }
    }
}
