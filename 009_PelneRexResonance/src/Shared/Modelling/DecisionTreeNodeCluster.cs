using System;

namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// The share of one cluster of a clustering model that falls in a decision tree node, as a
    /// percentage from 0 to 100 (the decision tree diagram's pie shows it against the rest).
    /// </summary>
    [Serializable]
    public class DecisionTreeNodeCluster
    {
        public double PercentOfCluster { get; set; }
    }
}
