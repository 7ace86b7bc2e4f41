/*
 * Carries an API key's name and id; either may be absent when reading, and nulls are dropped when
 * writing.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public record ApiKey
{
    [DataMember(Name = "name", IsRequired = false, EmitDefaultValue = false, Order = 0)]
    public string Name { get; set; }
    
    [DataMember(Name = "api_key_id", IsRequired = false, EmitDefaultValue = false, Order = 0)]
    public string ApiKeyId { get; set; }
}
