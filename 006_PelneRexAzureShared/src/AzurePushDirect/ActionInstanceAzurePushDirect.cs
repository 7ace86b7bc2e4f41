using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace PelneRex.Azure.Shared.AzurePushDirect;

/// <summary>
/// Main business logic for push notification execution against the direct push notification service.
/// </summary>
public class ActionInstanceAzurePushDirect : ActionInstanceChannelExecutionTemplatingBase
{
    /// <summary>
    /// Send counters keyed by ChannelExecutionID. UpdateSendResultSummaries creates and increments
    /// them, and FinalizeFulfillmentExecution reads the entry for the current execution.
    /// </summary>
    private readonly ConcurrentDictionary<int, AzurePushDirectSendResultSummary> _sendResultSummaries = new ConcurrentDictionary<int, AzurePushDirectSendResultSummary>();
    /// <summary>
    /// Backing field for AzurePushDirectServiceInstance. It stays null until the property is first
    /// read.
    /// </summary>
    private IAzurePushDirectService _azurePushDirectServiceInstance = null;

    /// <summary>
    /// Reference to the push notification service instance.
    /// </summary>
    protected IAzurePushDirectService AzurePushDirectServiceInstance
    {
        get
        {
            // Lazy initialization: the first read builds and initializes the service, and every
            // later read returns that same instance.
            if (_azurePushDirectServiceInstance != null)
            {
                return _azurePushDirectServiceInstance;
            }

            // These casts throw InvalidCastException if ProcessAction is not an
            // ActionChannelExecution or its channel is not a ChannelAzurePushDirect.
            var channel = (ChannelAzurePushDirect)((ActionChannelExecution)ProcessAction).Channel;

            _azurePushDirectServiceInstance = AzurePushDirectHelper.GetAzurePushDirectService(channel);
            // Initialize runs before the instance is returned, so callers only ever receive a
            // service already set up with this channel.
            _azurePushDirectServiceInstance.Initialize(channel);

            return _azurePushDirectServiceInstance;
        }
    }

    /// <summary>
    /// If this property is true, SelectCount stage will be executed.
    /// </summary>
    public override bool IsSelectedCountRequired
    {
        // Always true, so the SelectCount stage runs for every push execution of this action.
        get { return true; }
    }

    /// <summary>
    /// Execute next generated send parameter and push the notification.
    /// </summary>
    /// <param name="content">Serialized push notification message.</param>
    public override void SendFulfillment(string content)
    {
        // content is one JSON string produced by RenderPersonalizeContent, which serialized an
        // AzurePushDirectMessage.
        try
        {
            var pushDirectMessage = JsonConvert.DeserializeObject<AzurePushDirectMessage>(content);
            AzurePushDirectServiceInstance.PushNotification(pushDirectMessage);
            // A send is counted as successful only after PushNotification returns without
            // throwing.
            UpdateSendResultSummaries(true);

            return;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            // A deserialization error and a push error are both counted as failures. The exception
            // is then rethrown, so the caller still sees it.
            UpdateSendResultSummaries(false);
            throw;
        }
    }

