/*
 * Carries an API key's id, display name and granted scope strings under snake_case JSON names;
 * null members are left out when the record is serialized.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public record APIKeyScopes
{
    [DataMember(Name = "api_key_id", EmitDefaultValue = false, IsRequired = false, Order = 0)]
    public string APIKeyID { get; set; }

    [DataMember(Name = "name", EmitDefaultValue = false, IsRequired = false, Order = 1)]
    public string Name { get; set; }

    [DataMember(Name = "scopes", EmitDefaultValue = false, IsRequired = false, Order = 2)]
    public string[] Scopes { get; set; }
}
