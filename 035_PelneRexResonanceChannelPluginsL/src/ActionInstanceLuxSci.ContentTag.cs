/*
 * Turns one embedded content object of an email offer into the markup the channel sends: literal
 * values, {{ }} field references with format_date or format_number filters, xml_attribute lookups,
 * img elements, and {% if %} or {% for %} blocks. GenerateContentTag picks a branch from the
 * object's runtime type and calls itself for table cells, dynamic-content branches and defaults,
 * so nested content is resolved depth first. Shared instance state steers that recursion:
 * _isInsideDynamicContent marks that an outer table or dynamic block is being built, and
 * _isCustomTableTaggingEnabled with _customTableRowSetVar make attribute tags read from the
 * current loop row. Outermost tables and dynamic blocks, and filtered attributes outside such
 * blocks, are stored in DynamicContentList under a generated id and the caller receives a
 * reference to that id, while nested ones come back inline. Anything not matched falls to the base
 * implementation.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci;
using PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Every branch returns a string. The HTML flag chooses markup or plain text, and in tables
        /// the test-fulfillment flag replaces the row loop with one rendered pass. Because the
        /// method re-enters itself, any branch that changes the shared nesting or row-variable
        /// fields must restore them before returning or throwing, as the custom-row branches do.
        /// </summary>
        [Localizable(false)]
        public override string GenerateContentTag(
            ISerializor embeddedObject,
            bool isHtml,
            bool isTestFulfillment,
            IContentFormat? contentFormat = null)
        {
            // The cast runs before the null check, so the process action must be an
            // ActionChannelExecution whose OfferTemplate is an EmailTemplate even for a null
            // object; the template supplies SystemDateFormat and the embedded-image list used
            // below.
            var emailTemplate = (EmailTemplate)((ActionChannelExecution)ProcessAction).OfferTemplate;

            // The suffix keeps the HTML and text renderings of the same table or dynamic block as
            // separate DynamicContentList entries, e.g. ids ending in _tbl_html and _tbl_text.
            var templateSuffix = isHtml ? "_html" : "_text";

            // A null object produces no markup.
            if (embeddedObject == null)
            {
                return string.Empty;
            }
            // Attributes always return from this block: system-variable parameters resolve to
            // literal values, and everything else becomes a field reference, either against the
            // current loop row or as a top-level field.
            if (embeddedObject is IAttribute attribute)
            {
                if (attribute is AttributeMetaItem metaItem)
                {
                    // A meta item whose parameter uses a system variable is written as the
                    // parameter's default value converted to text, with no merge tag at all.
                    var parameter = metaItem.ParameterValue;
                    if (parameter != null && parameter.UseSystemVariable)
                    {
                        return parameter.DefaultValue.ToString();
                    }
                }
                if (attribute is AttributeConstant attrConst)
                {
                    // For constants the literal comes from SystemVariableValue instead; constants
                    // without such a parameter fall through to the field-reference code below.
                    if (attrConst.Value is IParameter param)
                    {
                        if (param.UseSystemVariable)
                        {
                            return param.SystemVariableValue;
                        }
                    }
                }
                // Row mode is switched on while a custom repeater row is rendered (see the flag
                // swap further down), so each attribute is read with xml_attribute from the loop
                // variable instead of being a top-level field.
                if (_isCustomTableTaggingEnabled && !String.IsNullOrWhiteSpace(_customTableRowSetVar))
                {
                    var attributeName = this.ReformatAttributeName(attribute);
                    // Decimal formats are tested before the general format interface, so they
                    // always take this branch. A non-currency display passes its own format
                    // string; a currency display passes an empty format plus the decimal places
                    // and current culture name, e.g. row variable OrdersRS, attribute Amount, 2
                    // places and culture en-US give
                    // {{xml_attribute(OrdersRS,'Amount','currency','',2,'en-US')}}.
                    if (contentFormat is DecimalAttributeFormat)
                    {
                        var decimalFormat = (DecimalAttributeFormat)contentFormat;
                        if (decimalFormat.DecimalDisplay != DecimalStyle.Currency)
                        {
                            return $"{{{{xml_attribute({_customTableRowSetVar},'{attributeName}','currency','{decimalFormat.GetSystemFormat(emailTemplate.SystemDateFormat)}')}}}}";
                        }
                        return $"{{{{xml_attribute({_customTableRowSetVar},'{attributeName}','currency','',{decimalFormat.NumberOfDecimalPlaces},'{CultureInfo.CurrentCulture.Name}')}}}}";
                    }
                    else if (contentFormat is IAttributeContentFormat)
                    {
                        // Any other attribute format passes an empty type and its system format
                        // string, derived from the template's date format.
                        var dateTimeFormat = (IAttributeContentFormat)contentFormat;
                        return $"{{{{xml_attribute({_customTableRowSetVar},'{attributeName}','','{dateTimeFormat.GetSystemFormat(emailTemplate.SystemDateFormat)}')}}}}";
                    }

                    // With no matching format the data type decides: dates use the template date
                    // format, times a fixed HH:mm:ss and decimal or money values '#.00', each with
                    // the current culture name.
                    if (attribute.DataType == ColumnDataType.DateTime || attribute.DataType == ColumnDataType.Date)
                    {
                        return $"{{{{xml_attribute({_customTableRowSetVar},'{attributeName}','date','{emailTemplate.SystemDateFormat}','','{CultureInfo.CurrentCulture.Name}')}}}}";
                    }

                    if (attribute.DataType == ColumnDataType.Time)
                    {
                        return $"{{{{xml_attribute({_customTableRowSetVar},'{attributeName}','time','HH:mm:ss','','{CultureInfo.CurrentCulture.Name}')}}}}";
                    }

                    if (attribute.DataType == ColumnDataType.Decimal || attribute.DataType == ColumnDataType.Money)
                    {
                        return $"{{{{xml_attribute({_customTableRowSetVar},'{attributeName}','currency','#.00','','{CultureInfo.CurrentCulture.Name}')}}}}";
                    }

                    // Reached only when no format branch and no data-type branch matched, so the
                    // value is read without formatting arguments.
                    return $"{{{{xml_attribute({_customTableRowSetVar}, '{attributeName}')}}}}";
                }
                else
                {
                    // Top-level mode: the reformatted attribute name is the field, and dateFormat
                    // collects an optional filter appended after a pipe; despite its name it also
                    // carries number filters.
                    var customFormat = $"{ReformatAttributeName(attribute)}";
                    var dateFormat = string.Empty;
                    if (attribute.DataType == ColumnDataType.DateTime ||
                        attribute.DataType == ColumnDataType.Date
                        || attribute.DataType == ColumnDataType.Time)
                    {
                        // Date-like attributes start from the template's date format. A
                        // DateAttributeFormat replaces it with its custom pattern when one is
                        // used, or else with its chosen system format when it overrides the
                        // template; other format types leave the template format in place.
                        var emailTemplateDateTimeFormat = emailTemplate.SystemDateFormat;
                        if (contentFormat is DateAttributeFormat)
                        {
                            var format = (DateAttributeFormat)contentFormat;
                            if (format.IsUsingCustomDateFormat)
                            {
                                emailTemplateDateTimeFormat = format.CustomDateFormat;
                            }
                            else if (!format.IsUsingCustomDateFormat && format.IsOverridingTemplateDateFormat)
                            {
                                emailTemplateDateTimeFormat = format.DateFormat.SystemFormat;
                            }
                        }
                        // Combined with the field below this gives, e.g., BirthDate| format_date:
                        // 'dd/MM/yyyy'.
                        dateFormat = "| format_date: '" + emailTemplateDateTimeFormat + "'";
                    }
                    // A decimal format replaces any date filter: Percentage maps to P, Currency to
                    // C and anything else to N, with the decimal places appended only when
                    // positive, e.g. Percentage with 1 place gives format_number:'P1' and with 0
                    // places format_number:'P'.
                    if (contentFormat is DecimalAttributeFormat)
                    {
                        var decimalFormat = (DecimalAttributeFormat)contentFormat;
                        var currencyStyle = "N";
                        if (decimalFormat.DecimalDisplay == DecimalStyle.Percentage)
                        {
                            currencyStyle = "P";
                        }
                        else if (decimalFormat.DecimalDisplay == DecimalStyle.Currency)
                        {
                            currencyStyle = "C";
                        }
                        if (decimalFormat.NumberOfDecimalPlaces > 0)
                        {
                            dateFormat = $"| format_number:'{currencyStyle}{decimalFormat.NumberOfDecimalPlaces}'";
                        }
                        else
                        {
                            dateFormat = "| format_number:'" + currencyStyle + "'";
                        }
                    }
                    // Money attributes always end with a plain C filter, overriding any style or
                    // decimal count chosen just above.
                    if (attribute.DataType == ColumnDataType.Money)
                    {
                        dateFormat = "| format_number:'C'";
                    }
                    var value = $"{customFormat}{dateFormat}";

                    // Unfiltered fields are referenced directly. Inside a table or dynamic block
                    // the filtered expression is inlined as well, because the enclosing block's
                    // markup is itself stored as one DynamicContentList entry.
                    if (String.IsNullOrWhiteSpace(dateFormat) || _isInsideDynamicContent)
                    {
                        return EmailData.QualifyFieldName(value);
                    }
                    // Outside such blocks the filtered expression is stored separately under a
                    // derived id: the attribute name, the first five characters of the format ID
                    // in its n form (nothing when there is no format) and _attr, run through
                    // LuxSciHelper.ReformatAttributeName; e.g. BirthDate with no format gives
                    // BirthDate_attr before reformatting.
                    var dynamicContentId = LuxSciHelper.ReformatAttributeName(customFormat + (contentFormat == null ? string.Empty : contentFormat.ID.ToString("n").Substring(0, 5)) + "_attr");

                    // Ids are deduplicated, so the first registration's content is kept and later
                    // calls with the same attribute and format reuse it; the caller gets a
                    // reference to the id, not the expression.
                    if (DynamicContentList.All(rec => rec.ContentId != dynamicContentId))
                    {
                        DynamicContentList.Add(new RecipientDynamicData
                        {
                            ContentId = dynamicContentId,
                            Content = EmailData.QualifyFieldName(customFormat + dateFormat)
                        });
                    }

                    return EmailData.QualifyFieldName(dynamicContentId);
                }
            }

            // Links are rendered as text or HTML and then passed through GetChannelContent with
            // this action, so the channel's own content handling applies to the result.
            if (embeddedObject is PersonalizedLink)
            {
                var link = (PersonalizedLink)embeddedObject;
                if (!isHtml)
                {
                    return link.GenerateText(false).GetChannelContent(this, false, isTestFulfillment);
                }
                else
                {
                    return link.GenerateHTML(false, false).GetChannelContent(this, false, isTestFulfillment);
                }
            }

            // Image handling covers image content, external files whose SubTypeName is Image in
            // any letter case, and web dynamic content with outbound realtime activated.
            if (embeddedObject is IImageContent ||
                ((embeddedObject is ExternalFileObject) && String.Equals(embeddedObject.SubTypeName, "Image", StringComparison.InvariantCultureIgnoreCase)) ||
                ((embeddedObject is IWebDynamicContent webDynamicContent) && webDynamicContent.IsOutboundRealtimeActivated))
            {
                var url = String.Empty;
                // URL source order: a non-empty external file URL, then the realtime image URL for
                // web dynamic content, then the embedded-image URL looked up by the object's ID.
                // An external file with an empty URL that is not web dynamic content falls to the
                // embedded lookup.
                if (embeddedObject is ExternalFileObject efo && !String.IsNullOrEmpty(efo.FileURL))
                {
                    url = efo.FileURL;
                }
                else if (embeddedObject is IWebDynamicContent realtimeContent)
                {
                    url = GetRealtimeDynamicImageURL(realtimeContent, contentFormat);
                }
                else
                {
                    url = GetEmbeddedImageContentUrl(embeddedObject.ID);
                }

                // If every source came back empty the image is addressed as cid: plus its ID, the
                // Content-ID form for a part carried inside the message itself.
                if (String.IsNullOrEmpty(url))
                {
                    url = $"cid:{embeddedObject.ID}";
                }

                // Plain text gets the bare URL from the last return of this block; HTML gets an
                // img element or a quoted URL.
                if (isHtml)
                {
                    // A matching embedded-image entry on the template supplies the format ahead of
                    // the passed contentFormat; only the first match counts, and a contentFormat
                    // of another type yields null here.
                    var embeddedImageContents = emailTemplate.GetEmbeddedImageContent().Where(img => img.ImageFile != null && img.ImageFile.ID == embeddedObject.ID).ToArray();
                    var imageFormat = embeddedImageContents.Any() ? embeddedImageContents.First().ImageFormat : contentFormat as ImageContentFormat;
                    // URL-only rendering returns the address wrapped in double quotes with no
                    // element around it.
                    if (imageFormat?.RenderURLOnly == true)
                    {
                        return $"\"{url}\"";
                    }
                    // Building through XElement lets SetAttributeValue escape attribute values,
                    // and DisableFormatting keeps the element on one line.
                    var img = new XElement("img");
                    img.SetAttributeValue("src", url);
                    // Without a format the tag carries only src.
                    if (imageFormat == null)
                    {
                        return img.ToString(SaveOptions.DisableFormatting);
                    }

                    // id and class are set only when non-blank.
                    if (!String.IsNullOrWhiteSpace(imageFormat.HTML_ID))
                    {
                        img.SetAttributeValue("id", imageFormat.HTML_ID);
                    }

                    if (!String.IsNullOrWhiteSpace(imageFormat.HTML_Class))
                    {
                        img.SetAttributeValue("class", imageFormat.HTML_Class);
                    }

                    // alt is always written, falling back to the object's Name when AltText is
                    // blank.
                    img.SetAttributeValue("alt", !String.IsNullOrWhiteSpace(imageFormat.AltText) ? imageFormat.AltText : embeddedObject.Name);

                    if (imageFormat.ImageSizeMode == ImageSizeOptions.Override && embeddedObject is ExternalFileObject) // Height and width only need to be applied to external image assets in the Outbound message. 
                    {
                        img.SetAttributeValue("width", imageFormat.Width);
                        img.SetAttributeValue("height", imageFormat.Height);
                    }

                    // The helper starts from the format's own CSSStyle and AddIfNotExists only
                    // adds properties missing there, so anything set by hand in CSSStyle wins over
                    // the border and float defaults below.
                    var cssStyle = new CSSStyleHelper(imageFormat.CSSStyle);

                    // A missing or non-positive border gives border-width:0px; a positive one,
                    // e.g. 3, gives border-style:solid and border-width:3px.
                    int? borderValue = 0;
                    if (imageFormat.Border.HasValue)
                    {
                        borderValue = imageFormat.Border;
                    }

                    if (borderValue == null || borderValue <= 0)
                    {
                        cssStyle.AddIfNotExists("border-width", "0px");
                    }
                    else
                    {
                        cssStyle.AddIfNotExists("border-style", "solid");
                        cssStyle.AddIfNotExists("border-width", $"{borderValue}px");
                    }

                    // float takes the Alignment member's name in lower case, e.g. a member named
                    // Left gives float:left.
                    cssStyle.AddIfNotExists("float", imageFormat.Alignment.ToString().ToLower());

                    var cssString = cssStyle.GetCSSString();
                    // style is left off when the combined CSS string is blank.
                    if (!String.IsNullOrWhiteSpace(cssString))
                    {
                        img.SetAttributeValue("style", cssString);
                    }

                    return img.ToString(SaveOptions.DisableFormatting);
                }

                return url;
            }

            // Repeater tables: the markup is wrapped in TableAssetBeginTag and AssetEndTag, and
            // the nesting flag decides whether it is returned inline or registered as its own
            // entry.
            if (embeddedObject is DynamicTableContent)
            {
                var content = (DynamicTableContent)embeddedObject;
                var builder = new StringBuilder(MergeChannelCapacity);
                // isDynamicTableContent is true when this table sits inside another table or
                // dynamic block; only the outermost call set the shared flag, so only that call
                // clears it at the end.
                var isDynamicTableContent = false;

                if (!_isInsideDynamicContent)
                {
                    _isInsideDynamicContent = true;
                }
                else
                {
                    isDynamicTableContent = true;
                }
                builder.AppendLine(TableAssetBeginTag);

                if (isHtml)
                {
                    // For HTML the table definition is written into the builder before any header
                    // or rows.
                    content.GetHTMLTableDefinition(builder);
                }

                // Custom headers are rendered through GetTextContentForChannel on the action's
                // channel with the caller's test flag; HTML always wraps the result with
                // GetHeaderString, while text appends it only when non-empty.
                if (content.DisplayMode == RepeaterDisplayMode.CustomHTML || content.DisplayMode == RepeaterDisplayMode.CustomText)
                {
                    // The cached execution object is used when present, otherwise it is fetched.
                    var emailAction = _channelExecutionObject ?? GetChannelExecutionObject();

                    if (content.IsCustomHeaderRequired)
                    {
                        var customHeader = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, content.GetCurrentCustomHeader(), isTestFulfillment, emailAction);
                        if (content.DisplayMode == RepeaterDisplayMode.CustomHTML)
                        {
                            builder.Append(content.GetHeaderString(customHeader));
                        }
                        else if (content.DisplayMode == RepeaterDisplayMode.CustomText && !string.IsNullOrEmpty(customHeader))
                        {
                            builder.AppendLine(customHeader);
                        }
                    }
                }

                if (isHtml)
                {
                    // Test fulfillment writes one pass of sample rows with no loop tag.
                    if (isTestFulfillment)
                    {
                        if (content.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // Each format string is either literal HTML or a pattern whose {0}
                            // receives the attribute's tag. The recursive call finds the nesting
                            // flag already set, so a filtered top-level attribute comes back
                            // inline rather than as a separate entry.
                            foreach (var formatString in content.GetHTMLTableContentFormatStrings())
                            {
                                builder.AppendLine(
                                    formatString.Attribute == null
                                        ? formatString.Text
                                        : string.Format(formatString.Text, GenerateContentTag(formatString.Attribute, true, true)));
                            }
                        }
                        else
                        {
                            // Custom modes render the current content once in test mode;
                            // CustomText skips the row opening and closing strings.
                            var cc = content.GetCurrentContent();
                            if (cc != null)
                            {
                                var emailAction = _channelExecutionObject ?? GetChannelExecutionObject();
                                var customContent = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, cc, true, emailAction);
                                if (content.DisplayMode != RepeaterDisplayMode.CustomText)
                                {
                                    builder.Append(content.GetCustomRowOpeningString());
                                }
                                builder.Append(content.GetCustomRowString(customContent));
                                if (content.DisplayMode != RepeaterDisplayMode.CustomText)
                                {
                                    builder.Append(content.GetCustomRowClosingString());
                                }
                            }
                        }
                    }
                    else
                    {
                        // Live sends loop over the collection with a loop variable named after its
                        // XML name plus RS, e.g. Orders gives {% for OrdersRS in Orders %}, closed
                        // by the endfor below.
                        var assetName = content.AttributeXMLName + "RS";
                        builder.AppendLine($"{{% for {assetName} in {content.AttributeXMLName} %}}");
                        // Each column pattern receives an xml_attribute lookup on the loop
                        // variable, typed by data type as in row mode above but ignoring content
                        // formats; other types pass an empty type.
                        if (content.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            foreach (var formatString in content.GetHTMLTableContentFormatStrings())
                            {
                                if (formatString.Attribute == null)
                                {
                                    builder.AppendLine(formatString.Text);
                                }
                                else
                                {
                                    var atributeName = this.ReformatAttributeName(formatString.Attribute);

                                    string datePlaceHolder;
                                    if (formatString.Attribute.DataType == ColumnDataType.DateTime || formatString.Attribute.DataType == ColumnDataType.Date)
                                    {
                                        datePlaceHolder = $"{{{{xml_attribute({assetName}, '{atributeName}', 'date', '{emailTemplate.SystemDateFormat}','','{CultureInfo.CurrentCulture.Name}')}}}}";
                                    }
                                    else if (formatString.Attribute.DataType == ColumnDataType.Time)
                                    {
                                        datePlaceHolder = $"{{{{xml_attribute({assetName}, '{atributeName}', 'time', 'HH:mm:ss','','{CultureInfo.CurrentCulture.Name}')}}}}";
                                    }
                                    else if (formatString.Attribute.DataType == ColumnDataType.Decimal || formatString.Attribute.DataType == ColumnDataType.Money)
                                    {
                                        datePlaceHolder = $"{{{{xml_attribute({assetName}, '{atributeName}', 'currency', '#.00','','{CultureInfo.CurrentCulture.Name}')}}}}";
                                    }
                                    else
                                    {
                                        datePlaceHolder = $"{{{{xml_attribute({assetName}, '{atributeName}', '')}}}}";
                                    }

                                    builder.AppendFormat(formatString.Text, datePlaceHolder)
                                        .AppendLine();
                                }
                            }
                        }
                        else
                        {
                            var cc = content.GetCurrentContent();
                            if (cc != null)
                            {
                                var emailAction = _channelExecutionObject ?? GetChannelExecutionObject();
                                // Custom HTML rows get the opening and closing row strings on
                                // their own lines around the rendered content.
                                if (content.DisplayMode == RepeaterDisplayMode.CustomHTML)
                                {
                                    builder.AppendLine(content.GetCustomRowOpeningString());
                                }
                                // The row-mode flags are saved and forced on so that every
                                // attribute tag this method produces while the custom content
                                // renders reads from this loop variable. Restoring the saved
                                // values rather than switching off lets a table inside another
                                // custom row hand the outer row variable back.
                                bool _isCustomTableTaggingEntryValue = _isCustomTableTaggingEnabled;
                                string _customTableRowSetVarEntryValue = _customTableRowSetVar;
                                string customContent;
                                try
                                {
                                    _isCustomTableTaggingEnabled = true;
                                    _customTableRowSetVar = assetName;
                                    customContent = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, cc, false, emailAction);
                                    _isCustomTableTaggingEnabled = _isCustomTableTaggingEntryValue;
                                    _customTableRowSetVar = _customTableRowSetVarEntryValue;
                                }
                                catch (Exception exception)
                                {
                                    // The saved flags are restored on failure too, then the error
                                    // is logged and rethrown unchanged, so a failed render cannot
                                    // leave later attributes in row mode.
                                    _isCustomTableTaggingEnabled = _isCustomTableTaggingEntryValue;
                                    _customTableRowSetVar = _customTableRowSetVarEntryValue;
                                    LoggerHelper.HandleException(exception, "Business Error");
                                    throw;
                                }
                                builder.AppendLine(content.GetCustomRowString(customContent));
                                if (content.DisplayMode == RepeaterDisplayMode.CustomHTML)
                                {
                                    builder.AppendLine(content.GetCustomRowClosingString());
                                }
                            }
                        }
                        builder.AppendLine("{% endfor %}");
                    }
                }
                else
                {
                    // Plain-text tables: the text definition is written first, then rows as in the
                    // HTML path but sized to each column's TextColumnLength.
                    DoGetTextTableDefinition(content, builder);

                    if (isTestFulfillment)
                    {
                        if (content.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            var tableRow = new StringBuilder(MergeChannelCapacity);

                            foreach (var column in content.Columns)
                            {
                                string columnString;
                                // Each cell tag is generated with the HTML flag set, then sized to
                                // the column width in one of three ways depending on the tag's
                                // shape.
                                var attributeText = GenerateContentTag(column.Attribute, true, true);
                                // A tag starting with Custom and ending in a parenthesis gets the
                                // width inserted as a last argument, e.g. Custom_X(a) with width
                                // 10 becomes Custom_X(a,10); one without the closing parenthesis
                                // is kept as is.
                                if (attributeText.StartsWith("Custom"))
                                {
                                    if (attributeText.EndsWith(")"))
                                    {
                                        columnString = attributeText.Insert(attributeText.Length - 1, $",{column.TextColumnLength}");
                                    }
                                    else
                                    {
                                        columnString = attributeText;
                                    }
                                }
                                else if (attributeText.Contains("|"))
                                {
                                    // A tag containing a pipe carries a filter: it is stripped of
                                    // outer braces and assigned to a variable named t plus the
                                    // reformatted attribute name, e.g. tBirthDate, and that
                                    // variable and the width are passed to the template function
                                    // in the following tag.
                                    var dateTextVariable = "t" + LuxSciHelper.ReformatAttributeName(column.Attribute.Name);
                                    columnString = $"{{% assign {dateTextVariable} = {attributeText.TrimStart('{').TrimEnd('}')} %}}{{{{fix_length_value({dateTextVariable}, {column.TextColumnLength})}}}}";
                                }
                                else
                                {
                                    // Any other tag is wrapped in Custom_FormatFillSpace with the
                                    // width.
                                    columnString = $"Custom_FormatFillSpace({attributeText}, {column.TextColumnLength})";
                                }

                                tableRow.Append(columnString);

                                // Columns other than the last are followed by tabs. The
                                // reformatted name is padded or cut to exactly TextColumnLength,
                                // so the count depends on the width alone: up to 7 gives 5 tabs, 8
                                // to 14 gives 4, 15 to 22 gives 3, 23 to 29 gives 2 and above 29
                                // gives 1; e.g. width 10 gives 4 tabs.
                                if (column != content.Columns.Last())
                                {
                                    var attributeValue = this.ReformatAttributeName(column.Attribute);
                                    attributeValue = attributeValue.Length < column.TextColumnLength ? attributeValue.PadRight(column.TextColumnLength) : attributeValue.Substring(0, column.TextColumnLength);
                                    var tabNumber = 1;

                                    if (attributeValue.Length <= 7)
                                    {
                                        tabNumber = 5;
                                    }
                                    else if (attributeValue.Length > 7 && attributeValue.Length <= 14)
                                    {
                                        tabNumber = 4;
                                    }
                                    else if (attributeValue.Length > 14 && attributeValue.Length <= 22)
                                    {
                                        tabNumber = 3;
                                    }
                                    else if (attributeValue.Length > 22 && attributeValue.Length <= 29)
                                    {
                                        tabNumber = 2;
                                    }
                                    else if (attributeValue.Length > 29)
                                    {
                                        tabNumber = 1;
                                    }

                                    var tabCharcters = GenerateTabCharacters(tabNumber);
                                    tableRow.Append(tabCharcters);
                                }
                            }

                            builder.AppendLine(tableRow.ToString());
                        }
                        else
                        {
                            // Custom text in test mode renders the current content once with no
                            // row wrappers.
                            var cc = content.GetCurrentContent();
                            if (cc != null)
                            {
                                var emailAction = _channelExecutionObject ?? GetChannelExecutionObject();
                                var customContent = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, cc, true, emailAction);
                                builder.AppendLine(content.GetCustomRowString(customContent));
                            }
                        }
                    }
                    else
                    {
                        var assetName = content.AttributeXMLName + "RS";
                        builder.AppendLine($"{{% for {assetName} in {content.AttributeXMLName} %}}");
                        if (content.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // Live text rows put one xml_attribute lookup per column on one line,
                            // each ending with TextColumnLength and separated by two tabs; untyped
                            // columns pass four empty arguments first so the width stays in the
                            // same position.
                            var attributeFormatting = new StringBuilder(MergeChannelCapacity);
                            foreach (var column in content.Columns)
                            {
                                var atributeName = this.ReformatAttributeName(column.Attribute);
                                string attributeString = string.Empty;
                                if (column.Attribute.DataType == ColumnDataType.DateTime || column.Attribute.DataType == ColumnDataType.Date)
                                {
                                    attributeString = $"{{{{xml_attribute({assetName}, '{atributeName}', 'date', '{emailTemplate.SystemDateFormat}','','{CultureInfo.CurrentCulture.Name}', {column.TextColumnLength})}}}}";
                                }
                                else if (column.Attribute.DataType == ColumnDataType.Time)
                                {
                                    attributeString = $"{{{{xml_attribute({assetName}, '{atributeName}', 'time', 'HH:mm:ss','','{CultureInfo.CurrentCulture.Name}', {column.TextColumnLength})}}}}";
                                }
                                else if (column.Attribute.DataType == ColumnDataType.Decimal || column.Attribute.DataType == ColumnDataType.Money)
                                {
                                    attributeString = $"{{{{xml_attribute({assetName}, '{atributeName}', 'currency', '#.00','','{CultureInfo.CurrentCulture.Name}', {column.TextColumnLength})}}}}";
                                }
                                else
                                {
                                    attributeString = $"{{{{xml_attribute({assetName}, '{atributeName}', '', '', '', '', {column.TextColumnLength})}}}}";
                                }

                                attributeFormatting.Append(attributeString);

                                if (column != content.Columns.Last())
                                {
                                    attributeFormatting.Append("\t\t");
                                }
                            }
                            builder.AppendLine(attributeFormatting.ToString());
                        }
                        else
                        {
                            var cc = content.GetCurrentContent();
                            if (cc != null)
                            {
                                var emailAction = _channelExecutionObject ?? GetChannelExecutionObject();

                                // Same save, force and restore of the row-mode flags as the HTML
                                // custom row, but the rendered content is appended without row
                                // wrappers.
                                bool _isCustomTableTaggingEntryValue = _isCustomTableTaggingEnabled;
                                string _customTableRowSetVarEntryValue = _customTableRowSetVar;
                                string customContent;
                                try
                                {
                                    _isCustomTableTaggingEnabled = true;
                                    _customTableRowSetVar = assetName;
                                    customContent = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, cc, false, emailAction);
                                    _isCustomTableTaggingEnabled = _isCustomTableTaggingEntryValue;
                                    _customTableRowSetVar = _customTableRowSetVarEntryValue;
                                }
                                catch (Exception exception)
                                {
                                    _isCustomTableTaggingEnabled = _isCustomTableTaggingEntryValue;
                                    _customTableRowSetVar = _customTableRowSetVarEntryValue;
                                    LoggerHelper.HandleException(exception, "Business Error");
                                    throw;
                                }
                                builder.AppendLine(customContent);
                            }
                        }

                        builder.AppendLine("{% endfor %}");
                    }
                }

                // Footers mirror headers; a default HTML table instead gets GetFooterString with
                // empty content, and a default text table gets no footer.
                if (content.DisplayMode == RepeaterDisplayMode.CustomHTML || content.DisplayMode == RepeaterDisplayMode.CustomText)
                {
                    var emailAction = _channelExecutionObject ?? GetChannelExecutionObject();
                    if (content.IsCustomFooterRequired)
                    {
                        var customFooter = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, content.GetCurrentCustomFooter(), isTestFulfillment, emailAction);
                        if (content.DisplayMode == RepeaterDisplayMode.CustomHTML)
                        {
                            builder.Append(content.GetFooterString(customFooter));
                        }
                        else if (content.DisplayMode == RepeaterDisplayMode.CustomText &&
                                 !string.IsNullOrEmpty(customFooter))
                        {
                            builder.AppendLine(customFooter);
                        }
                    }
                }
                else if (isHtml)
                {
                    builder.AppendLine(content.GetFooterString(string.Empty));
                }

                builder.Append(AssetEndTag);

                // A nested table returns its markup inline so it becomes part of the enclosing
                // entry.
                if (isDynamicTableContent)
                {
                    return builder.ToString();
                }
                // The outermost table is stored once under its ID in n form plus _tbl and the
                // suffix, the nesting flag is cleared for the next top-level object, and the
                // caller gets {{id}} in its place.
                var tableContentId = $"{content.ID:n}_tbl{templateSuffix}";

                if (DynamicContentList.All(rec => rec.ContentId != tableContentId))
                {
                    DynamicContentList.Add(new RecipientDynamicData
                    {
                        ContentId = tableContentId,
                        Content = builder.ToString()
                    });
                }

                _isInsideDynamicContent = false;
                return "{{" + tableContentId + "}}";
            }

            // Dynamic content becomes one if/elsif/else chain; nesting, registration and flag
            // handling follow the table branch, with a _dyc id.
            if (embeddedObject is DynamicContent)
            {
                var dc = (DynamicContent)embeddedObject;
                var builder = new StringBuilder(MergeChannelCapacity);
                bool first = true;
                bool isNestedDynamicContent = false;

                if (!_isInsideDynamicContent)
                {
                    _isInsideDynamicContent = true;
                }
                else
                {
                    isNestedDynamicContent = true;
                }

                builder.AppendLine(DynamicAssetBeginTag);

                // Items marked IsDefault are skipped here; the else branch comes only from
                // DefaultContent. The first written condition opens with {% if and later ones with
                // {% elsif.
                foreach (var content in dc.ContentList)
                {
                    if (!content.IsDefault)
                    {
                        var singleIf = "{% elsif ";
                        if (first)
                        {
                            singleIf = "{% if ";
                        }
                        // Value matching applies when the block is not filter based and the item
                        // lists attribute values or model bands; the compared field depends on the
                        // selection mode.
                        if (!dc.IsFilterBasedDynamicContent && (content.AttributeValues.Count > 0 || content.ModelBands.Count > 0))
                        {
                            var attributeColumn = string.Empty;
                            var attributeDateFormat = String.Empty;
                            var attributeColumnType = ColumnDataType.None;
                            if (dc.ContentSelectionMode == DynamicContentMode.Attribute)
                            {
                                attributeColumn = this.ReformatAttributeName(dc.AttributeSwitch);
                                attributeColumnType = dc.AttributeSwitch.DataType;
                                if (isTestFulfillment)
                                {
                                    // In test fulfillment the switch name is mapped through
                                    // _attributeSwitchNames, with the reformatted name passed as
                                    // its second argument.
                                    attributeColumn = _attributeSwitchNames.NameFor(dc.AttributeSwitch, attributeColumn);
                                }
                                // A format on the switch attribute supplies the pattern used below
                                // to print the compared values.
                                if (GetContentFormat(dc.AttributeSwitch, emailTemplate) is IAttributeContentFormat dtFormat)
                                {
                                    attributeDateFormat = dtFormat.GetSystemFormat(emailTemplate.SystemDateFormat);
                                }
                            }
                            else if (dc.ContentSelectionMode == DynamicContentMode.ModelProject)
                            {
                                // Model projects compare against a field named like a
                                // model-project attribute built from the switch model's name,
                                // treated as untyped.
                                attributeColumn = this.ReformatAttributeName(new AttributeModelProject { Name = dc.ModelSwitch.Name });
                                attributeColumnType = ColumnDataType.None;
                            }
                            else if (dc.ContentSelectionMode == DynamicContentMode.DataflowTemplate)
                            {
                                // Dataflow templates compare against the fixed field OutputName;
                                // any other mode leaves the field name empty.
                                attributeColumn = "OutputName";
                            }

                            var fieldname = $"xml_attribute({_customTableRowSetVar}, '{attributeColumn}')";
                            // Inside a custom repeater row the field is read from the row
                            // variable; otherwise the bare column name is compared.
                            var fieldValue = _isCustomTableTaggingEnabled && !string.IsNullOrWhiteSpace(_customTableRowSetVar) ? fieldname : attributeColumn;

                            var attributeCondition = String.Empty;

                            // Each value adds one equality test; the first carries the if or elsif
                            // opener and the rest start with or. A test is written out with a line
                            // break only when the next one is built, and the last gets %} after
                            // the loop, e.g. values A and B on Region give {% if Region == 'A', a
                            // new line, then or Region == 'B' %}.
                            if (dc.ContentSelectionMode == DynamicContentMode.ModelProject)
                            {
                                foreach (var band in content.ModelBands)
                                {
                                    if (!String.IsNullOrEmpty(attributeCondition))
                                    {
                                        builder.AppendLine(attributeCondition);
                                    }

                                    var delimiter = string.Empty;
                                    // A null band or band name compares against an empty string.
                                    if (band != null && band.Name != null)
                                    {
                                        delimiter = band.Name;
                                    }
                                    attributeCondition = $"{singleIf}{fieldValue} == {"'"}{TrimOrEscapeDynamicContentValue(delimiter)}{"'"}";
                                    singleIf = " or ";
                                }
                            }
                            else
                            {
                                foreach (var value in content.AttributeValues)
                                {
                                    if (!String.IsNullOrEmpty(attributeCondition))
                                    {
                                        builder.AppendLine(attributeCondition);
                                    }

                                    var delimiter = String.Empty;
                                    // The compared text follows the field's printed form: dates
                                    // use the switch format or else the template date format, and
                                    // numbers use the switch format or else #.0000 in the current
                                    // culture, e.g. 12.5 gives 12.5000 and 0.5 gives .5000; a null
                                    // value compares against an empty string.
                                    switch (attributeColumnType)
                                    {
                                        case ColumnDataType.DateTime:
                                        case ColumnDataType.Time:
                                        case ColumnDataType.Date:
                                            if (value?.Value is DateTime dateTimeValue)
                                            {
                                                delimiter = dateTimeValue.ToString(String.IsNullOrWhiteSpace(attributeDateFormat) ? emailTemplate.SystemDateFormat : attributeDateFormat);
                                            }
                                            break;
                                        case ColumnDataType.Decimal:
                                        case ColumnDataType.Money:
                                            if (value?.Value != null)
                                            {
                                                var convertedDecimal = Convert.ToDecimal(value.Value);
                                                delimiter = convertedDecimal.ToString(String.IsNullOrWhiteSpace(attributeDateFormat) ? "#.0000" : attributeDateFormat);
                                            }
                                            break;
                                        default:
                                            if (value?.Value != null)
                                            {
                                                delimiter = value.Value.ToString();
                                            }
                                            break;
                                    }

                                    // Every compared value goes through
                                    // TrimOrEscapeDynamicContentValue before it is placed between
                                    // single quotes.
                                    attributeCondition = $"{singleIf}{fieldValue} == {"'"}{TrimOrEscapeDynamicContentValue(delimiter)}{"'"}";
                                    singleIf = " or ";
                                }
                            }
                            builder.Append(attributeCondition + " %}");
                        }
                        else
                        {
                            // Filter-based blocks, and items without values or bands, test a flag
                            // column against 'Y', e.g. {% if IsVip == 'Y' %}; the doubled brace in
                            // the format string prints a single closing brace.
                            var attributeFlag = content.GetAttributeFlag();
                            if (attributeFlag != null)
                            {
                                var fieldname = $"xml_attribute({_customTableRowSetVar}, '{attributeFlag.DatabaseColumnName}')";
                                var fieldValue = _isCustomTableTaggingEnabled && !string.IsNullOrWhiteSpace(_customTableRowSetVar) ? fieldname : attributeFlag.DatabaseColumnName;
                                builder.AppendFormat("{0}{1} == {2}Y{2} %}}", singleIf, fieldValue, "'");
                            }
                        }

                        // The item's content is rendered recursively; with the nesting flag set,
                        // nested tables and dynamic blocks come back as inline markup.
                        builder.Append(GenerateContentTag(content.Content, isHtml, isTestFulfillment));
                        first = false;
                    }
                }

                // DefaultContent goes after {% else %} when a condition was opened; with no
                // conditions it is written alone, unconditioned.
                if (dc.DefaultContent != null)
                {
                    if (!first)
                    {
                        builder.Append("{% else %}");
                        builder.Append(GenerateContentTag(dc.DefaultContent, isHtml, isTestFulfillment));
                    }
                    else
                    {
                        builder.Append(GenerateContentTag(dc.DefaultContent, isHtml, isTestFulfillment));
                    }
                }

                // endif is written only when an if was opened, matching the else logic above.
                if (!first)
                {
                    builder.Append("{% endif %}");
                }
                builder.Append(AssetEndTag);

                // Nested blocks return their markup inline; the outermost is stored once under its
                // ID in n form plus _dyc and the suffix.
                if (isNestedDynamicContent)
                {
                    return builder.ToString();
                }
                var dynamicContentId = $"{dc.ID:n}_dyc{templateSuffix}";

                if (DynamicContentList.All(rec => rec.ContentId != dynamicContentId))
                {
                    DynamicContentList.Add(new RecipientDynamicData
                    {
                        ContentId = dynamicContentId,
                        Content = builder.ToString()
                    });
                }

                // Cleared only on the outermost call, so the next top-level object starts outside
                // any block.
                _isInsideDynamicContent = false;

                return "{{" + dynamicContentId + "}}";
            }

            // Inserts whose TypeName is HandwritingioInsert in any letter case become an img whose
            // src is the qualified field name built from the insert's generated attribute name;
            // other inserts fall through to the base class.
            if (embeddedObject is IContentInsert && String.Equals(embeddedObject.TypeName, "HandwritingioInsert", StringComparison.InvariantCultureIgnoreCase))
            {
                var insert = (IContentInsert)embeddedObject;
                if (insert != null)
                {
                    var reformattedContent = EmailData.QualifyFieldName(LuxSciHelper.ReformatAttributeName(insert.GenerateAttributeName()));
                    return "<img src=\"" + reformattedContent + "\" />";
                }
            }

            // Remaining object types go to the base implementation with the same arguments.
            return base.GenerateContentTag(embeddedObject, isHtml, isTestFulfillment, contentFormat);
        }
    }
}
