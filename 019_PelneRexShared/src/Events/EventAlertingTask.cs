/*
 * Sends the alerts for fired events and clears those events from the operations database in one
 * pass. It loads all fired events in EventID order, then the registrations for just those event
 * names. It then fetches the e-mail addresses of the registered users in a single call to the user
 * management service. Each event is mailed and then deleted, with SaveChanges after every event,
 * so events already handled stay deleted if a later one fails, while the failing event and those
 * after it remain for the next run. Any exception is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.TaskManager;
using PelneRex.Shared.Utilities;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Shared.Events
{
    /// <summary>
    /// The event alerting task (registered per client by 067's ClientTaskHelper): each event fired
    /// since the last run (op_EventsFired, written by EventHelper) is e-mailed to the client's users
    /// registered to it (op_EventsUserRegistration), then removed. An event that nobody is
    /// registered to is removed unsent.
    /// </summary>
    public class EventAlertingTask : TaskProcessorBase
    {
        public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings)
        {
            try
            {
                using var context = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase);
                var fired = context.EventsFired.OrderBy(e => e.EventID).ToList();
                if (fired.Count == 0)
                {
                    return;
                }

                // Only registrations for names that actually fired are read, so the lookup is
                // bounded by the distinct fired names.
                var names = fired.Select(e => e.EventName).Distinct().ToList();
                var registrations = context.EventsUserRegistration.Where(r => names.Contains(r.EventName)).ToList();
                var userIDs = registrations.Select(r => r.UserID).Distinct().ToList();
                // The service is not called when nobody is registered; every event then has no
                // recipients and is simply removed.
                var users = userIDs.Count == 0
                    ? new List<UserEmail>()
                    : AppSettingsConfig.UserManagementService.GetUsersEmails(clientID, userIDs);

                // Created on the first event that has a recipient, so a run that sends nothing
                // never creates an SMTP helper; the finally disposes it once after all messages.
                SMTPHelper smtp = null;
                try
                {
                    foreach (var firedEvent in fired)
                    {
                        var registered = registrations.Where(r => r.EventName == firedEvent.EventName).Select(r => r.UserID).ToList();
                        // Addresses failing the validity check are dropped and the rest are
                        // trimmed and de-duplicated ignoring case, so two users whose addresses
                        // differ only in case or surrounding spaces give one recipient.
                        var addresses = users.Where(u => registered.Contains(u.UserID) && EventHelper.IsEmailAddressValid(u.EmailAddress))
                            .Select(u => u.EmailAddress.Trim()).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                        if (addresses.Count > 0)
                        {
                            var notification = new EventNotification { InnerXML = ContextHelper.ConvertStringtoXML(firedEvent.Details) };
                            using var message = CreateMessage(notification, firedEvent.EventName);
                            addresses.ForEach(message.To.Add);
                            smtp ??= new SMTPHelper();
                            smtp.Send(message);
                        }
                        // Removal follows the send, so an event whose send throws is not deleted;
                        // saving per event commits each deletion before the next send.
                        context.EventsFired.Remove(firedEvent);
                        context.SaveChanges();
                    }
                }
                finally
                {
                    smtp?.Dispose();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the plain-text body: the description and secondary description, each followed by
        /// a blank line when not blank, then one "key: value" line per detail, then a blank line
        /// and the footer when one is given. The subject falls back to the event name when the
        /// notification's own subject is blank.
        /// </summary>
        private static MailMessage CreateMessage(EventNotification notification, string eventName)
        {
            var body = new StringBuilder();
            foreach (var text in new[] { notification.Description, notification.SecondaryDescription })
            {
                if (!string.IsNullOrWhiteSpace(text))
                {
                    body.AppendLine(text).AppendLine();
                }
            }
            foreach (var detail in notification.Details)
            {
                body.AppendLine(detail.Key + ": " + detail.Value);
            }
            if (!string.IsNullOrWhiteSpace(notification.EmailFooter))
            {
                body.AppendLine().AppendLine(notification.EmailFooter);
            }
            return new MailMessage
            {
                Subject = string.IsNullOrWhiteSpace(notification.Subject) ? eventName : notification.Subject,
                Body = body.ToString()
            };
        }
    }
}
