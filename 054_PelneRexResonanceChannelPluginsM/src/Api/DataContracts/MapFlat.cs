/*
 * Data contract for the flat-file settings of a DataMap. It holds the first_row and separator
 * values as plain strings, without parsing or validating them.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class MapFlat
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "first_row")]
        public string FirstRow { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "separator")]
        public string Separator { get; set; }
    }
}
