/*
 * Runs an SMS fulfillment through the mPulse channel as a chain of named, resumable tasks:
 * building content templates, exporting contacts, watching member-list uploads, uploading events
 * and resending failed event batches. Progress counters and flags are exposed as properties tagged
 * with SerializorProperty, and their setters raise change notifications, so each run can read the
 * state of earlier runs. Test fulfillment skips the queues. It renders one preview text, fills in
 * or shortens its links, then upserts the test contacts and uploads events directly.
 * GenerateContentTag turns embedded objects into Liquid-style tags or lookup keys, and TidyUp
 * deletes this execution's upload queues once.
 */
using Fluid;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Web;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public partial class ActionInstanceMPulse : ActionInstanceChannelExecutionTemplatingBase
    {
        private ConcurrentQueue<MemberListBatchArgs> _batchMemberListUploadQueue;
        private ConcurrentQueue<EventUploadBatchQueueArgs> _batchEventUploadQueue;
        private const string MPulseDynContent = nameof(MPulseDynContent);
        private const string MPulseContent = nameof(MPulseContent);
        private const string RPContactId = "RPContactID";
        private const string TimeZonePst = "Pacific Standard Time";
        private const string DateTimeFormat = "yyyy-MM-dd hh:mm:ss";
        private const int MaxErrorLogging = 5;
        private const int MaxRetryFailedEventUpload = 5;

        private long _totalMemberListBatchCount;
        /// <summary>
        /// Each persisted counter below follows the same pattern: the setter returns early on an
        /// unchanged value, so RaisePropertyChanged fires only on a real change. The short
        /// attribute key names the value when it is serialized.
        /// </summary>
        [SerializorProperty("tMl")]
        public long TotalMemberListBatchCount
        {
            get { return _totalMemberListBatchCount; }
            set
            {
                if (_totalMemberListBatchCount == value)
                {
                    return;
                }

                _totalMemberListBatchCount = value;
                RaisePropertyChanged(nameof(TotalMemberListBatchCount));
            }
        }

        private long _totalEventUploadBatchProcessed;
        [SerializorProperty("tEp")]
        public long TotalEventUploadBatchProcessed
        {
            get { return _totalEventUploadBatchProcessed; }
            set
            {
                if (_totalEventUploadBatchProcessed == value)
                {
                    return;
                }

                _totalEventUploadBatchProcessed = value;
                RaisePropertyChanged(nameof(TotalEventUploadBatchProcessed));
            }
        }

        private long _totalEventUploadBatchFailed;
        [SerializorProperty("tEf")]
        public long TotalEventUploadBatchFailed
        {
            get { return _totalEventUploadBatchFailed; }
            set
            {
                if (_totalEventUploadBatchFailed == value)
                {
                    return;
                }

                _totalEventUploadBatchFailed = value;
                RaisePropertyChanged(nameof(TotalEventUploadBatchFailed));
            }
        }

        private long _totalEventUploadsErrorCount;
        [SerializorProperty("tEu")]
        public long TotalEventUploadsErrorCount
        {
            get { return _totalEventUploadsErrorCount; }
            set
            {
                if (_totalEventUploadsErrorCount == value)
                {
                    return;
                }

                _totalEventUploadsErrorCount = value;
                RaisePropertyChanged(nameof(TotalEventUploadsErrorCount));
            }
        }

        /// <summary>
        /// Equality here is by list reference, so adding to the existing list raises no change
        /// notification. Only assigning a different list instance does.
        /// </summary>
        private List<string> _eventUploadErrorMessages;
        [SerializorProperty("eUe")]
        public List<string> EventUploadErrorMessages
        {
            get { return _eventUploadErrorMessages; }
            set
            {
                if (_eventUploadErrorMessages == value)
                {
                    return;
                }

                _eventUploadErrorMessages = value;
                RaisePropertyChanged(nameof(EventUploadErrorMessages));
            }
        }


        /// <summary>
        /// Counts resend rounds. TidyUp uses a value above zero to find and delete that round's
        /// failed-event queue, and always resets it to zero afterwards.
        /// </summary>
        private int _eventUploadResendAttempt = 0;
        [SerializorProperty("eUr")]
        public int EventUploadResendAttempt
        {
            get { return _eventUploadResendAttempt; }
            set
            {
                if (_eventUploadResendAttempt == value)
                {
                    return;
                }

                _eventUploadResendAttempt = value;
                RaisePropertyChanged(nameof(EventUploadResendAttempt));
            }
        }

        /// <summary>
        /// Once true, TidyUp returns at once, so queue cleanup runs at most once per instance
        /// state.
        /// </summary>
        private bool _isTidyUpCompleted;
        [SerializorProperty("sTc")]
        public bool IsTidyUpCompleted
        {
            get { return _isTidyUpCompleted; }
            set
            {
                if (_isTidyUpCompleted == value)
                {
                    return;
                }

                _isTidyUpCompleted = value;
                RaisePropertyChanged(nameof(IsTidyUpCompleted));
            }
        }

        /// <summary>
        /// These keys join the client ID with the channel execution ID, so each execution of each
        /// client gets its own cache entries. They are rebuilt on every access from the current
        /// ProcessInstance.
        /// </summary>
        internal string MemberListCacheKey => $"MPulse_MemberList_{ProcessInstance.ConnectionStrings.ClientID}_{ChannelExecutionID}";
        internal string EventUploadQueueCacheKey => $"MPulse_EventUploadQueue_{ProcessInstance.ConnectionStrings.ClientID}_{ChannelExecutionID}";
        internal string BatchesProcessedCacheKey => $"MPulse_BatchesProcessedQueue_{ProcessInstance.ConnectionStrings.ClientID}_{ChannelExecutionID}";
        internal string MemberListBatchUploadStatsCacheKey => $"MPulse_MemberListBatchUploadStats_{ProcessInstance.ConnectionStrings.ClientID}_{ChannelExecutionID}";
        internal string EventUploadQueueStatsCacheKey => $"MPulse_EventUploadQueueStats_{ProcessInstance.ConnectionStrings.ClientID}_{ChannelExecutionID}";
        /// <summary>
        /// Delegates template creation to CreateSms, passing the test-instance flag. Any exception
        /// is logged and rethrown with its original stack.
        /// </summary>
        protected override List<PersonalizeContentTemplate> GeneratePersonalizeContentTemplates()
        {
            try
            {
                return CreateSms(IsTestFulfillmentInstance, false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs each task only while IsTaskRequired reports it, and stops with false whenever
        /// PerformProgressCheck fails. Returning true means the whole chain has finished.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                if (IsTaskRequired("cM"))
                {
                    // Content templates are grouped under a new ID generated each time this task
                    // runs. The task is registered complete before the progress check, unlike the
                    // later tasks.
                    ContentTemplateGroupId = Guid.NewGuid();
                    GetPersonalizeContentTemplates(ContentTemplateGroupId.ToString());
                    RegisterTaskComplete("cM");

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (IsTaskRequired("eC"))
                {
                    // The export task is registered complete only after the progress check passes,
                    // so a failed check returns false without registering it.
                    ExportContacts();
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                    RegisterTaskComplete("eC");
                }

                // Test instances stop after contact export and never reach member-list monitoring
                // or event upload.
                if (IsTestFulfillmentInstance)
                {
                    return true;
                }

                if (IsTaskRequired("mUpTask"))
                {
                    MonitorMemberListUploadJobs();
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                    RegisterTaskComplete("mUpTask");
                }

                if (IsTaskRequired("eUpTask"))
                {
                    PerformEventUpload();
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                    RegisterTaskComplete("eUpTask");

                    // With no failed batches the report is printed and the method returns here, so
                    // the resend branch below is not evaluated in this call.
                    if (TotalEventUploadBatchFailed <= 0)
                    {
                        PrintEventUploadStatisticReport();
                        return true;
                    }

                    // Only the most recent stored error message goes into the exception. For
                    // example, 2 failed batches out of 10 processed gives "Batch 2 of 10 failed"
                    // plus that last response, or just a full stop if no messages exist.
                    var failedReasons = EventUploadErrorMessages?.Count > 0 ? $" with a response: {EventUploadErrorMessages[EventUploadErrorMessages.Count - 1]}" : ".";
                    throw new mPulsePelneRexException($"Total event upload batch(es) failed:- {TotalEventUploadBatchFailed}, Sending SMS campaign has failed. Batch {TotalEventUploadBatchFailed} of {TotalEventUploadBatchProcessed} failed{failedReasons}");
                }

                // The eUpTask branch above either returns or throws, so this branch runs only when
                // eUpTask is not required and earlier runs left failed batches.
                if (IsTaskRequired("reUpTask") && TotalEventUploadBatchFailed > 0)
                {
                    ReSendEventUpload();
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                    // The reason text is taken after the resend, so it reflects the errors
                    // recorded by ReSendEventUpload.
                    var failedReasons = EventUploadErrorMessages?.Count > 0 ? $"failed with a response: {EventUploadErrorMessages[EventUploadErrorMessages.Count - 1]}" : ".";

                    // If any batch still fails after the resend, the method throws before
                    // registering reUpTask.
                    if (TotalEventUploadBatchFailed > 0)
                    {
                        throw new mPulsePelneRexException($"Total event upload batch(es) failed:- {TotalEventUploadBatchFailed}, Sending SMS campaign has failed. Batch {TotalEventUploadBatchFailed} of {TotalEventUploadBatchProcessed} failed{failedReasons}");
                    }
                    RegisterTaskComplete("reUpTask");
                }

                // Reached when the upload tasks were skipped or the resend cleared all failures.
                PrintEventUploadStatisticReport();
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sends a preview SMS to the given addresses without queues. It renders the template text,
        /// personalizes or shortens each embedded link, upserts the contacts, then uploads the
        /// events.
        /// </summary>
        protected override void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<string> contactAddresses, string opsConnectionString)
        {
            try
            {
                // The method returns without sending if the action is not an mPulse channel
                // execution or the offer is not an SMS template.
                if (!(ProcessAction is ActionChannelExecution action && action.Channel is ChannelmPulse channel))
                {
                    return;
                }

                if (!(action.OfferTemplate is SMSTemplate smsTemplate))
                {
                    return;
                }

                string textPreview = smsTemplate.MobileMessage.GetTextPreview(previewParameters, smsTemplate.SystemDateFormat);
                IWebAdaptor webAdaptor = null;
                // An enabled URL shortener on the template takes priority. Otherwise the channel's
                // first web adaptor is used, and with neither, links are only personalized, not
                // shortened.
                if (smsTemplate.IsUrlShortenerEnabled)
                {
                    webAdaptor = smsTemplate.SelectedURLShortener;
                }
                else if (channel.WebAdaptors.Count > 0)
                {
                    webAdaptor = channel.WebAdaptors.FirstOrDefault();
                }

                using (InteractionWorkflowDataContext db = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString, false))
                {
                    var channelExecution = WorkflowHelper.GetChannelExecution(db.Context, ChannelExecutionID);
                    foreach (var embeddedLink in smsTemplate.MobileMessage.EmbeddedLinks)
                    {
                        var uriBuilder = new UriBuilder(embeddedLink.Address);

                        // Two query strings are built side by side. The unencoded one matches the
                        // link text as it appears in the preview, and the encoded one replaces it.
                        StringBuilder urlParameter = new StringBuilder(128);
                        StringBuilder unencodeurlParameter = new StringBuilder(128);
                        if (embeddedLink.URLAttributes.Any())
                        {
                            foreach (var linkURLAttribute in embeddedLink.URLAttributes)
                            {
                                // A preview value is looked up by attribute ID among the supplied
                                // parameters first, then by database column name among the
                                // template's own preview parameters.
                                var previewValue = previewParameters.Where(q => q.Attribute.ID == linkURLAttribute.Attribute.ID).FirstOrDefault()
                                    ?? smsTemplate.MobileMessage.GetPreviewParameters().Where(q => q.Attribute.DatabaseColumnName == linkURLAttribute.Attribute.DatabaseColumnName).FirstOrDefault();

                                var previewValueText = string.Empty;
                                // A missing value or a null preview value leaves the parameter
                                // empty. DateTime values and parsable Date/DateTime text use the
                                // template date format, and Money uses the current culture's
                                // currency format.
                                if (previewValue?.PreviewValue != null)
                                {
                                    switch (previewValue.PreviewValue)
                                    {
                                        case DateTime dt:
                                            previewValueText = dt.ToString(smsTemplate.SystemDateFormat);
                                            break;
                                        default:
                                            switch (previewValue.DataType)
                                            {
                                                case ColumnDataType.Date:
                                                case ColumnDataType.DateTime:
                                                    if (DateTime.TryParse(previewValue.PreviewValue?.ToString(), out DateTime parsedDate))
                                                    {
                                                        previewValueText = parsedDate.ToString(smsTemplate.SystemDateFormat);
                                                    }
                                                    break;
                                                case ColumnDataType.Money:
                                                    previewValueText = string.Format(CultureInfo.CurrentCulture, "{0:c}", previewValue.PreviewValue);
                                                    break;
                                                default:
                                                    previewValueText = previewValue.PreviewValue.ToString();
                                                    break;
                                            }
                                            break;
                                    }
                                }

                                if (!string.IsNullOrEmpty(uriBuilder.Query) || unencodeurlParameter.Length > 0)
                                {
                                    urlParameter.AppendFormat("&{0}={1}", linkURLAttribute.ParameterName, HttpUtility.UrlEncode(previewValueText));
                                    unencodeurlParameter.AppendFormat("&{0}={1}", linkURLAttribute.ParameterName, previewValueText);
                                }
                                else
                                {
                                    urlParameter.AppendFormat("{0}={1}", linkURLAttribute.ParameterName, HttpUtility.UrlEncode(previewValueText));
                                    unencodeurlParameter.AppendFormat("{0}={1}", linkURLAttribute.ParameterName, previewValueText);
                                }
                            }
                        }

                        // A "?" is prefixed only when the address has no query of its own and at
                        // least one parameter was built. Otherwise the parameters are appended as
                        // they are.
                        var unencodeurl = embeddedLink.Address
                                          + (!string.IsNullOrEmpty(uriBuilder.Query) ? unencodeurlParameter.ToString() : unencodeurlParameter.Length > 0 ? '?' + unencodeurlParameter.ToString() : string.Empty);

                        var encodeurl = embeddedLink.Address
                                          + (!string.IsNullOrEmpty(uriBuilder.Query) ? urlParameter.ToString() : urlParameter.Length > 0 ? '?' + urlParameter.ToString() : string.Empty);

                        // Without a web adaptor, the link text in the preview is swapped for the
                        // URL-encoded version.
                        if (webAdaptor == null)
                        {
                            textPreview = textPreview.Replace(unencodeurl, encodeurl);
                        }
                        else
                        {
                            // An adaptor tied to a different site URL skips this link, leaving its
                            // text in the preview unchanged.
                            if (!string.IsNullOrWhiteSpace(webAdaptor.WebSiteURL) && webAdaptor.WebSiteURL != embeddedLink.OriginalAddress)
                            {
                                continue;
                            }

                            var urlAttributes = webAdaptor.GetURLCampaignAttributes(ProcessInstance.OperationalDatabase.ConnectionString, channelExecution, null, null, ProcessInstance.DatabaseObjects.ClientID, true);
                            var realUrl = unencodeurl;
                            string separator = string.Empty;
                            // Campaign parameters start with "?" only if the link has neither its
                            // own query nor personalization parameters.
                            if (string.IsNullOrEmpty(uriBuilder.Query) && unencodeurlParameter.Length <= 0)
                            {
                                separator = "?";
                            }
                            else
                            {
                                separator = "&";
                            }

                            foreach (var urlAttribute in urlAttributes)
                            {
                                // The separator string collects the parameters themselves. Once it
                                // holds more than the leading "?" or "&", each new pair is
                                // preceded by "&". For example, "?" then "?a=1" then "?a=1&b=2".
                                if (separator.Length > 1)
                                {
                                    separator = separator + "&";
                                }

                                // Plain constants, as opposed to AttributeParameter values,
                                // contribute their fixed value. Other attributes take the preview
                                // value found by ID or column name, or an empty value.
                                if (urlAttribute.Attribute is AttributeConstant constant && !(constant is AttributeParameter))
                                {
                                    separator = $"{separator}{urlAttribute.ParameterName}={constant.Value}";
                                    continue;
                                }

                                var previewValue = previewParameters.Where(q => q.Attribute.ID == urlAttribute.Attribute.ID).FirstOrDefault()
                                ?? smsTemplate.MobileMessage.GetPreviewParameters().Where(q => q.Attribute.DatabaseColumnName == urlAttribute.Attribute.DatabaseColumnName).FirstOrDefault();
                                separator = $"{separator}{urlAttribute.ParameterName}={(previewValue != null ? previewValue.PreviewValue : string.Empty)}";
                            }

                            if (urlAttributes.Any())
                            {
                                realUrl = unencodeurl + separator;
                            }

                            if (uriBuilder.Scheme != Uri.UriSchemeHttp && uriBuilder.Scheme != Uri.UriSchemeHttps)
                            {
                                realUrl = "http://" + realUrl;
                            }

                            // The shortened URL replaces the unencoded link text in the preview.
                            var url = webAdaptor.ShortenURL(realUrl, ProcessInstance.ConnectionStrings.OperationDatabase);
                            textPreview = textPreview.Replace(unencodeurl, url);
                        }
                    }
                }

                // Blank addresses are skipped. Each remaining address becomes a contact carrying
                // the same preview text under the channel's content attribute.
                List<Dictionary<string, object>> contacts = new List<Dictionary<string, object>>();
                Dictionary<string, Dictionary<string, string>> smsContents = new Dictionary<string, Dictionary<string, string>>();
                foreach (string contactAddress in contactAddresses)
                {
                    if (string.IsNullOrWhiteSpace(contactAddress))
                    {
                        continue;
                    }

                    contacts.Add(new Dictionary<string, object>
                    {
                        { "mobilephone", contactAddress },
                        { channel.ContentAttribute, textPreview },
                    });
                    Dictionary<string, string> smsContent = new Dictionary<string, string>
                    {
                        { string.Empty, textPreview }
                    };
                    // Dictionary.Add throws if the same address appears twice in contactAddresses.
                    smsContents.Add(contactAddress, smsContent);
                }

                var memberListArg = new MemberListBatchArgs
                {
                    CachedContacts = contacts
                };
                // Upsert failures abort the send with the first reason, unless the channel is set
                // to ignore HTTP 400 responses.
                MPulseHelper.UpdateOrInsertContact(channel, memberListArg, true, out string[] failedReasons);
                if (failedReasons != null && failedReasons.Any() && !channel.IgnoreHttp400)
                {
                    throw new mPulsePelneRexException(failedReasons.FirstOrDefault());
                }

                MPulseHelper.EventUpload(channel, this, smsContents, string.Empty);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Maps one embedded object to the text placed in the SMS template: a Liquid-style
        /// expression for nested objects, or a field name or key for top-level objects whose
        /// content is stored in this instance's dictionaries.
        /// </summary>
        public override string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment, IContentFormat contentFormat)
        {
            try
            {
                SMSTemplate smsTemplate = (SMSTemplate)((ActionChannelExecution)ProcessAction).OfferTemplate;
                if (embeddedObject == null)
                {
                    return string.Empty;
                }

                if (embeddedObject is IAttribute attribute)
                {
                    // Document databases use the raw column name. Other databases use
                    // MPulseHelper's reformatted attribute name.
                    var personalizeTag = attribute.DatabaseColumnName;
                    if (!IsDocumentDatabase)
                    {
                        personalizeTag = MPulseHelper.ReformatAttributeName(attribute);
                    }
                    // The instance's contact key column is always emitted as "mobilephone",
                    // compared case-insensitively.
                    if (string.Equals(attribute.DatabaseColumnName, InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        personalizeTag = "mobilephone";
                    }

                    string format = string.Empty;
                    // Date and DateTime attributes use the template's system date format, unless a
                    // DateAttributeFormat marks itself as overriding it.
                    if (smsTemplate != null && (attribute.DataType == ColumnDataType.Date || attribute.DataType == ColumnDataType.DateTime))
                    {
                        if (contentFormat is DateAttributeFormat dateAttributeFormat && dateAttributeFormat.IsOverridingTemplateDateFormat)
                        {
                            format = dateAttributeFormat.GetSystemFormat(smsTemplate.SystemDateFormat);
                        }
                        else
                        {
                            format = smsTemplate.SystemDateFormat;
                        }
                    }

                    if (contentFormat is DecimalAttributeFormat decimalAttributeFormat)
                    {
                        // Decimal formats return at once. Percentage display emits decimal places
                        // and culture, for example
                        // {{format_value(amount,'currency','',2,'en-US')}}. Other styles pass the
                        // derived system format as the third argument.
                        return decimalAttributeFormat.DecimalDisplay == DecimalStyle.Percentage ?
                            $"{{{{format_value({personalizeTag},'currency','',{decimalAttributeFormat.NumberOfDecimalPlaces},'{CultureInfo.CurrentCulture.Name}')}}}}"
                            : $"{{{{format_value({personalizeTag},'currency','{decimalAttributeFormat.GetSystemFormat(format)}')}}}}";
                    }

                    // Objects that are not top-level are rendered inline as a format_value date
                    // expression or as "{{ tag }}".
                    if (!_topLevelEmbeddedObjects.Contains(embeddedObject.ID))
                    {
                        return !string.IsNullOrEmpty(format) ? $"{{{{format_value({personalizeTag},'date','{format}')}}}}" : "{{ " + personalizeTag + " }}";
                    }

                    // Top-level attributes return the reformatted custom field name. Only date
                    // formats are recorded, in _attributeFormattingDictionary under that tag, with
                    // later calls overwriting earlier entries.
                    if (!(contentFormat is DateAttributeFormat dateFormat))
                    {
                        return MPulseHelper.ReformatCustomFieldName(personalizeTag);
                    }

                    if (dateFormat.IsOverridingTemplateDateFormat)
                    {
                        _attributeFormattingDictionary[personalizeTag] = dateFormat.GetSystemFormat(smsTemplate?.SystemDateFormat);
                    }
                    else
                    {
                        _attributeFormattingDictionary[personalizeTag] = smsTemplate?.SystemDateFormat;
                    }
                    return MPulseHelper.ReformatCustomFieldName(personalizeTag);
                }

                if (embeddedObject is PersonalizedLink personalizedLink)
                {
                    // A link is keyed by the SHA-256 hash of its match address. The first link
                    // seen for an address supplies the stored content, and later identical
                    // addresses reuse the same key.
                    string encryptionKey = personalizedLink.MatchAddress.GenerateSha256Hash();
                    if (!_personalizeLink.ContainsKey(encryptionKey))
                    {
                        _personalizeLink.Add(encryptionKey, personalizedLink.GenerateText(false).GetChannelContent(this, false, isTestFulfillment));
                    }

                    return encryptionKey;
                }

                if (embeddedObject is IWebDynamicContent imageContent && imageContent.IsOutboundRealtimeActivated)
                {
                    // Realtime dynamic images return their generated URL, or an empty string when
                    // none is produced.
                    string realTimeData = GetRealtimeDynamicImageURL(imageContent, contentFormat);
                    return string.IsNullOrEmpty(realTimeData) ? string.Empty : realTimeData;
                }

                if (embeddedObject is DynamicTableContent)
                {
                    return string.Empty;
                }

                if (!(embeddedObject is DynamicContent dynamicContent))
                {
                    // Other non-dynamic objects fall back to the base implementation, with
                    // TextContent always treated as HTML.
                    return base.GenerateContentTag(embeddedObject, (embeddedObject is TextContent) || isHTML, isTestFulfillment, contentFormat);
                }

                if (!_topLevelEmbeddedObjects.Contains(embeddedObject.ID))
                {
                    // Nested dynamic content is expanded inline into a dynamic asset template.
                    return CreateDynamicAssetTemplate(dynamicContent, isHTML, isTestFulfillment);
                }

                // Top-level dynamic content is replaced by its ID in "N" format. TryAdd keeps the
                // first entry for an ID.
                var id = embeddedObject.ID.ToString("N").Replace("-", string.Empty);
                _dynamicAssets.TryAdd(id, new DynamicAssetInfo { Content = dynamicContent, IsHtml = isHTML });
                return id;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Deletes the event-upload queue and, after resend rounds, the failed-event queue. The
        /// finally block always runs, so even a cancelled execution or a swallowed exception marks
        /// tidy-up complete and resets the resend counter.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                if (IsTidyUpCompleted)
                {
                    return;
                }

                string connection = ProcessInstance.ConnectionStrings.OperationDatabase;
                using (InteractionWorkflowDataContext workflowDatabase = new InteractionWorkflowDataContext(connection, false))
                {
                    var channelExec = WorkflowHelper.GetChannelExecution(workflowDatabase.Context, ChannelExecutionID);
                    if (channelExec != null)
                    {
                        // For a cancelled execution, the return inside try still passes through
                        // finally, so no queue is deleted but tidy-up is recorded as done.
                        if (channelExec.ExecutionStatus == ChannelExecutionStatus.Cancelled.ToString())
                        {
                            return;
                        }
                    }
                }

                ChannelmPulse channel = (ChannelmPulse)((ActionChannelExecution)ProcessAction).Channel;
                if (IsTaskRequired("eUpTask"))
                {
                    // The queue name is resolved through ConfigureQueueProvider for this channel
                    // execution before deletion. A null ActiveSenderQueueInstance skips the delete
                    // call but still logs success.
                    var queueName = MPulseHelper.ConfigureQueueProvider(channel, ChannelExecutionID, connection);
                    LogCurrentActivity($"Attempt to cleanup Event upload queue:- {queueName}");
                    channel.ActiveSenderQueueInstance?.DeleteQueue(queueName, QueueFunction.Send);
                    LogCurrentActivity($"Event upload queue '{queueName}' deleted:- Success");
                }

                if (EventUploadResendAttempt > 0)
                {
                    // The failed-event queue name depends on the current resend attempt number, so
                    // it must be read here before finally resets the counter.
                    var queue = MPulseHelper.GetEventUploadFailedQueue(channel, ChannelExecutionID, QueueFunction.Send, ProcessInstance.ConnectionStrings.OperationDatabase, EventUploadResendAttempt, out var queueName);
                    LogCurrentActivity($"Attempt to cleanup Event upload queue:- {queueName}");
                    queue.DeleteQueue(queueName, QueueFunction.Send);
                    LogCurrentActivity($"Event upload queue '{queueName}' deleted:- Success");
                }
            }
            catch (Exception)
            {
                // Any failure during cleanup is swallowed, so TidyUp never throws to its caller.
                return;
            }
            finally
            {
                EventUploadResendAttempt = 0;
                IsTidyUpCompleted = true;
                LogCurrentActivity("Queue deletion completed");
            }
        }
    }
}
