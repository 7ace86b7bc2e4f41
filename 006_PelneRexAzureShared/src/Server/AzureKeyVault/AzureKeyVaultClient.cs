using Azure.Core;
using Azure.Identity;
using Azure.Security.KeyVault.Secrets;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;
using PelneRex.Azure.Execution;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Azure.Server.AzureKeyVault
{
    /// <summary>
    /// The Azure Key Vault encryption client that EncryptionHelper creates by name from the server
    /// assembly. As in the Amazon Secrets Manager client,
    /// configuration passwords are kept as secrets in the vault at the key vault configuration's
    /// VaultURI, reached with the credential the Azure identity settings name.
    /// </summary>
    public class AzureKeyVaultClient : EncryptionClient
    {
        private const string Prefix = "*a11";

        private KeyVaultConfiguration? _settings;
        private CloudIdentitySettings? _identitySettings;
        private SecretClient? _secretClient;

        /// <summary>
        /// The client is kept by EncryptionHelper; its credential caches the vault's tokens.
        /// </summary>
        public override bool UseCache => true;

        public override bool IsExternalVault => true;

        public override void ApplySettings(KeyVaultConfiguration settings, CloudIdentitySettings? identitySettings)
        {
            _settings = settings;
            _identitySettings = identitySettings;
            _secretClient = null;
        }

        private SecretClient GetClient()
        {
            if (_secretClient is null)
            {
                var vaultURI = _settings?.AzureSettings?.VaultURI;
                if (string.IsNullOrWhiteSpace(vaultURI))
                {
                    throw new Exception("The Azure Key Vault URI has not been configured");
                }
                _secretClient = new SecretClient(new Uri(vaultURI.Trim()), GetCredential(_identitySettings?.Azure));
            }
            return _secretClient;
        }

        /// <summary>
        /// The credential of the configured type: the default Microsoft Entra chain, an application's
        /// certificate from the machine's or user's certificate store, or the environment's variables.
        /// </summary>
        private static TokenCredential GetCredential(AzureIdentitySettings? identity)
        {
            switch (identity?.CredentialType ?? AzureCredentialType.EnvironmentCredential)
            {
                case AzureCredentialType.AzureIdentity:
                    return AzureIdentityHelper.GetDefaultCredential();
                case AzureCredentialType.ClientCertificate:
                    var certificate = identity!.ClientCertificateCredentials;
                    return new ClientCertificateCredential(certificate.AzureADDirectoryId, certificate.AzureADApplicationId,
                        FindCertificate(certificate.AzureADCertificateThumbprint));
                default:
                    return new EnvironmentCredential();
            }
        }

        private static X509Certificate2 FindCertificate(string thumbprint)
        {
            foreach (var location in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                using var store = new X509Store(StoreName.My, location);
                store.Open(OpenFlags.ReadOnly);
                var found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint ?? string.Empty, false);
                if (found.Count > 0)
                {
                    return found[0];
                }
            }
            throw new Exception("The Azure AD certificate '" + thumbprint + "' was not found in the certificate store");
        }

        /// <summary>
        /// Writes the clear text as a new version of the secret named after secretName and the owning
        /// element (props["element"]), with the props as its tags, and returns the prefixed secret name
        /// that is kept in place of the password.
        /// </summary>
        public override string Encrypt(string clearText, string keyID, Dictionary<string, string>? props, string? secretName, string? lastValue)
        {
            try
            {
                var name = secretName;
                if (props is not null && props.TryGetValue("element", out var element) && !string.IsNullOrWhiteSpace(element))
                {
                    name = string.IsNullOrWhiteSpace(name) ? element : name + "-" + element;
                }
                if (string.IsNullOrWhiteSpace(name))
                {
                    throw new ArgumentException("A secret name is required to store a value in Azure Key Vault", nameof(secretName));
                }

                var secret = new KeyVaultSecret(GetValidSecretName(name), clearText);
                if (props is not null)
                {
                    foreach (var prop in props)
                    {
                        secret.Properties.Tags[prop.Key] = prop.Value ?? string.Empty;
                    }
                }
                GetClient().SetSecret(secret);
                return AppendPrefix(secret.Name);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(AzureKeyVaultClient).FullName}.Encrypt{Environment.NewLine}{ex}");
                throw;
            }
        }

        /// <summary>
        /// Key Vault secret names allow letters, digits and '-' only, at most 127 characters; any
        /// other character becomes '-'.
        /// </summary>
        private static string GetValidSecretName(string name)
        {
            var result = new StringBuilder(name.Length);
            foreach (var c in name.Trim())
            {
                result.Append(char.IsAsciiLetterOrDigit(c) ? c : '-');
            }
            return result.Length > 127 ? result.ToString(0, 127) : result.ToString();
        }

        public override string AppendPrefix(string secretID)
        {
            return Prefix + secretID;
        }

        public override void EncryptSerializedPassword(XElement item, string keyID, Dictionary<string, string>? props, string secretName)
        {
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
                if (!cipherText.StartsWith(Prefix))
                {
                    return base.DecryptFromKey(cipherText, keyID);
                }

                var sec = FetchSecret(cipherText.Remove(0, Prefix.Length));
                if (sec is not null && (sec.StartsWith("$v51") || sec.StartsWith("*v51")))
                {
                    return EncryptionHelper.Decrypt(sec, keyID);
                }
                return sec;
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(AzureKeyVaultClient).FullName}.DecryptFromKey{Environment.NewLine}{ex}");
                throw;
            }
        }

        /// <summary>
        /// The current version of the named secret.
        /// </summary>
        public override string? FetchSecret(string key)
        {
            return GetClient().GetSecret(key).Value.Value;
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
