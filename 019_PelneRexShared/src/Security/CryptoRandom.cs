using System;
using System.Security.Cryptography;

namespace PelneRex.Shared.Security
{
    /// <summary>
    /// Random identifiers for the OpenID sign-in (state, PKCE verifier) and the base64url text form.
    /// </summary>
    public static class CryptoRandom
    {
        public enum OutputFormat
        {
            Base64Url,
            Base64,
            Hex
        }

        /// <summary>
        /// Text form of <paramref name="length"/> random bytes.
        /// </summary>
        public static string CreateUniqueId(int length = 32, OutputFormat format = OutputFormat.Base64Url)
        {
            byte[] bytes = RandomNumberGenerator.GetBytes(length);
            return format switch
            {
                OutputFormat.Base64 => Convert.ToBase64String(bytes),
                OutputFormat.Hex => Convert.ToHexString(bytes),
                _ => EncodeBase64URL(bytes),
            };
        }

        /// <summary>
        /// Base64 with '-' and '_' for '+' and '/', and no '=' padding (RFC 4648 section 5).
        /// </summary>
        public static string EncodeBase64URL(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
