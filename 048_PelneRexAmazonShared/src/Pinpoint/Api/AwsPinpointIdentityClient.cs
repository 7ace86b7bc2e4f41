/*
 * Looks up an IAM role's ARN with a signed GET query against the global IAM endpoint, reusing the
 * signing and error handling of the base class. Instances come only from Create, because the
 * constructor is protected.
 */
using System.IO;
using System.Net.Http;
using System.Xml.Serialization;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Amazon.Shared.Pinpoint.Api
{
    /// <summary>
    /// The identity (IAM) API client of a Pinpoint channel: reads the segment import role.
    /// </summary>
    public class AwsPinpointIdentityClient : AwsPinpointClientBase
    {
        protected AwsPinpointIdentityClient(ChannelBase channel) : base(channel)
        {
        }

        public static AwsPinpointIdentityClient Create(ChannelBase channel) => new AwsPinpointIdentityClient(channel);

        public override string AwsSdkApiVersion { get { return "2010-05-08"; } }

        public override string ServiceName { get { return "iam"; } }

        protected override string HostAddressTemplate { get { return @"https://iam.amazonaws.com"; } }

        /// <summary>
        /// IAM is a global service, signed for us-east-1.
        /// </summary>
        protected override string SigningRegion => "us-east-1";

        /// <summary>
        /// Returns the ARN of the role that the given ARN (or role name) names.
        /// </summary>
        public string GetArnRole(string roleArn)
        {
            if (string.IsNullOrWhiteSpace(roleArn))
            {
                throw new AmazonPinpointPelneRexException("Segment role ARN is required");
            }

            // Only the text after the last slash is used as the name, so a value ending in
            // role/team/Reader gives Reader. A value without a slash is taken whole.
            var roleName = roleArn.Substring(roleArn.LastIndexOf('/') + 1);
            try
            {
                // The name is escaped here and then decoded and re-escaped during signing. No
                // content is sent, so the content type is neither signed nor sent.
                var query = $"Action=GetRole&RoleName={System.Uri.EscapeDataString(roleName)}&Version={AwsSdkApiVersion}";
                using (var requestMessage = this.CreateHttpRequestMessage(HttpMethod.Get, "/", query, DefaultContentType))
                using (var stream = this.ProcessRequestAsync(requestMessage).ConfigureAwait(false).GetAwaiter().GetResult())
                {
                    // The XML namespace is built from the API version, so it has to change
                    // together with AwsSdkApiVersion.
                    var serializer = new XmlSerializer(typeof(PinpointArnRoleResponse), $"https://iam.amazonaws.com/doc/{AwsSdkApiVersion}/");
                    var response = (PinpointArnRoleResponse)serializer.Deserialize(stream);
                    // An answer that has no role ARN becomes a not-found error instead of a null
                    // result.
                    return response?.Result?.CurrentRole?.Arn ?? throw new AmazonPinpointPelneRexException($"Role '{roleName}' not found");
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }
        }
    }
}
