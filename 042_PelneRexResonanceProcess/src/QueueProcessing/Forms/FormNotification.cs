/*
 * Data holders for a form notification: recipient email addresses, the form's name, description,
 * identifier and message, plus name-value pairs. Both lists start empty, so callers can add to
 * them without null checks.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    internal class FormNotification
    {
        public List<string> NotificationEmails { get; set; } = new List<string>();
        public string Name { get; set; }
        public string Description { get; set; }
        public string FormIdentifier { get; set; }
        public string Message { get; set; }
        public List<FormNotificationNameValuePair> Values { get; set; } = new List<FormNotificationNameValuePair>();
    }

    internal class FormNotificationNameValuePair
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
