/*
 * Data contract for one field of a database entity view. It pairs the display name with the column
 * name and the property and view ids. Its wire names are camelCase, unlike most other contracts
 * here.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class DatabaseEntityField
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "displayName")]
        public string DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "columnName")]
        public string ColumnName { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "propId")]
        public long PropId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "viewId")]
        public long ViewId { get; set; }

        /// <summary>
        /// A DisplaySequence of 0 is dropped on serialization, like any other default value here.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "displaySequence")]
        public int DisplaySequence { get; set; }
    }
}
