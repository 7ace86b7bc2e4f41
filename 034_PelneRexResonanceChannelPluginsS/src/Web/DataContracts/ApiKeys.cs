/*
 * Maps the "result" array of a key listing onto Keys, one ApiKey per element.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public record ApiKeys
{
    [DataMember(Name = "result", IsRequired = false, EmitDefaultValue = false, Order = 0)]
    public ApiKey[] Keys { get; set; }
}
