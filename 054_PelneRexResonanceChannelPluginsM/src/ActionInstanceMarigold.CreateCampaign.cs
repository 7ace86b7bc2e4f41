/*
 * Turns an email offer's dynamic content, table assets and send settings into what the email
 * service's API expects, then creates or reuses the campaign and queues its triggers. For
 * triggered emails, dynamic content and tables become {% %} template text: if/elsif chains, and
 * for loops over XML rows. For marketing sends, dynamic content becomes a JSON logic block whose
 * parts are keyed to mapped data fields and to server-side filters. CreateCampaign gathers the
 * personalized bodies, subject, sender and BCC, then finds or creates the campaign and stores its
 * ID in CampaignId. Trigger batches are packed greedily into size-limited JSON array messages, and
 * small static helpers settle size limits, cached export use and queue retention on halt.
 */
using Fluid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Polly;
using Polly.Registry;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Marigold.Content;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public partial class ActionInstanceMarigold : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// The templating form of a dynamic content for triggered (API) emails: an if/elsif chain
        /// over the non-default items, tested against the mapped field of the switch attribute
        /// (the "OutputName" field for data flow templates, the flag field being 'Y' for
        /// filter-based items), with the default content in the else branch.
        /// </summary>
        string CreateOperationalDynamicAssetTemplate(DynamicContent dynamicContent, bool isHTML, bool isTestFulfillment, EmailTemplate? offerTemplate)
        {
            // Every attribute name in the conditions is resolved through this field name and the
            // custom data field mappings, so the conditions test mapped fields rather than raw
            // attribute names.
            var standardEmailFieldName = AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName;
            var template = new StringBuilder(128);
            // Stays true until a branch is written. It picks "if" over "elsif" for the first
            // branch, decides whether the default needs an "else", and decides whether "endif" is
            // written at all.
            var isFirst = true;
            foreach (var item in dynamicContent.ContentList.Where(i => !i.IsDefault))
            {
                var prefix = isFirst ? "{% if " : "{% elsif ";
                var conditions = new List<string>();
                // Filter-based content, or an item with no attribute values, is tested as a yes/no
                // flag field. Otherwise every listed value of the switch attribute becomes an
                // equality test.
                if (dynamicContent.IsFilterBasedDynamicContent || item.AttributeValues.Count <= 0)
                {
                    var attributeFlag = item.GetAttributeFlag();
                    // Items without a flag attribute are skipped and do not advance isFirst, so
                    // the next usable item still opens with "if".
                    if (attributeFlag == null)
                    {
                        continue;
                    }

                    // Example: a flag mapped to field F gives the condition "F == 'Y'".
                    conditions.Add(MarigoldHelper.GetMappedAttribute(standardEmailFieldName, attributeFlag, _customDataFieldMappings) + " == 'Y'");
                }
                else
                {
                    // In any mode other than Attribute, the comparison is against the data flow's
                    // output name field.
                    var attribute = dynamicContent.ContentSelectionMode == DynamicContentMode.Attribute
                        ? MarigoldHelper.GetMappedAttribute(standardEmailFieldName, dynamicContent.AttributeSwitch, _customDataFieldMappings)
                        : CommonNames.OutputName;
                    foreach (AttributeConstant value in item.AttributeValues)
                    {
                        // Dates use the template's system date format. When there is no template,
                        // ToString(null) falls back to the general date format. Null values
                        // compare against an empty string.
                        var text = value?.Value is DateTime date
                            ? date.ToString(offerTemplate?.SystemDateFormat)
                            : value?.Value?.ToString() ?? string.Empty;
                        // Single quotes are backslash-escaped so a value cannot close the literal
                        // early. Example: O'Brien becomes 'O\'Brien'.
                        conditions.Add(attribute + " == '" + text.Replace("'", "\\'") + "'");
                    }
                }

                // Several values of one item are joined with "or". Example: values A and B on
                // field F give "{% if F == 'A' or F == 'B' %}" for the first branch.
                template.Append(prefix).Append(string.Join(" or ", conditions)).Append(" %}");
                template.Append(GenerateContentTag(item.Content, isHTML, isTestFulfillment, null));
                isFirst = false;
            }

            // With no usable conditional branches, the default content is emitted bare, without
            // any if/else wrapper.
            if (dynamicContent.DefaultContent != null)
            {
                template.Append(isFirst ? string.Empty : "{% else %}");
                template.Append(GenerateContentTag(dynamicContent.DefaultContent, isHTML, isTestFulfillment, null));
            }

            // An "endif" is written only when an "if" was opened, keeping the tags balanced.
            if (!isFirst)
            {
                template.Append("{% endif %}");
            }

            return template.ToString();
        }

        /// <summary>
        /// The templating form of a table asset for triggered (API) emails: a loop over the rows
        /// of the table attribute (XML elements in the trigger data), each row written as the
        /// table's default row markup or its custom row content, between the header and footer.
        /// </summary>
        string CreateOperationalDynamicTableAssetTemplate(DynamicTableContent table, bool isHTML, bool isTestFulfillment)
        {
            // The table is rendered against the action's channel and offer template. The casts
            // assume this action is a channel execution carrying an email template.
            var action = (ActionChannelExecution)ProcessAction;
            var offerTemplate = (EmailTemplate)action.OfferTemplate;
            var channelExecution = GetChannelExecutionObject();
            var tableName = MarigoldHelper.ReformatAttributeName(table.AttributeXMLName);
            // The loop variable is the table name plus "RS". Example: a reformatted name Orders
            // gives "{% for OrdersRS in Orders %}".
            var rowVariable = tableName + "RS";
            var template = new StringBuilder(128);

            // Header and footer are written only for HTML. Text output consists of the loop alone.
            if (isHTML)
            {
                // A custom header is rendered as channel text content first. Otherwise the table
                // builds its header from an empty string.
                template.AppendLine(table.GetHeaderString(table.IsCustomHeaderRequired
                    ? GetTextContentForChannel(action.Channel, table.GetCurrentCustomHeader(), isTestFulfillment, channelExecution)
                    : string.Empty));
            }

            template.AppendLine("{% for " + rowVariable + " in " + tableName + " %}");
            if (table.DisplayMode == RepeaterDisplayMode.DefaultTable)
            {
                // Returns the tail of the tag's argument list. It closes the attribute name's
                // quote and adds a type and a format, and the caller's trailing "')" closes the
                // last argument. Example: a Date column C with format dd/MM/yyyy gives
                // "xml_attribute(OrdersRS, 'C', 'date', 'dd/MM/yyyy')". Types with no match end
                // with an empty second argument.
                string ValueType(IAttribute attribute) => attribute.DataType switch
                {
                    ColumnDataType.Date or ColumnDataType.DateTime => "', 'date', '" + offerTemplate.SystemDateFormat,
                    ColumnDataType.Time => "', 'time', 'HH:mm:ss",
                    ColumnDataType.Decimal or ColumnDataType.Money => "', 'currency', '#.00",
                    _ => "', '"
                };

                if (isHTML)
                {
                    // The table's own row markup, with each column's tag in its {0} slot.
                    foreach (var rowFormat in table.GetHTMLTableContentFormatStrings())
                    {
                        // Rows without an attribute are fixed markup and are copied as they are.
                        if (rowFormat.Attribute == null)
                        {
                            template.AppendLine(rowFormat.Text);
                        }
                        else
                        {
                            var tag = "{{xml_attribute(" + rowVariable + ", '" + MarigoldHelper.ReformatAttributeName(rowFormat.Attribute) + ValueType(rowFormat.Attribute) + "')}}";
                            template.AppendFormat(rowFormat.Text, tag).AppendLine();
                        }
                    }
                }
                else
                {
                    // Text rows pad each column to its text width, two tabs apart.
                    template.AppendLine(string.Join("\t\t", table.Columns.Select(column =>
                        "{{xml_to_line_text(" + column.TextColumnLength + ", " + rowVariable + ", '" + MarigoldHelper.ReformatAttributeName(column.Attribute) + ValueType(column.Attribute) + "')}}")));
                }
            }
            else
            {
                // Custom row content is rendered with table tagging switched on and the row
                // variable set in these instance fields. The previous values are saved so they can
                // be restored afterwards.
                var previousTaggingEnabled = _isCustomTableTaggingEnabled;
                var previousRowVariable = _customTableRowSetVar;
                try
                {
                    _isCustomTableTaggingEnabled = true;
                    _customTableRowSetVar = rowVariable;
                    var rowContent = GetTextContentForChannel(action.Channel, table.GetCurrentContent(), isTestFulfillment, channelExecution);
                    template.AppendLine(table.GetCustomRowString(rowContent));
                }
                finally
                {
                    // Restoring in finally puts the earlier values back even if rendering throws,
                    // so content rendered after this table does not keep this table's row
                    // variable.
                    _isCustomTableTaggingEnabled = previousTaggingEnabled;
                    _customTableRowSetVar = previousRowVariable;
                }
            }

            template.AppendLine("{% endfor %}");
            if (isHTML)
            {
                template.AppendLine(table.GetFooterString(table.IsCustomFooterRequired
                    ? GetTextContentForChannel(action.Channel, table.GetCurrentCustomFooter(), isTestFulfillment, channelExecution)
                    : string.Empty));
            }

            return template.ToString();
        }

        /// <summary>
        /// Builds the JSON logic block used for marketing campaigns from a dynamic content.
        /// Non-default items become ordered parts that are matched either by a newly created filter
        /// or by a case value of a mapped data field, and the default content becomes the final
        /// part. discoveredContentParts supplies already rendered content by content ID, and
        /// missing entries give empty content.
        /// </summary>
        [Localizable(false)]
        JObject CreateMarketingDynamicAssetTemplate(
            IDictionary<Guid, string> discoveredContentParts,
            DynamicContent dynamicContent,
            bool isTextContent, ChannelMarigold channel)
        {
            // parts collects one prop_id entry for each attribute-based item. filters collects
            // every content part in send order.
            var parts = new JArray();
            var filters = new JArray();
            var order = 1;
            // The field mapped to the channel execution ID is needed only when a filter is
            // created, and is checked there.
            var emailAddressField = MarigoldHelper.GetMappedDataField(
                AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, ReservedWordsForOffers.ChannelExecutionID,
                _customDataFieldMappings);

            foreach (var item in dynamicContent.ContentList)
            {
                if (!item.IsDefault)
                {
                    // "_blank_" remains only when no attribute is found. In filter mode such an
                    // item is skipped. In an unmatched selection mode it is looked up as it
                    // stands.
                    var attribute = "_blank_";
                    ColumnDataType dataType = 0;
                    if (dynamicContent.IsFilterBasedDynamicContent || item.AttributeValues.Count <= 0)
                    {
                        var attributeFlag = item.GetAttributeFlag();
                        if (attributeFlag != null)
                        {
                            attribute = MarigoldHelper.ReformatAttributeName(attributeFlag);
                            var dataField = MarigoldHelper.GetMappedDataField(
                                AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, attribute,
                                _customDataFieldMappings);
                            // A flag attribute that has no mapped data field stops the whole build
                            // with a user-facing error.
                            if (dataField == null)
                                throw MarigoldUserException.AttributeColumnWasNotFoundInTheListDataFieldMappings(
                                    attribute);
                            if (emailAddressField == null)
                                throw MarigoldUserException.AttributeColumnWasNotFoundInTheListDataFieldMappings(
                                    ReservedWordsForOffers.ChannelExecutionID);
                            var result = string.Empty;
                            // Content IDs not present in the dictionary, or a null dictionary,
                            // give an empty child content.
                            if (discoveredContentParts?.TryGetValue(item.Content.ID, out var partContent) == true)
                            {
                                result = partContent;
                            }

                            // One filter is created per flag item, on the service, from the flag
                            // field and the execution ID field. A response without a filter_id is
                            // treated as a failure.
                            var filter = CreateFilter(channel, dataField.DataFieldId, emailAddressField.DataFieldId);
                            if (filter?["filter_id"] == null)
                                throw MarigoldPelneRexException.FailedToCreateFilter();
                            // seq numbers parts in creation order. Each part carries else_flag 1
                            // and default_flag 0. Example: a flag item followed by an item with
                            // two values gives seq 1, 2 and 3.
                            var part = new JObject()
                            {
                                ["seq"] = order++,
                                ["default_flag"] = 0,
                                ["else_flag"] = 1,
                                ["filter_id"] = filter["filter_id"],
                                ["childContent"] = CreateContentPart(
                                    item.Content.Name, result, isTextContent)
                            };
                            filters.Add(part);
                        }
                    }
                    else
                    {
                        switch (dynamicContent.ContentSelectionMode)
                        {
                            case DynamicContentMode.Attribute:
                                attribute = MarigoldHelper.ReformatAttributeName(dynamicContent.AttributeSwitch);
                                // Only Attribute mode takes the data type from the switch
                                // attribute. In data flow template mode, dataType keeps the value
                                // it was initialized with.
                                dataType = dynamicContent.AttributeSwitch.DataType;
                                break;

                            case DynamicContentMode.DataflowTemplate:
                                attribute = ReservedWordsCore.OutputName;
                                break;
                        }

                        var dataField = MarigoldHelper.GetMappedDataField(
                            AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, attribute,
                            _customDataFieldMappings);
                        if (dataField == null)
                            throw MarigoldUserException.AttributeColumnWasNotFoundInTheListDataFieldMappings(attribute);

                        parts.Add(new JObject
                            { ["prop_id"] = dataField.DataFieldId });

                        // Each value becomes its own part with the same content and a case_val, so
                        // an item with three values adds three parts.
                        foreach (var value in item.AttributeValues)
                        {
                            string actualValue;

                            switch (dataType)
                            {
                                case ColumnDataType.String:
                                case ColumnDataType.None:
                                case ColumnDataType.Money:
                                case ColumnDataType.Decimal:
                                    // For these types a null value is written as "0".
                                    actualValue = value?.Value?.ToString() ?? "0";
                                    break;

                                case ColumnDataType.DateTime:
                                case ColumnDataType.Date:
                                    // Example: 5 March 2024 is written as "03/05/2024". The format
                                    // always uses a slash separator, and values that
                                    // are not DateTime become empty.
                                    actualValue = value?.Value is DateTime dt
                                        ? dt.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)
                                        : string.Empty;
                                    break;

                                // Example: 14:05:09 is written as "140509", and non-DateTime
                                // values become empty.
                                case ColumnDataType.Time:
                                    actualValue = value?.Value is DateTime tt
                                        ? tt.ToString("HHmmss")
                                        : string.Empty;
                                    break;

                                default:
                                    actualValue = value?.Value?.ToString() ?? string.Empty;
                                    break;
                            }

                            var result = string.Empty;
                            if (discoveredContentParts?.TryGetValue(item.Content.ID, out var valueContent) == true)
                            {
                                result = valueContent;
                            }

                            var part = new JObject
                            {
                                ["seq"] = order++,
                                ["default_flag"] = 0,
                                ["else_flag"] = 1,
                                ["case_val"] = actualValue,
                                ["childContent"] = CreateContentPart(
                                    item.Content.Name, result, isTextContent)
                            };
                            filters.Add(part);
                        }
                    }
                }
            }

            // The default part takes the next seq without incrementing it. Its else_flag is 1 only
            // when other parts precede it.
            if (dynamicContent.DefaultContent != null)
            {
                var result = string.Empty;
                if (discoveredContentParts?.TryGetValue(dynamicContent.DefaultContent.ID, out var defaultContent) == true)
                {
                    result = defaultContent;
                }

                var part = new JObject
                {
                    ["seq"] = order,
                    ["default_flag"] = 1,
                    ["else_flag"] = filters.Count > 0 ? 1 : 0,
                    ["childContent"] = CreateContentPart(
                        dynamicContent.DefaultContent.Name, result, isTextContent)
                };
                filters.Add(part);
            }

            // The display name joins a fixed prefix, the cleaned content name and a 32-digit hex
            // GUID, plus "_text" for text content. A new GUID on each call means repeated builds
            // never share a name.
            var name = dynamicContent.Name.RemoveIllegalCharactersExSpace();
            var templateName =
                $"NORTALIA_DYNAMIC_CONTENT_{name}_{Guid.NewGuid():N}{(isTextContent ? "_text" : string.Empty)}";

            var template = new JObject
            {
                ["cust_id"] = 0,
                ["type_id"] = "LOGIC_BLOCK",
                ["entity_id"] = 0,
                ["view_id"] = 0,
                ["contBodies"] = new JArray(),
                ["contModelProps"] = parts,
                ["contParts"] = filters,
                ["obj"] = new JObject
                {
                    ["display_name"] = templateName,
                    ["parent_obj_id"] = 0
                }
            };

            return template;
        }

        /// <summary>
        /// Creates or reuses the email campaign for this action and stores its ID in CampaignId.
        /// Marketing-purpose or operations workflow runs look the campaign up by name and create it
        /// only when nothing matches. Other runs always create a new campaign and complete the
        /// process stage.
        /// </summary>
        void CreateCampaign(bool isTest, bool isOpsWorkflowEnabled = false, bool isOpsWorkflowCreateAsset = false)
        {
            var ctx = ((ActionChannelExecution)(ProcessAction));
            var channel = (ChannelMarigold)ctx.Channel;
            var template = (EmailTemplate)ctx.OfferTemplate;

            // Content is anchored for marketing-purpose offers and for any operations workflow
            // run. This choice decides both the sender address handling and which campaign path
            // runs.
            var isContentAnchored = channel.GetEffectiveOfferPurpose(template) == MessageType.Marketing ||
                                    isOpsWorkflowEnabled;

            var personalizeContentTemplates = MarigoldHelper.GetPersonalizeContentTemplates(this);
            // Each body and the subject is the source of the first personalized template with the
            // matching tag, or null when there is none.
            var htmlBody = personalizeContentTemplates
                .Where(h => h.Tag == "html_body.html")
                .Select(h => h.Source).FirstOrDefault();
            var textBody = personalizeContentTemplates
                .Where(h => h.Tag == "text_body.txt")
                .Select(h => h.Source).FirstOrDefault();
            var subjectLine = personalizeContentTemplates
                .Where(h => h.Tag == "subject_line.txt")
                .Select(h => h.Source).FirstOrDefault();

            var name = MarigoldHelper.GenerateCampaignName(this, isTest, isOpsWorkflowEnabled);
            // Test names are suffixed by the bodies present. Example: both bodies present gives
            // name_HTML_TEXT.
            if (isTest)
            {
                if (!string.IsNullOrEmpty(htmlBody))
                {
                    name += "_HTML";
                }

                if (!string.IsNullOrEmpty(textBody))
                {
                    name += "_TEXT";
                }
            }

            var deliveryTime = ctx.DeliverySchedule?.GetNextUTCFireTime();

            string bccEmail;
            // An overridden BCC is used only if it is non-blank, and the channel's BCC then never
            // applies. Without an override, the channel's BCC is used when non-blank. Otherwise
            // the BCC is empty.
            if (template.IsBCCOverridden && !string.IsNullOrWhiteSpace(template.BCCEmailOverride))
                bccEmail = template.BCCEmailOverride;
            else if (!template.IsBCCOverridden && !string.IsNullOrWhiteSpace(channel.BCCEmail))
                bccEmail = channel.BCCEmail;
            else
                bccEmail = string.Empty;


            var fromName = GetFriendlyFromName(template, _customDataFieldMappings);
            // With dynamic sender details on anchored content, no fixed from address is passed.
            // The from name then carries the attribute reference built by GetFriendlyFromName.
            var fromAddress = template.UseDynamicSenderDetails && isContentAnchored
                ? null
                : GetSenderAddress(template, DynamicSenderAddress);
            var campaignParameters = CampaignParameters.Create(
                name,
                fromName,
                fromAddress,
                subjectLine, bccEmail,
                htmlBody, textBody,
                AudienceFilterId,
                EmailFieldId,
                AppSettingsConfig.Plugins.Marigold.CampaignCodePage,
                SeedFilterId,
                deliveryTime,
                isContentAnchored);

            campaignParameters.DefaultCampaignTimeZone = AppSettingsConfig.Plugins.Marigold.DefaultCampaignTimeZone;

            if (channel.IsReplyToAddressSupported && !string.IsNullOrEmpty(template.ReplyToAddress))
            {
                campaignParameters.ReplyToAddress = template.ReplyToAddress;
            }

            // Create Campaign for Marketing Task Channel or CreateOpsWorkflow
            if (isOpsWorkflowEnabled || isContentAnchored)
            {
                if (name != null)
                    LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.CreatingCampaignWithArg, name));
                // The campaign name is the lookup key. An empty or null result means no object
                // with that name exists yet.
                var objectResults = ApiProviderInstance.GetObjectItemName(name);

                long campaignId;
                if (objectResults is null || !objectResults.Any())
                {
                    //  Matching object is not found, so create new campaign asset
                    var request = MarigoldHelper.CreateCampaignObject(ApiProviderInstance, campaignParameters);
                    var emailCampaign = ApiProviderInstance.CreateEmailCampaign(request.ToString());
                    campaignId = emailCampaign.Id;
                }
                else
                {
                    // A match by name is reused only if one of the matches has the CampaignEmail
                    // type. Otherwise the run fails with a campaign-not-found error.
                    var campaignObject = objectResults.Where(c => "CampaignEmail".Equals(c.TypeId)).FirstOrDefault();
                    if (campaignObject is null)
                        throw MarigoldPelneRexException.CampaignNotFound();

                    // Only when asked to create an asset is the existing campaign updated, once
                    // with the flag false and then once with it true, using the current
                    // parameters. Without that request it is reused unchanged.
                    if (isOpsWorkflowCreateAsset)
                    {
                        // Campaign is existed but create new genetared asset
                        MarigoldHelper.UpdateEmailCampaign(
                            ApiProviderInstance,
                            campaignParameters,
                            campaignObject.ReferenceId,
                            false);
                        MarigoldHelper.UpdateEmailCampaign(
                            ApiProviderInstance,
                            campaignParameters,
                            campaignObject.ReferenceId,
                            true);
                    }

                    campaignId = campaignObject.ReferenceId;
                }

                // This path returns without marking the process stage complete, unlike the path
                // below.
                this.CampaignId = campaignId;
                LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.CampaignCreatedSuccessfullyWithArg, CampaignId), true);
                return;
            }

            LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.CreatingCampaignWithArg, name), true);
            var campaign = MarigoldHelper.CreateEmailCampaign(ApiProviderInstance, campaignParameters);
            // A null result from creation is reported with the same campaign-not-found error.
            if (campaign == null)
                throw MarigoldPelneRexException.CampaignNotFound();

            CampaignId = campaign.Id;
            // The stage is marked complete before the success message is logged.
            ProcessInstance.ProcessStageComplete(true);

            LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.CampaignCreatedSuccessfullyWithArg, CampaignId), true);
        }

        /// <summary>
        /// This should only be used for OperationsWorkflow that entered inside Marketing Task
        /// </summary>
        /// <param name="template"></param>
        /// <param name="customDataFieldMappings"></param>
        /// <returns></returns>
        public static string GetFriendlyFromName(EmailTemplate template, DataFieldMap[] customDataFieldMappings)
        {
            // Static sender names are returned unchanged. Dynamic ones become a reference to the
            // mapped sender name attribute.
            var fromName = template.SenderName;
            if (!template.UseDynamicSenderDetails)
                return fromName;

            fromName = MarigoldHelper.GetMappedAttribute(
                AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName,
                template.SenderNameAttribute,
                customDataFieldMappings);

            // Example: a sender name attribute mapped to field N gives "{(N)}".
            return "{(" + fromName + ")}";
        }

        public static string GetSenderAddress(EmailTemplate template, string dynamicSenderAddress)
        {
            // The dynamic address is passed in by the caller, so this method only chooses between
            // it and the template's fixed address.
            return template.UseDynamicSenderDetails ? dynamicSenderAddress : template.SenderAddress;
        }

        /// <summary>
        /// This only used for OperationsWorkflows inside Marketing Task
        /// </summary>
        /// <param name="senderAddressAttribute"></param>
        /// <param name="previewParameters"></param>
        /// <returns></returns>
        public static string GetDynamicSenderAddress(
            IAttribute senderAddressAttribute,
            IEnumerable<PreviewParameter> previewParameters)
        {
            // Returns null when there is nothing to search or no parameter matches.
            if (senderAddressAttribute == null || previewParameters == null)
                return null;

            // A parameter matches when its attribute equals the sender attribute, or when it is a
            // group holding exactly that one attribute. Groups with more members never match.
            var senderAddress =
                previewParameters.FirstOrDefault(p =>
                    p.Attribute is AttributeGroup group
                        ? group.Attributes.Count == 1 && group.Attributes[0].Equals(senderAddressAttribute)
                        : senderAddressAttribute.Equals(p.Attribute));
            return senderAddress?.PreviewValue?.ToString();
        }

        /// <summary>
        /// Sends a campaign trigger to a queue in batches small enough to fit
        /// within the queue's message size limit.
        /// </summary>
        static void QueueCampaignTrigger(
            IChannelMarigold channel,
            IQueueInstance queueInstance,
            string queuePath,
            List<PersonalizeContentTemplate> templates, CsvFileGenerator fileGenerator, CsvDataRow[] rows,
            out int errorCount,
            out string lastErrorMessage,
            out int messageCount)
        {
            // The outputs are reset first, so a caller sees zero errors and zero messages unless
            // something below sets them. errorCount never exceeds one, because both failure paths
            // stop at the first error.
            lastErrorMessage = string.Empty;
            errorCount = 0;
            messageCount = 0;

            try
            {
                // A failure while building triggers or packing messages is caught by the outer
                // handler and counted as one error, with nothing sent.
                var triggers = MarigoldHelper.CreateCampaignTrigger(channel, templates, fileGenerator, rows);

                // Every message of this call is sent under the same sender label, built from the
                // channel ID.
                var sender = $"IChannelMarigold({channel.GetChannelId()})";

                var packages = new List<CampaignTriggerPackage>();
                for (var i = 0; i < triggers.Length; i++)
                {
                    var trigger = triggers[i];
                    // Each package gets an uppercase name from the local date and the first 8 hex
                    // digits of a new GUID.
                    var name = $"NORTALIA_{DateTime.Now:yyyyMMdd}_{Guid.NewGuid().ToString("N").Replace("-", string.Empty).Substring(0, 8)}".ToUpper();

                    // Note that it's important that we use the logical database column name here, and not
                    // the physical DataFieldMap column names.
                    var rpContactId = i < rows.Length ? rows[i].GetDataFieldValue(ReservedWordsCore.RPContactID) : null;

                    // Triggers beyond the number of rows are sent with a null contact ID.
                    var package = new CampaignTriggerPackage
                    {
                        Name = name,
                        Content = trigger.ToString(),
                        RPContactID = rpContactId
                    };

                    packages.Add(package);
                }

                // The message limit is the smaller of the configured ceiling and the queue's own
                // positive limit.
                var messages = BuildCampaignTriggerMessages(
                    packages,
                    ResolveCampaignTriggerMessageSize(
                        AppSettingsConfig.Plugins.Marigold.CampaignTriggerMaxMessageSize,
                        queueInstance.MaxMessageSizeBytes));

                // Send every message of this batch as its own queue message, stopping at the first failure.
                var delivered = 0;
                // messageCount is the planned number of messages, set before sending, and is not
                // reduced when a send fails.
                messageCount = messages.Count;
                foreach (var message in messages)
                {
                    try
                    {
                        queueInstance.SendMessageAndWait(message, 0, sender);
                        delivered++;
                    }
                    catch (Exception e)
                    {
                        errorCount++;
                        // The message records how far the batch got. Example: a failure on the
                        // third of five messages reports delivered 2 of 5.
                        lastErrorMessage = $"{e.Message} (delivered {delivered} of {messages.Count} message(s) for this batch)";
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                errorCount++;
                lastErrorMessage = e.Message;
            }
        }

        /// <summary>
        /// Resolves the message size ceiling to use when packing a campaign trigger batch. The queue's
        /// reported limit is used when it is positive and below the configured ceiling; otherwise the
        /// configured ceiling applies.
        /// </summary>
        internal static int ResolveCampaignTriggerMessageSize(int configuredCeiling, long? providerLimit)
        {
            // Example: with a ceiling of 256000, a queue limit of 65536 is used, while a null,
            // zero or 1000000 limit leaves 256000. The cast fits in an int because the value is
            // below the int ceiling.
            if (providerLimit.HasValue && providerLimit.Value > 0 && providerLimit.Value < configuredCeiling)
            {
                return (int)providerLimit.Value;
            }

            return configuredCeiling;
        }

        /// <summary>
        /// Decides whether the cached batch export should be used to resume a poll attempt, rather than
        /// performing a fresh export. The cache is only trusted while it is at least as far advanced as
        /// this attempt.
        /// </summary>
        internal static bool ShouldUseCachedExportResult(
            long sentToQueueThisAttempt,
            BatchWriteExportResult cachedExportResult)
        {
            if (cachedExportResult == null)
            {
                return false;
            }

            // Equal counts still trust the cache. Example: cached 500 against 300 this attempt
            // uses the cache, while cached 200 against 300 does not.
            if (cachedExportResult.TotalSentToQueue < sentToQueueThisAttempt)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves the cumulative sent-to-queue count to report for a poll attempt, preferring the
        /// cached result over a stale fresh export, so that the reported count never decreases.
        /// </summary>
        internal static long ResolveCumulativeSentToQueue(
            BatchWriteExportResult exportResult,
            BatchWriteExportResult cachedExportResult)
        {
            // A missing fresh export counts as zero sent, so any cached result with a non-negative
            // count is preferred.
            var sentToQueueThisAttempt = (long)(exportResult?.TotalSentToQueue ?? 0);
            return ShouldUseCachedExportResult(sentToQueueThisAttempt, cachedExportResult)
                ? cachedExportResult.TotalSentToQueue
                : sentToQueueThisAttempt;
        }

        /// <summary>
        /// Determines whether a campaign trigger batch held in the queue is kept when polling is halted.
        /// The batch is kept unless the process is error-stopped, canceled by the user or paused.
        /// </summary>
        internal static bool ShouldRetainQueueOnHalt(Process.Base.ProcessInstance.ProcessState currentState)
        {
            // Any state other than these three keeps the queued batch.
            return currentState is not (Process.Base.ProcessInstance.ProcessState.Failed or
                Process.Base.ProcessInstance.ProcessState.Stopped or Process.Base.ProcessInstance.ProcessState.Paused);
        }

        /// <summary>
        /// Packs a set of campaign trigger packages into a list of queue message payloads, each of
        /// which is a complete JSON array whose size does not exceed <paramref name="maxMessageSize"/>.
        ///
        /// A single campaign trigger package that by itself exceeds the limit gets a message of its own.
        /// </summary>
        internal static List<string> BuildCampaignTriggerMessages(List<CampaignTriggerPackage> packages, int maxMessageSize)
        {
            var messages = new List<string>();
            // Null or empty input gives an empty list, never a list holding an empty array.
            if (packages == null || packages.Count == 0)
            {
                return messages;
            }

            var fragments = new List<string>();
            long fragmentBytes = 0;

            foreach (var package in packages)
            {
                // Serialized without pretty-printing, matching the bytes the transport sends.
                var fragment = JsonConvert.SerializeObject(package);
                var fragmentSize = Encoding.UTF8.GetByteCount(fragment);

                // Packing is greedy and keeps package order. A package that would push the current
                // array over the limit flushes that array first. Example: with a limit of 100 and
                // three 40-byte fragments, the first two make an 83-byte message, because adding
                // the third would make 124.
                if (fragments.Count > 0 && MessageSize(fragmentBytes + fragmentSize, fragments.Count + 1) > maxMessageSize)
                {
                    messages.Add(CombineFragments(fragments));
                    fragments = new List<string>();
                    fragmentBytes = 0;
                }

                // An oversized fragment is still added to an empty list, and the next package
                // flushes it, which gives it a message of its own.
                fragments.Add(fragment);
                fragmentBytes += fragmentSize;
            }

            if (fragments.Count > 0)
            {
                messages.Add(CombineFragments(fragments));
            }

            return messages;
        }

        // Size of the JSON array that the given fragments serialize into: the fragments, the two
        // enclosing brackets and a one-byte "," separator between each pair of fragments.
        static long MessageSize(long fragmentBytes, int fragmentCount)
        {
            // Example: three fragments totalling 90 bytes give 90 + 2 + 2 = 94 bytes.
            return fragmentBytes + 2L + Math.Max(0, fragmentCount - 1);
        }

        // Combines already-serialized packages into a single JSON array message. Combining the raw
        // fragments avoids the escaping round trip a typed re-serialization would introduce.
        static string CombineFragments(List<string> fragments)
        {
            return "[" + string.Join(",", fragments) + "]";
        }
    }
}
