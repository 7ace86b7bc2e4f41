/*
 * Obtains an authentication code from a remote auth endpoint, using credentials copied from a
 * channel. InitializeUser must run first: it decrypts the secret key, API token and password into
 * per-instance fields and keeps the channel, which GetAuthenticationToken passes to the HTTP
 * client with a null-forgiving operator. The request carries the user, password, token, the
 * current Unix time in whole seconds and an HMAC-SHA256 signature. The signature is keyed by the
 * secret key and covers token, time, user and password, each followed by a newline.
 */
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using PelneRex.Shared.Security;
using static PelneRex.Shared.LoggerHelper;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Api
{
    [Localizable(false)]
    public class AuthApiWrapper
    {
        private ChannelLuxSci? _channel;

        /// <summary>
        /// Per instance; InitializeUser sets the key used for this instance's signatures.
        /// </summary>
        private SensitiveText _apiSecretKey = new SensitiveText(string.Empty);
        private SensitiveText _apiToken = new SensitiveText(string.Empty);
        private string _userName = string.Empty;
        private SensitiveText _password = new SensitiveText(string.Empty);
        private string _apiHostName = string.Empty;

        public void InitializeUser(ChannelLuxSci connector)
        {
            _apiHostName = connector.Host;
            _apiSecretKey = connector.SecretKey.GetDecryptedPasswordAsSensitiveText();
            _apiToken = connector.ApiToken.GetDecryptedPasswordAsSensitiveText();
            _userName = connector.UserName;
            _password = connector.Password.GetDecryptedPasswordAsSensitiveText();
            _channel = connector;
        }

        /// <summary>
        /// Returns the auth code only when the response reports Success equal to 1; any other value
        /// becomes an exception carrying the server's error message, which the catch block logs as
        /// a business error and rethrows to the caller.
        /// </summary>
        public async Task<string> GetAuthenticationToken()
        {
            try
            {
                var request = new Model.UserAuthRequest()
                {
                    User = _userName,
                    Password = _password.ToString(),
                    Token = _apiToken.ToString(),
                    Date = GetEpochSeconds(),
                    Signature = GetUserHmacSignature()
                };

                using var httpClient = new AuthHttpClient(_apiHostName, _channel!);
                var response = await httpClient.GetAuthenticationCode(request);
                if (response.Success == 1)
                {
                    return response.Auth;
                }
                else
                {
                    throw new Exception(response.ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        private string GetUserHmacSignature()
        {
            var textToSign = $"{_apiToken}\n{GetEpochSeconds()}\n{_userName}\n{_password}\n";
            return GetHmacSignature(textToSign);
        }

        private string GetAccountHmacSignature()
        {
            // Signs only the token and the time, without user credentials.
            var textToSign = $"{_apiToken}\n{GetEpochSeconds()}\n";
            return GetHmacSignature(textToSign);
        }

        /// <summary>
        /// BitConverter renders the 32-byte hash as uppercase pairs such as 0A-FF, so stripping
        /// dashes leaves 64 uppercase hex characters beginning like 0AFF.
        /// </summary>
        private string GetHmacSignature(string textToSign)
        {
            byte[] key = Encoding.UTF8.GetBytes(_apiSecretKey.ToString());
            string stringHash;
            byte[] hashBytes;
            using (var hmac = new HMACSHA256(key))
            {
                hashBytes = hmac.ComputeHash(Encoding.UTF8.GetBytes(textToSign));
                stringHash = BitConverter.ToString(hashBytes);
            }

            // Remove dashes
            return stringHash.Replace("-", string.Empty);
        }

        private static string GetEpochSeconds()
        {
            // TotalSeconds is a double and the value is sent as a string with no decimal
            var now = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
            // The cast truncates rather than rounds, so 90.7 seconds since the epoch is sent as
            // 90.
            return ((long)now.TotalSeconds).ToString();
        }
    }
}
