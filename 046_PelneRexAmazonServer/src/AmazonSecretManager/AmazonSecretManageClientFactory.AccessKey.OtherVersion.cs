/*
 * Builds an AWS Secrets Manager client from stored cloud identity settings, using a static access
 * key pair and a named region.
 */
using Amazon;
using Amazon.Runtime;
using Amazon.SecretsManager;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Amazon.Server.AmazonSecretManager
{
    public class AmazonSecretManageClientFactory
    {
        public static AmazonSecretsManagerClient Create(CloudIdentitySettings? identitySettings)
        {
            // A null settings object or any blank key, secret or region stops client creation with
            // an exception, so callers never get a half-configured client.
            if (identitySettings == null ||
                string.IsNullOrWhiteSpace(identitySettings.AwsAccessKey) ||
                string.IsNullOrWhiteSpace(identitySettings.AwsAccessKeySecret) ||
                string.IsNullOrWhiteSpace(identitySettings.AwsSecretRegion))
            {
                throw new Exception("Missing aws access key, secret or aws secret region");
            }

            AmazonSecretsManagerClient client;

            // The region is looked up by its system name, such as "eu-west-1", rather than by
            // display name.
            var secretRegionEndpoint = RegionEndpoint.GetBySystemName(identitySettings.AwsSecretRegion);
            var credentials = new BasicAWSCredentials(identitySettings.AwsAccessKey, identitySettings.AwsAccessKeySecret);
            client = new AmazonSecretsManagerClient(credentials, secretRegionEndpoint);

            return client;
        }
    }
}
