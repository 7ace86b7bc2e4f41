/*
 * Data contract for the phase timings and per-metric counts of one batch import, nested under
 * BatchImportReport.ImportStat.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class BatchImportStat
    {

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "import_id")]
        public long ImportId { get; set; }

        /// <summary>
        /// The four phase timestamps are kept as raw strings and are not parsed here, so any caller
        /// that needs dates must parse them in the format the API sends.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "parsing_start_time")]
        public string ParsingStartTime { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "parsing_finish_time")]
        public string ParsingFinishTime { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "update_start_time")]
        public string UpdateStartTime { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "update_finish_time")]
        public string UpdateFinishTime { get; set; }

        /// <summary>
        /// Each metric repeats the import id. A missing array deserializes as null, not as an empty
        /// array.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "importStatMetrics")]
        public BatchImportStatMetric[] ImportStatMetrics { get; set; }
    }
}
