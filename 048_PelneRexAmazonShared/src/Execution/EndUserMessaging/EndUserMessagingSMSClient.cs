/*
 * Sends one operation of the SMS and voice API v2 as a signed JSON POST to the service root and
 * returns the raw JSON answer. AwsPinpointClientBase supplies the address, the signature and the
 * shaping of errors; this class only adds the service name, the host template and the target
 * header.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using PelneRex.Amazon.Shared.EndUserMessaging.SMS;
using PelneRex.Amazon.Shared.Pinpoint.Api;
using PelneRex.Plugins.Extensions;

namespace PelneRex.Amazon.Execution.EndUserMessaging
{
    /// <summary>
    /// The AWS End User Messaging SMS and voice API (v2, JSON 1.0 protocol) for an SMS channel.
    /// </summary>
    public class EndUserMessagingSMSClient : AwsPinpointClientBase
    {
        private const string JsonContentType = "application/x-amz-json-1.0";

        public EndUserMessagingSMSClient(ChannelEndUserMessagingSMS channel) : base(channel)
        {
        }

        public override string AwsSdkApiVersion { get { return "2022-03-31"; } }

        public override string ServiceName { get { return "sms-voice"; } }

        protected override string HostAddressTemplate { get { return @"https://sms-voice.{region}.amazonaws.com"; } }

        /// <summary>
        /// Calls an operation with its JSON request and returns the JSON answer.
        /// </summary>
        public string Call(string operation, string json)
        {
            try
            {
                // The operation is named only by this header, so SendTextMessage becomes
                // PinpointSMSVoiceV2.SendTextMessage. Sign also lowercases the header into the
                // signed headers.
                var headers = new Dictionary<string, string> { ["X-Amz-Target"] = "PinpointSMSVoiceV2." + operation };
                // The content type passed here replaces the one StringContent sets before the
                // request is signed, so the signed type and the sent type are the same string.
                using (var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, "/", string.Empty, JsonContentType, new StringContent(json), headers))
                using (var stream = ProcessRequestAsync(requestMessage).ConfigureAwait(false).GetAwaiter().GetResult())
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                throw HandleError(e);
            }
        }
    }
}
