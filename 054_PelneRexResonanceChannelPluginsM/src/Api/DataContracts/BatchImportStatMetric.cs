/*
 * Data contract for one named counter in a batch import's statistics.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class BatchImportStatMetric
    {

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "metric_val")]
        public long Value { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "import_id")]
        public long ImportId { get; set; }

        /// <summary>
        /// Name is read from type_id and Value from metric_val, so a metric is identified by its
        /// type code.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "type_id")]
        public string Name { get; set; }

    }
}
