/*
 * Loads AWS Secrets Manager secrets into .NET configuration. The constructor builds the AWS
 * client, and Load lists the secrets that carry the configured tag key, then fetches each one. A
 * secret whose text is a JSON object adds one setting for each string property. Any other secret
 * is stored whole under its own name. Failures are written to the console instead of thrown, so a
 * broken secret or listing leaves configuration partly or wholly unloaded and startup continues.
 */
using Amazon.SecretsManager;
using Amazon.SecretsManager.Model;
using Microsoft.Extensions.Configuration;
using PelneRex.Shared.Configuration.Security;
using System.Text.Json;

namespace PelneRex.Amazon.Server.AmazonSecretManager
{
    public class AmazonSecretManagerConfigurationProvider : ConfigurationProvider
    {
        private readonly AmazonSecretsManagerClient _client;
        private readonly KeyVaultConfiguration? _keyVaultConfiguration;

        public AmazonSecretManagerConfigurationProvider(CloudIdentitySettings? identitySettings, KeyVaultConfiguration? keyVaultConfiguration)
        {
            // The factory throws while the provider is being constructed if credentials or region
            // are missing.
            _client = AmazonSecretManageClientFactory.Create(identitySettings);
            _keyVaultConfiguration = keyVaultConfiguration;
        }

        public override void Load()
        {
            try
            {
                var request = new ListSecretsRequest()
                {
                    Filters =
                    [
                        new Filter()
                        {
                            // Only secrets carrying this tag key are loaded, falling back to
                            // "nortalia-app" when no tag is configured. Just the first page of the list
                            // result is read.
                            Key = FilterNameStringType.TagKey,
                            Values =  [_keyVaultConfiguration?.AmazonSettings?.AppSettingsTag ?? "nortalia-app"]
                        }
                    ]
                };
                var clientTask = _client.ListSecretsAsync(request);
                // Configuration loading is synchronous, so the list call is awaited by blocking.
                var result = clientTask.ConfigureAwait(false).GetAwaiter().GetResult();
                if (result is null || result.SecretList is null)
                {
                    return;
                }

                foreach (var secret in result.SecretList)
                {
                    try
                    {
                        var secretRequest = AmazonSecretRequestFactory.GetSecretRequest(secret.Name);
                        var secretResultTask = _client.GetSecretValueAsync(secretRequest);
                        var secretResult = secretResultTask.GetAwaiter().GetResult();

                        var secretValue = secretResult?.SecretString?.Trim();
                        // Text that is trimmed and wrapped in braces counts as a JSON object.
                        // Anything else, including a null value, is set as a single key.
                        if (secretValue != null && secretValue.StartsWith("{") && secretValue.EndsWith("}"))
                        {
                            // load backup of k/v parts
                            var jsonDoc = JsonDocument.Parse(secretValue);
                            foreach (var jsonValue in jsonDoc.RootElement.EnumerateObject())
                            {
                                // Numbers, booleans, nested objects and arrays are skipped. Only
                                // string properties become settings.
                                if (jsonValue.Value.ValueKind == JsonValueKind.String)
                                {
                                    SetData(jsonValue.Name?.Trim(), jsonValue.Value.ToString()?.Trim());
                                }
                            }
                        }
                        else
                        {
                            // write value
                            SetData(secret.Name, secretValue);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing secret is skipped so the remaining secrets still load.
                        Console.WriteLine("Unable to load secret from AWS Secret Manager for secret " + secret.Name + ". " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Unable to load secrets from AWS Secret Manager. " + ex.Message);
            }
        }

        private void SetData(string? secretName, string? secretValue)
        {
            // Both "--" and "__" become the configuration section separator. For example,
            // "Db--Conn" and "Db__Conn" both map to "Db:Conn".
            var keyName = secretName.Replace("--", ConfigurationPath.KeyDelimiter);
            keyName = keyName.Replace("__", ConfigurationPath.KeyDelimiter);
            Set(keyName, secretValue);
        }
    }
}
