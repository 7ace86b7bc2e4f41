using PelneRex.Resonance.Process.Interactions.Offers;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    /// <summary>
    /// One submitted web form together with the contact, visitor, channel and publish identifiers
    /// that go with it.
    /// </summary>
    internal record FormSubmission
    {
        /// <summary>
        /// The name-value pairs to provide as part of the web form.
        /// </summary>
        public List<WebFormNameValuePair> Values { get; set; }

        /// <summary>
        /// The email address to associate with this form submission.
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// The channel execution ID to send with this form submission.
        /// </summary>
        public int? ChannelExecutionID { get; set; }

        /// <summary>
        /// The contact ID to associate with the WF datetime stamp with.
        /// </summary>
        public string RPContactID { get; set; }

        public string VisitorID { get; set; }

        /// <summary>
        /// The ID of the form to update once the form has been processed.
        /// </summary>
        public int? PublishHistoryID { get; set; }

        /// <summary>
        /// The ID of the form to update once the form has been processed.
        /// </summary>
        public string FormIdentifier { get; set; }

        /// <summary>
        /// The custom meta associated with this event.
        /// </summary>
        public string CustomMetaJSON { get; set; }
    }
}
