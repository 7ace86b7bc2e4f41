using PelneRex.Amazon.Shared.EndUserMessaging.SMS;

namespace PelneRex.Amazon.Execution.EndUserMessaging
{
    /// <summary>
    /// The connection EndUserMessagingSMSHelper loads by name from the execution assembly (which
    /// the first commit lacks): calls the SMS and voice API with the channel's credentials.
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
    }
}
