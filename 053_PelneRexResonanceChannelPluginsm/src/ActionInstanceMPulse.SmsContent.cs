/*
 * Builds the list of personalization templates for an SMS message: one template per entry in
 * _dynamicAssets, rendered as {% if %}/{% elsif %}/{% else %}/{% endif %} blocks, plus one for the
 * main message text. CreateSms drives the work: it fills _topLevelEmbeddedObjects, gets the
 * message text from BuildMessageContent, swaps link addresses for SHA-256 tokens recorded in
 * _personalizeLink, and calls CreateDynamicAssetTemplate for each dynamic asset.
 * CreateDynamicAssetTemplate asks GetContentFormat and GetFormat for a display format, found by a
 * recursive search of the embedded objects. _topLevelEmbeddedObjects is emptied in CreateSms's
 * finally block, so it holds ids only while one call runs.
 */
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web;


namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public partial class ActionInstanceMPulse : ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// Returns the dynamic-asset templates first and the main content template last; any
        /// exception is logged and rethrown.
        /// </summary>
        private List<PersonalizeContentTemplate> CreateSms(bool isTest, bool isOpsWorkflowCreateAsset = false)
        {
            try
            {
                var instance = this;
                var action = (ActionChannelExecution)instance.ProcessAction;
                var channel = (ChannelmPulse)action.Channel;
                var smsTemplate = (SMSTemplate)action.OfferTemplate;
                var chExecution = instance.GetChannelExecutionObject();

                // we need to build a list of all attributes that will be exported from this point on, so we can use those in personalisation tokens,
                // but we don't have to build any actual export parameters.
                List<IAttribute> exportedAttributes = new List<IAttribute>();
                if (!isOpsWorkflowCreateAsset)
                    exportedAttributes.AddRange(instance.ExportedAttributes);

                // A text asset adds the ids of the top-level dynamic content found inside it; any
                // other linked object adds its own ID.
                foreach (var embeddedObject in smsTemplate.MobileMessage.GetAllEmbeddedObjects())
                {
                    if (embeddedObject.LinkedObject is TextContent textAsset)
                        _topLevelEmbeddedObjects.AddRange(FindTopLevelDynamicContentInTextAsset(textAsset));
                    else
                        _topLevelEmbeddedObjects.Add(embeddedObject.LinkedObject.ID);
                }

                var contentStringBuilder = new StringBuilder(128);

                string mobileMessageContent;
                // When there is no mobile message nothing is appended, so the content stays empty
                // and no main template is added below.
                if (smsTemplate.MobileMessage != null)
                {
                    mobileMessageContent = instance.BuildMessageContent(chExecution, channel, smsTemplate.MobileMessage, isTest);
                    contentStringBuilder.Append(mobileMessageContent);
                }

                var emailContent = contentStringBuilder.ToString();

                // personalization for link
                // iterate added link to content
                foreach (var link in smsTemplate.MobileMessage.EmbeddedLinks)
                {
                    // Replace link token with sha256 hash token
                    var sha256Hash = link.MatchAddress.GenerateSha256Hash();
                    // Every occurrence of the address is replaced, so a link repeated in the text
                    // maps to one token.
                    emailContent = emailContent.Replace(link.MatchAddress, sha256Hash);

                    // Map: sha token => match address
                    if (!_personalizeLink.ContainsKey(sha256Hash))
                    {
                        // Dictionary Add throws on a duplicate key, so the guard keeps a repeated
                        // link, or a hash left from an earlier call, from failing; the first
                        // mapping for a hash is kept.
                        this._personalizeLink.Add(sha256Hash, link.MatchAddress);
                    }
                }

                // Templates are grouped under ContentTemplateGroupId when set, otherwise under the
                // SMS template's own ID.
                var groupId = instance.ContentTemplateGroupId ?? smsTemplate.ID;

                // Each dynamic asset pair supplies its content and IsHtml flag; test mode for
                // these templates comes from IsTestFulfillmentInstance.
                var result = this._dynamicAssets
                    .Select(dynamicContent =>
                    {
                        return new
                        {
                            dynamicContent,
                            content = CreateDynamicAssetTemplate(dynamicContent.Value.Content, dynamicContent.Value.IsHtml, this.IsTestFulfillmentInstance)
                        };
                    })
                    .Select(p => new
                    {
                        p,
                        contentBuilder = new StringBuilder(p.content)
                    })
                    .Select(p => new
                    {
                        p,
                        // decode private character codes using previously generated list.
                        content = p.contentBuilder.ToString().DecodeToTemplateFriendly()
                    })
                    .Select(p =>
                    {
                        // p.p.p reaches back through the three anonymous wrappers to the original
                        // pair, whose Key names the template within the group.
                        return PersonalizeContentTemplate.Create(groupId.ToString(), p.p.p.dynamicContent.Key, MPulseDynContent, p.content);
                    })
                .ToList();

                if (!string.IsNullOrEmpty(emailContent))
                {
                    result.Add(PersonalizeContentTemplate.Create(MPulseContent, emailContent));
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw keeps the original stack trace after logging.
                throw;
            }

            finally
            {
                // reset the content
                _topLevelEmbeddedObjects.Clear();
            }
        }

        /// <summary>
        /// Returns an empty string for null or empty content; otherwise the returned text is
        /// whatever the base GetTextContentForChannel produces.
        /// </summary>
        private string BuildMessageContent(ChannelExecution chExecution, IChannelDataflow channel, ITextContent textContent, bool isTestFulfillment)
        {
            try
            {
                var contentStringBuilder = new StringBuilder(128);

                if (string.IsNullOrEmpty(textContent?.Content))
                    return contentStringBuilder.ToString();

                var previewParameters = textContent.GetPreviewParameters(null, null, !isTestFulfillment);

                List<string> addedParamList;
                // Parameter names are reformatted attribute names unless the instance uses a
                // document database, where the raw DatabaseColumnName is used.
                if (!this.IsDocumentDatabase)
                {
                    addedParamList = previewParameters.Select(pp => MPulseHelper.ReformatAttributeName(pp.Attribute)).Distinct().ToList();
                }
                else
                {
                    addedParamList = previewParameters.Select(pp => pp.Attribute.DatabaseColumnName).Distinct().ToList();
                }
                // The contact id is checked under its reformatted name but added as the
                // RPContactId value, and only when _attrRPContactID is an AttributeColumn.
                if (this._attrRPContactID is AttributeColumn rpContactId)
                {
                    if (!addedParamList.Contains(MPulseHelper.ReformatAttributeName(rpContactId)))
                    {
                        addedParamList.Add(RPContactId);
                    }
                }
                // Custom channel parameters are only collected outside test fulfillment.
                if (!isTestFulfillment)
                {
                    //Add custom channel parameters
                    var customChannelParameters = new OrderedCollection<ExportAttribute>();
                    channel.AddWebAdaptorExportAttributes(base.ProcessInstance.OperationalDatabase.ConnectionString, customChannelParameters, this._attrRPContactID, ((ActionChannelExecution)ProcessAction).ExecutionContext);
                    foreach (var param in customChannelParameters)
                    {
                        // Parameters without an attribute are skipped, and names already in the
                        // list are not added twice.
                        if (param.Attribute != null && !addedParamList.Contains(MPulseHelper.ReformatAttributeName(param.Attribute)))
                            addedParamList.Add(MPulseHelper.ReformatAttributeName(param.Attribute));
                    }
                }
                var custImageContent = base.GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);

                // A null result from the base method leaves the builder empty, so an empty string
                // is returned.
                if (custImageContent != null)
                {
                    contentStringBuilder.Append(custImageContent);
                }
                return contentStringBuilder.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Example in attribute mode with switch name X: item 1 with values A and B, item 2 with
        /// value C, and default content D give "{% if X == 'A'", a newline, " or X == 'B' %}",
        /// content 1, "{% elsif X == 'C' %}", content 2, "{% else %}", D and "{% endif %}".
        /// </summary>
        private string CreateDynamicAssetTemplate(DynamicContent dynamicContent, bool isHTML, bool isTestFulfillment)
        {
            var smsTemplate = (SMSTemplate)((ActionChannelExecution)ProcessAction).OfferTemplate;
            StringBuilder contentBuilder = new StringBuilder(128);

            // isFirst also records whether any condition was opened; if none was, the default
            // content is written bare with no else or endif.
            bool isFirst = true;
            foreach (DynamicContentItem dci in dynamicContent.ContentList)
            {
                // Every branch after the first opens with elsif. isFirst only flips once the
                // condition of a non-default item has been written, so default items met in the
                // loop never consume the opening "if".
                var operation = "{% elsif ";

                // Items flagged IsDefault are skipped entirely; only DefaultContent is used as the
                // fallback.
                if (!dci.IsDefault)
                {
                    if (isFirst)
                    {
                        operation = "{% if ";
                    }

                    if (!dynamicContent.IsFilterBasedDynamicContent && dci.AttributeValues.Count > 0)
                    {
                        var code = string.Empty;
                        var format = string.Empty;
                        var datatype = ColumnDataType.None;

                        // In DataflowTemplate mode the condition tests OutputName and datatype
                        // stays None, so values are compared by ToString; in any other mode the
                        // attribute name is left empty.
                        if (dynamicContent.ContentSelectionMode == DynamicContentMode.Attribute)
                        {
                            code = MPulseHelper.ReformatAttributeName(dynamicContent.AttributeSwitch);
                            datatype = dynamicContent.AttributeSwitch.DataType;
                            // A format is used only when the embedded object's format is an
                            // attribute content format.
                            if (this.GetContentFormat(dynamicContent.AttributeSwitch, smsTemplate) is IAttributeContentFormat attributeContentFormat)
                            {
                                format = attributeContentFormat.GetSystemFormat(smsTemplate.SystemDateFormat);
                            }
                        }
                        else if (dynamicContent.ContentSelectionMode == DynamicContentMode.DataflowTemplate)
                        {
                            code = "OutputName";
                        }

                        var attribute = code;
                        var previousOperation = string.Empty;

                        foreach (var v in dci.AttributeValues)
                        {
                            // Each value's condition is written only when the next value arrives,
                            // so the last one can be closed with " %}" after the loop.
                            if (!string.IsNullOrEmpty(previousOperation))
                            {
                                contentBuilder.AppendLine(previousOperation);
                            }
                            //NOTE: this varaible needs to be named differently than the above value.  because we dont have an "else if" we need to add the " or " for the enxt attribute value here 
                            var value = string.Empty;
                            switch (datatype)
                            {
                                case ColumnDataType.DateTime:
                                case ColumnDataType.Date:
                                    if (v?.Value is DateTime)
                                        value = ((DateTime)v.Value).ToString(string.IsNullOrWhiteSpace(format) ? smsTemplate.SystemDateFormat : format);
                                    break;
                                case ColumnDataType.Double:
                                case ColumnDataType.Money:
                                    if (v?.Value != null)
                                        value = Convert.ToDecimal(v.Value).ToString(string.IsNullOrWhiteSpace(format) ? "#.0000" : format);
                                    break;
                                default:
                                    // A null value leaves value empty, so the condition compares
                                    // against ''.
                                    if (v?.Value != null)
                                        value = v.Value.ToString();
                                    break;
                            }

                            // The value is escaped before it is wrapped in single quotes, so
                            // quotes inside it cannot end the literal.
                            previousOperation = $"{operation}{attribute} == {"'"}{TrimOrEscapeDynamicContentValue(value)}{"'"}";
                            operation = " or ";
                        }
                        contentBuilder.Append($"{previousOperation} %}}");
                        isFirst = false;
                    }
                    else
                    {
                        var attributeFlag = dci.GetAttributeFlag();
                        if (attributeFlag != null)
                        {
                            var tokenAttribute = MPulseHelper.ReformatAttributeName(attributeFlag);
                            // Flag conditions compare the flag attribute with 'Y', for example "{%
                            // if FLAG == 'Y' %}".
                            contentBuilder.AppendFormat("{0}{1} == {2}Y{2} %}}", operation, tokenAttribute, "'");
                            isFirst = false;
                        }
                    }
                    contentBuilder.Append(GenerateContentTag(dci.Content, isHTML, isTestFulfillment));
                }
            }
            if (dynamicContent.DefaultContent != null)
            {
                if (isFirst)
                {
                    contentBuilder.Append(GenerateContentTag(dynamicContent.DefaultContent, isHTML, isTestFulfillment));
                }
                else
                {
                    // An else branch is needed only when at least one condition was opened before
                    // the default.
                    contentBuilder.Append("{% else %}");
                    contentBuilder.Append(GenerateContentTag(dynamicContent.DefaultContent, isHTML, isTestFulfillment));
                }
            }
            if (!isFirst)
            {
                // Closes the block opened by the first written condition; without it the template
                // tags would be unbalanced.
                contentBuilder.Append("{% endif %}");
            }
            return contentBuilder.ToString();
        }

        private static string TrimOrEscapeDynamicContentValue(string val)
        {
            if (string.IsNullOrWhiteSpace(val)) return val;
            // \r\n is removed before \n so that no lone \r is left behind.
            if (val.Contains("\r\n")) val = val.Replace("\r\n", string.Empty);
            if (val.Contains("\n")) val = val.Replace("\n", string.Empty);
            // Backslashes are doubled before the quote escapes are added, so the backslashes those
            // escapes introduce are not doubled as well.
            if (val.Contains(@"\")) val = val.Replace("\\", "\\\\");
            if (val.Contains("\"")) val = val.Replace("\"", @"\u0022");
            if (!val.Contains("'")) return val;
            return val.Replace("'", @"\'");
        }

        /// <summary>
        /// Returns null when the mobile message is missing or has no embedded objects; unlike the
        /// other methods, it logs an exception and returns null instead of rethrowing.
        /// </summary>
        private IContentFormat GetContentFormat(ISerializor attribute, SMSTemplate template)
        {
            try
            {
                IContentFormat imptype = null;
                if (template.MobileMessage?.GetAllEmbeddedObjects().Any() == true)
                {
                    imptype = this.GetFormat(template.MobileMessage, attribute);
                }
                return imptype;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }
        }

        /// <summary>
        /// Depth-first search that returns the first format found for the attribute; types other
        /// than text content and dynamic content give null.
        /// </summary>
        private IContentFormat GetFormat(INotifyPropertyChanged currentObject, ISerializor attribute)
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
                IContentFormat imptype = null;
                foreach (EmbeddedObject eo in content.GetAllEmbeddedObjects())
                {
                    // An embedded attribute with a matching ID supplies its ContentFormat; any
                    // other linked object is searched recursively. A match whose format is null
                    // does not stop the loop.
                    imptype = eo.LinkedObject is IAttribute && eo.LinkedObject.ID == attribute.ID ? eo.ContentFormat : this.GetFormat(eo.LinkedObject, attribute);
                    if (imptype != null)
                    {
                        break;
                    }
                }
                return imptype;
            }
            if (currentObject is DynamicContent dynamic)
            {
                foreach (DynamicContentItem dci in dynamic.ContentList)
                {
                    // Each dynamic content item's content is searched in list order, and the first
                    // non-null format wins.
                    var itemFormat = this.GetFormat(dci.Content, attribute);
                    if (itemFormat != null)
                    {
                        return itemFormat;
                    }
                }
                return null;
            }
            return null;
        }
    }
}
