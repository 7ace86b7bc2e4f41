/*
 * Maps the snake_case fields of an OAuth 2.0 token response onto properties and derives an
 * absolute expiry time from the relative lifetime.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class AccessTokenResult
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// ExpiresIn is a lifetime in seconds. Because EmitDefaultValue is false, a value of zero
        /// is left out when serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "expires_in")]
        public long ExpiresIn { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "refresh_token")]
        public string RefreshToken { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// Recomputed from the current UTC clock on every read, not from when the token arrived.
        /// ExpiresIn 3600 read at 10:00 UTC gives 11:00; zero or a negative value gives null.
        /// </summary>
        public DateTime? AccessTokenExpiryDateTime
        {
            get
            {
                if (this.ExpiresIn > 0)
                {
                    return DateTime.UtcNow.AddSeconds(ExpiresIn);
                }
                return null;
            }
        }
    }
}
