using System;
using System.Net.Mail;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Shared.Events
{
    /// <summary>
    /// Records event notifications in the operational database (op_EventsFired), where the
    /// notification services pick them up for the users registered to the event.
    /// </summary>
    public static class EventHelper
    {
        public static void AddNewEventNotification(ClientOpsContext context, EventNotification notification, ConnectionStrings connectionStrings)
        {
            context.EventsFired.Add(new EventFired
            {
                EventName = notification.EventName,
                Details = ContextHelper.ConvertXMLtoString(notification.InnerXML),
                EventTimestamp = DateTime.Now.ToUniversalTime()
            });
            context.SaveChanges();
        }

        public static void AddNewEventNotification(ConnectionStrings connectionStrings, EventNotification notification)
        {
            using (var context = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
            {
                AddNewEventNotification(context, notification, connectionStrings);
            }
        }

        public static void AddNewEventNotification(string operationalConnectionString, EventNotification notification)
        {
            using (var context = ContextHelper.GetClientOpsContext(operationalConnectionString))
            {
                AddNewEventNotification(context, notification, null);
            }
        }

        /// <summary>
        /// Publishes the notification through the pub/sub service the host set
        /// (<see cref="AppSettingsConfig.PubSubService"/>), to the client's own hub; nothing is
        /// sent when the host set none.
        /// </summary>
        public static void SendToPubSub(EventNotification notification, ConnectionStrings connectionStrings)
        {
            var service = AppSettingsConfig.PubSubService;
            if (service == null || connectionStrings == null)
            {
                return;
            }
            service.Send(connectionStrings.ClientID.ToString(), ContextHelper.ConvertXMLtoString(notification.InnerXML));
        }

        /// <summary>
        /// True when the text is one plain e-mail address (no display name, no list).
        /// </summary>
        public static bool IsEmailAddressValid(string emailAddress)
        {
            if (string.IsNullOrWhiteSpace(emailAddress))
            {
                return false;
            }
            return MailAddress.TryCreate(emailAddress.Trim(), out var address) && address.Address == emailAddress.Trim();
        }
    }
}
