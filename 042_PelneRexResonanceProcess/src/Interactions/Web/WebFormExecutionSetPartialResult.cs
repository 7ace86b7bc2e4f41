/*
 * Data holders for a web form queue task. WebFormLookups is the task's result: it collects one
 * WebFormLookup per form, plus publish results, an optional queue exception and a batch-limit
 * flag. Each WebFormLookup gathers its form's submissions, skipping repeats from the same contact,
 * execution and email, and tallies validation errors by message text. WebFormQueueReadingArguments
 * adds ops workflow settings, a storage context and a queue instance to the base queue reading
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    class WebFormLookups : Resonance.Tasks.IQueueTaskResults
    {
        /// <summary>
        /// Both lists start empty and the batch-limit flag starts false, so callers can append
        /// without null checks.
        /// </summary>
        public WebFormLookups()
        {
            this.WebForms = new List<WebFormLookup>();
            this.Results = new List<PublishResult>();
            this.IsBatchLimitHit = false;
        }

        public List<WebFormLookup> WebForms { get; set; }

        public List<PublishResult> Results { get; set; }

        public Exception QueueException { get; set; }

        public bool IsBatchLimitHit { get; set; }

        /// <summary>
        /// Returns true whether or not WebForms or Results hold anything.
        /// </summary>
        public bool HasResults
        {
            get
            {
                return true;
            }
        }
    }

    class WebFormLookup
    {
        public WebFormLookup()
        {
            this.Submissions = new List<WebFormSubmission>();
            this.Errors = new List<ValidationError>();
        }

        public Resonance.Process.Interactions.Offers.WebFormContent WebForm { get; set; }
        public List<WebFormSubmission> Submissions { get; set; }
        public List<ValidationError> Errors { get; set; }

        /// <summary>
        /// The submission is added unless an existing one has the same RPContactID,
        /// ChannelExecutionID and EmailAddress and at least one field whose same-named new value
        /// has an equal FieldValue. For example, stored {a=1,b=2} and new {a=1,b=3} for the same
        /// contact is skipped because field a matches. The found flag stays true only when there is
        /// no such match.
        /// </summary>
        public void AddSubmission(WebFormSubmission newSubmisson)
        {
            var found = true;
            foreach (var sub in this.Submissions)
            {
                if (sub.RPContactID == newSubmisson.RPContactID && sub.ChannelExecutionID == newSubmisson.ChannelExecutionID && sub.EmailAddress == newSubmisson.EmailAddress)
                {
                    foreach (var value in sub.Values)
                    {
                        // Only the first new value with a given name is compared, and a name
                        // missing from the new submission does not count as a match.
                        var newValue = newSubmisson.Values.Where(newV => newV.Name == value.Name).FirstOrDefault();
                        if (newValue != null && newValue.FieldValue == value.FieldValue)
                        {
                            found = false;
                        }
                    }
                }
            }
          
            if (found)
            {
                this.Submissions.Add(newSubmisson);
            }
        }

        /// <summary>
        /// Errors are merged by exact message text, so adding "x" twice leaves one entry with Count
        /// 2.
        /// </summary>
        public void AddError(string message)
        {
            try
            {
                var sameError = this.Errors.Where(m => m.ErrorMessage == message).FirstOrDefault();
                if (sameError == null)
                {
                    this.Errors.Add(new ValidationError() { ErrorMessage = message, Count = 1 });
                }
                else
                {
                    sameError.Count++;
                }             
            }
            catch(Exception)
            {

            }     
        }
    }


    class WebFormSubmission
    {
        public WebFormSubmission()
        {
            this.EmailAddress = String.Empty;
            this.Values = new List<Resonance.Process.Interactions.Offers.WebFormNameValuePair>();
            this.VisitorID = String.Empty;
        }

        public List<Resonance.Process.Interactions.Offers.WebFormNameValuePair> Values { get; set; }

        public string EmailAddress { get; set; }
        
        /// <summary>
        /// Two null IDs compare equal under == on int?, so submissions that both lack an ID can
        /// still match in AddSubmission.
        /// </summary>
        public int? ChannelExecutionID { get; set; }
        public string RPContactID { get; set; }
        public string VisitorID { get; set; }
        public int? PublishHistoryID { get; set; }
    }

    class WebFormQueueReadingArguments : Resonance.Tasks.QueueReadingArguments
        {
        /// <summary>
        /// Ops workflow starts disabled with an empty path, while StorageContext and
        /// OpsQueueInstance stay null until they are set.
        /// </summary>
        public WebFormQueueReadingArguments()
        {
            this.OpsWflowEnabled = false;
            this.OpsWflowQueuePath = String.Empty;
        }

        public bool OpsWflowEnabled { get; set; }
        public String OpsWflowQueuePath { get; set; }
        public PelneRex.Shared.Storage.StorageDataContext StorageContext { get; set; }
        public Resonance.Web.Shared.Queues.IQueueInstance OpsQueueInstance { get; set; }
    }

    class ValidationError
    {
        public string ErrorMessage { get; set; }
        public int Count { get; set; }
    }
}
