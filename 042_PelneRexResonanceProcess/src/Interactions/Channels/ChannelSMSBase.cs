/*
 * Holds the shared behaviour of SMS channels: the telephone number attribute, which also serves as
 * the contact key, an optional marketing help message, and fixed capability flags such as SMS
 * delivery, seeds, templates and file export. It also defines a suppression table keyed on
 * TelephoneNumber. GetMessageContent runs the action's data sample queries on the main database
 * and builds a preview message per mobile number from the SMS template, using a shared connection
 * that is tidied up and closed on both success and failure. ValidateMessageLength feeds that
 * preview into the 160-character check. GetSeedMessageContent builds the same kind of preview from
 * seed records. The validation overrides check the telephone field's type at design time, a
 * missing recipient at run time, and keyword use against AreKeywordsSupported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels.Execution;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using MessageTypeSMS = PelneRex.Resonance.Process.Interactions.Offers.MessageType;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// A base class for SMS channels (eg: Twilio, Infobip, ...)
    /// </summary>
    public abstract class ChannelSMSBase : ChannelDataflowBase, IChannelSMS
    {
        /// <summary>
        /// Backing field for TelephoneNumberField; the validation code reads it directly and treats
        /// null as "no recipient configured".
        /// </summary>
        private IAttribute? _telephoneNumberField;
        /// <summary>
        /// Appended verbatim, with no separator, to every preview message of a marketing template.
        /// </summary>
        private string? _marketingHelpMessage;

        /// <summary>
        /// Constructor
        /// </summary>
        protected ChannelSMSBase()
            : base()
        {
            // Requests automatic suppression for every SMS channel derived from this class.
            IsAutoSuppressionRequired = true;
        }

        /// <summary>
        /// The mobile field
        /// </summary>
        [SerializorProperty("tNF", IsDynamic = true)]
        public IAttribute? TelephoneNumberField
        {
            get
            {
                return _telephoneNumberField;
            }
            set
            {
                // Skips the notifications when the same reference is assigned again. Otherwise a
                // property change, a validation state change and a database status change are all
                // raised, in that order.
                if (_telephoneNumberField == value) return;
                _telephoneNumberField = value;
                RaisePropertyChanged("TelephoneNumberField");
                ValidationStateChanged();
                DatabaseStatusChanged();
            }
        }

        public override bool RequiresSelectAttributes
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// If the SMS channel supports keywords
        /// </summary>
        public virtual bool AreKeywordsSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Unsubscribers Table name if relevant
        /// </summary>
        public override string SuppressionTableConfigName
        {
            get
            {
                return "SMSUnsubscribersTable";
            }
        }

        /// <summary>
        /// Gets the list of unsubscribers table columns
        /// </summary>
        public override List<ContactColumn> UnsubscribersTableColumns
        {
            get
            {
                // A new list is built on each read. The key column takes its name from
                // SuppressionTableKey, so overriding that key renames the first column as well.
                return new List<ContactColumn> {
                    new ContactColumn { ColumnName = SuppressionTableKey, Datatype = ColumnDataType.String, Length = 100 },
                    new ContactColumn { ColumnName = "DateUnsubscribed", Datatype = ColumnDataType.Date, Length = 0 },
                    new ContactColumn { ColumnName = "UnsubscribedMethod", Datatype = ColumnDataType.String, Length = 30 }
                };
            }
        }

        /// <summary>
        /// Specifies the favoured field name in various lists;
        /// </summary>
        public override string SuppressionTableKey
        {
            get { return "TelephoneNumber"; }
        }

        /// <summary>
        /// Contact key
        /// </summary>
        public override IAttribute? ContactKey
        {
            get
            {
                // Contacts are keyed on the telephone field, so this is null until a telephone
                // field is assigned.
                return TelephoneNumberField;
            }
        }

        /// <summary>
        /// SMS required database objects
        /// </summary>
        public override bool RequiresDatabaseObjects
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsSeeds
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsDynamicContent
        {
            get
            {
                return true;
            }
        }

        public override string DeliveryMethod
        {
            get
            {
                return "SMS";
            }
        }

        public override bool RequiresTemplate
        {
            get
            {
                return true;
            }
        }

        public override bool IsFileExportRequired
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsTestFulfillment
        {
            get
            {
                return true;
            }
        }

        [SerializorProperty("aTM")]
        public string? MarketingHelpMessage
        {
            get
            {
                return _marketingHelpMessage;
            }
            set
            {
                if (_marketingHelpMessage == value) return;
                _marketingHelpMessage = value;
                RaisePropertyChanged(nameof(MarketingHelpMessage));
            }
        }

        /// <summary>
        /// Validate if the wrapper for the offer returns correct length of the SMS message
        /// </summary>
        /// <returns>True if valid, false if not valid</returns>
        public bool ValidateMessageLength(
            ActionChannelExecution action,
            IActionInstanceChannelExecution actionInstance,
            IProcessInstanceDataflow dflowInstance)
        {
            // Passing getAllContent as false limits the preview to the first 50 rows, and the
            // invalid count is thrown away, so only the lengths of the sampled messages are
            // checked.
            Dictionary<string, string> getAllContent = this.GetMessageContent(action,
                                                                          actionInstance,
                                                                          dflowInstance,
                                                                          false,
                                                                          out long _);
            return IsContentLengthValid(getAllContent);
        }
        /// <summary>
        /// Is the given message content length valid
        /// </summary>
        public bool IsContentLengthValid(Dictionary<string, string> getSerialContent)
        {
            // Fails on the first value longer than 160 characters; an empty dictionary passes. The
            // length includes any appended marketing help message, so a 150-character body plus a
            // 15-character help message gives 165 and fails.
            foreach (KeyValuePair<string, string> content in getSerialContent)
            {
                // 160 chars limit;
                if (content.Value.Length > 160)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Retrieves a picture of what will be sent out of the system
        /// </summary>
        public Dictionary<string, string> GetMessageContent(ActionChannelExecution action,
            IActionInstanceChannelExecution actionInstance,
            IProcessInstanceDataflow dflowInstance, bool getAllContent, out long invalidCount)
        {
            // The connection and reader are declared outside the try so that the catch block can
            // still close them and run the tidy-up queries.
            IDbConnection? connection = null;
            IDataReader? dataReader = null;
            List<string> tidyUpQueries = new List<string>();

            try
            {
                // When the action's template is not an SMSTemplate, mobileMessageContent is null.
                // Rows are still read and counted, but no messages are added.
                SMSTemplate? template = (action.OfferTemplate as SMSTemplate);
                MobileMessageContent? mobileMessageContent = template?.MobileMessage;

                // data selection;
                IDatabaseSampler? dataSampler = actionInstance.GetSelectAttributes();
                // Only select samplers are supported. Any other sampler throws here and goes
                // through the catch, which logs and rethrows. At that point the reader and
                // connection are still null, so the close attempts fail and are swallowed.
                if (!(dataSampler is DataSamplerSelect))
                {
                    throw PelneRexException.NotSupportedException("GetMessageContent");
                }
                DataSamplerSelect dataSamplerSelect = (dataSampler as DataSamplerSelect)!;
                // The generated queries are split into two groups: tidy-up queries, kept for the
                // end, and workable queries, which run now.
                List<string> queries = dflowInstance.QueryGenerator.GetDataSampleQueries(dataSamplerSelect);
                tidyUpQueries = dflowInstance.MainDatabase.GetTidyUpQueries(queries);
                List<string> workableQueries = dflowInstance.MainDatabase.GetNonTidyUpQueries(queries);
                Dictionary<string, string> result = new Dictionary<string, string>();
                invalidCount = 0;

                long initialCount = -1;
                // The pre-count only happens when all content is wanted and the sampler has
                // exactly one filter. Otherwise initialCount stays at -1, so the zero shortcut and
                // the dedupe count below are both skipped.
                if (getAllContent && dataSamplerSelect.Filters.Count == 1)
                {
                    // If we're planning to attempt send all messages, get the count beforehand.
                    // It really, really should not be zero, or there's no point trying this;
                    actionInstance.LogCurrentActivity(PelneRex.Shared.Globalization.Shared.DeduplicatingOnContactKey);
                    initialCount = dflowInstance.MainDatabase.GetCount(dflowInstance.QueryGenerator.GetCountQueryString(dataSamplerSelect.Filters[0], false, true));
                    actionInstance.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.CountBeforeDeduplicationWithFormat, initialCount.ToString()));
                }

                // A pre-count of zero returns an empty result before any connection is opened.
                if (initialCount == 0)
                {
                    // No records, pointless trying to get data.;
                    return result;
                }

                connection = dflowInstance.MainDatabase.GetConnection();
                // Every workable query except the last runs on the same connection, so whatever
                // they set up is visible to the final query. The final query opens the reader, and
                // args.Connection is read back so that later tidy-up and close act on the
                // connection the reader used.
                foreach (string query in workableQueries)
                {
                    if (query != workableQueries.Last())
                    {
                        // execute non-readers;
                        dflowInstance.MainDatabase.Execute(query, connection);
                    }
                    else
                    {
                        // data reader;
                        DatabaseReaderArguments args = new DatabaseReaderArguments(query, connection);
                        dataReader = dflowInstance.MainDatabase.OpenDataReader(args);
                        connection = args.Connection;
                    }
                }

                // collect the data;
                long counter = 0;
                // Read() is evaluated first, so when previewing, the loop stops after 50 processed
                // rows. counter counts every row read, including rows with a null number.
                while (dataReader!.Read() && (getAllContent || counter < 50))
                {
                    counter++;
                    // The number is taken from the column of the telephone field. A null field
                    // throws here and is logged and rethrown by the catch.
                    object mobileDatabaseValue = dataReader[TelephoneNumberField!.DatabaseColumnName];
                    // A database null number counts as invalid. An empty-string number is neither
                    // counted as invalid nor given a message.
                    if (mobileDatabaseValue == DBNull.Value)
                    {
                        invalidCount++;
                        continue;
                    }

                    // The cast needs a string column, which matches the design-time rule that the
                    // recipient field must be a String attribute.
                    string mobile = ((string)mobileDatabaseValue);

                    if (mobileMessageContent != null && !string.IsNullOrEmpty(mobile))
                    {
                        // Each template preview parameter takes its value from the sample column
                        // with the same database column name. It becomes an empty string when
                        // there is no such column or the value is null.
                        var previewParameters = mobileMessageContent
                            .GetPreviewParameters();
                        foreach (var pp in previewParameters)
                        {
                            // find a matching attribute in data sample;
                            var match = dataSamplerSelect.Attributes
                                .Where(attr => attr.DatabaseColumnName == pp.Attribute.DatabaseColumnName)
                                .FirstOrDefault();
                            if (match != null)
                            {
                                string key = match.DatabaseColumnName;
                                object databaseValue = dataReader[key];
                                if (databaseValue != DBNull.Value)
                                {
                                    pp.PreviewValue = databaseValue;
                                }
                                else
                                {
                                    pp.PreviewValue = "";
                                }
                            }
                            else
                            {
                                pp.PreviewValue = "";
                            }
                        }

                        // The preview is rendered with the template's system date format;
                        // marketing templates then get the help message appended.
                        string message = mobileMessageContent!.GetTextPreview(previewParameters, template!.SystemDateFormat);
                        if (template.SMSMessageType == MessageTypeSMS.Marketing)
                        {
                            message += this.MarketingHelpMessage;
                        }
                        // Messages are keyed by number, so a repeated number keeps only the
                        // message from its last row. The result can therefore hold fewer entries
                        // than counter.
                        result[mobile] = message;
                    }
                }

                // On success the reader is closed first, then the tidy-up queries run while the
                // connection is still open, and only then is the connection closed.
                dataReader.Close();
                TidyUp(tidyUpQueries, dflowInstance.MainDatabase, connection);
                connection!.Close();
                // Only set when a pre-count was taken. For example, a pre-count of 1000 with 940
                // rows read gives a DedupeCount of 60.
                if (initialCount > 0)
                {
                    // This execution had deduplication, preview that.;
                    actionInstance.DedupeCount = initialCount - counter;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Each cleanup step is wrapped separately so that a failed reader close does not
                // stop tidy-up or the connection close. The original exception is then logged and
                // rethrown.
                try
                {
                    dataReader!.Close();
                }
                catch (Exception)
                {
                    // ignored;
                }

                TidyUp(tidyUpQueries, dflowInstance.MainDatabase, connection);

                try
                {
                    connection!.Close();
                }
                catch (Exception)
                {
                    // ignored;
                }

                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the tidy-up queries only on an open connection. Each query is guarded on its own so
        /// that one failure does not stop the rest, and no error escapes.
        /// </summary>
        private void TidyUp(List<string> tidyUpQueries, IDatabaseAccess databaseAccess, IDbConnection? connection)
        {
            try
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    foreach (string query in tidyUpQueries)
                    {
                        try
                        {
                            databaseAccess.Execute(query, connection);
                        }
                        catch (Exception)
                        {
                            // ignored;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored;
            }
        }

        /// <summary>
        /// Retrieves a picture of the message content that was sent out of the system as a part of the seed;
        /// </summary>
        public Dictionary<string, string> GetSeedMessageContent(ActionChannelExecution action,
                                                                IProcessInstanceDataflow dflowInstance, bool getAllContent, out long invalidCount,
                                                                out int seedCount)
        {
            // Builds the same per-number preview as GetMessageContent, but from the latest seeds
            // of the action's seed groups in the operational database, with no row limit.
            try
            {
                Dictionary<string, string> result = new Dictionary<string, string>();

                //// Get seed;
                List<Seed> allSeeds = SeedsHelper.GetLatestSeeds(
                    dflowInstance.OperationalDatabase.ConnectionString,
                    action.SeedGroups);

                // seedCount is the total number of seeds fetched, taken before the loop empties
                // the list.
                seedCount = allSeeds.Count;
                long deliveryCount = 0;
                invalidCount = 0;
                SMSTemplate? template = (action.OfferTemplate as SMSTemplate);
                MobileMessageContent? mobileMessageContent = template?.MobileMessage;
                // Each pass handles the first seed and then removes it, so seeds are processed in
                // list order until the list is empty.
                while (allSeeds.Count > 0)
                {
                    Seed seed = allSeeds[0];
                    deliveryCount++;
                    // A seed without the telephone attribute counts as invalid. A null telephone
                    // field throws here and is logged and rethrown.
                    if (!seed.ContainsAttribute(
                        TelephoneNumberField!.VersionControlID,
                        TelephoneNumberField.Name,
                        TelephoneNumberField.DatabaseColumnName))
                    {
                        // Invalid, no Mobile Column;
                        invalidCount++;
                    }
                    else
                    {
                        string mobile = (string)seed.GetValue(TelephoneNumberField.VersionControlID,
                                TelephoneNumberField.Name, TelephoneNumberField.DatabaseColumnName)!;
                        // A null or empty number is skipped without being counted as invalid.
                        if (mobileMessageContent != null && !string.IsNullOrEmpty(mobile))
                        {
                            var previewParameters = mobileMessageContent
                                .GetPreviewParameters();
                            foreach (var pp in previewParameters)
                            {
                                // A parameter the seed does not carry previews as an empty string;
                                // other values are converted to text.
                                string value = "";
                                string name = pp.Attribute.Name;
                                if (seed.ContainsAttribute(pp.Attribute.VersionControlID, name, pp.Attribute.DatabaseColumnName))
                                {
                                    value = Convert.ToString(seed.GetValue(pp.Attribute.VersionControlID, name, pp.Attribute.DatabaseColumnName))!;
                                }
                                pp.PreviewValue = value;
                            }
                            string message = mobileMessageContent!.GetTextPreview(previewParameters, template!.SystemDateFormat);
                            if (template.SMSMessageType == MessageTypeSMS.Marketing)
                            {
                                message += this.MarketingHelpMessage;
                            }
                            // As with data rows, a repeated seed number overwrites the earlier
                            // message.
                            result[mobile] = message;
                        }
                    }

                    allSeeds.Remove(seed);
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///  Validation runtime properties based on compile actions
        /// </summary>
        protected override void AddRuntimeValidationForActivity(
            List<string> issues,
            IInteractionActivity activity,
            IOfferTemplate? template)
        {
            // The recipient check at run time applies only to offer activities.
            if (!(activity is OfferActivity))
            {
                // runtime validation is only for offers;
                return;
            }

            // A recipient is available if the channel has a telephone field or the template
            // overrides the contact key. Only when neither is present is the no-recipient issue
            // added.
            if (_telephoneNumberField != null)
            {
                return;
            }

            // do not consider Telephone as a required field,;
            // if it is overridden by the template at runtime;
            var contactKeyOverride = template?.ContactKeyOverride;
            if (contactKeyOverride != null)
            {
                return;
            }

            // perform check;
            issues.Add(ValidationIssue.NoRecipientNumberHasBeenConfiguredForThisChannelOrOffer());
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // At design time a missing telephone field adds no issue here, because the runtime
                // check covers it.
                List<string> issues = base.ValidationIssues;

                // at design-time, only check that the mobile field is selected;
                if (_telephoneNumberField == null)
                {
                    return issues;
                }

                // must not be numbers;
                if (_telephoneNumberField.DataType != ColumnDataType.String)
                {
                    // A non-string field is reported. A string field that is not a column
                    // attribute must be a parameter attribute linked to a document attribute ID,
                    // or it is reported as well.
                    issues.Add(ValidationIssue.RecipientNumberShouldBeAStringAttribute());
                }
                else if (!(_telephoneNumberField is AttributeColumn))
                {
                    // and the association needs to be good;
                    if (!(_telephoneNumberField is AttributeParameter attributeParameter) || !attributeParameter.DocumentAttributeID.HasValue)
                    {
                        issues.Add(ValidationIssue.TheRecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn());
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Called to perform any runtime validation of a dataflow channel execution for this channel.
        /// </summary>
        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            // Adds a keyword issue to the base template issues, but only for SMS templates that
            // use keywords on a channel whose AreKeywordsSupported is false.
            List<string> issues = base.PerformRuntimeTemplateValidation(template, channelExecution);

            if (!(template is SMSTemplate smsTemplate))
            {
                return issues;
            }

            // validate keywords are available;
            if (!AreKeywordsSupported && smsTemplate.IsUsingKeywords)
            {
                issues.Add(ValidationIssue.KeywordsAreNotSupportedByTheSelectedSMSChannel());
            }

            return issues;
        }
    }
}
