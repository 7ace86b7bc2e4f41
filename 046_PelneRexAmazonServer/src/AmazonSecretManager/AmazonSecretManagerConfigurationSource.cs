/*
 * Registers the Secrets Manager provider on a configuration builder. The source holds the identity
 * and key vault settings and passes them to a new provider when the builder is built.
 */
using Microsoft.Extensions.Configuration;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Amazon.Server.AmazonSecretManager
{
    public static class SecretManagerConfigurationExtensions
    {
        public static IConfigurationBuilder AddAmazonSecretManager(this IConfigurationBuilder configurationBuilder, CloudIdentitySettings? identitySettings, KeyVaultConfiguration? keyVaultConfiguration)
        {
            // The source is added at the current position in the builder, so sources added later
            // override its keys.
            configurationBuilder.Add(new AmazonSecretManagerConfigurationSource() { IdentitySettings = identitySettings, KeyVaultConfiguration = keyVaultConfiguration});

            return configurationBuilder;
        }
    }

    public class AmazonSecretManagerConfigurationSource : IConfigurationSource
    {
        public IConfigurationProvider Build(IConfigurationBuilder builder)
        {
            // A fresh provider, and so a fresh AWS client, is created on each Build call.
            return new AmazonSecretManagerConfigurationProvider(IdentitySettings, KeyVaultConfiguration);
        }
        public CloudIdentitySettings? IdentitySettings { get; set; }
        public KeyVaultConfiguration? KeyVaultConfiguration { get; set; }
    }
}
