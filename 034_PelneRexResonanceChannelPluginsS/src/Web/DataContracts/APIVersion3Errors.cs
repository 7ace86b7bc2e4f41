/*
 * Wraps the "errors" array, so a whole error body deserializes into one object.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class APIVersion3Errors
{
    [DataMember(Name = "errors", EmitDefaultValue = false, IsRequired = false, Order = 0)]
    public APIVersion3Error[] Errors { get; set; }
}
