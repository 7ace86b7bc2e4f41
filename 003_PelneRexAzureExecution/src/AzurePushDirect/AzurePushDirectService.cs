// The direct push service that the Azure push direct channel (006) loads by name from this execution assembly.
// Each message goes to the notification hub named by the channel, to the registrations
// tagged with the message's recipient address (the contact key), on every platform.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Azure.NotificationHubs;
using Newtonsoft.Json.Linq;
using PelneRex.Azure.Shared.AzurePushDirect;
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared;
using GlobalizationShared = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Azure.Execution.AzurePushDirect
{
    /// <summary>
    /// Wraps one notification hub client per channel; Initialize must run before PushNotification.
    /// </summary>
    public class AzurePushDirectService : IAzurePushDirectService
    {
        public void Initialize(ChannelAzurePushDirect channel)
        {
            Channel = channel;
            Client = NotificationHubClient.CreateClientFromConnectionString(channel.ConnectionString, channel.NotificationHubName);
        }

        public async Task<string> TestConnectionAsync(ChannelAzurePushDirect channel)
        {
            try
            {
                // The channel's own settings, so they can be checked before they are saved.
                var client = NotificationHubClient.CreateClientFromConnectionString(channel.ConnectionString, channel.NotificationHubName);
                var result = await client.GetAllRegistrationsAsync(1000);
                return result.Any() ? GlobalizationShared.ActiveRegistrationsFoundOnAzureNotificationHub : GlobalizationShared.NoActiveRegistrationWasFoundOnAzureNotificationHub;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                if (ex is ArgumentException { ParamName: "connectionString" } || ex.Message.Contains("The remote name could not be resolved"))
                {
                    return GlobalizationShared.UnableToConnectToServiceInvalidConnectionString;
                }
                if (ex is ArgumentException { ParamName: "notificationHubPath" } || (ex.Message.Contains("The messaging entity") && ex.Message.Contains("could not be found.")))
                {
                    return GlobalizationShared.UnableToConnectToServiceInvalidNotificationHubName;
                }
                return ex.Message;
            }
        }

        /// <summary>
        /// Sends the message to the registrations tagged with its recipient address: a JSON payload fills the templates
        /// registered on the hub with its properties; plain text goes as the body of an Apple, FCM and Windows Phone
        /// native notification.
        /// </summary>
        public void PushNotification(AzurePushDirectMessage message)
        {
            // Without a recipient the hub would send to every registration.
            if (string.IsNullOrWhiteSpace(message?.RecipientAddress))
            {
                throw AzurePushDirectPelneRexException.AzurePushDirectIdIMissingSendingWillBeTerminated();
            }

            try
            {
                var tags = new List<string> { message.RecipientAddress.Trim() };
                var content = message.Content?.Trim() ?? string.Empty;
                if (Channel.SendMessageAsJsonPayload)
                {
                    var metadata = JObject.Parse(content).Properties()
                        .ToDictionary(p => p.Name, p => p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Newtonsoft.Json.Formatting.None));
                    Client.SendTemplateNotificationAsync(metadata, tags).ConfigureAwait(false).GetAwaiter().GetResult();
                    return;
                }

                var apple = new JObject(new JProperty("aps", new JObject(new JProperty("alert", content))));
                var fcm = new JObject(new JProperty("notification", new JObject(new JProperty("body", content))));
                var mpns = new XElement(XName.Get("Notification", "WPNotification"),
                    new XElement(XName.Get("Toast", "WPNotification"),
                        new XElement(XName.Get("Text1", "WPNotification"), content)));
                Client.SendAppleNativeNotificationAsync(apple.ToString(), tags).ConfigureAwait(false).GetAwaiter().GetResult();
                Client.SendFcmNativeNotificationAsync(fcm.ToString(), tags).ConfigureAwait(false).GetAwaiter().GetResult();
                Client.SendMpnsNativeNotificationAsync(mpns.ToString(SaveOptions.DisableFormatting), tags).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw AzurePushDirectPelneRexException.FailedSendingPushNotification(ex);
            }
        }

        private ChannelAzurePushDirect Channel { get; set; }
        private NotificationHubClient Client { get; set; }
    }
}
