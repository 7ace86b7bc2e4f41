/*
 * Holds the JSON reply of the OAuth token endpoint, mapped by the DataMember names such as
 * access_token and expires_in. Because EmitDefaultValue is false, null strings and a zero
 * ExpiresIn are left out when the record is written, and absent fields read back as null or zero.
 */
using System.Runtime.Serialization;

namespace PelneRex.Google.Shared.GoogleCloudStorage;

[DataContract]
public record AccessTokenInfo
{
    [DataMember(Name = "access_token", EmitDefaultValue = false, Order = 0)]
    public string? AccessToken
    {
        get; set;
    }

    [DataMember(Name = "refresh_token", EmitDefaultValue = false, Order = 1)]
    public string? RefreshToken
    {
        get; set;
    }

    [DataMember(Name = "token_type", EmitDefaultValue = false, Order = 2)]
    public string? TokenType
    {
        get; set;
    }

    [DataMember(Name = "expires_in", EmitDefaultValue = false, Order = 3)]
    public long ExpiresIn
    {
        get; set;
    }
}
