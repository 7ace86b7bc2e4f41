using PelneRex.Resonance.Decisions;
using System;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// How a document sampler unwinds an array of a document definition: the array's path, and
    /// optionally a filter that keeps only the array elements whose element compares to Value.
    /// </summary>
    [Serializable]
    public class UnwindOptions
    {
        public Guid Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public Guid DocumentDefinitionID { get; set; }

        public string PathName { get; set; } = string.Empty;

        public DecisionAttributeNumericOperator Operator { get; set; }

        public object? Value { get; set; }
    }
}
