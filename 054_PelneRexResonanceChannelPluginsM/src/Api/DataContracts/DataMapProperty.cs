/*
 * Data contract for one property in a DataMap, giving its label, its property id and its sequence
 * number.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class DataMapProperty
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "label")]
        public string Label { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "prop_id")]
        public long Id { get; set; }

        /// <summary>
        /// Sequence is an int. A value of 0 is omitted when serialized because EmitDefaultValue is
        /// false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "seq")]
        public int Sequence { get; set; }
    }
}
