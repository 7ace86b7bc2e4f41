using Amazon.SecretsManager.Model;
using System.Text;

namespace PelneRex.Amazon.Server.AmazonSecretManager
{
    public partial class AmazonSecretManagerClient
    {
        /// <summary>
        /// Writes the clear text to AWS Secrets Manager and returns the prefixed secret ID that is
        /// kept in place of the password (DecryptFromKey reads it back). The secret is named after
        /// secretName and the owning element (props["element"]); a new secret is created with the
        /// props as its tags, an existing one gets a new current version and its tags refreshed.
        /// </summary>
        private string EncryptWithSecretStore(string clearText, Dictionary<string, string>? props, string? secretName, string? lastValue)
        {
            var name = secretName;
            if (props is not null && props.TryGetValue("element", out var element) && !string.IsNullOrWhiteSpace(element))
            {
                name = string.IsNullOrWhiteSpace(name) ? element : name + "-" + element;
            }
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("A secret name is required to store a value in AWS Secrets Manager", nameof(secretName));
            }

            var secretID = GetValidSecretName(name);
            var tags = props?.Select(p => new Tag { Key = p.Key, Value = p.Value ?? string.Empty }).ToList() ?? new List<Tag>();
            var client = GetClient();

            try
            {
                client.PutSecretValueAsync(AmazonSecretRequestFactory.PutSecretRequest(secretID, clearText))
                    .ConfigureAwait(false).GetAwaiter().GetResult();

                if (tags.Count > 0)
                {
                    var tagRequest = AmazonSecretRequestFactory.TagRequest();
                    tagRequest.SecretId = secretID;
                    tagRequest.Tags = tags;
                    client.TagResourceAsync(tagRequest).ConfigureAwait(false).GetAwaiter().GetResult();
                }
            }
            catch (ResourceNotFoundException)
            {
                client.CreateSecretAsync(new CreateSecretRequest
                {
                    Name = secretID,
                    SecretString = clearText,
                    Tags = tags.Count > 0 ? tags : null
                }).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            return AppendPrefix(secretID);
        }

        /// <summary>
        /// AWS secret names allow letters, digits and /_+=.@- only, at most 512 characters; any
        /// other character becomes '-'.
        /// </summary>
        internal static string GetValidSecretName(string name)
        {
            var result = new StringBuilder(name.Length);
            foreach (var c in name.Trim())
            {
                result.Append(char.IsAsciiLetterOrDigit(c) || "/_+=.@-".IndexOf(c) >= 0 ? c : '-');
            }
            return result.Length > 512 ? result.ToString(0, 512) : result.ToString();
        }
    }
}
