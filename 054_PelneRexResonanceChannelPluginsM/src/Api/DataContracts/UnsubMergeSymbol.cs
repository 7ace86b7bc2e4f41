/*
 * Data contract carrying one unsubscribe merge symbol value. A null value is omitted when
 * serialized.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    public class UnsubMergeSymbol
    {
        [DataMember(Name = "merge_symbol_value", EmitDefaultValue = false, IsRequired = false)]
        public string MergeSymbolValue { get; set; }
    }
}
