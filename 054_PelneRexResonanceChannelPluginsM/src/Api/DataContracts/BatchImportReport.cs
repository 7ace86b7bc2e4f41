/*
 * Data contract for the status report of one batch import. It ties the import to a customer and a
 * property map, and nests its timing and metric statistics in ImportStat.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class BatchImportReport
    {

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "import_id")]
        public long ImportId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "cust_id")]
        public long CustomerId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "prop_map_id")]
        public long PropertyMapId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "import_name")]
        public string ImportName { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "type_id")]
        public string ImportType { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "status_id")]
        public string ImportStatus { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "import_file")]
        public string ImportFileName { get; set; }

        /// <summary>
        /// The wire name importStat is camelCase, unlike the snake_case names beside it, and must
        /// be matched exactly as written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "importStat")]
        public BatchImportStat ImportStat { get; set; }

        /// <summary>
        /// FileLength has no DataMember attribute, so data-contract serialization neither reads nor
        /// writes it. It is carried in memory only.
        /// </summary>
        public long FileLength { get; set; }
    }
}
