/*
 * Holds the fields of a token response, each mapped to a snake_case JSON name in a fixed order.
 * Because EmitDefaultValue is false, null strings and a zero ExpiresIn are left out when
 * serialized.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Google.Shared.GoogleAds
{
    [DataContract]
    public sealed class AccessTokenInfo
    {
        [DataMember(Name = "access_token", EmitDefaultValue = false, Order = 0)]
        public String? AccessToken { get; set; }

        [DataMember(Name = "refresh_token", EmitDefaultValue = false, Order = 1)]
        public String? RefreshToken { get; set; }

        [DataMember(Name = "token_type", EmitDefaultValue = false, Order = 2)]
        public String? TokenType { get; set; }

        [DataMember(Name = "expires_in", EmitDefaultValue = false, Order = 3)]
        public Int64 ExpiresIn { get; set; }
    }
}
