/*
 * Turns one embedded content object into the text an email template stores in its place. That text
 * can be personalization expressions in the %%= =%% inline and %%[ ]%% block script syntax, an img
 * element, a repeater loop, an IF/ELSEIF chain, or markup from the base class. GenerateContentTag
 * tests the object's type in a fixed order and calls itself for table columns, dynamic content
 * items and default content, passing a null format to those calls. While a custom repeater row is
 * rendered through GetTextContentForChannel, the fields _isCustomTableTaggingEnabled and
 * _customTableRowSetVar are switched on. Attribute and dynamic-content tags generated inside that
 * row then read the current loop row instead of a subscriber variable, and both fields are
 * restored afterwards, including when rendering throws. Objects matched by no branch fall through
 * to the base implementation at the end, where HTML output has its links converted to redirects.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ActionInstanceExactTargetEmail : Process.Dataflow.ProcessInstance.ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Generate the tag for the content for this format based on the tag for PelneRexInsight
        /// </summary>
        /// <param name="isHTML">true if the content is HTML otherwise will be assumed to be Plain Text</param>
        /// <param name="isTestFulfillment">Is this a test fulfillment? When this is true, some tags will need to take actual values.</param>
        /// <param name="contentFormat">If not null, this is the format being sought for the content being generated.</param>
        public override string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment,
            IContentFormat contentFormat)
        {
            var action = ProcessAction as ActionChannelExecution;

            // Only a channel execution action carries the offer template and channel this method
            // relies on. Any other action kind gets the base behaviour for every object type,
            // including null.
            if (action == null)
            {
                return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
            }

            // The template can be null when the offer template is not an email template. Every
            // branch reads SystemDateFormat from it with ?.
            var template = action.OfferTemplate as EmailTemplate;

            // A null object produces no markup at all and never reaches the base call.
            if (embeddedObject == null)
            {
                return string.Empty;
            }
            
            if (embeddedObject is IAttribute)
            {
                var attribute = embeddedObject as IAttribute;
                // A meta item flagged to use a system variable is written as the text of its
                // default value, with no expression or formatting around it, even in test
                // fulfillment.
                if (attribute is AttributeMetaItem metaItem && metaItem.ParameterValue != null && metaItem.ParameterValue.UseSystemVariable)
                {
                    return metaItem.ParameterValue.DefaultValue.ToString();
                }

                // The reformatted name is the script variable name. A test fulfillment swaps in
                // ResolveTestFieldName's result instead, so the tag can take actual values.
                var attributeName = ReformatAttributeName(attribute);
                if (isTestFulfillment)
                {
                    attributeName = ResolveTestFieldName(attribute);
                }

                // Outside a repeater the value is read from the subscriber variable, e.g.
                // attribute FirstName gives v(@FirstName). Inside a custom repeater row, where the
                // two tagging fields are set further down, it becomes
                // Field(Row(@OrdersRS,@a),"FirstName_att"), reading the current row of the loop.
                var tag = $"v(@{attributeName})";
                if (_isCustomTableTaggingEnabled && !String.IsNullOrWhiteSpace(_customTableRowSetVar))
                {
                    tag = $"Field(Row(@{_customTableRowSetVar},@a),\"{attributeName}_att\")";
                }

                // An explicit content format takes precedence over the data-type defaults below,
                // and the decimal format is checked before the general attribute format. Currency
                // uses the current culture's name and the decimal count: culture en-GB with 2
                // places gives %%=FormatCurrency(v(@Price),"en-GB","2")=%%. Other decimal styles
                // go through Format with the format's system pattern.
                if (contentFormat is DecimalAttributeFormat decimalFormat)
                {
                    if (decimalFormat.DecimalDisplay == DecimalStyle.Currency)
                    {
                        return $"%%=FormatCurrency({tag},\"{System.Globalization.CultureInfo.CurrentCulture.Name}\",\"{decimalFormat.NumberOfDecimalPlaces}\")=%%";
                    }
                    else
                    {
                        return $"%%=Format({tag},\"{decimalFormat.GetSystemFormat(template?.SystemDateFormat)}\")=%%";
                    }
                }
                else if (contentFormat is IAttributeContentFormat attributeFormat)
                {
                    // Any other attribute format supplies its own pattern, given the template's
                    // system date format; without an email template that argument is null.
                    var dateFormat = attributeFormat.GetSystemFormat(template?.SystemDateFormat);
                    return $"%%=Format({tag},\"{dateFormat}\")=%%";
                }
                else if (attribute.DataType == ColumnDataType.Date || attribute.DataType == ColumnDataType.DateTime)
                {
                    // Without a format, the data type decides. Dates and date-times use the
                    // template's system date format, times a fixed 24-hour pattern, and doubles
                    // and money two decimals. Every other type is emitted unformatted, as in
                    // %%=v(@Name)=%%.
                    return $"%%=Format({tag},\"{template?.SystemDateFormat}\")=%%";
                }
                else if (attribute.DataType == ColumnDataType.Time)
                {
                    return $"%%=Format({tag},\"HH:mm:ss\")=%%";
                }
                else if (attribute.DataType == ColumnDataType.Double || attribute.DataType == ColumnDataType.Money)
                {
                    return $"%%=Format({tag},\"#0.00\")=%%";
                }
                else
                {
                    return $"%%={tag}=%%";
                }
            }

            // Image handling covers three kinds of object: image content, external files whose
            // subtype is Image (compared case-insensitively), and realtime-activated web dynamic
            // content. Each ends in a single img element unless the format asks for the URL alone.
            if (embeddedObject is Process.Interactions.Offers.IImageContent || 
                (embeddedObject is ExternalFileObject && string.Equals(embeddedObject.SubTypeName, "Image", StringComparison.InvariantCultureIgnoreCase)) ||
                (embeddedObject is IWebDynamicContent && (embeddedObject as IWebDynamicContent).IsOutboundRealtimeActivated))
            {
                string altText;
                string url;
                ImageContentFormat imageFormat = null;

                // if the image is a realtime dynamic image
                if (embeddedObject is IWebDynamicContent realtimeContent)
                {
                    // Any object reaching here that is web dynamic content takes this path. Its
                    // URL comes from GetRealtimeDynamicImageURL and its alt text from the object's
                    // name. No image format is set, so no id, class or style attribute is written.
                    url = GetRealtimeDynamicImageURL(realtimeContent, contentFormat);
                    altText = embeddedObject.Name;
                }
                else
                {
                    // Other images must already be in _uploadedImages, matched by ID; when no
                    // upload matches, the base class renders the object instead.
                    var image = _uploadedImages.Where(upl => upl.ImageID == embeddedObject.ID).FirstOrDefault();

                    if (image == null)
                    {
                        return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
                    }

                    altText = image.Name;
                    url = image.URL;
                    if (image.Format != null)
                    {
                        imageFormat = image.Format;
                    }

                    // RenderURLOnly returns just the uploaded URL wrapped in double quotes, with
                    // no img element and none of the attributes built below.
                    if (imageFormat?.RenderURLOnly == true)
                    {
                        return $"\"{image.URL}\"";
                    }
                }

                // Building the element through XElement escapes the attribute values, and
                // DisableFormatting at the end keeps the markup on one line.
                var htmltag = new XElement("img");
                htmltag.SetAttributeValue("src", url);

                if (!string.IsNullOrWhiteSpace(imageFormat?.HTML_ID))
                {
                    htmltag.SetAttributeValue("id", imageFormat.HTML_ID);
                }

                if (!string.IsNullOrWhiteSpace(imageFormat?.HTML_Class))
                {
                    htmltag.SetAttributeValue("class", imageFormat.HTML_Class);
                }

                // Alt text from the format wins when it is not blank; otherwise the upload's name
                // or the dynamic object's name is used.
                if (!string.IsNullOrWhiteSpace(imageFormat?.AltText))
                {
                    htmltag.SetAttributeValue("alt", imageFormat.AltText);
                }
                else
                {
                    htmltag.SetAttributeValue("alt", altText);
                }

                var cssStyle = (string)null;

                if (imageFormat != null)
                {
                    // The format's own CSSStyle is the starting point, and derived properties go
                    // through AddIfNotExists. A border of 0 or less adds border-width 0px. A
                    // positive border such as 2 adds border-style solid and border-width 2px. A
                    // null border adds neither.
                    var cssStyleHelper = new CSSStyleHelper(imageFormat.CSSStyle);
                    if (imageFormat.Border != null)
                    {
                        if (imageFormat.Border <= 0)
                        {
                            cssStyleHelper.AddIfNotExists("border-width", "0px");
                        }
                        else
                        {
                            cssStyleHelper.AddIfNotExists("border-style", "solid");
                            cssStyleHelper.AddIfNotExists("border-width", $"{imageFormat.Border}px");
                        }
                    }
                    // Float comes from the alignment enum member's name in lower case, e.g. Left
                    // becomes left.
                    cssStyleHelper.AddIfNotExists("float", imageFormat.Alignment.ToString().ToLower());

                    cssStyle = cssStyleHelper.GetCSSString();
                }

                // The style attribute is written only when the combined CSS is not blank, so it is
                // never written when there is no image format.
                if (!string.IsNullOrWhiteSpace(cssStyle))
                {
                    htmltag.SetAttributeValue("style", cssStyle);
                }

                return htmltag.ToString(SaveOptions.DisableFormatting);
            }
            else if (embeddedObject is PersonalizedLink)
            {
                var personLink = embeddedObject as PersonalizedLink;

                // Personalized links are generated as text or HTML to match the content, then
                // passed through GetChannelContent for this channel with the same test flag.
                if (!isHTML)
                {
                    return personLink.GenerateText(false).GetChannelContent(this, false, isTestFulfillment);
                }
                else
                {
                    return personLink.GenerateHTML(false, false).GetChannelContent(this, false, isTestFulfillment);
                }
            }
            else if (embeddedObject is DynamicTableContent)
            {
                var dynamicTable = embeddedObject as DynamicTableContent;

                // Repeater output is assembled in this order: the HTML table definition (HTML
                // only), the custom header, then the text table definition (text only). The row
                // section follows: one sample row for test fulfillment, or a script FOR loop over
                // the row set otherwise. The footer comes last.
                var tableDeclaration = new StringBuilder(128);

                if (isHTML)
                {
                    dynamicTable.GetHTMLTableDefinition(tableDeclaration);
                }

                if (dynamicTable.DisplayMode == RepeaterDisplayMode.CustomHTML ||
                    dynamicTable.DisplayMode == RepeaterDisplayMode.CustomText)
                {
                    // The cached channel execution object is used when present; otherwise
                    // GetChannelExecutionObject supplies one. The header is rendered as channel
                    // text with the test flag. It is then wrapped by GetHeaderString for custom
                    // HTML, or written as its own line for custom text when it is not empty.
                    var channelExecution = this._channelExecutionObject ?? GetChannelExecutionObject();
                    if (dynamicTable.IsCustomHeaderRequired)
                    {
                        var customHeaderContent = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel,
                            dynamicTable.GetCurrentCustomHeader(), isTestFulfillment, channelExecution);

                        if (dynamicTable.DisplayMode == RepeaterDisplayMode.CustomHTML)
                        {
                            tableDeclaration.Append(dynamicTable.GetHeaderString(customHeaderContent));
                        }
                        else if (dynamicTable.DisplayMode == RepeaterDisplayMode.CustomText)
                        {
                            if (!string.IsNullOrEmpty(customHeaderContent))
                                tableDeclaration.AppendLine(customHeaderContent);
                        }
                    }
                }

                if (isHTML)
                {
                    // if this is a test fulfillment
                    if (isTestFulfillment)
                    {
                        // if this is table style repeater row
                        if (dynamicTable.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // Test fulfillment of a table-style repeater writes a single row.
                            // Lines without an attribute are copied as they are. Lines with one
                            // are composite format strings whose {0} receives the attribute's own
                            // tag, from a recursive call with the test flag still set and no
                            // content format.
                            foreach (var textLine in dynamicTable.GetHTMLTableContentFormatStrings())
                            {
                                if (textLine.Attribute == null)
                                {
                                    tableDeclaration.AppendLine(textLine.Text);
                                }
                                else
                                {
                                    tableDeclaration.AppendFormat(textLine.Text, GenerateContentTag(textLine.Attribute,
                                        isHTML, isTestFulfillment, null)).AppendLine();
                                }
                            }
                        }
                        else // if this is custom row repeater
                        {
                            // A custom row is rendered once through the channel with the test flag
                            // true. It is wrapped in the row opening and closing strings unless
                            // the mode is custom text.
                            var rowContent = dynamicTable.GetCurrentContent();
                            if (rowContent != null)
                            {
                                var channelExecution = this._channelExecutionObject ?? GetChannelExecutionObject();
                                
                                var textLine = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel,
                                    rowContent, true, channelExecution);
                                if (dynamicTable.DisplayMode != RepeaterDisplayMode.CustomText)
                                {
                                    tableDeclaration.Append(dynamicTable.GetCustomRowOpeningString());
                                }
                                tableDeclaration.Append(dynamicTable.GetCustomRowString(textLine));
                                if (dynamicTable.DisplayMode != RepeaterDisplayMode.CustomText)
                                {
                                    tableDeclaration.Append(dynamicTable.GetCustomRowClosingString());
                                }
                            }
                        }
                    }
                    else // if this is an actual fulfillment
                    {
                        // The row set variable is the attribute XML name plus RS, e.g. Orders
                        // gives @OrdersRS, and the loop variable @a indexes its rows. Every
                        // Field(Row(...)) expression produced inside the loop uses this same name.
                        var repeaterName = string.Format("{0}RS", dynamicTable.AttributeXMLName);

                        tableDeclaration.AppendLine("%%[");
                        // Custom HTML rows are grouped into blocks. @RepColCount counts the rows
                        // placed in the current block and is declared and set to 0 before the loop
                        // starts.
                        if (dynamicTable.DisplayMode == RepeaterDisplayMode.CustomHTML)
                        {
                            tableDeclaration.AppendLine("VAR @RepColCount");
                            tableDeclaration.AppendLine("SET @RepColCount = 0");
                        }
                        // With AttributeXMLName Orders the loop header reads %%[, then FOR @a = 1
                        // TO RowCount(@OrdersRS) DO, then ]%%, each on its own line.
                        tableDeclaration.AppendFormat("FOR @a = 1 TO RowCount(@{0}) DO", repeaterName)
                            .AppendLine();
                        tableDeclaration.AppendLine("]%%");

                        // if this is table style repeater
                        if (dynamicTable.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // Each format-string line with an attribute fills its {0} placeholder
                            // with Field(Row(@RS,@a),"name_att"). The expression is wrapped in
                            // Format with the system date format for dates, a 24-hour pattern for
                            // times, and a two-decimal pattern for doubles and money; other types
                            // are left unformatted.
                            foreach (var textLine in dynamicTable.GetHTMLTableContentFormatStrings())
                            {
                                if (textLine.Attribute == null)
                                {
                                    tableDeclaration.AppendLine(textLine.Text);
                                }
                                else if (textLine.Attribute.DataType == ColumnDataType.DateTime ||
                                         textLine.Attribute.DataType == ColumnDataType.Date)
                                {
                                    tableDeclaration.AppendFormat(textLine.Text,
                                        string.Format("%%=Format(Field(Row(@{0},@a),\"{1}_att\"),\"{2}\")=%%",
                                            repeaterName, ReformatAttributeName(textLine.Attribute),
                                            template?.SystemDateFormat)).AppendLine();
                                }
                                else if (textLine.Attribute.DataType == ColumnDataType.Time)
                                {
                                    tableDeclaration.AppendFormat(textLine.Text,
                                        string.Format("%%=Format(Field(Row(@{0},@a),\"{1}_att\"),\"{2}\")=%%",
                                            repeaterName, ReformatAttributeName(textLine.Attribute),
                                            "HH:mm:ss")).AppendLine();
                                }
                                else if (textLine.Attribute.DataType == ColumnDataType.Double ||
                                         textLine.Attribute.DataType == ColumnDataType.Money)
                                {
                                    tableDeclaration.AppendFormat(textLine.Text,
                                        string.Format("%%=Format(Field(Row(@{0},@a),\"{1}_att\"),\"{2}\")=%%",
                                            repeaterName, ReformatAttributeName(textLine.Attribute),
                                            "#.00")).AppendLine();
                                }
                                else
                                {
                                    tableDeclaration.AppendFormat(textLine.Text,
                                        string.Format("%%=Field(Row(@{0},@a),\"{1}_att\")=%%", repeaterName,
                                            ReformatAttributeName(textLine.Attribute))).AppendLine();
                                }
                            }
                        }
                        else // if this is custom row repeater
                        {
                            var rowContent = dynamicTable.GetCurrentContent();
                            if (rowContent != null)
                            {
                                var channelExecution = this._channelExecutionObject ?? GetChannelExecutionObject();

                                // The counter is incremented for each row, and the opening string
                                // is emitted only when it equals 1. With CustomHTMLNumberColumns
                                // of 3, rows 1 to 3 share one opening and closing, and row 4
                                // starts a new block after the reset further down.
                                if (dynamicTable.DisplayMode == RepeaterDisplayMode.CustomHTML)
                                {
                                    tableDeclaration.AppendLine("%%[SET @RepColCount = ADD(@RepColCount,1)");
                                    tableDeclaration.AppendLine("IF @RepColCount == 1 THEN]%%");
                                    tableDeclaration.AppendLine(dynamicTable.GetCustomRowOpeningString());
                                    tableDeclaration.AppendLine("%%[ENDIF]%%");
                                }


                                // The previous tagging state is saved so it can be restored on
                                // both the success and the exception path. While the state is set,
                                // attribute and dynamic content tags generated for this row read
                                // Field(Row(@RS,@a),...) instead of subscriber variables.
                                var oldIsCustomTableTaggingEnabled = _isCustomTableTaggingEnabled;
                                var oldCustomTableRowSetVar = _customTableRowSetVar;
                                string textLine;
                                try
                                {
                                    _isCustomTableTaggingEnabled = true;
                                    _customTableRowSetVar = repeaterName;

                                    //Collect all href values that starts with a column tag
                                    IList<string> columnTags = null;
                                    var isValidLinkTagFormat = true;
                                    try
                                    {
                                        // Parsing the row content as XML needs a single
                                        // well-formed root element. From it, the href of every
                                        // anchor descendant whose trimmed value starts with an
                                        // inline %%= expression is collected. Any parse failure
                                        // only marks the content as unusable for the link pass
                                        // below.
                                        columnTags = XElement.Parse(rowContent.Content).Descendants("a").Select(x => x.Attribute("href")?.Value).Where(x => x?.Trim().StartsWith("%%=") ?? false).ToArray();
                                    }
                                    catch (Exception) { isValidLinkTagFormat = false; }

                                    // Links whose href is itself an expression are handled
                                    // separately. Each is swapped for a placeholder and fulfilled
                                    // on its own, then put back after the row content is rendered,
                                    // so the row rendering sees only the placeholder in those
                                    // hrefs.
                                    if (isValidLinkTagFormat && columnTags != null && columnTags.Any())
                                    {
                                        var index = 0;
                                        var columnTagDict = new Dictionary<string, string>();

                                        foreach (var tag in columnTags)
                                        {
                                            // Each collected href becomes a temporary text content
                                            // holding only that href. Every embedded object of the
                                            // row whose tag occurs within the href is embedded
                                            // into it, and the linked object with the matching tag
                                            // name keeps the original key.
                                            var tempTextContent = new Process.Interactions.Offers.TextContent() { Content = tag };
                                            var foundEmbeddedObject = false;

                                            //Check for embedded object with corresponding tag
                                            foreach (var embeddedObjectItem in rowContent.GetAllEmbeddedObjects())
                                            {
                                                if (tag.Contains(embeddedObjectItem.Tag))
                                                {
                                                    foundEmbeddedObject = true;
                                                    tempTextContent.EmbedObject(embeddedObjectItem.LinkedObject, false);
                                                    
                                                    var embeddedObj = tempTextContent.EmbeddedObjects.LinkedObjects.FirstOrDefault(x => x.TagName == embeddedObjectItem.TagName);
                                                    if (embeddedObj != null) 
                                                        embeddedObj.Key = embeddedObjectItem.Key;
                                                }
                                            }

                                            if (foundEmbeddedObject)
                                            {
                                                // Matched hrefs are numbered from link_0 in the
                                                // order they were collected; Replace changes every
                                                // occurrence of that href in the row content.
                                                var tagName = $"link_{index}";
                                                rowContent.Content = rowContent.Content.Replace(tag, tagName); //replace the actual tag with the tagname

                                                //fulfill and stamp embedded object
                                                var fulfilledTag = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, 
                                                    tempTextContent, isTestFulfillment, channelExecution);

                                                // The fulfilled link is stripped of its %%= and =%%
                                                // markers and its double quotes become single
                                                // quotes, then it is wrapped once more in %%= =%%.
                                                // This lets it sit inside a double-quoted href:
                                                // %%=RedirectTo("x")=%% ends up as
                                                // %%=RedirectTo('x')=%%.
                                                fulfilledTag = fulfilledTag.Replace("%%=", "").Replace("=%%", "").Replace("\"", "'"); //(Remove "%%= =%%" & replace " with ')
                                                columnTagDict[tagName] = $"%%={fulfilledTag}=%%"; //store the fulfilled tag in a dict

                                                index++;
                                            }
                                        }

                                        // The row is rendered with the placeholders still in
                                        // place, and each placeholder is then replaced by its
                                        // stored fulfilled expression.
                                        textLine = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, rowContent, isTestFulfillment, channelExecution);

                                        //get stored fulfilled link tags from dict
                                        foreach (var item in columnTagDict)
                                        {
                                            //reapply previously fulfilled tags
                                            textLine = textLine.Replace(item.Key, item.Value);
                                        }
                                    }
                                    else
                                    {
                                        // Without well-formed XML or any expression links, the row
                                        // is rendered directly. This branch is never a test
                                        // fulfillment, so false here matches the test flag.
                                        textLine = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, rowContent, false, channelExecution);
                                    }

                                    _isCustomTableTaggingEnabled = oldIsCustomTableTaggingEnabled;
                                    _customTableRowSetVar = oldCustomTableRowSetVar;
                                }
                                catch (Exception ex)
                                {
                                    // On failure the saved tagging state is restored before
                                    // logging and rethrowing, so tags generated later are not
                                    // rendered as row fields.
                                    _isCustomTableTaggingEnabled = oldIsCustomTableTaggingEnabled;
                                    _customTableRowSetVar = oldCustomTableRowSetVar;
                                    LoggerHelper.HandleException(ex, "Business Error");
                                    throw;
                                }
                                    
                                // After each row's content, the closing check runs. Once
                                // @RepColCount reaches CustomHTMLNumberColumns, the closing string
                                // is written and the counter goes back to 0.
                                tableDeclaration.AppendLine(dynamicTable.GetCustomRowString(textLine));
                                if (dynamicTable.DisplayMode == RepeaterDisplayMode.CustomHTML)
                                {
                                    tableDeclaration.AppendFormat(
                                            "%%[IF @RepColCount >= {0} THEN]%%",
                                            dynamicTable.CustomHTMLNumberColumns)
                                        .AppendLine();
                                    tableDeclaration.AppendLine(dynamicTable.GetCustomRowClosingString());
                                    tableDeclaration.AppendLine("%%[SET @RepColCount = 0]%%");
                                    tableDeclaration.AppendLine("%%[ENDIF]%%");
                                }
                            }
                        }

                        // These lines close the FOR loop opened above; in HTML each marker sits on
                        // its own line.
                        tableDeclaration.AppendLine("%%[");
                        tableDeclaration.AppendLine("NEXT @a");
                        tableDeclaration.AppendLine("]%%");

                    }
                }
                else // is text content
                {
                    // Text content has no HTML definition; its text table definition is written
                    // here, after any custom header.
                    dynamicTable.GetTextTableDefinition(tableDeclaration);

                    // if this is a test fulfillment
                    if (isTestFulfillment)
                    {
                        // if this is table style repeater
                        if (dynamicTable.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // Test fulfillment of a text table writes one row from subscriber
                            // variables v(@Name), formatted by data type like the HTML loop. Each
                            // column is padded and cut to a fixed width.
                            var dynamicRow = new StringBuilder(128);
                            foreach (var column in dynamicTable.Columns)
                            {
                                string customDate;

                                if (column.Attribute.DataType == ColumnDataType.DateTime ||
                                    column.Attribute.DataType == ColumnDataType.Date)
                                {
                                    customDate = string.Format("Format(v(@{0}),\"{1}\")",
                                        ReformatAttributeName(column.Attribute), template?.SystemDateFormat);
                                }
                                else if (column.Attribute.DataType == ColumnDataType.Time)
                                {
                                    customDate = string.Format("Format(v(@{0}),\"{1}\")",
                                        ReformatAttributeName(column.Attribute), "HH:mm:ss");
                                }
                                else if (column.Attribute.DataType == ColumnDataType.Double ||
                                         column.Attribute.DataType == ColumnDataType.Money)
                                {
                                    customDate = string.Format("Format(v(@{0}),\"{1}\")",
                                        ReformatAttributeName(column.Attribute), "#.00");
                                }
                                else
                                {
                                    customDate = string.Format("v(@{0})", ReformatAttributeName(column.Attribute));
                                }

                                // PadRight gives TextColumnLength spaces (a single space for a
                                // length of 1 or less, and a negative length throws). The value
                                // and padding are concatenated and passed to SubString with
                                // TextColumnLength as its length, so "Bob" with length 6 becomes
                                // "Bob" followed by three spaces.
                                var strPadding = " ".PadRight(column.TextColumnLength);

                                dynamicRow.AppendFormat(
                                        "%%=SubString(Concat({0},\"{1}\" ),0,{2})=%%",
                                        customDate,
                                        strPadding,
                                        column.TextColumnLength.ToString())
                                    ;

                                // Columns are separated by tabs; the reference comparison with
                                // Columns.Last() leaves no tab after the final column.
                                if (column != dynamicTable.Columns.Last())
                                {
                                    dynamicRow.Append("\t");
                                }
                            }
                            tableDeclaration.AppendLine(dynamicRow.ToString());

                        }
                        else // if this is custom row repeater
                        {
                            var rowContent = dynamicTable.GetCurrentContent();
                            if (rowContent != null)
                            {
                                var channelExecution = this._channelExecutionObject ?? GetChannelExecutionObject();

                                // A custom text row in test fulfillment is rendered once with the
                                // test flag true and written through GetCustomRowString, with no
                                // opening or closing strings.
                                var textLine = GetTextContentForChannel(((ActionChannelExecution) ProcessAction).Channel, rowContent,
                                    true, channelExecution);
                                tableDeclaration.AppendLine(dynamicTable.GetCustomRowString(textLine));
                            }
                        }
                    }
                    else // if this is an actual fulfillment
                    {
                        // Actual text fulfillment uses the same FOR loop over
                        // @<AttributeXMLName>RS, but unlike the HTML loop its markers are appended
                        // without line breaks.
                        var repeaterName = string.Format("{0}RS", dynamicTable.AttributeXMLName);

                        tableDeclaration.Append("%%[");
                        tableDeclaration.AppendFormat("FOR @a = 1 TO RowCount(@{0}) DO", repeaterName);
                        tableDeclaration.Append("]%%");

                        // if this is a table style repeater
                        if (dynamicTable.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            var dynamicRow = new StringBuilder(128);
                            foreach (var column in dynamicTable.Columns)
                            {
                                var strPadding = " ".PadRight(column.TextColumnLength);

                                // Each column reads Field(Row(@RS,@a),"name_att") with no type
                                // formatting, then is padded and cut to the column width as in the
                                // test branch.
                                dynamicRow.AppendFormat(
                                    "%%=SubString(Concat(Field(Row(@{0},@a),\"{1}_att\"),\"{2}\" ),0,{3})=%%",
                                    repeaterName, ReformatAttributeName(column.Attribute),
                                    strPadding,
                                    column.TextColumnLength.ToString());

                                if (column != dynamicTable.Columns.Last())
                                {
                                    dynamicRow.Append("\t");
                                }
                            }
                            tableDeclaration.AppendLine(dynamicRow.ToString());
                        }
                        else // if this is custom row repeater
                        {
                            var rowContent = dynamicTable.GetCurrentContent();
                            if (rowContent != null)
                            {
                                var channelExecution = this._channelExecutionObject ?? GetChannelExecutionObject();

                                // This uses the same save, enable and restore pattern as the HTML
                                // custom row, but without the link placeholder pass. The rendered
                                // row is appended as a line as it is, without GetCustomRowString.
                                var oldIsCustomTableTaggingEnabled = _isCustomTableTaggingEnabled;
                                var oldCustomTableRowSetVar = _customTableRowSetVar;
                                string textLine;
                                try
                                {
                                    _isCustomTableTaggingEnabled = true;
                                    _customTableRowSetVar = repeaterName;
                                    
                                    textLine = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel,
                                        rowContent, false, channelExecution);

                                    _isCustomTableTaggingEnabled = oldIsCustomTableTaggingEnabled;
                                    _customTableRowSetVar = oldCustomTableRowSetVar;
                                }
                                catch (Exception ex)
                                {
                                    _isCustomTableTaggingEnabled = oldIsCustomTableTaggingEnabled;
                                    _customTableRowSetVar = oldCustomTableRowSetVar;
                                    LoggerHelper.HandleException(ex, "Business Error");
                                    throw;
                                }
                                    
                                tableDeclaration.AppendLine(textLine);
                            }
                        }
                        
                        tableDeclaration.Append("%%[");
                        tableDeclaration.Append("NEXT @a");
                        tableDeclaration.Append("]%%");
                    }
                }

                // Custom modes get the custom footer, rendered like the header, but only when
                // IsCustomFooterRequired is true. Other modes get GetFooterString with empty
                // content in HTML and no footer in text.
                if (dynamicTable.DisplayMode == RepeaterDisplayMode.CustomHTML ||
                    dynamicTable.DisplayMode == RepeaterDisplayMode.CustomText)
                {
                    var channelExecution = this._channelExecutionObject ?? GetChannelExecutionObject();
                    if (dynamicTable.IsCustomFooterRequired)
                    {
                        var customFooterContent = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel,
                            dynamicTable.GetCurrentCustomFooter(), isTestFulfillment, channelExecution);

                        if (dynamicTable.DisplayMode == RepeaterDisplayMode.CustomHTML)
                        {
                            tableDeclaration.Append(dynamicTable.GetFooterString(customFooterContent));
                        }
                        else if (dynamicTable.DisplayMode == RepeaterDisplayMode.CustomText)
                        {
                            if (!string.IsNullOrEmpty(customFooterContent))
                                tableDeclaration.AppendLine(customFooterContent);
                        }
                    }
                }
                else if (isHTML)
                {
                    tableDeclaration.AppendLine(dynamicTable.GetFooterString(string.Empty));
                }

                return tableDeclaration.ToString();
            }
            else if (embeddedObject is DynamicContent)
            {
                // Dynamic content becomes an IF/ELSEIF chain over the non-default items in list
                // order, each followed by its content's tag. An ELSE with the default content
                // follows when one is set, and a closing ENDIF is always appended.
                var dynamicContent = embeddedObject as DynamicContent;
                var isFirstCheck = true;

                var valueStatement = new StringBuilder(128);

                foreach (var item in dynamicContent.ContentList)
                {
                    if (item.IsDefault)
                        continue;

                    var logicOp = "%%[ELSEIF ";
                    if (isFirstCheck)
                        logicOp = "%%[IF ";

                    var valueString = string.Empty;

                    // Value conditions are used when the content is not filter based and the item
                    // has values for its mode: model bands in model project mode, attribute values
                    // in any other mode. Otherwise the item's attribute flag is tested in the else
                    // branch.
                    if (!dynamicContent.IsFilterBasedDynamicContent && 
                        ((dynamicContent.ContentSelectionMode != DynamicContentMode.ModelProject &&
                          item.AttributeValues.Count > 0) ||
                         (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject &&
                          item.ModelBands.Count > 0)))
                    {
                        var fieldName = string.Empty;
                        ColumnDataType dataType = 0;
                        switch (dynamicContent.ContentSelectionMode)
                        {
                            //Built In attributes
                            case DynamicContentMode.Attribute:
                                fieldName = ReformatAttributeName(dynamicContent.AttributeSwitch);
                                dataType = dynamicContent.AttributeSwitch.DataType;
                                break;
                            //Model band
                            case DynamicContentMode.ModelProject:
                                fieldName = ReformatAttributeName(new AttributeModelProject()
                                {
                                    Name = dynamicContent.ModelSwitch.Name
                                });
                                dataType = 0;
                                break;
                            case DynamicContentMode.DataflowTemplate:
                                fieldName = "OutputName";
                                dataType = 0;
                                break;
                        }

                        // Inside a custom repeater row the variable becomes the current row's
                        // field, as for plain attributes.
                        var variable = "@" + fieldName;

                        if (_isCustomTableTaggingEnabled &&
                            !String.IsNullOrWhiteSpace(_customTableRowSetVar))
                        {
                            variable = $"Field(Row(@{_customTableRowSetVar},@a),\"{fieldName}_att\")";
                        }

                        var tempString = string.Empty;
                        if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                        {
                            // Each condition line is held back one iteration so the last one can
                            // receive THEN on the same line. With variable @V and bands A and B
                            // the output is %%[IF  @V == "A", then a line break, then OR  @V ==
                            // "B" THEN]%%.
                            foreach (var band in item.ModelBands)
                            {
                                if (!string.IsNullOrEmpty(tempString))
                                    valueStatement.AppendLine(tempString);

                                tempString = $"{logicOp} {variable} == \"{band.Name}\"";
                                logicOp = "OR ";
                            }
                        }
                        else
                        {
                            foreach (var attValue in item.AttributeValues)
                            {
                                if (!string.IsNullOrEmpty(tempString))
                                    valueStatement.AppendLine(tempString);

                                var attributeValue = string.Empty;
                                var attributeValueQuote = ' ';
                                // Dates, date-times and times are written in the sortable
                                // yyyy-MM-ddTHH:mm:ss form inside double quotes. Integers, doubles
                                // and money are written bare as numbers, and anything else as its
                                // ToString in double quotes. A null value gives an empty value,
                                // still quoted for the quoted types.
                                switch (dataType)
                                {
                                    // if this is a Date Time
                                    case ColumnDataType.Date:
                                    case ColumnDataType.DateTime:
                                    case ColumnDataType.Time:
                                        // Convert the value to ISO 8601 style
                                        if (attValue.Value != null)
                                        {
                                            // The cast needs a boxed DateTime; a value of any
                                            // other type throws InvalidCastException here.
                                            var dt = (DateTime) attValue.Value;
                                            attributeValue = dt.ToString("s");
                                        }
                                        attributeValueQuote = '"';
                                        break;
                                    //numeric values should not be enclosed in double quotes
                                    case ColumnDataType.Integer:
                                    case ColumnDataType.Double:
                                    case ColumnDataType.Money:
                                        if (attValue.Value != null)
                                        {
                                            attributeValue = Convert.ToString(attValue.Value);
                                        }
                                        break;
                                    default:
                                        if (attValue.Value != null)
                                        {
                                            attributeValue = (attValue.Value).ToString();
                                        }
                                        attributeValueQuote = '"';
                                        break;
                                }

                                //escape quotes
                                if (attributeValue?.Contains('"') == true)
                                {
                                    // Double quotes inside a value are doubled, so say "hi"
                                    // becomes say ""hi"" inside the quoted literal.
                                    attributeValue = attributeValue.Replace("\"", "\"\"");
                                }

                                tempString =
                                    $"{logicOp} {variable} == {attributeValueQuote}{attributeValue}{attributeValueQuote}";
                                logicOp = "OR ";
                            }
                        }

                        valueStatement.AppendFormat("{0} THEN]%%", tempString);
                    }
                    else
                    {
                        // Filter-based items, and items without values for the mode, compare the
                        // item's attribute flag column with the value Y. When GetAttributeFlag
                        // returns null, no condition text is written for the item.
                        var attributeFlag = item.GetAttributeFlag();

                        if (attributeFlag != null)
                        {
                            var variable = "@" + attributeFlag.DatabaseColumnName;

                            if (_isCustomTableTaggingEnabled &&
                                !String.IsNullOrWhiteSpace(_customTableRowSetVar))
                            {
                                variable = $"Field(Row(@{_customTableRowSetVar},@a),\"{attributeFlag.DatabaseColumnName}_att\")";
                            }
                            
                            valueStatement.AppendFormat("{0} {1} == {2}Y{2} THEN]%%", logicOp, variable, '"');
                        }
                    }
                    // After the first non-default item, every later one opens with ELSEIF. Each
                    // item's content is rendered recursively with no format, so nested attributes
                    // or dynamic content produce their own tags.
                    isFirstCheck = false;
                    valueStatement.Append(
                        GenerateContentTag(item.Content, isHTML, isTestFulfillment, null));
                }

                if (dynamicContent.DefaultContent != null)
                {
                    valueStatement.Append("%%[ELSE]%%");
                    valueStatement.Append(GenerateContentTag(dynamicContent.DefaultContent, isHTML,
                        isTestFulfillment, null));
                }
                valueStatement.Append("%%[ENDIF]%%");

                return valueStatement.ToString();
            }
            else if (embeddedObject is ForwardToFriendInsert)
            {
                // The forward-to-a-friend insert keeps the base markup, and only its placeholder
                // href xxx is replaced by the %%ftaf_url%% personalization string.
                return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat)
                    .Replace(@"href=""xxx""", @"href=""%%ftaf_url%%""");
            }
            else if (embeddedObject is ForwardToSocialInsert)
            {
                var forwardTo = ((ForwardToSocialInsert)embeddedObject);
                var socialType = forwardTo.SocialChannel.ToString();
                // The region name falls back to Email content when the whole content is shared,
                // when there is no cell, or when the cell has no shared region name.
                var regionName = forwardTo.IsEntireContentShared || forwardTo.Cell == null || string.IsNullOrEmpty(forwardTo.Cell.SharedRegionName)
                    ? "Email content"
                    : forwardTo.Cell.SharedRegionName;

                string socialTypeid;
                string imageName;
                // Each social channel maps to an id string passed to GetSocialPublishURL and to a
                // default icon image name; unlisted channels take the same pair as Facebook.
                switch (forwardTo.SocialChannel)
                {
                    case eSocialChannel.Delicious:
                        socialTypeid = "2";
                        imageName = "social_default_delicious_icon";
                        break;
                    case eSocialChannel.Diggit:
                        socialTypeid = "3";
                        imageName = "social_default_diggit_icon";
                        break;
                    case eSocialChannel.Facebook:
                        socialTypeid = "1";
                        imageName = "social_default_facebook_icon";
                        break;
                    case eSocialChannel.Google:
                        socialTypeid = "6";
                        imageName = "social_default_google_icon";
                        break;
                    case eSocialChannel.LinkedIn:
                        socialTypeid = "9";
                        imageName = "social_default_linkedin_icon";
                        break;
                    case eSocialChannel.Microsoft:
                        socialTypeid = "7";
                        imageName = "social_default_microsoft_icon";
                        break;
                    case eSocialChannel.MySpace:
                        socialTypeid = "4";
                        imageName = "social_default_myspace_icon";
                        break;
                    case eSocialChannel.ShareThis:
                        socialTypeid = "10";
                        imageName = "social_default_sharethis_icon";
                        break;
                    case eSocialChannel.StumbleUpon:
                        socialTypeid = "5";
                        imageName = "social_default_stumble-upon_icon";
                        break;
                    case eSocialChannel.Yahoo:
                        socialTypeid = "8";
                        imageName = "social_default_yahoo_icon";
                        break;
                    case eSocialChannel.Twitter:
                        socialTypeid = "11";
                        imageName = "social_default_twitter_icon";
                        break;
                    default:
                        socialTypeid = "1";
                        imageName = "social_default_facebook_icon";
                        break;
                }

                // The output is a link to GetSocialPublishURL with the id and region, titled and
                // aliased with the channel's enum name, wrapped around an Image call for the icon.
                return string.Format("<a href=\"%%=GetSocialPublishURL('{0}','{1}')=%%\" title=\"Publish to {2}\" alias=\"NORTALIA Social Forward-{2}-{1}\">%%=Image(\"{3}\",\"\")=%%</a>",
                        socialTypeid,
                        regionName,
                        socialType,
                        imageName);
            }
            else if (string.Equals(embeddedObject.TypeName, "FacebookLikeButton",
                StringComparison.InvariantCultureIgnoreCase))
            {
                // The base markup is reused as the inner link content. Its anchor wrapper, matched
                // by the tooltip and the xxx placeholder, is removed, and so is every closing
                // anchor tag in it.
                var content = base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
                // The id suffix is the whole number of milliseconds from the Unix epoch start to
                // the local current time. It appears in the container id, the link id and the
                // publish URL argument.
                var d = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                var ts = DateTime.Now - d;
                var javascriptUID = Convert.ToInt64(ts.TotalMilliseconds);
                // Property values are read by name through GetObjectPropertyValue; a picture
                // source of NoPicture, compared case-insensitively, clears the image URL.
                var tooltip = GetObjectPropertyValue(embeddedObject, "ToolTip");
                var title = GetObjectPropertyValue(embeddedObject, "Title");
                var description = GetObjectPropertyValue(embeddedObject, "Description");
                var picSource = GetObjectPropertyValue(embeddedObject, "PictureSource");
                var appId = GetObjectPropertyValue(embeddedObject, "AppID");
                var imageUrl = GetObjectPropertyValue(embeddedObject, "ImageURL");
                var regionName = GetObjectPropertyValue(embeddedObject, "RegionName");
                content = content.Replace("<a title=\"" + tooltip + "\" href=\"xxx\">", "").Replace("</a>", "");

                if (string.Equals(picSource, "NoPicture", StringComparison.InvariantCultureIgnoreCase))
                    imageUrl = string.Empty;

                // Doubled braces in the format string produce literal JSON braces. The numbered
                // placeholders carry the suffix, title, description, image URL, region, app id,
                // inner content and tooltip.
                return string.Format(
                    @"<div id=""CONTAINER_FB{0}""><!-- %%[ IF _MessageContext == ""Social"" THEN ]%% --><!--__FBDIV_FB{0}__--><!-- %%[ ELSE ]%% --><a title=""{7}"" href=""%%=GetSocialPublishURL('14','FB{0}')=%%"" id=""FB{0}"" alias=""Publish Like to Facebook"" fb=""true"">{6}</a><!-- %%[ ENDIF ]%% -->  <!-- {{""id"":""FB{0}"",""type"":""facebooklike"",""contentslot"":""{4}"",""templates"":{{""ogtags"":[{{""property"":""og:title"",""content"":""{1}""}},{{""property"":""og:description"",""content"":""{2}""}},{{""property"":""og:site_name"",""content"":""pages.s4.exacttarget.com""}},{{""property"":""og:image"",""content"":""{3}""}},{{""property"":""fb:app_id"",""content"":""{5}""}},{{""property"":""og:type"",""content"":""article""}}],""fblike"":{{""send"":false,""layout"":""standard"",""show_faces"":true,""width"":450,""action"":""like"",""font"":""arial"",""colorscheme"":""light"",""ref"":""""}}}}}} --></div>",
                    javascriptUID, title, description,
                    imageUrl, regionName, appId, content, tooltip);
            }
            else if (embeddedObject is IContentInsert)
            {
                var contentInsert = embeddedObject as IContentInsert;
                // A Handwritingio insert becomes an img whose src is the %%name%% personalization
                // string for its generated attribute name; other content inserts fall through to
                // the base call below.
                if (embeddedObject.TypeName == "HandwritingioInsert")
                {
                    var attributeName = ReformatAttributeName(contentInsert.GenerateAttributeName());
                    return $"<img src=\"%%{attributeName}%%\" />";
                }
            }

            // Every object not returned earlier reaches the base implementation here, including a
            // non-image external file. For HTML content, its links are then converted to redirects
            // by ExactTargetHelper.
            var contentTag = base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);

            // in HTML content, convert links to redirects
            if (isHTML)
            {
                contentTag = ExactTargetHelper.ConvertHrefToRedirectToContent(contentTag);
            }

            return contentTag;
        }
    }
}
