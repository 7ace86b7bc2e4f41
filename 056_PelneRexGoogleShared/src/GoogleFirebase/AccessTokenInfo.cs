/*
 * Maps an OAuth 2.0 token response onto a data contract; with EmitDefaultValue false, DataContract
 * serializers omit null strings and an ExpiresIn of 0 when writing.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Text.Json;


namespace PelneRex.Google.Shared.GoogleFirebase
{
    [DataContract]
    public sealed class AccessTokenInfo
    {
        [DataMember(Name = "access_token", EmitDefaultValue = false, Order = 0)]
        public string? AccessToken { get; set; }

        [DataMember(Name = "refresh_token", EmitDefaultValue = false, Order = 1)]
        public string? RefreshToken { get; set; }

        [DataMember(Name = "token_type", EmitDefaultValue = false, Order = 2)]
        public string? TokenType { get; set; }

        /// <summary>
        /// Per OAuth 2.0, expires_in is the token lifetime in seconds.
        /// </summary>
        [DataMember(Name = "expires_in", EmitDefaultValue = false, Order = 3)]
        public long ExpiresIn { get; set; }
    }
}
