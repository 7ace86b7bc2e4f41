using Amazon;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Amazon.Server.AmazonSecretManager
{
    /// <summary>
    /// Create clients this way so that we all get the same fallback logic.
    /// </summary>
    public static class AmazonSecretManageClientFactory
    {
        /// <summary>
        /// Create with default configuration sources.
        /// </summary>
        public static global::Amazon.SecretsManager.AmazonSecretsManagerClient Create()
        {
            return new global::Amazon.SecretsManager.AmazonSecretsManagerClient();
        }

        /// <summary>
        /// Create while specifying some configuration data.
        /// </summary>
        public static global::Amazon.SecretsManager.AmazonSecretsManagerClient Create(
            CloudIdentitySettings identitySettings)
        {
            // A configured region takes precedence; credentials still come from the SDK default
            // chain.
            if (!string.IsNullOrWhiteSpace(identitySettings?.Amazon?.RegionEndpoint))
            {
                // Use the configured endpoint as per instructions found here, https://docs.aws.amazon.com/sdk-for-net/v3/developer-guide/net-dg-config-creds.html#creds-assign
                return new global::Amazon.SecretsManager.AmazonSecretsManagerClient(RegionEndpoint.GetBySystemName(identitySettings.Amazon.RegionEndpoint));
            }
            else
            {
                // As per https://docs.aws.amazon.com/sdk-for-net/v2/developer-guide/config-creds.html#config-creds-login-group-env, use environment variables.
                var keyID = System.Environment.GetEnvironmentVariable("AWS_ACCESS_KEY_ID");
                // These values are read but not passed on; the client below relies on the SDK
                // default credential chain.
                var secretKey = System.Environment.GetEnvironmentVariable("AWS_SECRET_ACCESS_KEY");
                var sessionToken = System.Environment.GetEnvironmentVariable("AWS_SESSION_TOKEN");
                return new global::Amazon.SecretsManager.AmazonSecretsManagerClient();
            }
        }
    }
}
