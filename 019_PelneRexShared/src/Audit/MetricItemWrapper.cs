/*
 * Data-contract container that carries one metric item behind the IMetricItem interface.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Audit
{
    [DataContract]
    public class MetricItemWrapper
    {
        [DataMember]
        public IMetricItem MetricItem { get; set; }

    }
}
