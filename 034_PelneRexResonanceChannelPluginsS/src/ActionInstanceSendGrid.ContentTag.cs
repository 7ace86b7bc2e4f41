/*
 * Turns one embedded object of an email template into the text that goes into the message body. An
 * attribute becomes a field reference or a formatting-function call, a link or image becomes
 * markup or a URL, and a repeating table becomes a loop over a row set. Switchable content becomes
 * an if/elsif/else chain whose branches come from calling the same method again. While a custom
 * table row is rendered, the custom-table tagging flag and the row-set variable are set so that
 * attribute and switch tags read from the loop variable, then restored. Test fulfillment replaces
 * loops with one sample row.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    using PelneRex.Resonance.Attribute;

    using PelneRex.Resonance.DatabaseObjects;

    using PelneRex.Resonance.Parameter;

    using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Interactions.Web;

    using PelneRex.Shared;
    using PelneRex.Shared.Configuration;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;

    public partial class ActionInstanceSendGrid : PelneRex.Resonance.Process.Dataflow.ProcessInstance.ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// The object's runtime type picks the branch, tested in this order: attribute,
        /// personalized link, image-like object, dynamic table, dynamic content, then the named
        /// insert type. Anything else goes to the base class. Table and dynamic-content branches
        /// recurse for nested attributes and content with a null format, so nested parts fall back
        /// to their data-type defaults.
        /// </summary>
        [Localizable(false)]
        // ReSharper disable once TooManyDeclarations
        // ReSharper disable once CyclomaticComplexity
        // ReSharper disable once MethodTooLong
        // ReSharper disable once CognitiveComplexity
        public override string GenerateContentTag(ISerializor embeddedObject, bool isHtml, bool isTestFulfillment, IContentFormat contentFormat)
        {
            // The cast runs before the null check, so even a null embeddedObject needs
            // ProcessAction to be an ActionChannelExecution whose OfferTemplate is an
            // EmailTemplate; otherwise an InvalidCastException is thrown.
            EmailTemplate emailTemplate = (EmailTemplate)((ActionChannelExecution)this.ProcessAction).OfferTemplate;

            // A null object yields an empty string rather than a tag, so the caller inserts
            // nothing.
            if (embeddedObject == null)
            {
                return string.Empty;
            }

            // Attribute branch: every path below returns, either inside a custom table row
            // (xml_attribute tags) or at the top level (qualified field names and Custom_Format
            // calls).
            IAttribute budAttr = embeddedObject as IAttribute;
            if (budAttr != null)
            {
                AttributeMetaItem metaAttribute = budAttr as AttributeMetaItem;
                if (metaAttribute != null)
                {
                    IParameter parameter = metaAttribute.ParameterValue;
                    // A parameter that uses a system variable is written out as its default
                    // value's text, with no field tag or formatting.
                    if (parameter != null && parameter.UseSystemVariable)
                    {
                        return metaAttribute.ParameterValue.DefaultValue.ToString();
                    }
                }

                // The row-set form is used only when tagging is on and a row variable is set. Both
                // are set by the custom-tab branches of the table code below while they render the
                // row template.
                if (this._isCustomTableTaggingEnabled && !string.IsNullOrWhiteSpace(this._customTableRowSetVar))
                {
                    // Each interpolated string turns a doubled brace into a single one, so "{{{{"
                    // emits "{{". With row variable OrdersRS, attribute Price, Round style, 2
                    // decimal places and culture en-US, the Round case yields
                    // {{xml_attribute(OrdersRS,'Price','currency','',2,'en-US')}}.
                    string attrName = ReformatAttributeName(budAttr);
                    var decimalAttributeFormat = contentFormat as DecimalAttributeFormat;
                    if (decimalAttributeFormat != null)
                    {
                        // Non-round decimal styles pass the format's system format string. Round
                        // style instead passes an empty format, the number of places and the
                        // current culture name.
                        if (decimalAttributeFormat.DecimalDisplay != DecimalStyle.Round)
                        {
                            return $"{{{{xml_attribute({this._customTableRowSetVar},'{attrName}','currency','{decimalAttributeFormat.GetSystemFormat(emailTemplate.SystemDateFormat)}')}}}}";
                        }

                        return $"{{{{xml_attribute({this._customTableRowSetVar},'{attrName}','currency','',{decimalAttributeFormat.NumberOfDecimalPlaces},'{CultureInfo.CurrentCulture.Name}')}}}}";
                    }

                    // Any other attribute content format contributes its system format string with
                    // an empty type argument.
                    var attributeContentFormat = contentFormat as IAttributeContentFormat;
                    if (attributeContentFormat != null)
                    {
                        return $"{{{{xml_attribute({this._customTableRowSetVar},'{attrName}','','{attributeContentFormat.GetSystemFormat(emailTemplate.SystemDateFormat)}')}}}}";
                    }

                    // Without a format object, the attribute's column data type picks the
                    // defaults: the template's system date format for dates, HH:mm:ss for times,
                    // #.00 for decimal and money, and a bare xml_attribute call otherwise.
                    if (budAttr.DataType == ColumnDataType.DateTime || budAttr.DataType == ColumnDataType.Date)
                    {
                        return $"{{{{xml_attribute({this._customTableRowSetVar},'{attrName}','date','{emailTemplate.SystemDateFormat}')}}}}";
                    }

                    if (budAttr.DataType == ColumnDataType.Time)
                    {
                        return $"{{{{xml_attribute({this._customTableRowSetVar},'{attrName}','time','HH:mm:ss')}}}}";
                    }

                    if (budAttr.DataType == ColumnDataType.Decimal || budAttr.DataType == ColumnDataType.Money)
                    {
                        return $"{{{{xml_attribute({this._customTableRowSetVar},'{attrName}','currency','#.00')}}}}";
                    }

                    return $"{{{{xml_attribute({this._customTableRowSetVar}, '{attrName}')}}}}";
                }

                // Top-level attributes use the qualified field name of the reformatted attribute.
                string attributeName = EmailData.QualifyFieldName(this.ReformatAttributeName(budAttr));

                // In test fulfillment the name is recomputed from the exported attribute, so the
                // reference matches the test data's field names rather than the source
                // attribute's.
                if (this.IsTestFulfillmentInstance)
                {
                    attributeName = EmailData.QualifyFieldName(this.ReformatAttributeName(GetExportedAttribute(budAttr)));
                }

                // The formatting-function calls put their arguments unquoted and comma-separated.
                // For example, Round style with 2 places in en-US gives
                // Custom_FormatCurrency2(field,en-US,2).
                var decimalFormat = contentFormat as DecimalAttributeFormat;
                if (decimalFormat != null)
                {
                    if (decimalFormat.DecimalDisplay != DecimalStyle.Round)
                    {
                        return $"Custom_FormatCurrency({attributeName},{decimalFormat.GetSystemFormat(emailTemplate.SystemDateFormat)})";
                    }

                    return
                        $"Custom_FormatCurrency2({attributeName},{CultureInfo.CurrentCulture.Name},{decimalFormat.NumberOfDecimalPlaces})";
                }

                var format = contentFormat as IAttributeContentFormat;
                if (format != null)
                {
                    // Commas in the format are encoded as %2C because a raw comma would split the
                    // Custom_FormatDateTime argument list. For example, MMM d, yyyy becomes MMM
                    // d%2C yyyy. A null or empty format leaves the field unformatted.
                    var dateFormat = format.GetSystemFormat(emailTemplate.SystemDateFormat)?.Replace(",", "%2C");
                    if (!dateFormat.IsNullOrEmpty())
                    {
                        // The leading comma is inserted here so that the concatenation below gives
                        // Custom_FormatDateTime(field,format).
                        dateFormat = dateFormat.Insert(0, ",");
                        return "Custom_FormatDateTime(" + attributeName + dateFormat + ")";
                    }

                    return attributeName;
                }

                // The same data-type defaults as the row-set form, written as Custom_Format calls.
                // Decimal and money use the pattern #0.00 here instead of #.00.
                if (budAttr.DataType == ColumnDataType.DateTime || budAttr.DataType == ColumnDataType.Date)
                {
                    return $"Custom_FormatDateTime({attributeName},{emailTemplate.SystemDateFormat})";
                }

                if (budAttr.DataType == ColumnDataType.Time)
                {
                    return $"Custom_FormatTime({attributeName},HH:mm:ss)";
                }

                if (budAttr.DataType == ColumnDataType.Decimal || budAttr.DataType == ColumnDataType.Money)
                {
                    return $"Custom_FormatDecimalOrMoney({attributeName},#0.00)";
                }

                return attributeName;
            }

            // Personalized links are rendered as plain text or as HTML depending on isHtml. Either
            // result is then passed through GetChannelContent for this action, with the test flag
            // forwarded.
            PersonalizedLink personalLink = embeddedObject as PersonalizedLink;
            if (personalLink != null)
            {
                if (!isHtml)
                {
                    return personalLink.GenerateText(false)
                        .GetChannelContent(this, false, isTestFulfillment);
                }

                return personalLink.GenerateHTML(false, false)
                    .GetChannelContent(this, false, isTestFulfillment);
            }

            // Image-like objects are: image content, external files whose subtype name equals
            // Image ignoring case, and web dynamic content with outbound realtime activated.
            if (embeddedObject is IImageContent
                || (embeddedObject is ExternalFileObject
                    && string.Equals(embeddedObject.SubTypeName, "Image", StringComparison.InvariantCultureIgnoreCase))
                || (embeddedObject is IWebDynamicContent
                    && ((IWebDynamicContent)embeddedObject).IsOutboundRealtimeActivated))
            {
                // URL resolution order: a non-empty external file URL first, then the realtime URL
                // for web dynamic content, then the embedded image content URL looked up by ID.
                string url = string.Empty;

                var externalFileObject = embeddedObject as ExternalFileObject;
                if (externalFileObject != null && !string.IsNullOrEmpty(externalFileObject.FileURL))
                {
                    url = externalFileObject.FileURL;
                }
                else
                {
                    var webDynamicContent = embeddedObject as IWebDynamicContent;
                    if (webDynamicContent != null)
                    {
                        //output content. REALTIME from DLE.
                        url = this.GetRealtimeDynamicImageURL(webDynamicContent, contentFormat);
                    }
                    else
                    {
                        //temporarily for test image using the test email template images
                        url = this.GetEmbeddedImageContentUrl(embeddedObject.ID);
                    }
                }

                // When no URL was found, a cid: URL is used instead, which refers to an inline
                // MIME part by the object's ID, for example cid:42.
                if (string.IsNullOrEmpty(url))
                {
                    url = $"cid:{embeddedObject.ID}";
                }

                // For text output the method returns only the bare URL. For HTML it builds an img
                // element.
                if (isHtml)
                {
                    // A matching entry among the template's embedded images takes precedence, and
                    // its ImageFormat is used. The passed content format applies only when no
                    // entry's image file ID equals this object's ID.
                    var imgList = emailTemplate.GetEmbeddedImageContent()
                        .Where(img => img.ImageFile != null && img.ImageFile.ID == embeddedObject.ID).ToArray();
                    var imgFormat = imgList.Any() ? imgList.First().ImageFormat : contentFormat as ImageContentFormat;
                    // RenderURLOnly returns the URL wrapped in double quotes, for example "cid:42"
                    // with its quotes, so that it can sit inside an attribute the author wrote.
                    if (imgFormat?.RenderURLOnly == true)
                    {
                        //output the url only
                        return "\"" + url + "\"";
                    }

                    // XElement escapes the attribute values, and DisableFormatting keeps the tag
                    // on one line.
                    XElement imgTag = new XElement("img");
                    imgTag.SetAttributeValue("src", url);
                    // With no image format, only src is emitted. No alt text, size or style is
                    // added.
                    if (imgFormat == null)
                    {
                        return imgTag.ToString(SaveOptions.DisableFormatting);
                    }

                    if (!string.IsNullOrWhiteSpace(imgFormat.HTML_ID))
                    {
                        imgTag.SetAttributeValue("id", imgFormat.HTML_ID);
                    }

                    if (!string.IsNullOrWhiteSpace(imgFormat.HTML_Class))
                    {
                        imgTag.SetAttributeValue("class", imgFormat.HTML_Class);
                    }

                    // Alt text falls back to the object's name when the format's alt text is
                    // blank.
                    imgTag.SetAttributeValue(
                        "alt",
                        string.IsNullOrWhiteSpace(imgFormat.AltText) ? embeddedObject.Name : imgFormat.AltText);
                    // Explicit width and height are written only for external files in Override
                    // size mode. Other image kinds keep their natural size.
                    if (
                        imgFormat.ImageSizeMode == ImageSizeOptions.Override
                        && embeddedObject is ExternalFileObject)
                    {
                        imgTag.SetAttributeValue("width", imgFormat.Width);
                        imgTag.SetAttributeValue("height", imgFormat.Height);
                    }

                    // The style helper starts from the format's own CSS text. The border and float
                    // entries below are added through AddIfNotExists.
                    CSSStyleHelper styleHelper = new CSSStyleHelper(imgFormat.CSSStyle);

                    // A missing or non-positive border gives border-width 0px. A border of 2 gives
                    // border-style solid and border-width 2px.
                    int borderValue = 0;
                    if (imgFormat.Border.HasValue)
                    {
                        borderValue = imgFormat.Border.GetValueOrDefault();
                    }

                    if (borderValue <= 0)
                    {
                        styleHelper.AddIfNotExists("border-width", "0px");
                    }
                    else
                    {
                        styleHelper.AddIfNotExists("border-style", "solid");
                        styleHelper.AddIfNotExists("border-width", $"{borderValue}px");
                    }

                    // The alignment enum's name is lowercased into the float value, so Left
                    // becomes left.
                    styleHelper.AddIfNotExists("float", imgFormat.Alignment.ToString().ToLower());
                    string cssStyle = styleHelper.GetCSSString();
                    // The style attribute is written only when the resulting CSS string is not
                    // blank.
                    if (!string.IsNullOrWhiteSpace(cssStyle))
                    {
                        imgTag.SetAttributeValue("style", cssStyle);
                    }

                    return imgTag.ToString(SaveOptions.DisableFormatting);
                }

                return url;
            }

            // Dynamic table branch: begin tag, optional HTML table definition, optional custom
            // header, body rows, footer, then the end tag. Output always starts with
            // TableAssetBeginTag and ends with AssetEndTag.
            DynamicTableContent dynamicTableContent = embeddedObject as DynamicTableContent;
            if (dynamicTableContent != null)
            {
                StringBuilder retString = new StringBuilder(128);
                retString.AppendLine(TableAssetBeginTag);

                if (isHtml)
                {
                    dynamicTableContent.GetHTMLTableDefinition(retString);
                }

                if (
                    dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomHTML
                    || dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomText)
                {
                    // Uses the cached channel execution object when present, otherwise fetches
                    // one. The same pattern repeats in each branch that renders nested text.
                    var channelExecution = this._channelExecutionObject ?? this.GetChannelExecutionObject();
                    if (dynamicTableContent.IsCustomHeaderRequired)
                    {
                        // The custom header is rendered as channel text with the caller's test
                        // flag.
                        var customHeaderContent = this.GetTextContentForChannel(
                            ((ActionChannelExecution)this.ProcessAction).Channel,
                            dynamicTableContent.GetCurrentCustomHeader(),
                            isTestFulfillment,
                            channelExecution);
                        // HTML mode wraps the header through GetHeaderString. Text mode appends
                        // the raw header only when it is not empty.
                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                        {
                            retString.Append(dynamicTableContent.GetHeaderString(customHeaderContent));
                        }
                        else if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomText && !string.IsNullOrEmpty(customHeaderContent))
                        {
                            retString.AppendLine(customHeaderContent);
                        }
                    }
                }

                if (isHtml)
                {
                    // Test fulfillment writes a single sample row with actual values instead of a
                    // template loop.
                    if (isTestFulfillment)
                    {
                        // Collection tab
                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // Each format string holds static markup or a composite format whose
                            // {0} receives the attribute's tag. Attributes are rendered
                            // recursively as HTML test tags with no format.
                            foreach (var textFormat in dynamicTableContent.GetHTMLTableContentFormatStrings())
                            {
                                retString.AppendLine(textFormat.Attribute == null
                                    ? textFormat.Text
                                    : string.Format(textFormat.Text, GenerateContentTag(textFormat.Attribute, true, true, null)));
                            }
                        }
                        else // custom tab
                        {
                            // Custom tab in test mode: the row template is rendered with test
                            // values, and the row opening and closing strings are added unless the
                            // mode is CustomText.
                            var textContent = dynamicTableContent.GetCurrentContent();
                            if (textContent != null)
                            {
                                var channelExecution = this._channelExecutionObject ?? this.GetChannelExecutionObject();

                                string testContent = this.GetTextContentForChannel(
                                    ((ActionChannelExecution)this.ProcessAction).Channel,
                                    textContent,
                                    true,
                                    channelExecution);

                                if (dynamicTableContent.DisplayMode != RepeaterDisplayMode.CustomText)
                                {
                                    retString.Append(dynamicTableContent.GetCustomRowOpeningString());
                                }

                                retString.Append(dynamicTableContent.GetCustomRowString(testContent));

                                if (dynamicTableContent.DisplayMode != RepeaterDisplayMode.CustomText)
                                {
                                    retString.Append(dynamicTableContent.GetCustomRowClosingString());
                                }
                            }
                        }
                    }
                    else
                    {
                        // The loop variable is the XML name plus RS. For example, Orders yields {%
                        // for OrdersRS in Orders %} ... {% endfor %}, and each column tag reads
                        // from OrdersRS.
                        var attrName = dynamicTableContent.AttributeXMLName + "RS";
                        retString.AppendLine("{% for " + attrName + " in " + dynamicTableContent.AttributeXMLName + " %}");
                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            foreach (var textFormat in dynamicTableContent.GetHTMLTableContentFormatStrings())
                            {
                                if (textFormat.Attribute == null)
                                {
                                    retString.AppendLine(textFormat.Text);
                                }
                                else
                                {
                                    // Default-table columns get xml_attribute tags built from the
                                    // same data-type rules as the attribute branch, with spaces
                                    // after commas. For example: {{xml_attribute(OrdersRS,
                                    // 'Price', 'currency', '#.00')}}.
                                    string formattedAttr = this.ReformatAttributeName(textFormat.Attribute);

                                    string cmlAttribute;
                                    if (textFormat.Attribute.DataType == ColumnDataType.DateTime || textFormat.Attribute.DataType == ColumnDataType.Date)
                                    {
                                        cmlAttribute = "{{xml_attribute(" + attrName + ", '" + formattedAttr + "', 'date', '" + emailTemplate.SystemDateFormat + "'" + ")}}";
                                    }
                                    else if (textFormat.Attribute.DataType == ColumnDataType.Time)
                                    {
                                        cmlAttribute = "{{xml_attribute(" + attrName + ", '" + formattedAttr + "', 'time', 'HH:mm:ss'" + ")}}";
                                    }
                                    else if (textFormat.Attribute.DataType == ColumnDataType.Decimal || textFormat.Attribute.DataType == ColumnDataType.Money)
                                    {
                                        cmlAttribute = "{{xml_attribute(" + attrName + ", '" + formattedAttr + "', 'currency', '#.00'" + ")}}";
                                    }
                                    else
                                    {
                                        // assume text
                                        cmlAttribute = "{{xml_attribute(" + attrName + ", '" + formattedAttr + "', '')}}";
                                    }

                                    // textFormat.Text is a composite format string, so the tag
                                    // replaces its {0} and any other brace in it is read as format
                                    // syntax.
                                    retString.AppendFormat(textFormat.Text, cmlAttribute).AppendLine();
                                }
                            }
                        }
                        else // custom tab
                        {
                            var textContent = dynamicTableContent.GetCurrentContent();
                            if (textContent != null)
                            {
                                var channelExecution = this._channelExecutionObject ?? this.GetChannelExecutionObject();
                                if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                                {
                                    retString.AppendLine(dynamicTableContent.GetCustomRowOpeningString());
                                }

                                // The flag and row variable are saved so they can be restored
                                // after the nested render. Restoring in both the success path and
                                // the catch means that tags emitted later, outside this loop, do
                                // not keep the row-scoped form, even if rendering throws.
                                bool isPreviousCustomTableTaggingEnabled = this._isCustomTableTaggingEnabled;
                                string previousCustomTableRowSetVar = this._customTableRowSetVar;
                                string content;
                                try
                                {
                                    // While these are set, any attribute or switch tag this method
                                    // emits uses the xml_attribute form bound to the loop
                                    // variable.
                                    this._isCustomTableTaggingEnabled = true;
                                    this._customTableRowSetVar = attrName;

                                    content =
                                        this.GetTextContentForChannel(((ActionChannelExecution)this.ProcessAction).Channel, textContent, false, channelExecution);

                                    this._isCustomTableTaggingEnabled = isPreviousCustomTableTaggingEnabled;
                                    this._customTableRowSetVar = previousCustomTableRowSetVar;
                                }
                                catch (Exception e)
                                {
                                    this._isCustomTableTaggingEnabled = isPreviousCustomTableTaggingEnabled;
                                    this._customTableRowSetVar = previousCustomTableRowSetVar;
                                    // The exception is logged and then rethrown unchanged after
                                    // the state is restored.
                                    LoggerHelper.HandleException(e, "Business Error");
                                    throw;
                                }

                                // In live HTML mode, CustomHTML rows are framed by the opening and
                                // closing strings with line breaks. Other custom modes get only
                                // the row string.
                                retString.AppendLine(dynamicTableContent.GetCustomRowString(content));

                                if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                                {
                                    retString.AppendLine(dynamicTableContent.GetCustomRowClosingString());
                                }
                            }
                        }

                        retString.AppendLine("{% endfor %}");
                    }
                }
                else
                {
                    //as text
                    DoGetTextTableDefinition(dynamicTableContent, retString);
                    if (isTestFulfillment)
                    {
                        // Collection tab
                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // Text test rows pad each column's sample value to its
                            // TextColumnLength and separate columns with two tabs, with no tabs
                            // after the last column.
                            StringBuilder sbRow = new StringBuilder(128);
                            foreach (DynamicTableColumn column in dynamicTableContent.Columns)
                            {
                                string textContent = this.GenerateContentTag(column.Attribute, true, true, null).PadRight(column.TextColumnLength);
                                sbRow.Append(textContent);

                                if (column != dynamicTableContent.Columns[dynamicTableContent.Columns.Count - 1])
                                {
                                    sbRow.Append("\t\t");
                                }
                            }

                            retString.AppendLine(sbRow.ToString());
                        }
                        else // custom tab
                        {
                            var textContent = dynamicTableContent.GetCurrentContent();
                            if (textContent != null)
                            {
                                var channelExecution = this._channelExecutionObject ?? this.GetChannelExecutionObject();

                                string testContent = this.GetTextContentForChannel(
                                    ((ActionChannelExecution)this.ProcessAction).Channel,
                                    textContent,
                                    true,
                                    channelExecution);

                                retString.AppendLine(dynamicTableContent.GetCustomRowString(testContent));
                            }
                        }
                    }
                    else
                    {
                        // Text mode loops over the same row variable as HTML mode but emits
                        // xml_to_line_text tags, which take the column width first. For example:
                        // {{xml_to_line_text(20, OrdersRS, 'Price', 'currency', '#.00')}}.
                        var attrName = dynamicTableContent.AttributeXMLName + "RS";
                        retString.AppendLine("{% for " + attrName + " in " + dynamicTableContent.AttributeXMLName + " %}");
                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            StringBuilder fieldTags = new StringBuilder(128);
                            foreach (var column in dynamicTableContent.Columns)
                            {
                                var fieldValue = ReformatAttributeName(column.Attribute);

                                string cmlTag;
                                if (column.Attribute.DataType == ColumnDataType.DateTime || column.Attribute.DataType == ColumnDataType.Date)
                                {
                                    cmlTag = "{{xml_to_line_text(" + column.TextColumnLength + ", " + attrName + ", '" + fieldValue + "', 'date', '" + emailTemplate.SystemDateFormat + "'" + ")}}";
                                }
                                else if (column.Attribute.DataType == ColumnDataType.Time)
                                {
                                    cmlTag = "{{xml_to_line_text(" + column.TextColumnLength + ", " + attrName + ", '" + fieldValue + "', 'time', 'HH:mm:ss'" + ")}}";
                                }
                                else if (column.Attribute.DataType == ColumnDataType.Decimal || column.Attribute.DataType == ColumnDataType.Money)
                                {
                                    cmlTag = "{{xml_to_line_text(" + column.TextColumnLength + ", " + attrName + ", '" + fieldValue + "', 'currency', '#.00'" + ")}}";
                                }
                                else
                                {
                                    // assume text
                                    cmlTag = "{{xml_to_line_text(" + column.TextColumnLength + ", " + attrName + ", '" + fieldValue + "'" + ")}}";
                                }

                                fieldTags.Append(cmlTag);

                                // The tab separator is left out after the last column, so a row
                                // ends without trailing tabs.
                                if (column != dynamicTableContent.Columns.Last())
                                {
                                    fieldTags.Append("\t\t");
                                }
                            }

                            retString.AppendLine(fieldTags.ToString());
                        }
                        else // custom tab
                        {
                            var textContent = dynamicTableContent.GetCurrentContent();
                            if (textContent != null)
                            {
                                var channelExecution = this._channelExecutionObject ?? this.GetChannelExecutionObject();

                                // Same save, set and restore of the row-scoped tagging state as
                                // the HTML custom tab. Text mode appends the rendered content
                                // directly, with no row wrapper strings.
                                bool isPreviousCustomTableTaggingEnabled = this._isCustomTableTaggingEnabled;
                                string previousCustomTableRowSetVar = this._customTableRowSetVar;
                                string content;
                                try
                                {
                                    this._isCustomTableTaggingEnabled = true;
                                    this._customTableRowSetVar = attrName;

                                    content = this.GetTextContentForChannel(
                                        ((ActionChannelExecution)this.ProcessAction).Channel,
                                        textContent,
                                        false,
                                        channelExecution);

                                    this._isCustomTableTaggingEnabled = isPreviousCustomTableTaggingEnabled;
                                    this._customTableRowSetVar = previousCustomTableRowSetVar;
                                }
                                catch (Exception e)
                                {
                                    this._isCustomTableTaggingEnabled = isPreviousCustomTableTaggingEnabled;
                                    this._customTableRowSetVar = previousCustomTableRowSetVar;
                                    LoggerHelper.HandleException(e, "Business Error");
                                    throw;
                                }

                                retString.AppendLine(content);
                            }
                        }

                        retString.AppendLine("{% endfor %}");
                    }
                }

                // Custom modes render an optional footer the same way as the header. A default
                // table in HTML mode gets GetFooterString with empty content. Default tables in
                // text mode get no footer.
                if (
                    dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomHTML
                    || dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomText)
                {
                    var channelExecution = this._channelExecutionObject ?? this.GetChannelExecutionObject();
                    if (dynamicTableContent.IsCustomFooterRequired)
                    {
                        var customFooterContent = this.GetTextContentForChannel(
                            ((ActionChannelExecution)this.ProcessAction).Channel,
                            dynamicTableContent.GetCurrentCustomFooter(),
                            isTestFulfillment,
                            channelExecution);
                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                        {
                            retString.Append(dynamicTableContent.GetFooterString(customFooterContent));
                        }
                        else if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomText && !string.IsNullOrEmpty(customFooterContent))
                        {
                            retString.AppendLine(customFooterContent);
                        }
                    }
                }
                else if (isHtml)
                {
                    retString.AppendLine(dynamicTableContent.GetFooterString(string.Empty));
                }

                retString.Append(AssetEndTag);

                return retString.ToString();
            }

            // Dynamic content becomes a chain of conditions. Only non-default items with a usable
            // condition open or extend the chain, and isFirst decides between if and elsif and
            // whether else and endif are needed.
            DynamicContent dynamicContent = embeddedObject as DynamicContent;
            if (dynamicContent != null)
            {
                StringBuilder retString = new StringBuilder(128);

                bool isFirst = true;

                retString.AppendLine(DynamicAssetBeginTag);

                foreach (DynamicContentItem contentItem in dynamicContent.ContentList)
                {
                    if (!contentItem.IsDefault)
                    {
                        // Every condition-bearing item after the first uses elsif. isFirst
                        // switches off only once a condition has actually been written.
                        string prefix = "{% elsif ";

                        if (isFirst)
                        {
                            prefix = "{% if ";
                        }

                        // Value-based conditions apply to content that is not filter-based and
                        // whose item has attribute values or model bands. Otherwise the flag form
                        // below is used.
                        if (!dynamicContent.IsFilterBasedDynamicContent
                            && (contentItem.AttributeValues.Count > 0 || contentItem.ModelBands.Count > 0))
                        {
                            // add the if statement values
                            string attribute = string.Empty;
                            // Without an attribute switch, the data type stays String and the
                            // format stays empty. Values are then written with ToString.
                            string attributeFormat = string.Empty;
                            ColumnDataType dataType = ColumnDataType.String;

                            if (dynamicContent.ContentSelectionMode
                                == DynamicContentMode.Attribute)
                            {
                                attribute = this.ReformatAttributeName(dynamicContent.AttributeSwitch);
                                dataType = dynamicContent.AttributeSwitch.DataType;

                                if (isTestFulfillment)
                                {
                                    // In test fulfillment the unique-name tracker may replace the
                                    // switch name. A null result keeps the reformatted name.
                                    attribute = this._attributeSwitchUniqueNameTracker
                                                    .GetUniqueAttributeSwitchName(dynamicContent, attribute) ?? attribute;
                                }

                                var switchContentFormat = GetContentFormat(dynamicContent.AttributeSwitch, emailTemplate) as IAttributeContentFormat;
                                if (switchContentFormat != null)
                                {
                                    attributeFormat = switchContentFormat.GetSystemFormat(emailTemplate.SystemDateFormat);
                                }
                            }
                            else if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                            {
                                attribute = this.ReformatAttributeName(
                                    new AttributeModelProject { Name = dynamicContent.ModelSwitch.Name });
                                // A model switch compares against band names as strings, using the
                                // model's name as the field.
                                dataType = ColumnDataType.String;
                            }
                            else if (dynamicContent.ContentSelectionMode == DynamicContentMode.DataflowTemplate)
                            {
                                // special token to trigger tracking the holdout variable
                                attribute = "OutputName";
                            }
                            
                            // Inside a custom table row, the switch reads the field from the row
                            // variable. Otherwise it uses the plain attribute name.
                            string xmlAttribute = $"xml_attribute({this._customTableRowSetVar}, '{attribute}')";
                            string switchField = this._isCustomTableTaggingEnabled && !string.IsNullOrWhiteSpace(this._customTableRowSetVar) ? xmlAttribute : attribute;
                            
                            string ifStatement = string.Empty;
                            if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                            {
                                // need to add each attribute value separately,
                                // can't rely upon in statements for decimal values
                                foreach (IAttributeBand value in contentItem.ModelBands)
                                {
                                    // Each new value first flushes the previous condition fragment
                                    // as its own line. The last fragment is closed with %} after
                                    // the loop. For example, bands A and B on the first item give
                                    // {% if Seg == 'A' on one line and then or Seg == 'B' %}.
                                    if (!string.IsNullOrEmpty(ifStatement))
                                    {
                                        retString.AppendLine(ifStatement);
                                    }

                                    string strValue = string.Empty;
                                    if (value != null && value.Name != null)
                                    {
                                        strValue = value.Name;
                                    }

                                    ifStatement = prefix
                                                  + switchField
                                                  + " == " + "'"
                                                  + TrimOrEscapeDynamicContentValue(strValue)
                                                  + "'";
                                    prefix = " or ";
                                }
                            }
                            else
                            {
                                // Attribute values are turned into text according to the switch's
                                // data type before being compared as quoted strings.
                                foreach (AttributeConstant value in contentItem.AttributeValues)
                                {
                                    if (!string.IsNullOrEmpty(ifStatement))
                                    {
                                        retString.AppendLine(ifStatement);
                                    }

                                    string strValue = string.Empty;

                                    switch (dataType)
                                    {
                                        case ColumnDataType.Date:
                                        case ColumnDataType.Time:
                                        case ColumnDataType.DateTime:
                                            var val = value?.Value;
                                            // Date-like values are formatted with the switch's own
                                            // format, or with the template's system date format
                                            // when that is blank. Values that are not DateTime
                                            // compare as an empty string.
                                            if (val is DateTime)
                                            {
                                                DateTime? dateValue = (DateTime)val;
                                                {
                                                    strValue =
                                                        dateValue?.ToString(attributeFormat.IsNullOrWhiteSpace()
                                                                                ? emailTemplate.SystemDateFormat
                                                                                : attributeFormat)
                                                        ?? string.Empty;
                                                }
                                            }

                                            break;

                                        case ColumnDataType.Decimal:
                                        case ColumnDataType.Money:
                                            if (value?.Value != null)
                                            {
                                                // Decimals use the switch format, or #.0000 by
                                                // default, so 12.5 compares as 12.5000.
                                                // Convert.ToDecimal throws when the value cannot be
                                                // converted.
                                                decimal numericValue = Convert.ToDecimal(value.Value);
                                                strValue =
                                                    numericValue.ToString(
                                                        attributeFormat.IsNullOrWhiteSpace() ? "#.0000" : attributeFormat);
                                            }

                                            break;

                                        default:
                                            if (value?.Value != null)
                                            {
                                                strValue = value.Value.ToString();
                                            }

                                            break;
                                    }

                                    ifStatement = prefix
                                                  + switchField
                                                  + " == " + "'"
                                                  + TrimOrEscapeDynamicContentValue(strValue)
                                                  + "'";
                                    prefix = " or ";
                                }
                            }

                            // remaining item
                            retString.Append(ifStatement + " %}");
                            // Only the value-based path and a found flag mark the chain as
                            // started. An item with neither writes no condition.
                            isFirst = false;
                        }
                        else
                        {
                            //added for flag based content
                            AttributeFlag flagAttribute = contentItem.GetAttributeFlag();
                            if (flagAttribute != null)
                            {
                                // A flag item compares the flag's database column to Y. In the
                                // format string, %}} emits %}, so prefix {% if and column IsVip
                                // give {% if IsVip == 'Y' %}.
                                string xmlAttribute = $"xml_attribute({this._customTableRowSetVar}, '{flagAttribute.DatabaseColumnName}')";
                                string attribute = this._isCustomTableTaggingEnabled && !string.IsNullOrWhiteSpace(this._customTableRowSetVar) ? xmlAttribute : flagAttribute.DatabaseColumnName;

                                retString.AppendFormat(
                                    "{0}{1} == {2}Y{2} %}}",
                                    prefix,
                                    attribute,
                                    "'");
                                isFirst = false;
                            }
                        }

                        // In test fulfillment, each item's nested content is registered with the
                        // unique-name tracker before it is rendered.
                        if (isTestFulfillment)
                        {
                            var content = contentItem.Content;
                            if (content != null)
                            {
                                this._attributeSwitchUniqueNameTracker
                                    .AddNestedAssetIfNotExists(content);
                            }
                        }

                        // The item's content is rendered recursively right after its condition,
                        // with no format, so nested assets form the branch body.
                        retString.Append(this.GenerateContentTag(contentItem.Content, isHtml, isTestFulfillment, contentFormat: null));
                    }
                }

                // Default content is registered with the tracker in test mode before it is
                // rendered.
                if (dynamicContent.DefaultContent != null)
                {
                    if (isTestFulfillment)
                    {
                        var content = dynamicContent.DefaultContent;
                        if (content != null)
                        {
                            this._attributeSwitchUniqueNameTracker
                                .AddNestedAssetIfNotExists(content);
                        }
                    }

                    // When no condition was written, the default content is emitted bare, without
                    // else or endif around it.
                    if (isFirst)
                    {
                        retString.Append(this.GenerateContentTag(dynamicContent.DefaultContent, isHtml, isTestFulfillment, null));
                    }
                    else
                    {
                        retString.Append("{% else %}");
                        retString.Append(this.GenerateContentTag(dynamicContent.DefaultContent, isHtml, isTestFulfillment, contentFormat: null));
                    }
                }

                // Any condition written means the chain must be closed with endif, whether or not
                // there is default content.
                if (!isFirst)
                {
                    retString.Append("{% endif %}");
                }
                retString.Append(AssetEndTag);

                return retString.ToString();
            }


            // Insert objects whose TypeName equals HandwritingioInsert, ignoring case, become an
            // img tag whose src is the qualified field name of the insert's generated attribute.
            if (embeddedObject is IContentInsert && string.Equals(embeddedObject.TypeName, "HandwritingioInsert", StringComparison.InvariantCultureIgnoreCase))
            {
                // append the field with parenthesis so that it does not return "null" value and still get the same result for html output
                var contentInsert = embeddedObject as IContentInsert;
                if (contentInsert != null)
                {
                    var attr = EmailData.QualifyFieldName(SendGridHelper.ReformatAttributeName(contentInsert.GenerateAttributeName()));
                    return $"<img src=\"{attr}\" />";
                }
            }

            // All other object types, including inserts with a different type name, are handled by
            // the base implementation with the same arguments.
            return base.GenerateContentTag(embeddedObject, isHtml, isTestFulfillment, contentFormat);
        }
    }
}
