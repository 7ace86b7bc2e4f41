/*
 * Sends personalized Airship push notifications for a channel execution action. Message content
 * becomes a Liquid template: GenerateContentTag and ProcessDynamicContentObject emit Liquid tags
 * for attributes, links, images and dynamic content, GeneratePersonalizeContentTemplates wraps the
 * result as one "Text" template, and RenderPersonalizeContent fills it per record with Fluid
 * before BuildNotificationJson merges each text into the push JSON with a single audience ID.
 * Operational runs flow through ExecuteFufillment_OperationalActivity, SendPushList,
 * SendPushWithPreviewParameters and SendNotification, seeds go through ProcessSeeds, and
 * SendFulfillment posts content it is handed as is. Shared counters for blank audience IDs and
 * unresolved device types are updated with Interlocked and read by FinalizeFulfillmentExecution to
 * report and to decide whether the run fails.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Fluid;
using Microsoft.EntityFrameworkCore;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api;
using PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api.DataContracts;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship
{
    public class ActionInstanceUrbanAirshipPushDirect
        : ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// Serializes the check for an existing template record and the build of a new one in
        /// ExecuteFufillment_OperationalActivity, so concurrent calls on this instance do not
        /// interleave them for the same group key.
        /// </summary>
        private readonly object _templateLock = new object();
        /// <summary>
        /// Maps a link's match address to its personalized address with Liquid query parameters.
        /// TryAdd keeps the first entry, so a link seen again keeps its first personalized form.
        /// </summary>
        private readonly Dictionary<string, string> _personalizeLinks = new Dictionary<string, string>();
        /// <summary>
        /// Counts pushes rejected because Airship could resolve no configured device types. It is
        /// incremented with Interlocked in SendNotification and reported by
        /// FinalizeFulfillmentExecution.
        /// </summary>
        private long _noConfiguredDeviceCount;
        /// <summary>
        /// Counts records whose audience ID was blank when the push JSON was built. It is
        /// incremented with Interlocked in BuildNotificationJson and, in
        /// FinalizeFulfillmentExecution, can make an empty run throw.
        /// </summary>
        private long _blankIdTargets;
        /// <summary>
        /// When true, SendNotification records every push ID that Airship returns in the tracking
        /// table. Both InitializeFulfillmentExecution and ExecuteFufillment_OperationalActivity set
        /// it.
        /// </summary>
        private bool _addToTracking;
        /// <summary>
        /// Snapshot of ExportedAttributes taken on the first operational call and reused
        /// afterwards. While it is null, SendPushWithPreviewParameters builds records with no
        /// fields.
        /// </summary>
        private IAttribute[] _exportedAttributes;

        /// <summary>
        /// Declares that a selected count is needed; FinalizeFulfillmentExecution throws for an
        /// empty run only when SelectedCount is above zero.
        /// </summary>
        public override bool IsSelectedCountRequired => true;

        /// <summary>
        /// Turns one embedded content object into the text placed in the Liquid template: an output
        /// tag with filters for attributes, rendered text for links, a URL for images, an if/elsif
        /// block for dynamic content and an empty string for dynamic tables or a null object.
        /// Anything else goes to the base implementation. Errors are logged and rethrown.
        /// </summary>
        public override string GenerateContentTag(
            ISerializor embeddedObject,
            bool isHTML,
            bool isTestFulfillment,
            IContentFormat contentFormat)
        {
            try
            {
                // The offer template is read up front and used only by the dynamic content branch
                // to find attribute formats.
                var offer = (PushNotificationDirectTemplate)((ActionChannelExecution)ProcessAction).OfferTemplate;

                if (embeddedObject == null)
                {
                    return string.Empty;
                }

                // Attribute
                var attribute = embeddedObject as IAttribute;
                if (attribute != null)
                {
                    // Document databases keep the raw column name; other databases use the
                    // reformatted name, which must match the field names that the cached records
                    // carry.
                    var columnName = attribute.DatabaseColumnName;

                    if (!IsDocumentDatabase)
                    {
                        columnName = ReformatAttributeName(attribute);
                    }

                    // Holds the Liquid filter chain appended after the column name; each filter
                    // starts with "| " so it can sit right after the name.
                    var additionalFilterString = string.Empty;
                    switch (attribute.DataType)
                    {
                        // Bool, DateTime and Date attributes all get a date filter. The format is
                        // the custom one when set, otherwise the template's override format when
                        // that is on, otherwise "d".
                        case ColumnDataType.Bool:
                        case ColumnDataType.DateTime:
                        case ColumnDataType.Date:
                            var format = "d";
                            if (contentFormat is DateAttributeFormat dateOffer)
                            {
                                if (dateOffer.IsUsingCustomDateFormat)
                                {
                                    format = dateOffer.CustomDateFormat;
                                }
                                else if (!dateOffer.IsUsingCustomDateFormat && dateOffer.IsOverridingTemplateDateFormat)
                                {
                                    format = dateOffer.DateFormat.SystemFormat;
                                }
                            }

                            // GetDateFormat maps a .NET standard specifier to its strftime-style
                            // pattern, e.g. "D" becomes "%A, %d %B %Y" and the tag reads {{COL|
                            // date: '%A, %d %B %Y'}}; a custom format passes through unchanged.
                            var dateFormat = GetDateFormat(format);
                            additionalFilterString += $"| date: '{dateFormat}'";
                            break;
                        default:
                            break;
                    }

                    // A decimal format replaces any date filter set above instead of adding to it.
                    // Percentage maps to P, Currency to C and anything else to N.
                    var decimalFormat = contentFormat as DecimalAttributeFormat;
                    if (decimalFormat != null)
                    {
                        var systemFormat = "N";
                        if (decimalFormat.DecimalDisplay == DecimalStyle.Percentage)
                        {
                            systemFormat = "P";
                        }
                        else if (decimalFormat.DecimalDisplay == DecimalStyle.Currency)
                        {
                            systemFormat = "C";
                        }

                        // The decimal places are appended to the specifier when positive, e.g.
                        // Percentage with 2 places gives | format_number:'P2' and zero places
                        // gives | format_number:'P'.
                        additionalFilterString = decimalFormat.NumberOfDecimalPlaces > 0
                           ? $@"| format_number:'{systemFormat}{decimalFormat.NumberOfDecimalPlaces}'"
                           : @"| format_number:'" + systemFormat + @"'";
                    }

                    // A Money attribute with no format of its own still renders as currency
                    // through format_number:'C'.
                    if (string.IsNullOrEmpty(additionalFilterString) && attribute.DataType == ColumnDataType.Money)
                    {
                        additionalFilterString = @"| format_number:'C'";
                    }

                    // E.g. a Money column AMOUNT with no format yields {{AMOUNT|
                    // format_number:'C'}}.
                    var result = "{{" + columnName + additionalFilterString + "}}";
                    return result;
                }

                // Link
                var linkObj = embeddedObject as Resonance.Process.Interactions.Offers.PersonalizedLink;
                if (linkObj != null)
                {
                    // The link renders its own text for this channel, passing this instance and
                    // the test flag.
                    return linkObj.GenerateText(false).GetChannelContent(this, false, isTestFulfillment);
                }

                // Images
                if (embeddedObject is IImageContent
                    || (embeddedObject is ExternalFileObject
                        && string.Equals(embeddedObject.SubTypeName, @"Image",
                            StringComparison.InvariantCultureIgnoreCase))
                    || (embeddedObject is IWebDynamicContent objectWithRealtime && objectWithRealtime.IsOutboundRealtimeActivated))
                {
                    // A stored file with a URL is used directly; otherwise a realtime asset gets
                    // its dynamic image URL, and any other image falls back to the embedded image
                    // URL built from the object's ID.
                    ExternalFileObject simpleImage = embeddedObject as ExternalFileObject;
                    if (simpleImage != null && !string.IsNullOrEmpty(simpleImage.FileURL))
                    {
                        return simpleImage.FileURL;
                    }

                    if (embeddedObject is IWebDynamicContent smartAsset)
                    {
                        return GetRealtimeDynamicImageURL(smartAsset, contentFormat);
                    }

                    return GetEmbeddedImageContentUrl(embeddedObject.ID);
                }

                var webDynamicContent = embeddedObject as IWebDynamicContent;
                if (webDynamicContent != null && webDynamicContent.IsOutboundRealtimeActivated)
                {
                    var imageUrl = GetRealtimeDynamicImageURL(webDynamicContent, contentFormat);

                    return string.IsNullOrEmpty(imageUrl) ? string.Empty : imageUrl;
                }

                // Do not support Dynamic Table yet
                if (embeddedObject is DynamicTableContent)
                {
                    // Dynamic tables produce nothing in push content.
                    return string.Empty;
                }

                // Support Dynamic Content
                var dynamicContent = embeddedObject as DynamicContent;
                if (dynamicContent != null)
                {
                    // Dynamic content becomes a Liquid if/elsif/else block whose branches are
                    // rendered by calling back into this method.
                    return ProcessDynamicContentObject(dynamicContent, offer, isTestFulfillment);
                }

                // Default
                return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Chooses the singular or plural resource text by whether exactly one row was sent, then
        /// fills it with the count, channel name, offer name, activity name and interaction name in
        /// that order.
        /// </summary>
        protected override string GetPulseMessage()
        {
            var actionExecution = (ActionChannelExecution)ProcessAction;
            return string.Format(
                _rowCount == 1 ? UrbanAirshipNotificationHasBeenSent : UrbanAirshipNotificationsHaveBeenSent,
                _rowCount,
                actionExecution.Channel.Name,
                actionExecution.OfferName,
                actionExecution.ActivityName,
                ProcessInstance.InteractionName);
        }

        protected override XElement ExecutionRecordDetails => base.ExecutionRecordDetails;

        /// <summary>
        /// Returns the link's match address to be placed in the content and stores the address with
        /// personalization parameters in _personalizeLinks under that key. Without URL attributes
        /// the original address is stored unchanged.
        /// </summary>
        protected override string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
        {
            try
            {
                var originalLink = link.MatchAddress;
                if (urlAttributes.Count <= 0)
                {
                    _personalizeLinks.TryAdd(originalLink, link.OriginalAddress);
                    return link.OriginalAddress;
                }

                // Parameter names already present in the query are collected so that an attribute
                // with the same name, compared case-insensitively, is not appended again.
                var uriOfLink = new Uri(link.OriginalAddress);
                var existingUrlParameters = new List<string>();
                var start = true;
                if (!string.IsNullOrEmpty(uriOfLink.Query))
                {
                    existingUrlParameters = HttpUtility.ParseQueryString(uriOfLink.Query).AllKeys.ToList();
                    // When the query already has parameters, start is false and the first new
                    // parameter is joined with '&' rather than '?'.
                    start = existingUrlParameters.Count == 0 && (uriOfLink.Query != "?" || string.IsNullOrEmpty(uriOfLink.Fragment));
                }

                // Parameters are appended to the full original address in the order of
                // urlAttributes.
                var linkParts = new List<string> { link.OriginalAddress };

                foreach (var urlAttribute in urlAttributes)
                {
                    var exists = existingUrlParameters.Where(qk => qk != null
                                                    && string.Equals(qk, urlAttribute.ParameterName, StringComparison.CurrentCultureIgnoreCase))
                                                .Any();
                    if (!exists)
                    {
                        var startChar = start ? '?' : '&';
                        // Constants other than parameter attributes put their literal value into
                        // the URL; every other attribute becomes a Liquid placeholder filled per
                        // record.
                        if (urlAttribute.Attribute is AttributeConstant property && !(property is AttributeParameter))
                        {
                            linkParts.Add($"{startChar}{urlAttribute.ParameterName}={property.Value}");
                        }
                        else
                        {
                            var attributeName = urlAttribute.Attribute.DatabaseColumnName;
                            if (!IsDocumentDatabase)
                            {
                                attributeName = AirshipHelper.ReformatAttributeName(urlAttribute.Attribute, ProcessInstance.QueryGenerator);
                            }

                            var liquidExpression = "{{" + attributeName + "}}";
                            linkParts.Add(startChar + urlAttribute.ParameterName + "=" + liquidExpression);
                        }
                    }

                    // After the first attribute every further parameter uses '&', including when
                    // the first was skipped because the query already held it.
                    start = false;
                }

                var sb = new StringBuilder(128);
                foreach (var linkPart in linkParts)
                {
                    sb.Append(linkPart);
                }

                _personalizeLinks.TryAdd(originalLink, sb.ToString());
                return originalLink;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Handles an operational trigger: turns tracking on, snapshots the exported attributes
        /// once, makes sure a template exists for the current group key, and sends pushes for the
        /// send arguments belonging to this channel execution. Errors are logged and rethrown.
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                _addToTracking = true;

                if (_exportedAttributes == null)
                {
                    _exportedAttributes = ExportedAttributes?.ToArray();
                }

                lock (_templateLock)
                {
                    // IsCreateTemplate returns true when a template record already exists for this
                    // channel and key, so the base template step runs only when none is found.
                    // ExpectedActivityName is recomputed on every access, so without an offer
                    // template instance ID each of these reads yields a different GUID.
                    if (!IsCreateTemplate(ExpectedActivityName))
                    {
                        GetPersonalizeContentTemplates(ExpectedActivityName);
                    }
                    else
                    {
                        LogCurrentActivity("Re-using template: " + ExpectedActivityName);
                    }
                }

                // Only send arguments tagged with this channel execution's ID are processed.
                var argsSendArgumentsList = triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID);
                LogCurrentActivity("Starting to send push notification");
                SendPushList(argsSendArgumentsList);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// No assets are kept by this channel, so there is nothing to remove.
        /// </summary>
        public override void CleanUpAssets(bool persistOfferAssets)
        {
            try
            {
                //no cleanup assets
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Adds nothing to the base tidy-up apart from logging failures.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                base.TidyUp(tidyUpCurrentInstancesOnly);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Turns on push ID tracking for the regular fulfillment path.
        /// </summary>
        protected override void InitializeFulfillmentExecution()
        {
            try
            {
                _addToTracking = true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        /// <summary>
        /// The content is posted as the push body without further processing, and tracking follows
        /// _addToTracking.
        /// </summary>
        public override void SendFulfillment(string content)
        {
            try
            {
                SendNotification(content);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Renders and sends pushes for seed records straight away. Seeds without a usable audience
        /// ID are skipped, and a send failure propagates to the caller and ends the loop. A null
        /// seeds collection does nothing.
        /// </summary>
        protected override void ProcessSeeds(IEnumerable<Seed> seeds)
        {
            try
            {
                if (seeds == null)
                {
                    return;
                }

                // Templates and options are built once and shared by every seed.
                var templates = GeneratePersonalizeContentTemplates();
                var options = GetPersonalizeContentConfigurationOptions(templates);
                foreach (var seed in seeds)
                {
                    var audienceId = string.Empty;
                    var cachedFields = new List<PersonalizeContentCacheField>();
                    var invalidRecord = false;
                    var rpContactId = string.Empty;

                    foreach (var attribute in ExportedAttributes)
                    {
                        // Only attributes the seed actually carries become fields; the others are
                        // left out of the record.
                        if (!seed.ContainsAttribute(attribute.VersionControlID, attribute.Name))
                        {
                            continue;
                        }

                        var value = seed.GetValue(attribute);
                        var attributeName = attribute.DatabaseColumnName;

                        if (!IsDocumentDatabase)
                        {
                            // The cached field takes the reformatted name that the content's
                            // placeholders use.
                            attributeName = AirshipHelper.ReformatAttributeName(attribute, ProcessInstance.QueryGenerator);
                        }

                        // The attribute matching the instance contact key supplies the audience
                        // ID; a blank value marks the seed invalid and stops reading its
                        // attributes.
                        if (string.Equals(attribute.DatabaseColumnName, InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (string.IsNullOrWhiteSpace(value?.ToString()))
                            {
                                invalidRecord = true;
                                break;
                            }

                            audienceId = value.ToString();
                        }

                        // Field names are compared case-insensitively here, so the first value
                        // wins when two attributes reformat to names differing only in case.
                        if (!cachedFields.Where(f => string.Equals(f.FieldName, attributeName, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            // An RPContactID value is stored as its string form; other values keep
                            // their own type until ToDictionary converts them.
                            var cachedField = PersonalizeContentCacheField.Create(attributeName,
                                string.Equals(attributeName, @"RPContactID", StringComparison.InvariantCultureIgnoreCase) ? value.ToString() : value);
                            cachedFields.Add(cachedField);
                        }
                    }

                    if (invalidRecord)
                    {
                        continue;
                    }

                    // A fresh configuration wraps the shared templates for each seed, and
                    // RenderPersonalizeContent returns one push JSON per template, leaving out the
                    // ones with a blank audience.
                    var cachedRecord = new AirshipPersonalizeContentCachedRecord(audienceId, rpContactId, cachedFields);
                    var personalizeContentConfiguration = new PersonalizeContentConfiguration(templates, options);
                    var notificationText = RenderPersonalizeContent(personalizeContentConfiguration, cachedRecord);
                    var pushNotifications = notificationText as string[] ?? notificationText.ToArray();
                    if (!pushNotifications.Any())
                    {
                        continue;
                    }

                    foreach (var psText in pushNotifications)
                    {
                        SendNotification(psText);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Produces the message text used as the template source; empty or null message content
        /// gives an empty string. The text itself comes from GetTextContentForChannel for this
        /// channel and execution.
        /// </summary>
        private string BuildMessageContent(
            PelneRex.Shared.DataModels.Client.ChannelExecution chExecution,
            ChannelUrbanAirshipPushDirect channel,
            ITextContent textContent,
            bool isTestFulfillment)
        {
            var sb = new StringBuilder(128);
            if (string.IsNullOrEmpty(textContent?.Content))
            {
                return sb.ToString();
            }

            // Collects the distinct reformatted column names the message refers to, taken from its
            // preview parameters.
            var attributeColumns = textContent
                .GetPreviewParameters(null, null, !isTestFulfillment)
                .Select(pp => AirshipHelper.ReformatAttributeName(pp.Attribute))
                .Distinct()
                .ToList();

            // The RPContactID column is added when the contact ID attribute is a plain column and
            // not yet listed.
            if (_attrRPContactID is AttributeColumn && !attributeColumns.Contains(@"RPContactID"))
            {
                attributeColumns.Add(@"RPContactID");
            }

            // Outside test runs the channel adds its web adaptor export attributes into ordered,
            // and the reformatted names of those with an attribute join the list without
            // duplicates.
            if (!isTestFulfillment)
            {
                var ordered = new OrderedCollection<ExportAttribute>();
                channel.AddWebAdaptorExportAttributes(
                    ProcessInstance.OperationalDatabase.ConnectionString,
                    ordered,
                    _attrRPContactID,
                    ((ActionChannelExecution)ProcessAction).ExecutionContext);

                foreach (var exporAttribute in ordered)
                {
                    if (exporAttribute.Attribute != null &&
                        !attributeColumns.Contains(AirshipHelper.ReformatAttributeName(exporAttribute.Attribute)))
                    {
                        attributeColumns.Add(AirshipHelper.ReformatAttributeName(exporAttribute.Attribute));
                    }
                }
            }

            var htmlContent = GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);

            if (htmlContent != null)
            {
                sb.Append(htmlContent);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the final push JSON for one rendered text and one record. It returns an empty
        /// string when the action has no Airship channel or the record's audience ID is blank; the
        /// latter also increments _blankIdTargets. Errors are logged and rethrown.
        /// </summary>
        private string BuildNotificationJson(string content, AirshipPersonalizeContentCachedRecord cachedRecord)
        {
            var actionExecution = ProcessAction as ActionChannelExecution;
            var channel = actionExecution?.Channel as ChannelUrbanAirshipPushDirect;
            var pushNotification = string.Empty;
            try
            {
                if (channel == null)
                {
                    return pushNotification;
                }

                var settings = AppSettingsConfig.Plugins.UrbanAirship;
                var offer = (PushNotificationDirectTemplate)actionExecution.OfferTemplate;
                // The channel and offer details give a payload that still holds the %%message%%
                // and quoted %%audience_id%% placeholders filled in below.
                var jsonNoMessageOrAudience = AirshipHelper.GetPushNotificationDetails(
                    channel,
                    offer,
                    true,
                    channel.SelectedAudience);
                var payloadWithoutAudience = JsonConvert.SerializeObject(jsonNoMessageOrAudience);
                // The text limit is the configured notification length less what
                // AirshipHelper.GetTotalLength reports for the offer, e.g. 1000 minus 120 leaves
                // 880 characters for the message.
                var maxNotificationLength = settings.NotificationLength - AirshipHelper.GetTotalLength(offer, false);
                var audienceId = cachedRecord.AudienceId;
                var arrayDeviceTypes = new JArray();
                var message = content;

                if (string.IsNullOrWhiteSpace(audienceId))
                {
                    Interlocked.Increment(ref _blankIdTargets);
                    return string.Empty;
                }

                // Build the audience structure.
                var audience = new List<string>();
                audience.Add(audienceId);

                // The audience becomes a JSON array with one ID, e.g. ["abc123"]. Replacing the
                // quoted placeholder including its quotes puts an array, not a string, into the
                // payload.
                var audienceList = JsonConvert.SerializeObject(new JArray(audience));

                if (channel.SendMessageAsJsonPayload)
                {
                    // In payload mode the rendered text must itself be a JSON object; its audience
                    // is overwritten with the one from the channel details, and a result of null
                    // from deserialization throws.
                    var jsonTemplate = JsonConvert.DeserializeObject<JObject>(message);
                    if (jsonTemplate != null)
                    {
                        // Message is treated as the full payload
                        jsonTemplate["audience"] = jsonNoMessageOrAudience["audience"];
                        pushNotification = JsonConvert.SerializeObject(jsonTemplate)
                                            .Replace(@"""%%audience_id%%""", audienceList);
                    }
                    else
                    {
                        throw new UrbanAirshipPelneRexException("Failed to deserialize the push notification into JSON");
                    }
                }
                else
                {
                    // Message is treated as a static string like the old plugin.  Trim and escape it.
                    if (message.Length > maxNotificationLength)
                    {
                        message = message.Substring(0, maxNotificationLength);
                    }

                    // JsonConvert.ToString returns a quoted JSON string literal; trimming the
                    // outer quotes and backslashes leaves escaped text that can sit inside the
                    // template's existing quotes, e.g. a line break becomes \n.
                    message = JsonConvert.ToString(message).Trim('\\', '"');

                    pushNotification = payloadWithoutAudience
                                            .Replace(@"%%message%%", message)
                                            .Replace(@"""%%audience_id%%""", audienceList);
                }

                // Parsing the merged payload throws if the replacements produced invalid JSON, and
                // serializing it again returns compact JSON.
                arrayDeviceTypes.Add(JsonConvert.DeserializeObject(pushNotification));
                pushNotification = JsonConvert.SerializeObject(arrayDeviceTypes.FirstOrDefault());
                return pushNotification;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Posts one push through a new Airship API provider for the channel and, when tracking is
        /// on, stores each returned push ID with this channel execution and channel ID. Without an
        /// Airship channel it returns silently. Failures are logged and rethrown after the device
        /// type check.
        /// </summary>
        private void SendNotification(string pushNotification)
        {
            var actionChannelExecution = ProcessAction as ActionChannelExecution;
            var channel = actionChannelExecution?.Channel as ChannelUrbanAirshipPushDirect;
            try
            {
                if (channel == null)
                {
                    return;
                }

                var airshipChannelApiProvider = AirshipApiProvider.Create(channel);
                var databaseObjects = ProcessInstance.DatabaseObjects;
                try
                {
                    var pushResponse = airshipChannelApiProvider.PushNotification(pushNotification);

                    if (_addToTracking)
                    {
                        foreach (var pushId in pushResponse.PushIds)
                        {
                            AirshipHelper.AddMessageIdToTrackingTable(databaseObjects, pushId, ChannelExecutionID, channel.ID);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    LogCurrentActivity(ex.Message);
                    // The message and inner message are joined before the search, so the text is
                    // found in either; the match is case-insensitive.
                    if ((ex.Message + ex.InnerException?.Message).IndexOf(@"No configured device_types could be resolved from request",
                            StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        Interlocked.Increment(ref _noConfiguredDeviceCount);
                    }

                    throw;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        #region helper methods
        /// <summary>
        /// Uses the client ID of a dataflow process instance when it has one, otherwise the client
        /// ID bound to the current thread.
        /// </summary>
        private Guid GetCurrentClientId()
        {
            var clientId = (ProcessInstance as IProcessInstanceDataflow)?.ClientID;

            return clientId ?? PelneRex.Shared.ClientDetails.ThreadClientID;
        }

        /// <summary>
        /// Template group key, e.g. NORTALIA_42_1007_3fa_9c1: the offer template instance and channel
        /// execution IDs plus the first three characters of the channel and client GUIDs. Without
        /// an instance ID a fresh GUID is returned, so a stored template is never found and a new
        /// one is built each time.
        /// </summary>
        private string ExpectedActivityName
        {
            get
            {
                // Each read builds the key again, so callers that read it several times get the
                // same key only when an instance ID is set.
                if (OfferTemplateInstanceID > 0)
                {
                    var sb = new StringBuilder(128);
                    sb.Append($"NORTALIA_{OfferTemplateInstanceID}_{ChannelExecutionID}");

                    var anAction = (ActionChannelExecution)ProcessAction;
                    if (anAction.Channel != null)
                    {
                        sb.Append('_');
                        sb.Append(anAction.Channel.ID.ToString().Substring(0, 3));
                    }

                    var clientId = GetCurrentClientId();
                    if (clientId != Guid.Empty)
                    {
                        sb.Append('_');
                        sb.Append(clientId.ToString().Substring(0, 3));
                    }

                    return sb.ToString();
                }

                return Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// Builds a Liquid if/elsif/else/endif block from the dynamic content's items. Default
        /// items are skipped; each other item gets a condition on an attribute, model name,
        /// "OutputName" or a Y flag, followed by its own content, and the default content goes last
        /// under else. Errors are logged and rethrown.
        /// </summary>
        private string ProcessDynamicContentObject(
            DynamicContent dynamicContent,
            PushNotificationDirectTemplate template,
            bool isTestFulfillment)
        {
            try
            {
                var sb = new StringBuilder(128);
                var isFirst = true;

                foreach (var item in dynamicContent.ContentList)
                {
                    if (item.IsDefault)
                    {
                        continue;
                    }

                    // The first written condition opens with if and the rest with elsif; isFirst
                    // changes only when a condition is actually written.
                    var ifText = "{% elsif ";
                    if (isFirst)
                    {
                        ifText = "{% if ";
                    }

                    // Value conditions apply to non-filter content whose item has attribute values
                    // or model bands; other items fall back to the item's attribute flag.
                    if (!dynamicContent.IsFilterBasedDynamicContent
                        && (item.AttributeValues.Count > 0 || item.ModelBands.Count > 0))
                    {
                        var generatedConditional = string.Empty;
                        var chosenAttributeColumnName = string.Empty;
                        var chosenAttributeDateFormat = string.Empty;
                        var chosenAttributeDataType = ColumnDataType.None;

                        if (dynamicContent.ContentSelectionMode == DynamicContentMode.Attribute)
                        {
                            chosenAttributeColumnName = dynamicContent.AttributeSwitch.DatabaseColumnName;

                            if (!IsDocumentDatabase)
                            {
                                chosenAttributeColumnName = ReformatAttributeName(dynamicContent.AttributeSwitch);
                            }

                            chosenAttributeDataType = dynamicContent.AttributeSwitch.DataType;
                            if (GetContentFormat(dynamicContent.AttributeSwitch, template) is IAttributeContentFormat dynamicTextFormat)
                            {
                                // The attribute's format in the offer message, if found, also
                                // formats the compared values, so conditions match the text the
                                // rendered field shows.
                                chosenAttributeDateFormat = dynamicTextFormat.GetSystemFormat("d");
                            }
                        }
                        else if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                        {
                            chosenAttributeColumnName = dynamicContent.ModelSwitch.DatabaseColumnName;

                            if (!IsDocumentDatabase)
                            {
                                // Model mode compares on the reformatted model name, except on
                                // document databases, which keep the model's own column name.
                                chosenAttributeColumnName = ReformatAttributeName(new AttributeModelProject { Name = dynamicContent.ModelSwitch.Name });
                            }

                            // Model names are compared as plain strings.
                            chosenAttributeDataType = ColumnDataType.None;
                        }
                        else if (dynamicContent.ContentSelectionMode == DynamicContentMode.DataflowTemplate)
                        {
                            // Dataflow template mode compares against the fixed OutputName field,
                            // and its values use plain ToString.
                            chosenAttributeColumnName = "OutputName";
                        }

                        var attributeFilter = chosenAttributeColumnName;
                        var conditionExpression = string.Empty;

                        if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                        {
                            foreach (var attributeBand in item.ModelBands)
                            {
                                // Each finished condition is written on its own line before the
                                // next one is built, and later values are joined with or, e.g. {%
                                // if STATUS == 'x' then a new line then or STATUS == 'y' %}.
                                if (!string.IsNullOrEmpty(conditionExpression))
                                {
                                    sb.AppendLine(conditionExpression);
                                }

                                var val = string.Empty;

                                if (attributeBand != null)
                                {
                                    if (attributeBand.Name != null)
                                    {
                                        val = attributeBand.Name;
                                    }
                                }

                                // Band names go through the same escaping as other values so that
                                // a quote or line break in a name cannot end the Liquid string
                                // early.
                                conditionExpression = $"{ifText}{attributeFilter} == {'\''}{TrimOrEscapeDynamicContentValue(val)}{'\''}";

                                ifText = " or ";
                            }
                        }
                        else
                        {
                            foreach (var constant in item.AttributeValues)
                            {
                                if (!string.IsNullOrEmpty(conditionExpression))
                                {
                                    sb.AppendLine(conditionExpression);
                                }

                                var val = string.Empty;
                                switch (chosenAttributeDataType)
                                {
                                    case ColumnDataType.Bool:
                                    case ColumnDataType.Date:
                                    case ColumnDataType.DateTime:
                                        var dateValue = constant?.Value;
                                        // Only DateTime constants produce a value; anything else
                                        // leaves an empty comparison string.
                                        if (dateValue is DateTime date)
                                        {
                                            val = date.ToString(string.IsNullOrWhiteSpace(chosenAttributeDateFormat) ? @"d" : chosenAttributeDateFormat);
                                        }
                                        break;
                                    case ColumnDataType.Money:
                                    case ColumnDataType.Decimal:
                                        if (constant?.Value != null)
                                        {
                                            var decimalValue = Convert.ToDecimal(constant.Value);
                                            // Without a format, decimals get four places, e.g.
                                            // 12.5 becomes '12.5000'.
                                            val = decimalValue.ToString(string.IsNullOrWhiteSpace(chosenAttributeDateFormat) ? @"#.0000" : chosenAttributeDateFormat);
                                        }
                                        break;
                                    default:
                                        if (constant?.Value != null)
                                        {
                                            val = constant.Value.ToString();
                                        }
                                        break;
                                }

                                conditionExpression = $"{ifText}{chosenAttributeColumnName} == {'\''}{TrimOrEscapeDynamicContentValue(val)}{'\''}";
                                ifText = " or ";
                            }
                        }

                        // The last condition is closed with %} and the item's content follows,
                        // e.g. {% if STATUS == 'x' or STATUS == 'y' %}A{% elsif STATUS == 'z'
                        // %}B{% else %}D{% endif %}.
                        sb.Append($"{conditionExpression} %}}");
                        isFirst = false;
                    }
                    else
                    {
                        var attributeFlag = item.GetAttributeFlag();
                        if (attributeFlag != null)
                        {
                            var ifFlag = attributeFlag.DatabaseColumnName;
                            // Flag-based items test the flag column for the literal 'Y', e.g. {%
                            // elsif FLAG_COL == 'Y' %}.
                            sb.AppendFormat("{0}{1} == {2}Y{2} %}}", ifText, ifFlag, '\'');
                            isFirst = false;
                        }
                    }

                    // Contents
                    sb.Append(GenerateContentTag(item.Content, false, isTestFulfillment, null));
                }//foreach


                if (dynamicContent.DefaultContent != null)
                {
                    // When every item is a default, the default content is written without an if.
                    if (isFirst)
                    {
                        sb.Append(GenerateContentTag(dynamicContent.DefaultContent, false, isTestFulfillment, null));
                    }
                    else
                    {
                        sb.Append(@"{% else %}");
                        sb.Append(
                            GenerateContentTag(dynamicContent.DefaultContent, false, isTestFulfillment, null));
                    }
                }

                // End 'if' block
                if (!isFirst)
                {
                    // endif is written only when at least one condition opened a block, so content
                    // with only a default stays plain text.
                    sb.Append(@"{% endif %}");
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }


        /// <summary>
        /// Trims and escapes because conditional block in liquid supports only non-lined strings.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private static string TrimOrEscapeDynamicContentValue(string val)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return val;
            }

            if (val.Contains('\\'))
            {
                val = val.Replace(@"\", @"\\");
            }

            val = AirshipHelper.EncodeNonAsciiCharacters(val);

            // CRLF pairs are removed before lone LF characters; a lone CR is kept.
            if (val.Contains("\r\n"))
            {
                val = val.Replace("\r\n", string.Empty);
            }

            if (val.Contains('\n'))
            {
                val = val.Replace("\n", string.Empty);
            }

            if (val.Contains('"'))
            {
                val = val.Replace("\"", "\\u0022");
            }

            return val.Contains('\'') ? val.Replace("'", @"\'") : val;
        }

        /// <summary>
        /// Looks for the format given to the attribute inside the offer message. A message with no
        /// embedded objects gives null, and any error is logged and also gives null.
        /// </summary>
        private static IContentFormat GetContentFormat(IAttribute attribute, PushNotificationDirectTemplate template)
        {
            try
            {
                IContentFormat format = null;
                if (template.Message != null
                    && template.Message.GetAllEmbeddedObjects().Any())
                {
                    format = GetFormat(template.Message, attribute);
                }
                return format;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return null;
            }
        }

        /// <summary>
        /// Searches depth first through text content and dynamic content items and returns the
        /// first non-null format of an embedded object linked to an attribute with the same ID. A
        /// match whose format is null does not stop the search.
        /// </summary>
        private static IContentFormat GetFormat(INotifyPropertyChanged currentObject, IAttribute attribute)
        {
            if (currentObject == null || attribute == null)
            {
                return null;
            }

            if (currentObject is ITextContent textContent) // Content
            {
                if (!textContent.GetAllEmbeddedObjects().Any())
                {
                    return null;
                }

                IContentFormat format = null;
                foreach (var embeddedObject in textContent.GetAllEmbeddedObjects())
                {
                    // An embedded object that is not the wanted attribute is searched recursively,
                    // which covers nested text and dynamic content.
                    format = embeddedObject.LinkedObject is IAttribute
                             && embeddedObject.LinkedObject.ID == attribute.ID
                        ? embeddedObject.ContentFormat
                        : GetFormat(embeddedObject.LinkedObject, attribute);

                    if (format != null)
                    {
                        break;
                    }
                }

                return format;
            }

            if (currentObject is DynamicContent dynamicContent)
            {
                foreach (var item in dynamicContent.ContentList)
                {
                    var format = GetFormat(item.Content, attribute);
                    if (format != null)
                    {
                        return format;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true when the operations database already holds a template record for this
        /// channel and group key, which tells the caller to reuse it. The context is created per
        /// call and disposed here.
        /// </summary>
        private bool IsCreateTemplate(string contentTemplateGroupId)
        {
            try
            {
                var action = (ActionChannelExecution)ProcessAction;
                using (var operationDatabase = ContextHelper.GetClientOpsContext(ProcessInstance.ConnectionStrings.OperationDatabase, false, false))
                {
                    var record = operationDatabase
                        .PersonalizeContentTemplateRecords
                        .Where(p => p.ChannelID == action.Channel.ID && p.ContentTemplateGroupID == contentTemplateGroupId)
                        .Any();

                    return record;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Sends pushes for every send argument in turn, adding to shared counters through ref
        /// parameters, then logs one total for sent, failed, processed and, when any, skipped
        /// records.
        /// </summary>
        private void SendPushList(
            List<SendArguments> argsSendArgumentsList)
        {
            try
            {
                var sentCount = 0;
                var failedCount = 0;
                var processedCount = 0;
                var skippedCount = 0;

                foreach (var sendArguments in argsSendArgumentsList)
                {
                    SendPushWithPreviewParameters(
                        sendArguments.PreviewParameters,
                        sendArguments.SendAddresses,
                        ref sentCount,
                        ref failedCount,
                        ref processedCount,
                        ref skippedCount);
                }

                var sb = new StringBuilder(128);
                sb.AppendLine();
                sb.AppendFormat(" Total notification sent:- Success={0}, Failed={1}",
                    sentCount,
                    failedCount)
                    .AppendLine();
                sb.AppendFormat(" Total records processed:- {0}", processedCount)
                    .AppendLine();

                if (skippedCount > 0)
                {
                    sb.AppendFormat(" Total subscribers with invalid audience ID:- {0}", skippedCount)
                        .AppendLine();
                }

                LogCurrentActivity(sb.ToString());
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Renders and sends one push per address for one send argument. All addresses share the
        /// same preview parameter values; blank addresses are counted as skipped, and each send
        /// failure is counted rather than thrown.
        /// </summary>
        private void SendPushWithPreviewParameters(
            IEnumerable<PreviewParameter> previewParameters,
            IEnumerable<string> pushIds,
            ref int sentCount,
            ref int failedCount,
            ref int processedCount,
            ref int skippedCount)
        {
            try
            {
                // Templates are rebuilt for each send argument, so each call to SendPushList
                // builds them once per entry in its list.
                var templates = GeneratePersonalizeContentTemplates();
                var options = GetPersonalizeContentConfigurationOptions(templates);
                var pp = new List<PreviewParameter>();
                var attributeDic = new Dictionary<string, ColumnDataType>();
                var attributeList = new List<string>();

                if (_exportedAttributes != null)
                {
                    foreach (var attr in _exportedAttributes)
                    {
                        var colName = attr.DatabaseColumnName;
                        if (attr.DataType == ColumnDataType.List && !attributeList.Contains(colName))
                        {
                            attributeList.Add(colName);
                        }

                        attributeDic[attr.DatabaseColumnName] = attr.DataType;
                    }

                    foreach (var aData in previewParameters)
                    {
                        // Each preview parameter takes the exported attribute with the same ID, or
                        // keeps its own, and the first one for a column name, compared
                        // case-insensitively, wins.
                        var exportAttribute = _exportedAttributes.FirstOrDefault(rec => rec.ID.Equals(aData.Attribute.ID)) ?? aData.Attribute;
                        var exists = pp.Where(dPp => exportAttribute != null
                                                      && dPp.Attribute != null
                                                      && string.Equals(
                                                          exportAttribute.DatabaseColumnName,
                                                          dPp.Attribute.DatabaseColumnName,
                                                          StringComparison.InvariantCultureIgnoreCase))
                            .Any();
                        if (exists)
                        {
                            continue;
                        }

                        attributeDic[exportAttribute.DatabaseColumnName] = exportAttribute.DataType;
                        aData.Attribute = exportAttribute;
                        pp.Add(aData);
                    }
                }

                foreach (var pushId in pushIds)
                {
                    processedCount++;
                    if (string.IsNullOrWhiteSpace(pushId))
                    {
                        skippedCount++;
                        continue;
                    }

                    var cachedFields = new List<PersonalizeContentCacheField>();
                    var rpContactId = string.Empty;

                    foreach (var attr in pp)
                    {
                        // Field names use the same reformatting as the Liquid tags so that the
                        // template placeholders find their values.
                        var dbColumnName = ReformatAttributeName(attr.Attribute);
                        var attributeValue = attr.PreviewValue;
                        if (string.Equals(dbColumnName, @"RPContactID", StringComparison.InvariantCultureIgnoreCase))
                        {
                            rpContactId = attributeValue.ToString();
                        }

                        // The duplicate check here is case-sensitive, so names differing only in
                        // case are both kept.
                        if (cachedFields.Where(f => f.FieldName == dbColumnName).Any())
                        {
                            continue;
                        }

                        var cachedField = PersonalizeContentCacheField.Create(
                            dbColumnName, attributeValue);
                        cachedFields.Add(cachedField);
                    }

                    // The address itself is the audience ID of the record.
                    var cachedRecord = new AirshipPersonalizeContentCachedRecord(pushId, rpContactId, cachedFields);
                    var personalizeContentConfiguration = new PersonalizeContentConfiguration(templates, options);
                    var notificationText = RenderPersonalizeContent(personalizeContentConfiguration, cachedRecord);
                    var pushNotifications = notificationText as string[] ?? notificationText.ToArray();
                    if (!pushNotifications.Any())
                    {
                        continue;
                    }

                    foreach (var psText in pushNotifications)
                    {
                        try
                        {
                            // SendNotification logs and rethrows; catching here lets the other
                            // texts and addresses still be sent while the failure is counted.
                            SendNotification(psText);
                            sentCount++;
                        }
                        catch
                        {
                            failedCount++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Logs the device type failures and a summary of read, queued and sent counts, then throws
        /// when a non-test run with selected records produced nothing: either nothing was queued
        /// while errors or blank audience IDs occurred, or otherwise nothing was sent.
        /// </summary>
        protected override void FinalizeFulfillmentExecution(
            FulfillmentExecutionSummary summary)
        {
            try
            {
                if (_noConfiguredDeviceCount > 0)
                {
                    // The count is prefixed to the localized message text.
                    LogCurrentActivity(_noConfiguredDeviceCount + SubscriberSWeReConfiguredThisAccount);
                }

                var readStats = summary.ReadContactResult;
                var queueTemplateContent = summary.QueueContactsPersonalizeContentResult;
                var sendList = summary.SendFulfillmentFromQueueResult;

                var sb = new StringBuilder(128);
                var totalRecordsProcessed = readStats.TotalProcessed;

                sb.AppendLine();
                sb.AppendFormat(" Total notification sent:- Success={0}, Failed={1}",
                    sendList.TotalBatchSent,
                    sendList.ErrorCount)
                    .AppendLine();
                sb.AppendFormat(" Total notification sent to queue:- Success={0}, Failed={1}",
                    queueTemplateContent.TotalRecordsQueued,
                    queueTemplateContent.ErrorCount)
                    .AppendLine();
                sb.AppendFormat(" Total records processed:- {0}", totalRecordsProcessed)
                    .AppendLine();

                if (_blankIdTargets > 0)
                {
                    sb.AppendFormat(" Total subscribers with invalid audience ID:- {0}", _blankIdTargets)
                        .AppendLine();
                }

                LogCurrentActivity(sb.ToString());

                // E.g. 0 queued, 0 errors and 3 blank IDs throws here; 5 queued with 0 sent falls
                // through to the branch below and throws there.
                if (queueTemplateContent.TotalRecordsQueued == 0
                    && (queueTemplateContent.ErrorCount + _blankIdTargets) > 0)
                {
                    // We should catch this entire rowcount == 0 issue and throw an error to let user know what happened
                    if (!IsTestFulfillmentInstance && SelectedCount > 0)
                    {
                        throw new UrbanAirshipPelneRexException(
                            "No mail merge has been generated and sending will be terminated");
                    }
                }
                else if (summary.SendFulfillmentFromQueueResult.TotalBatchSent == 0)
                {
                    // We should catch this entire rowcount == 0 issue and throw an error to let user know what happened
                    if (!IsTestFulfillmentInstance && SelectedCount > 0)
                    {
                        throw new UrbanAirshipPelneRexException(
                            "No mail merge has been generated and sending will be terminated");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        #endregion

        // Personalize Content
        #region IPersonalizeContentProvider Members

        protected override IPersonalizeContentCachedRecord GetPersonalizeContentCachedRecord(List<OfferDataSamplerAttribute> record)
        {
            // Builds a cached record from sampled attributes with field names taken as given,
            // without the reformatting used elsewhere. A blank contact key value stops reading and
            // marks the record invalid, keeping the fields read so far.
            var cachedFields = new List<PersonalizeContentCacheField>();
            var invalidRecord = false;
            var audienceId = string.Empty;
            var rpContactId = string.Empty;
            foreach (var attribute in record)
            {
                if (string.Equals(attribute.DatabaseColumnName, InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                {
                    audienceId = attribute.Value?.ToString();
                    if (string.IsNullOrWhiteSpace(audienceId))
                    {
                        invalidRecord = true;
                        break;
                    }
                }

                if (string.Equals(attribute.DatabaseColumnName, "RPContactID", StringComparison.InvariantCultureIgnoreCase))
                {
                    rpContactId = attribute.Value?.ToString();
                }

                // Duplicate names are compared case-sensitively, and the first value is kept.
                if (cachedFields.Where(f => f.FieldName == attribute.DatabaseColumnName).Any())
                {
                    continue; // avoid exception "An item with the same key has already been added"
                }

                cachedFields.Add(PersonalizeContentCacheField.Create(attribute.DatabaseColumnName, attribute.Value));
            }

            var cachedRecord = new AirshipPersonalizeContentCachedRecord(audienceId, rpContactId, cachedFields) { InvalidRecord = invalidRecord };
            return cachedRecord;
        }

        /// <summary>
        /// Renders every template for a single Airship record and wraps each text into push JSON,
        /// leaving out empty results such as those for a blank audience. Any other record type
        /// throws.
        /// </summary>
        protected override IEnumerable<string> RenderPersonalizeContent(PersonalizeContentConfiguration configuration, IPersonalizeContentCachedRecord cachedRecord)
        {
            try
            {
                var mergedRecords = new List<string>();
                var airshipCachedRecord = cachedRecord as AirshipPersonalizeContentCachedRecord;
                if (airshipCachedRecord != null)
                {
                    var mailMergeParams = configuration.Options;
                    var cachedRows = new List<IPersonalizeContentCachedRecord>();
                    cachedRows.Add(cachedRecord);

                    var generatedPsList = GeneratePersonalizeContent(mailMergeParams, cachedRows);

                    foreach (var renderedContent in generatedPsList)
                    {
                        var pushNotificationJson = BuildNotificationJson(renderedContent, airshipCachedRecord);
                        if (!string.IsNullOrEmpty(pushNotificationJson))
                        {
                            mergedRecords.Add(pushNotificationJson);
                        }
                    }
                }
                else
                {
                    throw new UrbanAirshipPelneRexException("Cached record is not an Airship record");
                }

                return mergedRecords;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        #endregion

        #region template static methods
        /// <summary>
        /// Generates a personalized output for each cached record and each template.
        /// A cached record is a List of PersonalizeContentCacheField, where each field-value pair is obtained from a database table row.
        /// </summary>
        /// <param name="mailMergeParams">Mail merge configurations</param>
        /// <param name="cachedRows">The merging data source. This is a collection of List of PersonalizeContentCacheField</param>
        /// <returns>a list of merged content</returns>
        private static IEnumerable<string> GeneratePersonalizeContent(IPersonalizeContentConfigurationOptions mailMergeParams, IEnumerable<IPersonalizeContentCachedRecord> cachedRows)
        {
            try
            {
                if (mailMergeParams.Templates == null)
                {
                    throw new Exception(@"Personalization templates not found");
                }

                var personalizedRecords = new List<string>();
                // Fluid renders with the current culture, so number and date filters follow the
                // thread's culture settings.
                var templateOptions = new TemplateOptions()
                {
                    CultureInfo = CultureInfo.CurrentCulture
                };
                // Output is record-major: for two records and one template the list holds record
                // one's text then record two's.
                foreach (var cachedRecord in cachedRows)
                {
                    foreach (var template in mailMergeParams.Templates)
                    {
                        // Each template is parsed and rendered with the record's fields as the
                        // model, and non-ASCII escapes in the result are decoded afterwards.
                        var psTextLiquid = Utils.DecodeNonAsciiCharacters(ContentTemplatingHelper.Parse(
                            template.Source, ToDictionary(cachedRecord.CachedFields.OfType<PersonalizeContentCacheField>().ToList()), templateOptions));

                        personalizedRecords.Add(psTextLiquid);
                    }
                }

                return personalizedRecords;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Converts a collection of PersonalizeContentCacheField, where each field-value pair is obtained from a database table row,
        /// to a dictionary object which is usable as data source for liquid.Render().
        /// </summary>
        /// <param name="data">Input list. Each field-value pair is obtained from a database table row.</param>
        /// <returns>The converted dictionary</returns>
        private static Dictionary<string, object> ToDictionary(IReadOnlyCollection<PersonalizeContentCacheField> data)
        {
            try
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                // Null or empty input gives an empty dictionary.
                if (!(data?.Any() ?? false))
                {
                    return dict;
                }

                // The first field with a given name wins, and the dictionary's default comparer
                // treats names that differ in case as different keys. Values are stored as
                // strings, and null stays null.
                foreach (var cacheField in data.Where(cacheField => !dict.ContainsKey(cacheField.FieldName)))
                {
                    dict.Add(cacheField.FieldName, cacheField.FieldValue?.ToString());
                }

                return dict;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        private string ReformatAttributeName(IAttribute attribute)
        {
            return ReformatAttributeName(attribute, _attrRPContactID);
        }

        /// <summary>
        /// When the attribute shares its column with the contact ID attribute, ignoring case, the
        /// contact ID attribute's column name is used, so every spelling of that column reformats
        /// the same way. A null attribute or empty name gives an empty string.
        /// </summary>
        private static string ReformatAttributeName(IAttribute attribute, IAttribute rpContactIdAttribute)
        {
            var attributeName = string.Empty;

            if (rpContactIdAttribute != null
                && attribute != null
                && string.Equals(rpContactIdAttribute.DatabaseColumnName, attribute.DatabaseColumnName,
                    StringComparison.InvariantCultureIgnoreCase))
            {
                attributeName = rpContactIdAttribute.DatabaseColumnName;
            }

            if (string.IsNullOrEmpty(attributeName) && attribute != null)
            {
                attributeName = attribute.DatabaseColumnName;
            }

            if (!string.IsNullOrEmpty(attributeName))
            {
                return AirshipHelper.ReformatAttributeName(attributeName);
            }

            return attributeName;
        }
        #endregion

        /// <summary>
        /// Builds the template list: one template named Text holding the message content, or an
        /// empty list when the message renders empty.
        /// </summary>
        protected override List<PersonalizeContentTemplate> GeneratePersonalizeContentTemplates()
        {
            try
            {
                var anAction = (ActionChannelExecution)ProcessAction;
                var channel = (ChannelUrbanAirshipPushDirect)anAction.Channel;
                var offer = (PushNotificationDirectTemplate)anAction.OfferTemplate;

                var htmlResult = CreatePush(channel, offer, false);

                var templateList = new List<PersonalizeContentTemplate>();

                if (!string.IsNullOrEmpty(htmlResult))
                {
                    // Literal backslash-n pairs in the content become real line breaks before
                    // rendering.
                    templateList.Add(PersonalizeContentTemplate.Create(@"Text", htmlResult.Replace("\\n", Environment.NewLine)));
                }


                return templateList;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the message content for the template's message as a non-test run from
        /// GenerateContentTemplates; without a message the result is empty.
        /// </summary>
        private string CreatePush(
            ChannelUrbanAirshipPushDirect channel,
            PushNotificationDirectTemplate template,
            bool isTest)
        {
            try
            {
                var chExecution = GetChannelExecutionObject();
                var emailContent = string.Empty;
                if (template.Message != null)
                {
                    emailContent = BuildMessageContent(
                        chExecution,
                        channel,
                        template.Message,
                        isTest);
                }

                return emailContent;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Maps a .NET standard date specifier to the strftime-style pattern passed to the Liquid
        /// date filter; any other string, such as a custom format, is returned unchanged.
        /// </summary>
        private static string GetDateFormat(string systemDateFormat)
        {
            var format = string.Empty;
            switch (systemDateFormat)
            {
                case "d":
                    format = @"%d/%m/%Y";
                    break;
                case "D":
                    format = @"%A, %d %B %Y";
                    break;
                case "t":
                    format = @"%l:%M %P";
                    break;
                case "T":
                    format = @"%l:%M:%S %p";
                    break;
                case "f":
                    format = @"%A, %d %B %Y %l:%M %p";
                    break;
                case "F":
                    format = @"%A, %d %B %Y %l:%M:%S %p";
                    break;
                case "g":
                    format = @"%d/%m/%Y %l:%M %p";
                    break;
                case "G":
                    format = @"%d/%m/%Y %l:%M:%S %p";
                    break;
                case "M":
                    format = @"%d %B";
                    break;
                case "s":
                    format = @"%Y-%m-%dT%I:%M:%S";
                    break;
                case "Y":
                    format = @"%B %Y";
                    break;
                default:
                    format = systemDateFormat;
                    break;
            }

            return format;
        }
    }
}
