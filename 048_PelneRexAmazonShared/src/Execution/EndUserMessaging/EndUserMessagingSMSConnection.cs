using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Amazon.Shared.EndUserMessaging.SMS;

namespace PelneRex.Amazon.Execution.EndUserMessaging
{
    /// <summary>
    /// The connection EndUserMessagingSMSHelper loads by name from the execution assembly: it
    /// calls the SMS and voice API with the channel's credentials.
    /// </summary>
    public class EndUserMessagingSMSConnection : IEndUserMessagingSMSConnection
    {
        private EndUserMessagingSMSClient _client;

        public void Initialize(ChannelEndUserMessagingSMS channel)
        {
            _client = new EndUserMessagingSMSClient(channel);
        }

        /// <summary>
        /// Reads the account's attributes, which the service answers only for valid credentials.
        /// </summary>
        public void ValidateCredentials()
        {
            _client.Call("DescribeAccountAttributes", "{}");
        }

        public string SendTextMessage(string destinationPhoneNumber, string messageBody, string messageType, IDictionary<string, string> context)
        {
            var request = new JObject
            {
                ["DestinationPhoneNumber"] = destinationPhoneNumber,
                ["MessageBody"] = messageBody,
                ["MessageType"] = messageType,
                ["Context"] = JObject.FromObject(context),
            };
            return (string)JObject.Parse(_client.Call("SendTextMessage", request.ToString(Formatting.None)))["MessageId"];
        }
    }
}
