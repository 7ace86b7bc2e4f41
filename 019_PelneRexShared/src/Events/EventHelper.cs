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
