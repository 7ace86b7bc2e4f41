/*
 * Plugs AWS Secrets Manager into the shared encryption client as an external vault. Values stored
 * there are written out as "*a61" plus the secret ID. On decryption the prefix is stripped, the
 * secret is fetched, and a fetched value that is itself encrypted ("$v51"/"*v51") is decrypted
 * once more through the shared helper. ApplySettings must run first, because every AWS client is
 * built from the identity settings it stores.
 */
using Amazon.SecretsManager;
using Amazon.SecretsManager.Model;
using System.Diagnostics;
using System.Xml.Linq;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Amazon.Server.AmazonSecretManager
{
    public partial class AmazonSecretManagerClient : EncryptionClient
    {
        /// <summary>
        /// Static, so one lock and one cached client serve every instance of this class.
        /// </summary>
        private static object _lockObject = new object();
        /// <summary>
        /// Shared across instances, so whichever instance first calls GetClient fixes the
        /// credentials and region for all later callers.
        /// </summary>
        private static AmazonSecretsManagerClient? _awsSecretsManagerClient;
        private CloudIdentitySettings? _identitySettings;

        /// <summary>
        /// We want to cache the Enryption client since actually connecting
        /// to AWS takes a few moments
        /// </summary>
        public override bool UseCache => true;

        /// <summary>
        /// Get the client
        /// </summary>
        /// <returns></returns>
        private AmazonSecretsManagerClient GetClient()
        {
            // The check outside the lock skips locking once the client exists. The `??=` inside
            // the lock stops two threads that both saw null from each building a client.
            if (_awsSecretsManagerClient is null)
            {
                lock (_lockObject)
                {
                    _awsSecretsManagerClient ??= AmazonSecretManageClientFactory.Create(_identitySettings);
                }
            }

            return _awsSecretsManagerClient;
        }

        /// <summary>
        /// Apply the key vault configuration
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="identitySettings"></param>
        public override void ApplySettings(KeyVaultConfiguration settings, CloudIdentitySettings? identitySettings)
        {
            // Only the identity settings are kept. The key vault configuration argument is not
            // used here.
            _identitySettings = identitySettings;
        }


        /// <summary>
        /// Returns true is the secret manager is defined as an external vault - all secrets
        /// are stored using the same group path when seen from the command line
        /// </summary>
        public override bool IsExternalVault => true;


        public override string Encrypt(string clearText, string keyID, Dictionary<string, string>? props, string? secretName, string? lastValue)
        {
            try
            {
                return EncryptWithSecretStore(clearText, props, secretName, lastValue);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(AmazonSecretsManagerClient).FullName}.Encrypt{Environment.NewLine}{ex}");
                throw;
            }
        }

        /// <summary>
        /// This four-character marker is what DecryptFromKey checks for and strips off again.
        /// </summary>
        public override string AppendPrefix(string secretID)
        {
            return "*a61" + secretID;
        }

        /// <summary>
        /// Encrypt the password in a serialized XElement
        /// </summary>
        /// <param name="item"></param>
        /// <param name="keyID"></param>
        /// <param name="props"></param>
        /// <param name="secretName"></param>
        public override void EncryptSerializedPassword(XElement item, string keyID, Dictionary<string, string>? props, string secretName)
        {
            // The "pN" attribute, when present, is passed on to the encryption properties as
            // "element". The value is decrypted first, so re-encrypting an already encrypted value
            // does not wrap it twice. The "kVLV" attribute supplies the last value.
            var parentName = item.Attribute("pN");
            if (props is not null && parentName is not null)
            {
                props["element"] = parentName.Value;
            }
            if (!string.IsNullOrWhiteSpace(item.Value))
            {
                item.Value = Encrypt(Decrypt(item.Value, keyID, false), keyID, props, secretName, item.Attribute("kVLV")?.Value);
            }
            base.EncryptSerializedPassword(item, keyID, props, secretName);
        }

        protected override string? DecryptFromKey(string cipherText, string? keyID)
        {
            try
            {
                // Values without the marker belong to the base class's own encryption scheme.
                if (!cipherText.StartsWith("*a61"))
                {
                    return base.DecryptFromKey(cipherText, keyID);
                }

                // Removes the four-character "*a61" prefix. For example, "*a61db-pass" fetches the
                // secret "db-pass".
                var sec = FetchSecret(cipherText.Remove(0, 4));
                if (sec is not null)
                {
                    if (sec.StartsWith("$v51") || sec.StartsWith("*v51"))
                    {
                        return EncryptionHelper.Decrypt(sec, keyID);
                    }
                }

                return sec;
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(AmazonSecretsManagerClient).FullName}.DecryptFromKey{Environment.NewLine}{ex}");
                throw;
            }
        }

        public override string? FetchSecret(string key)
        {
            // Builds a new client from the current settings on every fetch and blocks on the async
            // call with .Result. It reads the AWSCURRENT version of the secret.
            var client = AmazonSecretManageClientFactory.Create(_identitySettings);
            var request = AmazonSecretRequestFactory.GetSecretRequest(key);
            var result = client.GetSecretValueAsync(request).Result.SecretString;
            return result;
        }

        protected override string? DecryptFromSecret(string secretName, string? keyID)
        {
            try
            {
                var sec = FetchSecret(secretName);
                if (sec != null)
                {
                    if (sec.StartsWith("$v51") || sec.StartsWith("*v51"))
                        return EncryptionHelper.Decrypt(sec, keyID);
                    return sec;
                }
                return keyID;

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
