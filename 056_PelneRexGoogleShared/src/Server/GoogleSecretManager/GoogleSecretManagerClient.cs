using Google.Api.Gax.ResourceNames;
using Google.Cloud.SecretManager.V1;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using System.Diagnostics;
using System.Text;
using System.Xml.Linq;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Google.Server.GoogleSecretManager
{
    /// <summary>
    /// The Google Secret Manager encryption client that EncryptionHelper creates by name from the
    /// server assembly. As in the Amazon Secrets Manager client,
    /// configuration passwords are kept as secrets of the Google identity settings' project,
    /// reached with the host's application default credentials.
    /// </summary>
    public class GoogleSecretManagerClient : EncryptionClient
    {
        private const string Prefix = "*a31";

        private CloudIdentitySettings? _identitySettings;
        private SecretManagerServiceClient? _client;

        /// <summary>
        /// Connecting to Secret Manager takes a few moments, so EncryptionHelper keeps the client.
        /// </summary>
        public override bool UseCache => true;

        public override bool IsExternalVault => true;

        public override void ApplySettings(KeyVaultConfiguration settings, CloudIdentitySettings? identitySettings)
        {
            // The key vault configuration holds nothing for Google; the project comes from the
            // identity settings.
            _identitySettings = identitySettings;
        }

        private string ProjectId
        {
            get
            {
                var projectId = _identitySettings?.Google?.ProjectId;
                if (string.IsNullOrWhiteSpace(projectId))
                {
                    throw new Exception("The Google project ID of the secret manager has not been configured");
                }
                return projectId.Trim();
            }
        }

        private SecretManagerServiceClient GetClient()
        {
            return _client ??= SecretManagerServiceClient.Create();
        }

        /// <summary>
        /// Adds the clear text as a new version of the secret named after secretName and the owning
        /// element (props["element"]) and returns the prefixed secret ID that is kept in place of the
        /// password. A new secret is created with the props as its labels; an existing one gets its
        /// labels refreshed.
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
                    throw new ArgumentException("A secret name is required to store a value in Google Secret Manager", nameof(secretName));
                }

                var secretID = GetValidName(name, 255, false);
                var secret = new Secret { SecretName = new SecretName(ProjectId, secretID) };
                if (props is not null)
                {
                    foreach (var prop in props)
                    {
                        secret.Labels[GetValidName(prop.Key, 63, true)] = GetValidName(prop.Value ?? string.Empty, 63, true);
                    }
                }
                var payload = new SecretPayload { Data = ByteString.CopyFromUtf8(clearText) };
                var client = GetClient();

                try
                {
                    client.AddSecretVersion(secret.SecretName, payload);
                    if (secret.Labels.Count > 0)
                    {
                        client.UpdateSecret(secret, FieldMask.FromString("labels"));
                    }
                }
                catch (RpcException ex) when (ex.StatusCode == StatusCode.NotFound)
                {
                    secret.Replication = new Replication { Automatic = new Replication.Types.Automatic() };
                    client.CreateSecret(new ProjectName(ProjectId), secretID, secret);
                    client.AddSecretVersion(secret.SecretName, payload);
                }

                return AppendPrefix(secretID);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(GoogleSecretManagerClient).FullName}.Encrypt{Environment.NewLine}{ex}");
                throw;
            }
        }

        /// <summary>
        /// Secret IDs allow letters, digits, '_' and '-' (at most 255 characters); label keys and
        /// values allow lower case letters, digits, '_' and '-' (at most 63). Any other character
        /// becomes '-' in an ID and '_' in a label.
        /// </summary>
        private static string GetValidName(string name, int maxLength, bool label)
        {
            var result = new StringBuilder(name.Length);
            foreach (var c in label ? name.Trim().ToLowerInvariant() : name.Trim())
            {
                result.Append(char.IsAsciiLetterOrDigit(c) || c == '_' || c == '-' ? c : label ? '_' : '-');
            }
            return result.Length > maxLength ? result.ToString(0, maxLength) : result.ToString();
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
                Trace.TraceError($"{typeof(GoogleSecretManagerClient).FullName}.DecryptFromKey{Environment.NewLine}{ex}");
                throw;
            }
        }

        /// <summary>
        /// The latest version of the secret with this ID in the configured project.
        /// </summary>
        public override string? FetchSecret(string key)
        {
            var version = GetClient().AccessSecretVersion(new SecretVersionName(ProjectId, key, "latest"));
            return version.Payload.Data.ToStringUtf8();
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