    /// <summary>
    /// Generate liquid template for Offer Content object.
    /// </summary>
    /// <param name="embeddedObject">A reference to the Offer Content being embedded.</param>
    /// <param name="isHTML">Set to 'true' if the Offer is HTML, otherwise 'false' if the Offer is plain text.</param>
    /// <param name="isTestFulfillment">if set to <c>true</c> [is test fulfillment].</param>
    /// <param name="contentFormat">The content format.</param>
    /// <returns>Returns a liquid expression for Fluid templating.</returns>
    [Localizable(false)]
    public override string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment, IContentFormat contentFormat)
    {
        try
        {
            // A null embedded object contributes nothing to the template.
            if (embeddedObject == null)
            {
                return string.Empty;
            }

            // Attributes become an output tag, {{name}} plus an optional filter chain built from
            // contentFormat.
            if (embeddedObject is IAttribute attribute)
            {
                // Handle Attribute | Meta Item in the Offer.
                // System variables are returned with their default value.
                if (attribute is AttributeMetaItem attributeConstant && attributeConstant.ParameterValue != null)
                {
                    // Only system-variable meta items are replaced by their literal default value.
                    // Other meta items fall through and are output as a normal tag.
                    if (attributeConstant.ParameterValue.UseSystemVariable)
                    {
                        return attributeConstant.ParameterValue.DefaultValue.ToString();
                    }
                }

                // format stays empty for any contentFormat other than the date and decimal cases
                // below, and then the tag has no filter.
                string format = string.Empty;
                if (contentFormat is DateAttributeFormat dateAttributeFormat)
                {
                    if (dateAttributeFormat.IsUsingCustomDateFormat)
                    {
                        // For example, a custom format of dd/MM/yyyy gives "| format_date:
                        // 'dd/MM/yyyy'".
                        format = string.Format("| format_date: '{0}'", dateAttributeFormat.CustomDateFormat);
                    }
                    else
                    {
                        format = string.Format("| format_date: '{0}'", dateAttributeFormat.DateFormat.SystemFormat);
                    }
                }
                else if (contentFormat is DecimalAttributeFormat decimalAttributeFormat)
                {
                    if (decimalAttributeFormat.DecimalDisplay == DecimalStyle.None)
                    {
                        // With NumberOfDecimalPlaces = 2 this gives "| format_number: 'N2'".
                        // Currency adds a '$' prefix and Percentage adds a '%' suffix. Any other
                        // DecimalStyle leaves format empty.
                        format = string.Format("| format_number: 'N{0}'", decimalAttributeFormat.NumberOfDecimalPlaces);
                    }
                    else if (decimalAttributeFormat.DecimalDisplay == DecimalStyle.Currency)
                    {
                        format = string.Format("| format_number: 'N{0}' | prepend: '$' ", decimalAttributeFormat.NumberOfDecimalPlaces);
                    }
                    else if (decimalAttributeFormat.DecimalDisplay == DecimalStyle.Percentage)
                    {
                        format = string.Format("| format_number: 'N{0}' | append: '%' ", decimalAttributeFormat.NumberOfDecimalPlaces);
                    }
                }

                // The filter is attached directly after the name. For a column "Unit Price" with
                // two decimals and no style, the result is "{{Unit_Price| format_number: 'N2'}}".
                string attributeName = ReformatAttributeName(attribute);
                return "{{" + attributeName + format + "}}";
            }
            else if (embeddedObject is PersonalizedLink personalizedLink)
            {
                // Remove the formating from the personalize link so it can be inserted into a html input
                var textContent = personalizedLink.GenerateText(false);
                // The link text is produced without formatting (false) and then converted to this
                // channel's content, also as non-HTML.
                return textContent.GetChannelContent(this, false, isTestFulfillment);
            }
            else if (embeddedObject is DynamicContent dynamicContent)
            {
                // Generate logic for dynamic content
                StringBuilder builder = new StringBuilder(128);

                // useIf stays true until the first non-default item is written. It decides between
                // "if" and "elsif" and, after the loop, whether "else" and "endif" are needed.
                bool useIf = true;

                // Default items are skipped in this loop. The default branch comes from
                // dynamicContent.DefaultContent after the loop.
                foreach (var dynamicContentItem in dynamicContent.ContentList)
                {
                    if (!dynamicContentItem.IsDefault)
                    {
                        string connectionOperator = "{% elsif ";
                        if (useIf)
                        {
                            connectionOperator = "{% if ";
                        }

                        // A value comparison is written only for content that is not filter-based
                        // and has attribute values or model bands. Otherwise the item is tested
                        // through its flag attribute.
                        if (!dynamicContent.IsFilterBasedDynamicContent && (dynamicContentItem.AttributeValues.Count > 0 || dynamicContentItem.ModelBands.Count > 0))
                        {
                            string attributeName = string.Empty;
                            // dateTimeFormat is never set in this method, so the date and decimal
                            // cases below always use their built-in patterns.
                            string dateTimeFormat = string.Empty;
                            ColumnDataType columnDataType = ColumnDataType.String;

                            if (dynamicContent.ContentSelectionMode == DynamicContentMode.Attribute)
                            {
                                // Attribute mode compares against the switch attribute, and its
                                // data type selects how each value is written below.
                                attributeName = ReformatAttributeName(dynamicContent.AttributeSwitch);

                                columnDataType = dynamicContent.AttributeSwitch.DataType;
                            }
                            else if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                            {
                                // The model switch's name is wrapped in an attribute object so it
                                // can go through the same IAttribute name reformatting.
                                IAttribute modelProject = new AttributeModelProject()
                                {
                                    Name = dynamicContent.ModelSwitch.Name
                                };

                                attributeName = ReformatAttributeName(modelProject);
                                columnDataType = ColumnDataType.String;
                            }
                            else if (dynamicContent.ContentSelectionMode == DynamicContentMode.Rule)
                            {
                                // Rule mode compares against the fixed variable OutputName and
                                // keeps the String data type.
                                attributeName = "OutputName";
                            }

                            // connectedValues holds the pending condition fragment. Each new value
                            // first writes the previous fragment on its own line, and the last
                            // fragment is closed at the end. Two values A and B under "if" give
                            // "{% if Color == 'A'" then " or Color == 'B' %}".
                            string connectedValues = string.Empty;

                            if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                            {
                                // Model-project mode compares band names. A null band or a band
                                // with a null name is compared as an empty string.
                                foreach (var dynamicBand in dynamicContentItem.ModelBands)
                                {
                                    if (!string.IsNullOrEmpty(connectedValues))
                                    {
                                        builder.AppendLine(connectedValues);
                                    }

                                    string bandName = string.Empty;
                                    if (dynamicBand != null && dynamicBand.Name != null)
                                    {
                                        bandName = dynamicBand.Name;
                                    }

                                    connectedValues = $"{connectionOperator}{attributeName} == {"'"}{TrimOrEscapeDynamicContentValue(bandName)}{"'"}";
                                    // After the first value, later values in the same item join
                                    // with " or " instead of if/elsif.
                                    connectionOperator = " or ";
                                }
                            }
                            else
                            {
                                foreach (var dynamicValue in dynamicContentItem.AttributeValues)
                                {
                                    if (!string.IsNullOrEmpty(connectedValues))
                                    {
                                        builder.AppendLine(connectedValues);
                                    }

                                    string valueTag = string.Empty;

                                    switch (columnDataType)
                                    {
                                        case ColumnDataType.DateTime:
                                        case ColumnDataType.DateTimeOffset:
                                            // Only real DateTime values are written, using the
                                            // pattern yyyy-MM-ddTHH:mm:ss. Any other value leaves
                                            // valueTag empty, so the item compares against ''.
                                            if (dynamicValue?.Value is DateTime dateTimeValue)
                                            {
                                                valueTag = dateTimeValue.ToString(string.IsNullOrWhiteSpace(dateTimeFormat) ? "yyyy-MM-ddTHH:mm:ss" : dateTimeFormat);
                                            }
                                            break;
                                        case ColumnDataType.Decimal:
                                        case ColumnDataType.Money:
                                            if (dynamicValue?.Value != null)
                                            {
                                                // Convert.ToDecimal throws on a value that cannot be
                                                // converted. The outer catch logs that and rethrows
                                                // it.
                                                decimal decimalValue = Convert.ToDecimal(dynamicValue.Value);
                                                // The default pattern "#.0000" writes 12.5 as
                                                // "12.5000" and 0.5 as ".5000", because the # digit
                                                // is optional.
                                                valueTag = decimalValue.ToString(string.IsNullOrWhiteSpace(dateTimeFormat) ? "#.0000" : dateTimeFormat);
                                            }
                                            break;
                                        default:
                                            if (dynamicValue?.Value != null)
                                            {
                                                valueTag = dynamicValue.Value.ToString();
                                            }
                                            break;
                                    }

                                    connectedValues = $"{connectionOperator}{attributeName} == {"'"}{TrimOrEscapeDynamicContentValue(valueTag)}{"'"}";
                                    connectionOperator = " or ";
                                }
                            }
                            // In the interpolated string, "%}}" produces "%}", so this closes the
                            // tag with " %}".
                            builder.Append($"{connectedValues} %}}");
                        }
                        else
                        {
                            // No attributes have been specified, this will test for a flag attribute.
                            AttributeFlag attributeFlag = dynamicContentItem.GetAttributeFlag();
                            if (attributeFlag != null)
                            {
                                string attributeName = attributeFlag.DatabaseColumnName;
                                // The composite format's "}}" also produces a single brace, so a
                                // flag column IsVip under "if" gives "{% if IsVip == 'Y' %}".
                                builder.AppendFormat("{0}{1} == {2}Y{2} %}}", connectionOperator, attributeName, "'");
                            }
                        }

                        // The item's content is rendered recursively as non-HTML with no content
                        // format, so nested dynamic content produces nested if blocks.
                        builder.Append(GenerateContentTag(dynamicContentItem.Content, false, isTestFulfillment, null));
                        // From now on the next non-default item opens with "elsif".
                        useIf = false;
                    }
                }

                // Default content is written without any condition when no conditional branch was
                // opened. Otherwise it follows "{% else %}".
                if (dynamicContent.DefaultContent != null)
                {
                    if (useIf)
                    {
                        // If the default branch is the only branch, no condition is written.
                        builder.Append(GenerateContentTag(dynamicContent.DefaultContent, false, isTestFulfillment, null));
                    }
                    else
                    {
                        builder.Append("{% else %}");
                        builder.Append(GenerateContentTag(dynamicContent.DefaultContent, false, isTestFulfillment, null));
                    }
                }

                // "endif" is written only if an "if" was opened, so content with only a default
                // branch adds no tags.
                if (!useIf)
                {
                    builder.Append("{% endif %}");
                }
                return builder.ToString();
            }
            else
            {
                // Other embedded object types are left to the base channel implementation.
                return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
            }
        }
        catch (Exception ex)
        {
            // Every failure while building tags is logged and then rethrown to the caller.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Initializes the fulfillment execution.
    /// </summary>
    protected override void InitializeFulfillmentExecution()
    {
        // Logs the localized pushing-notifications activity message through the base logger,
        // passing 1000 as its flush argument.
        LogCurrentActivity_FlushOnLargeOutput(Plugins.Globalization.Shared.PushingCrossPlatformNotifications, 1000);
    }

    /// <summary>
    /// Construct personalize content templates
    /// </summary>
    /// <returns></returns>
    protected override List<PersonalizeContentTemplate> GeneratePersonalizeContentTemplates()
    {
        try
        {
            // Both casts throw if this action is not a channel execution for this channel type
            // with a direct push template.
            var channelExecution = (ActionChannelExecution)ProcessAction;
            var channel = (ChannelAzurePushDirect)channelExecution.Channel;
            var pushNotificationTemplate = (PushNotificationDirectTemplate)channelExecution.OfferTemplate;

            // Template text is built once for the whole execution (isTest false). Contact data is
            // filled in later by RenderPersonalizeContent.
            string pushNotificationContent = CreatePushNotificationContent(channel, pushNotificationTemplate, false);
            return new List<PersonalizeContentTemplate>
            {
                PersonalizeContentTemplate.Create("TEXT", pushNotificationContent),
            };
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns PersonalizeContent record object.
    /// </summary>
    /// <param name="record">Data sampler record.</param>
    /// <returns></returns>
    protected override IPersonalizeContentCachedRecord GetPersonalizeContentCachedRecord(List<OfferDataSamplerAttribute> record)
    {
        // Builds one cache record per sampled row: the contact key value becomes the record
        // identifier, and every column becomes a field under its underscore-reformatted name.
        List<PersonalizeContentCacheField> attributeValues = new List<PersonalizeContentCacheField>();
        string recordIdentifier = string.Empty;

        foreach (OfferDataSamplerAttribute customField in record)
        {
            string currentFieldName = ReformatAttributeName(customField.DatabaseColumnName);
            // Both names are reformatted before comparing, so a key column written with spaces
            // still matches.
            if (ReformatAttributeName(InstanceContactKey.DatabaseColumnName) == currentFieldName)
            {
                if (customField.Value == DBNull.Value)
                {
                    // A DBNull or empty key value stops the loop at once. Fields after the key are
                    // not collected, and the record ends up invalid.
                    break;
                }

                if (string.IsNullOrEmpty(customField.Value?.ToString()))
                {
                    break;
                }

                recordIdentifier = customField.Value.ToString();
            }

            // Names that collide after reformatting keep the first value. For example, "First
            // Name" and "First_Name" both become First_Name, and the first one seen wins.
            if (!attributeValues.Where(f => f.FieldName == currentFieldName).Any())
            {
                attributeValues.Add(PersonalizeContentCacheField.Create(currentFieldName, customField.Value));
            }
        }

        // A record with no key column, or with only whitespace as its key value, is marked
        // invalid.
        var invalidRecord = string.IsNullOrWhiteSpace(recordIdentifier);
        // The first constructor argument is the contact key value here, while SendTestMessage
        // passes a recipient address in the same position.
        return new AzurePushDirectCacheRecord(recordIdentifier, attributeValues) { InvalidRecord = invalidRecord };
    }

    /// <summary>
    /// Calls private templating engine
    /// </summary>
    /// <param name="configuration"></param>
    /// <param name="cachedRecord"></param>
    /// <returns></returns>
    protected override IEnumerable<string> RenderPersonalizeContent(PersonalizeContentConfiguration configuration, IPersonalizeContentCachedRecord cachedRecord)
    {
        try
        {
            Dictionary<string, object> model = new Dictionary<string, object>();

            // Populate the model with cache field values.
            AzurePushDirectCacheRecord azurePushDirectCacheRecord = (AzurePushDirectCacheRecord)cachedRecord;
            // The model keys match the reformatted names used in the generated tags. Duplicate
            // field names keep the first value.
            foreach (IPersonalizeContentCacheField cacheField in azurePushDirectCacheRecord.CachedFields.Where(cacheField => !model.ContainsKey(cacheField.FieldName)))
            {
                model.Add(cacheField.FieldName, cacheField.FieldValue);
            }

            // One JSON message is produced per template, in template order.
            List<string> createdContent = new List<string>();
            foreach (var template in configuration.Templates)
            {
                // The template is parsed with the model built from this record's cached fields.
                string content = ContentTemplatingHelper.Parse(template.Source, model);

                if (!string.IsNullOrWhiteSpace(content))
                {
                    // Decoding runs before the size check, so the limit applies to the decoded
                    // text.
                    content = Utils.DecodeNonAsciiCharacters(content);

                    // Content larger than 2000 bytes in the system default encoding is trimmed and
                    // cut to its first 2000 bytes. For example, 2500 bytes becomes the first 2000
                    // bytes decoded back to text.
                    if (Encoding.Default.GetByteCount(content) > 2000)
                    {
                        byte[] contentAsByteArray = Encoding.Default.GetBytes(content.Trim());
                        content = Encoding.Default.GetString(contentAsByteArray, 0, Math.Min(contentAsByteArray.Length, 2000));
                    }
                }

                // Blank rendered content is not filtered out. It is still sent as a message with
                // that content.
                var azurePushDirectMessage = new AzurePushDirectMessage()
                {
                    RecipientAddress = azurePushDirectCacheRecord.RecipientAddress,
                    Content = content,
                };

                // SendFulfillment deserializes this same JSON shape back into an
                // AzurePushDirectMessage.
                createdContent.Add(JsonConvert.SerializeObject(azurePushDirectMessage));
            }

            return createdContent;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Finalizes the fulfillment execution.
    /// </summary>
    /// <param name="summary">The summary.</param>
    protected override void FinalizeFulfillmentExecution(FulfillmentExecutionSummary summary)
    {
        try
        {
            // The invalid count comes from the read stage, where records with no contact key were
            // flagged invalid.
            var invalidCount = summary.ReadContactResult.InvalidContact;
            long totalSentSuccess = 0;
            long totalSentFailed = 0;

            // Both totals stay at zero when no send summary exists for this execution.
            if (_sendResultSummaries != null && _sendResultSummaries.Any() && _sendResultSummaries.TryGetValue(ChannelExecutionID, out AzurePushDirectSendResultSummary sendResultSummary))
            {
                totalSentSuccess = sendResultSummary.TotalSent;
                totalSentFailed = sendResultSummary.TotalFailed;
            }

            // Update Channel Execution State if rows were sent
            try
            {
                // The state update has its own try block. A database failure is only traced, so
                // the execution report below is still logged.
                using (var db = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString))
                {
                    var channelExecutionObject = GetChannelExecutionObject(db);
                    if (channelExecutionObject != null)
                    {
                        var channel = (ChannelAzurePushDirect)((ActionChannelExecution)ProcessAction).Channel;
                        // Three state rows, labeled Sent, Failed and Invalid, are updated, each
                        // under its fixed GUID, and then submitted together in one SubmitChanges.
                        PlanFulfillmentHelper.UpdateStateResults(db, channelExecutionObject, new Guid("73EBD6FD-454F-4207-9973-B3DA0693DC0C"), "Sent", channel.Name, totalSentSuccess);
                        PlanFulfillmentHelper.UpdateStateResults(db, channelExecutionObject, new Guid("200B4D46-6AAF-49CF-8D96-5843D7FBB23D"), "Failed", channel.Name, totalSentFailed);
                        PlanFulfillmentHelper.UpdateStateResults(db, channelExecutionObject, new Guid("03BD1BB8-B7B7-44D1-9E42-4E178C05C4C4"), "Invalid", channel.Name, invalidCount);
                        db.SubmitChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Trace.TraceError(typeof(ActionInstanceAzurePushDirect).FullName + Environment.NewLine + e);
            }

            // Print execution report.
            PersonalizeContentCachedRecordReadResult cachedRecordReadResult = summary.ReadContactResult;
            QueueContactsPersonalizeContentResult queueContactsPersonalizeContentResult = summary.QueueContactsPersonalizeContentResult;
            SendFulfillmentFromQueueResult sendFulfillmentFromQueueResult = summary.SendFulfillmentFromQueueResult;
            // The report uses the framework's queue and send counters, not the
            // _sendResultSummaries totals written above.
            int totalProcessed = cachedRecordReadResult.TotalProcessed;

            StringBuilder sb = new StringBuilder(128);
            sb.AppendLine();
            sb.AppendFormat(" Total records processed:- {0}", totalProcessed).AppendLine();
            sb.AppendFormat(" Total records sent to queue:- Success={0}, Failed={1}", queueContactsPersonalizeContentResult.TotalRecordsQueued, queueContactsPersonalizeContentResult.ErrorCount).AppendLine();
            sb.AppendFormat(" Total records sent:- Success={0}, Failed={1}", sendFulfillmentFromQueueResult.TotalBatchSent, sendFulfillmentFromQueueResult.ErrorCount).AppendLine();
            LogCurrentActivity(sb.ToString());
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Adds one success or failure to the current execution's summary, creating the summary on
    /// first use. Errors are logged and not rethrown, so counting never changes the outcome of a
    /// send.
    /// </summary>
    private void UpdateSendResultSummaries(bool success)
    {
        try
        {
            if (_sendResultSummaries.TryGetValue(ChannelExecutionID, out AzurePushDirectSendResultSummary sendResultSummary))
            {
                if (success)
                {
                    sendResultSummary.TotalSent++;
                }
                else
                {
                    sendResultSummary.TotalFailed++;
                }
            }
            else
            {
                sendResultSummary = new AzurePushDirectSendResultSummary();
                if (success)
                {
                    sendResultSummary.TotalSent++;
                }
                else
                {
                    sendResultSummary.TotalFailed++;
                }

                // TryAdd does not overwrite: if an entry already exists for the key, this new
                // summary is dropped.
                _sendResultSummaries.TryAdd(ChannelExecutionID, sendResultSummary);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    /// <summary>
    /// Produces the template text for the offer message. When the message has no content, the
    /// result is just a line break, because an empty body is still appended with AppendLine.
    /// </summary>
    private string CreatePushNotificationContent(ChannelAzurePushDirect channel, PushNotificationDirectTemplate template, bool isTest)
    {
        try
        {
            StringBuilder contentPackage = new StringBuilder(128);
            // The channel execution record is read without a data context and passed to the text
            // conversion.
            ChannelExecution channelExecution = GetChannelExecutionObject();

            string bodyContent = string.Empty;

            if (!string.IsNullOrEmpty(template.Message?.Content))
            {
                bodyContent = BuildMessageContent(channelExecution, channel, template.Message, isTest);
            }

            contentPackage.AppendLine(bodyContent);

            return contentPackage.ToString();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            // Any failure, including the wrapped one from BuildMessageContent, is logged and
            // rethrown as a template-creation exception.
            throw AzurePushDirectPelneRexException.FailedToCreateOfferTemplate(ex);
        }
    }

    /// <summary>
    /// Returns null for missing or empty content. Otherwise the base class converts the text
    /// content for this channel, and failures are wrapped as primary-content exceptions.
    /// </summary>
    [Localizable(false)]
    private string BuildMessageContent(ChannelExecution chExecution, IChannelDataflow channel, ITextContent textContent, bool isTestFulfillment)
    {
        try
        {
            if (string.IsNullOrEmpty(textContent?.Content))
            {
                return null;
            }

            return GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw AzurePushDirectPelneRexException.FailedToBuildPrimaryOfferContent(ex);
        }
    }

    /// <summary>
    /// Replaces spaces with underscores so that template variable names and model keys match.
    /// "Customer Name" becomes "Customer_Name", and null stays null.
    /// </summary>
    private static string ReformatAttributeName(string attributeName)
    {
        if (attributeName?.Contains(' ') == true)
        {
            attributeName = attributeName.Replace(' ', '_');
        }

        return attributeName;
    }

    /// <summary>
    /// Reformats the attribute's database column name. A null attribute throws
    /// NullReferenceException.
    /// </summary>
    private static string ReformatAttributeName(IAttribute attribute)
    {
        return ReformatAttributeName(attribute.DatabaseColumnName);
    }

    /// <summary>
    /// Uses the dataflow process instance's client ID when it has one, and otherwise falls back to
    /// the thread's client ID.
    /// </summary>
    private Guid GetCurrentClientID()
    {
        if (ProcessInstance is IProcessInstanceDataflow processInstance)
        {
            if (processInstance.ClientID.HasValue)
            {
                return processInstance.ClientID.Value;
            }
        }
        return PelneRex.Shared.ClientDetails.ThreadClientID;
    }

    /// <summary>
    /// Prepares a value for a single-quoted Fluid comparison. Null or whitespace is returned
    /// unchanged.
    /// </summary>
    private static string TrimOrEscapeDynamicContentValue(string val)
    {
        // Fluid won't match empty string unless it's surounded by single quotes
        if (string.IsNullOrWhiteSpace(val))
            return val;

        // Non-ASCII characters are encoded first, and the line-break and quote handling below then
        // works on the encoded text.
        val = AzurePushDirectHelper.EncodeNonAsciiCharacters(val);

        // The CRLF pair is removed before lone LF, so "a\r\nb" becomes "ab".
        if (val.Contains("\r\n"))
            val = val.Replace("\r\n", string.Empty);
        if (val.Contains("\n"))
            val = val.Replace("\n", string.Empty);
        if (val.Contains("\""))
            val = val.Replace("\"", "\\u0022"); //Escaping " for JSON request

        if (!val.Contains("'"))
            return val;

        // Single quotes are backslash-escaped, so O'Brien becomes O\'Brien.
        return val.Replace("'", "\\'");
    }

    /// <summary>
    /// Finds the content format the template's message assigns to the given attribute. It returns
    /// null when the message has no embedded objects or the lookup throws, and the error is logged.
    /// </summary>
    private static IContentFormat GetContentFormat(IAttribute attribute, PushNotificationDirectTemplate template)
    {
        try
        {
            IContentFormat contentFormat = null;
            if (template.Message?.GetAllEmbeddedObjects()?.Any() == true)
            {
                contentFormat = GetFormat(template.Message, attribute);
            }
            return contentFormat;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            return null;
        }
    }

    /// <summary>
    /// Searches recursively for the format the content assigns to an attribute: the first embedded
    /// object whose linked attribute has the same ID supplies its ContentFormat. Other linked
    /// objects are searched recursively, and the first non-null result wins.
    /// </summary>
    private static IContentFormat GetFormat(INotifyPropertyChanged currentObject, IAttribute attribute)
    {
        if (currentObject == null || attribute == null)
        {
            return null;
        }

        if (currentObject is ITextContent content)
        {
            if (!content.GetAllEmbeddedObjects().Any())
            {
                return null;
            }

            IContentFormat returnFormat = null;
            foreach (EmbeddedObject cmpField in content.GetAllEmbeddedObjects())
            {
                // A matching attribute whose ContentFormat is null does not end the search, and
                // later embedded objects are still checked.
                returnFormat = cmpField.LinkedObject is IAttribute && cmpField.LinkedObject.ID == attribute.ID
                    ? cmpField.ContentFormat
                    : GetFormat(cmpField.LinkedObject, attribute);

                if (returnFormat != null)
                {
                    break;
                }
            }

            return returnFormat;
        }

        // Only text content and dynamic content are searched. Any other object type gives null.
        if (currentObject is not DynamicContent dynamicContent)
        {
            return null;
        }

        // Dynamic content is searched item by item, and the first item whose content yields a
        // format decides the result.
        foreach (var dynamicContentItem in dynamicContent.ContentList)
        {
            var itemFormat = GetFormat(dynamicContentItem.Content, attribute);
            if (itemFormat != null)
            {
                return itemFormat;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns a message that will be displayed when the fulfillment has been validated successfully.
    /// </summary>
    protected override string GetPulseMessage()
    {
        try
        {
            var fulfillment = (ActionChannelExecution)ProcessAction;

            // Uses the selected count when it is positive, and otherwise falls back to the row
            // count.
            long rowToSend = _rowCount;
            if (_SelectedCount > 0)
            {
                rowToSend = _SelectedCount;
            }

            string resultMessage = Plugins.Globalization.Shared.TheMessagesHaveBeenPostedViaChannelAsPartOfOfferByActivityInInteraction;
            // The singular message is used only when exactly one row is reported.
            if (rowToSend == 1)
            {
                resultMessage = Plugins.Globalization.Shared.TheMessageHasBeenPostedViaChannelAsPartOfOfferByActivityInInteraction4;
            }

            // Format arguments in order: row count, channel name, offer name, activity name and
            // interaction name. The cast throws if the process instance is not a dataflow
            // instance.
            return string.Format(resultMessage, rowToSend, fulfillment.Channel.Name, fulfillment.OfferName, fulfillment.ActivityName, ((IProcessInstanceDataflow)ProcessInstance).InteractionName);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Execute channel execution operational activity.
    /// </summary>
    protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
    {
        try
        {
            // Only send arguments for this channel execution are used. With none, the method
            // returns without sending or logging.
            List<SendArguments> sendArguments = triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID);
            if (sendArguments is null || !sendArguments.Any())
            {
                return;
            }

            foreach (SendArguments sendArgument in sendArguments)
            {
                // Each send argument goes through SendTestMessage with ExpectedEmailKeyName as the
                // template id, so SendTestMessage loads templates by that key instead of
                // generating new ones.
                SendTestMessage(sendArgument.SendAddresses, sendArgument.PreviewParameters, ExpectedEmailKeyName);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Ensure assets are ready for operational activity fulfillment
    /// </summary>
    protected override void StageOperationalActivity_CreateAssets()
    {
        try
        {
            // The returned templates are not used here. The call is made under the same key name
            // that ExecuteFufillment_OperationalActivity passes to SendTestMessage.
            GetPersonalizeContentTemplates(ExpectedEmailKeyName);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }


    /// <summary>
    /// Builds cache records from preview values, renders them with the chosen templates, pushes
    /// each message, and records its own Sent and Failed totals.
    /// </summary>
    private void SendTestMessage(List<string> contactAddresses, List<PreviewParameter> previewParameters, string contentTemplateId = "")
    {
        try
        {
            List<PreviewParameter> validParams = new List<PreviewParameter>();
            foreach (PreviewParameter pp in previewParameters)
            {
                // An exported attribute with the same ID is preferred over the parameter's own
                // attribute.
                IAttribute exportAttribute = ExportedAttributes.FirstOrDefault(rec => rec.ID.Equals(pp.Attribute.ID)) ?? pp.Attribute;

                // Parameters are deduplicated by database column name, ignoring case, and the
                // first one wins. Each kept parameter has its attribute replaced by the resolved
                // one.
                if (!validParams.Where(dPp => exportAttribute != null && dPp.Attribute != null && string.Equals(exportAttribute.DatabaseColumnName, dPp.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    pp.Attribute = exportAttribute;
                    validParams.Add(pp);
                }
            }

            // create test cache record
            List<AzurePushDirectCacheRecord> cacheRecords = new List<AzurePushDirectCacheRecord>();
            // Each address gets its own cache record, with the address as its identifier and the
            // same preview values as every other address.
            foreach (string recipient in contactAddresses)
            {
                List<PersonalizeContentCacheField> attributeValues = new List<PersonalizeContentCacheField>();
                foreach (var rec in validParams)
                {
                    if (rec?.Attribute != null)
                    {
                        var attributeValue = PersonalizeContentCacheField.Create(ReformatAttributeName(rec.Attribute), rec.PreviewValue);
                        attributeValues.Add(attributeValue);
                    }
                }

                AzurePushDirectCacheRecord cacheRecord = new AzurePushDirectCacheRecord(recipient, attributeValues);
                cacheRecords.Add(cacheRecord);
            }

            // A blank template id regenerates the templates from the offer. Otherwise the base
            // class looks them up by that id.
            List<PersonalizeContentTemplate> templates = string.IsNullOrWhiteSpace(contentTemplateId) ? GeneratePersonalizeContentTemplates() : base.GetPersonalizeContentTemplates(contentTemplateId);
            IPersonalizeContentConfigurationOptions personalizeContentConfigurationOptions = GetPersonalizeContentConfigurationOptions(templates);
            PersonalizeContentConfiguration personalizeContentConfiguration = new PersonalizeContentConfiguration(templates, personalizeContentConfigurationOptions);

            long sentSuccess = 0;
            long sentError = 0;

            foreach (var cacheRecord in cacheRecords)
            {
                // Each rendered JSON string is deserialized again and pushed. A push failure only
                // increments sentError, while a render or deserialization error escapes to the
                // outer catch.
                foreach (string message in RenderPersonalizeContent(personalizeContentConfiguration, cacheRecord))
                {
                    var azurePushDirectMessage = JsonConvert.DeserializeObject<AzurePushDirectMessage>(message);

                    try
                    {
                        // These sends do not go through UpdateSendResultSummaries, so they never
                        // appear in the totals that FinalizeFulfillmentExecution reads.
                        AzurePushDirectServiceInstance.PushNotification(azurePushDirectMessage);
                        sentSuccess++;
                    }
                    catch (Exception)
                    {
                        sentError++;
                    }
                }
            }

            // Update Channel Execution State if rows were sent
            try
            {
                using (var db = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString))
                {
                    var channelExecutionObject = GetChannelExecutionObject(db);
                    if (channelExecutionObject != null)
                    {
                        var channel = (ChannelAzurePushDirect)((ActionChannelExecution)ProcessAction).Channel;
                        // Only Sent and Failed are recorded here, each stamped with the local
                        // time. Invalid is not updated on this path.
                        PlanFulfillmentHelper.UpdateStateResults(db, channelExecutionObject, new Guid("73EBD6FD-454F-4207-9973-B3DA0693DC0C"), "Sent", channel.Name, sentSuccess, DateTime.Now, true);
                        PlanFulfillmentHelper.UpdateStateResults(db, channelExecutionObject, new Guid("200B4D46-6AAF-49CF-8D96-5843D7FBB23D"), "Failed", channel.Name, sentError, DateTime.Now, true);
                        db.SubmitChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Trace.TraceError(typeof(ActionInstanceAzurePushDirect).FullName + Environment.NewLine + e);
            }

            // The logged message depends on the count: exactly one, more than one, or none sent.
            if (sentSuccess == 1)
            {
                LogCurrentActivity(string.Format(Plugins.Globalization.Shared.TotalOfCampaignsWasSuccessfullySent, sentSuccess));
            }
            else if (sentSuccess > 1)
            {
                LogCurrentActivity(string.Format(Plugins.Globalization.Shared.TotalOfCampaignsWereSuccessfullySent, sentSuccess));
            }
            else
            {
                LogCurrentActivity(Plugins.Globalization.Shared.NoCampaignWereExecutedForSending);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Template key for the operational path. When OfferTemplateInstanceID is zero or negative,
    /// every read returns a new random GUID string.
    /// </summary>
    private string ExpectedEmailKeyName
    {
        get
        {
            if (OfferTemplateInstanceID <= 0)
            {
                return Guid.NewGuid().ToString();
            }

            StringBuilder keyName = new StringBuilder(128);

            // Otherwise the key starts with the fixed prefix followed by the offer template
            // instance ID and the channel execution ID.
            keyName.Append($"NORTALIA_{OfferTemplateInstanceID}_{ChannelExecutionID}");

            var channelExecution = (ActionChannelExecution)ProcessAction;
            if (channelExecution.Channel != null)
            {
                // Only the first three characters of the channel and client GUIDs are appended,
                // e.g. "NORTALIA_12_34_a1b_c2d".
                keyName.Append($"_{channelExecution.Channel.ID.ToString().Substring(0, 3)}");
            }

            // The client part is skipped when the client ID is Guid.Empty. A GUID string always
            // has 36 characters, so taking the first three is always possible.
            Guid clientId = GetCurrentClientID();
            if (clientId != Guid.Empty)
            {
                keyName.Append($"_{clientId.ToString().Substring(0, 3)}");
            }

            return keyName.ToString();
        }
    }
}
