/*
 * Builds AWS Secrets Manager request objects for reading, writing and tagging secrets. Reads and
 * writes target the AWSCURRENT stage unless a caller names another.
 */
using Amazon.SecretsManager.Model;

namespace PelneRex.Amazon.Server.AmazonSecretManager
{

    internal static class AmazonSecretRequestFactory
    {
        /// <summary>
        /// The staging label AWS attaches to the current version of a secret.
        /// </summary>
        private const string DefaultAwsStage = "AWSCURRENT";

        public static GetSecretValueRequest GetSecretRequest(string secretID, string awsVersionStage = DefaultAwsStage)
        {
            var request = new GetSecretValueRequest()
            {
                SecretId = secretID,
                VersionStage = awsVersionStage
            };

            return request;
        }

        public static PutSecretValueRequest PutSecretRequest(string secretID, string secretValue, string awsVersionStage = DefaultAwsStage)
        {
            // The new value is stored with the given stage label, which by default makes it the
            // current version.
            var request = new PutSecretValueRequest()
            {
                SecretId = secretID,
                VersionStages =
                [
                    awsVersionStage
                ],
                SecretString = secretValue
            };

            return request;
        }

        /// <summary>
        /// Returns an empty request, so the caller must set the resource ARN and the tags.
        /// </summary>
        public static TagResourceRequest TagRequest()
        {
            var request = new TagResourceRequest();

            return request;
        }
    }
}
