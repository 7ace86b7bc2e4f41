using System.Collections.Generic;

namespace PelneRex.Amazon.Shared.EndUserMessaging.SMS
{
    /// <summary>
    /// The SMS channel's connection to the AWS End User Messaging SMS and voice API, created by
    /// name from the execution assembly (EndUserMessagingSMSHelper).
    /// </summary>
    public interface IEndUserMessagingSMSConnection
    {
        void Initialize(ChannelEndUserMessagingSMS channel);

        /// <summary>
        /// Throws when the service refuses the channel's credentials.
        /// </summary>
        void ValidateCredentials();

        /// <summary>
        /// Sends one text message and returns the id the service gave it.
        /// </summary>
        string SendTextMessage(string destinationPhoneNumber, string messageBody, string messageType, IDictionary<string, string> context);
    }
}
