/*
 * Turns one embedded content object from an email template into the markup that the LuxSci
 * mail-merge channel sends: Liquid-style tags for attributes, img elements or URLs for images,
 * rendered personalized links, and for-loops or if/elsif chains for dynamic tables and dynamic
 * content. GenerateContentTag dispatches on the object's runtime type and calls itself recursively
 * for table cells, conditional branches and default content. Instance state links these calls.
 * _isInsideDynamicContent marks that an outer table or dynamic content is being built.
 * _isCustomTableTaggingEnabled with _customTableRowSetVar switches attribute tags to xml_attribute
 * lookups on a loop row variable. Top-level tables, top-level dynamic content and formatted
 * attributes outside them are stored once in DynamicContentList and referenced by a placeholder,
 * and types not handled here fall through to the base class.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using RpShared = PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Returns the channel markup for one embedded object and an empty string for a null one.
        /// isHtml picks HTML or text output, and isTestFulfillment renders a single preview row or
        /// branch content in place of Liquid loops. contentFormat supplies per-use formatting,
        /// though some branches ignore it or prefer a format found in the template.
        /// </summary>
        [Localizable(false)]
        public override string GenerateContentTag(ISerializor embeddedObject, bool isHtml, bool isTestFulfillment, RpShared.ContentManagement.IContentFormat contentFormat)
        {
            // This is a direct cast, so an offer template that is not an EmailTemplate raises
            // InvalidCastException before any branch runs, including the null-object case. Its
            // SystemDateFormat is the fallback date format throughout the method.
            var offerTemplate = (EmailTemplate)this.ProcessAction.OfferTemplate;
            // This suffix goes into the placeholder IDs of tables and dynamic content, so the HTML
            // and text renderings of one asset get separate DynamicContentList entries, for
            // example "_tbl_html" versus "_tbl_text".
            string formatTag = isHtml ? "_html" : "_text";

            if (embeddedObject is null)
            {
                return String.Empty;
            }

            #region *** Attribute ***

            // Attributes are handled in three stages. System-variable parameters return their
            // value directly. Inside a custom table row the method emits xml_attribute calls.
            // Otherwise it produces a field name with an optional Liquid filter.
            if (embeddedObject is IAttribute attribute)
            {
                if (attribute is AttributeMetaItem attributeMetaItem &&
                    attributeMetaItem.ParameterValue is { UseSystemVariable: true })
                {
                    // A meta item whose parameter uses a system variable is replaced by the
                    // parameter's default value as literal text, with no merge tag.
                    return attributeMetaItem.ParameterValue.DefaultValue!.ToString()!;
                }

                if (attribute is AttributeConstant attributeConstant &&
                    attributeConstant.Value is IParameter { UseSystemVariable: true } parmValue)
                {
                    // This is the same shortcut for a constant attribute holding a system-variable
                    // parameter, but the text comes from SystemVariableValue.
                    return parmValue.SystemVariableValue!;
                }

                // Within a custom xml attribute context, format the query to extract data from the db
                if (_isCustomTableTaggingEnabled && !String.IsNullOrWhiteSpace(_customTableRowSetVar))
                {
                    // Both flags are set only while a custom-mode repeater row is rendered further
                    // down, with the row variable named after the table (for example "OrdersRS").
                    // Each tag then reads the attribute from the current loop row.
                    var atrributeName = ReformatAttributeName(attribute);
                    // The first matching case wins: an explicit decimal format, then any other
                    // attribute format, then the column data type. The last fallback passes only
                    // the row variable and the name.
                    if (contentFormat is DecimalAttributeFormat decimalAttributeFormat)
                    {
                        if (decimalAttributeFormat.DecimalDisplay != DecimalStyle.Currency)
                        {
                            return $"{{{{xml_attribute({_customTableRowSetVar},'{atrributeName}','currency','{decimalAttributeFormat.GetSystemFormat(offerTemplate.SystemDateFormat)}')}}}}";
                        }
                        else
                        {
                            // Passes the decimal places and the current culture name as extra
                            // arguments; with 2 places under an en-US culture, the call ends in
                            // ",2,'en-US')".
                            return $"{{{{xml_attribute({_customTableRowSetVar},'{atrributeName}','currency','',{decimalAttributeFormat.NumberOfDecimalPlaces},'{CultureInfo.CurrentCulture.Name}')}}}}";
                        }
                    }
                    else if (contentFormat is IAttributeContentFormat attributeContentFormat)
                    {
                        // Other attribute formats supply their own system format string, resolved
                        // against the template date format.
                        return $"{{{{xml_attribute({_customTableRowSetVar},'{atrributeName}','','{attributeContentFormat.GetSystemFormat(offerTemplate.SystemDateFormat)}')}}}}";
                    }
                    else if (attribute.DataType == ColumnDataType.DateTime ||
                             attribute.DataType == ColumnDataType.DateTime)
                    {
                        // DateTime columns with no format object use the template date format and
                        // the current culture.
                        return $"{{{{xml_attribute({_customTableRowSetVar},'{atrributeName}','date','{offerTemplate.SystemDateFormat}','','{CultureInfo.CurrentCulture.Name}')}}}}";
                    }
                    else if (attribute.DataType == ColumnDataType.Time)
                    {
                        // Time columns use a fixed 24-hour "HH:mm:ss" pattern.
                        return $"{{{{xml_attribute({_customTableRowSetVar},'{atrributeName}','time','HH:mm:ss','','{CultureInfo.CurrentCulture.Name}')}}}}";
                    }
                    else if (attribute.DataType == ColumnDataType.Double ||
                             attribute.DataType == ColumnDataType.Money)
                    {
                        // Double and Money columns use a fixed "#.00" pattern, which gives two
                        // decimal places.
                        return $"{{{{xml_attribute({_customTableRowSetVar},'{atrributeName}','currency','#.00','','{CultureInfo.CurrentCulture.Name}')}}}}";
                    }

                    return $"{{{{xml_attribute({_customTableRowSetVar}, '{atrributeName}')}}}}";
                }

                // Default Output
                var outputName = EmailData.QualifyFieldName(ReformatAttributeName(attribute));
                // Outside row-scoped tagging, the tag is the reformatted attribute name plus an
                // optional Liquid filter. formatFilter stays empty for types that get no format,
                // and that leads to a plain field reference below.
                string attributeName = ReformatAttributeName(attribute);
                string formatFilter = string.Empty;
                // Output format
                if (attribute.DataType == ColumnDataType.DateTime
                    || attribute.DataType == ColumnDataType.DateTime
                    || attribute.DataType == ColumnDataType.Time)
                {
                    // Date and time columns start from the template format. A DateAttributeFormat
                    // can replace it with its custom pattern, or with its own chosen format when
                    // it overrides the template without a custom one.
                    string serializedDateFormat = offerTemplate.SystemDateFormat;
                    // Overide based default current template date format
                    if (contentFormat is DateAttributeFormat dateAttributeFormat)
                    {
                        if (dateAttributeFormat.IsUsingCustomDateFormat)
                        {
                            serializedDateFormat = dateAttributeFormat.CustomDateFormat;
                        }
                        else if (!dateAttributeFormat.IsUsingCustomDateFormat
                            && dateAttributeFormat.IsOverridingTemplateDateFormat)
                        {
                            serializedDateFormat = dateAttributeFormat.DateFormat.SystemFormat;
                        }
                    }

                    // Liquid 
                    formatFilter = "| format_date: '" + serializedDateFormat + "'";
                }
                   
                // A decimal format replaces any date filter built above. Percentage maps to the
                // "P" specifier, Currency to "C", and anything else to "N".
                if (contentFormat is DecimalAttributeFormat decimalContentFormat)
                {
                    string decimalFormatPattern = "N";
                    if (decimalContentFormat.DecimalDisplay == DecimalStyle.Percentage)
                    {
                        decimalFormatPattern = "P";
                    }
                    else if (decimalContentFormat.DecimalDisplay == DecimalStyle.Currency)
                    {
                        decimalFormatPattern = "C";
                    }

                    // Decimal places are appended to the specifier only when positive: Percentage
                    // with 2 places gives "| format_number:'P2'", and with 0 places it gives "|
                    // format_number:'P'".
                    formatFilter = decimalContentFormat.NumberOfDecimalPlaces > 0 ? 
                        $"| format_number:'{decimalFormatPattern}{ decimalContentFormat.NumberOfDecimalPlaces}'" : 
                        $"| format_number:'{decimalFormatPattern}'";
                }

                // Because this check comes last, Money columns end up with "| format_number:'C'"
                // whatever decimal format was chosen above.
                if (attribute.DataType == ColumnDataType.Money)
                {
                    formatFilter = "| format_number:'C'";
                }

                // For an attribute whose reformatted name is BirthDate and a template format of
                // "dd/MM/yyyy", this gives "BirthDate| format_date: 'dd/MM/yyyy'" before
                // qualification.
                var outputString = attributeName + formatFilter;

                // Unformatted attributes are emitted inline, and so is any attribute generated
                // while a table or dynamic content is being built. In the second case the filter
                // stays in the inline text, which becomes part of the enclosing block's stored
                // markup.
                if (string.IsNullOrWhiteSpace(formatFilter) || _isInsideDynamicContent)
                {
                    return EmailData.QualifyFieldName(outputString);
                }
                // Pass any format as dynamic content
                else
                {                    
                    // Output as dynamic content
                    var dynamicContentId = LuxSciHelper.ReformatAttributeName(attributeName + (contentFormat == null ? string.Empty : contentFormat.ID.ToString("n").Substring(0,5)) + "_attr");
                    // Each ID is registered once, and a later tag with the same attribute and
                    // format reuses the first entry.
                    if (DynamicContentList.All(rec => rec.ContentId != dynamicContentId))
                    {
                        DynamicContentList.Add(new RecipientDynamicData
                        {
                            ContentId = dynamicContentId,
                            Content = EmailData.QualifyFieldName(attributeName + formatFilter)
                        });
                    }                    
                    // The body text receives only the qualified entry ID, while the filtered
                    // expression lives in the list entry.
                    return EmailData.QualifyFieldName(dynamicContentId);                    
                }  
            }

            #endregion

            #region *** Personalized Link ***

            // A personalized link is rendered by its own text or HTML generator, and
            // GetChannelContent then converts the result for this channel; contentFormat is not
            // used.
            if (embeddedObject is PersonalizedLink personalizedLink)
            {
                if (isHtml == false)
                {
                    return personalizedLink
                           .GenerateText(false)
                           .GetChannelContent(this, false, isTestFulfillment);
                }
                else
                {
                    return personalizedLink
                           .GenerateHTML(false, false)
                           .GetChannelContent(this, false, isTestFulfillment);
                }
            }

            #endregion

            #region *** Image ***

            // Three kinds of object count as images: IImageContent, an ExternalFileObject whose
            // SubTypeName is "Image" (compared case-insensitively), and web dynamic content with
            // outbound real-time activated.
            if ((embeddedObject is IImageContent ||
                 (embeddedObject is ExternalFileObject &&
                  string.Equals(embeddedObject.SubTypeName, "Image", StringComparison.InvariantCultureIgnoreCase)) ||
                 (embeddedObject is IWebDynamicContent webDynamicContent && webDynamicContent.IsOutboundRealtimeActivated)))
            {
                string imageUrl;

                // The URL is taken from the first source that applies: the external file's own URL
                // when non-empty, a real-time dynamic image URL built with contentFormat, or the
                // URL of the template's embedded image content found by ID.
                if (embeddedObject is ExternalFileObject externalFileObject &&
                    !String.IsNullOrEmpty(externalFileObject.FileURL))
                {
                    imageUrl = externalFileObject.FileURL;
                }
                else if (embeddedObject is IWebDynamicContent webDynContent)
                {
                    imageUrl = GetRealtimeDynamicImageURL(webDynContent, contentFormat);
                }
                else
                {
                    imageUrl = this.GetEmbeddedImageContentUrl(embeddedObject.ID);
                }

                if (string.IsNullOrEmpty(imageUrl))
                {
                    // When no source yields a URL, the image falls back to a "cid:" reference to
                    // the object's ID, the content-ID form that points at an inline MIME part.
                    imageUrl = $"cid:{embeddedObject.ID}";
                }

                if (isHtml)
                {
                    // Finds the template's embedded image entry for the same file ID. When one
                    // exists its ImageFormat takes precedence; the contentFormat argument is used
                    // only when none matches, and only if it is an ImageContentFormat.
                    var embeddedImages = offerTemplate.GetEmbeddedImageContent()
                        .Where(img =>
                        {
                            return img.ImageFile != null &&
                                   img.ImageFile.ID == embeddedObject.ID;
                        })
                        .ToArray();
                    var imageFormat = (embeddedImages.Any() ? embeddedImages.First().ImageFormat : contentFormat as RpShared.ContentManagement.ImageContentFormat);
                    if (imageFormat?.RenderURLOnly == true)
                    {
                        // RenderURLOnly emits just the URL wrapped in double quotes, with no img
                        // element.
                        return "\"" + imageUrl + "\"";
                    }

                    // Build up a dynamic <img> element that we can populate with attributes.
                    var element = new XElement("img");
                    element.SetAttributeValue("src", imageUrl);

                    // With no format, only src is written.
                    if (imageFormat is not null)
                    {
                        // Copy attributes.
                        if (!string.IsNullOrWhiteSpace(imageFormat.HTML_ID))
                        {
                            element.SetAttributeValue("id", imageFormat.HTML_ID);
                        }
                        if (!string.IsNullOrWhiteSpace(imageFormat.HTML_Class))
                        {
                            element.SetAttributeValue("class", imageFormat.HTML_Class);
                        }
                        // alt is written whenever a format exists, and falls back to the object's
                        // Name when AltText is blank.
                        element.SetAttributeValue("alt", !string.IsNullOrWhiteSpace(imageFormat.AltText) ? imageFormat.AltText : embeddedObject.Name);
                        // Explicit width and height are emitted only for external files whose
                        // format overrides the size; other images carry no size attributes.
                        if (imageFormat.ImageSizeMode == ImageSizeOptions.Override &&
                            embeddedObject is ExternalFileObject)
                        {
                            // Render the width and height.
                            element.SetAttributeValue("width", imageFormat.Width);
                            element.SetAttributeValue("height", imageFormat.Height);
                        }

                        // Render CSS
                        var css = new CSSStyleHelper(imageFormat.CSSStyle);
                        int borders = 0;
                        // A null Border counts as 0. A positive border, say 2, adds a solid
                        // border-style and a border-width of 2px, while zero or a negative value
                        // sets the border-width to 0px.
                        if (imageFormat.Border != null)
                        {
                            borders = imageFormat.Border ?? 0;
                        }
                        if (borders > 0)
                        {
                            css.AddIfNotExists("border-style", "solid");
                            css.AddIfNotExists("border-width", $"{borders}px");
                        }
                        else
                        {
                            css.AddIfNotExists("border-width", "0px");
                        }
                        // The Alignment enum name is lowercased to give the float value, so a
                        // member named Left gives "left".
                        css.AddIfNotExists("float", imageFormat.Alignment.ToString().ToLower());
                        var cssString = css.GetCSSString();
                        if (!String.IsNullOrWhiteSpace(cssString))
                        {
                            // style is left out when the helper returns blank CSS.
                            element.SetAttributeValue("style", cssString);
                        }
                    }

                    // DisableFormatting keeps the element on one line with no indentation.
                    return element.ToString(SaveOptions.DisableFormatting);
                }

                // Text output gets the bare URL.
                return imageUrl;
            }

            #endregion

            #region *** Dynamic Table ***

            // A dynamic table becomes a block of markup between TableAssetBeginTag and
            // AssetEndTag. At top level the block is stored in DynamicContentList and a {{id}}
            // placeholder is returned; inside another table or dynamic content the block is
            // returned inline.
            if (embeddedObject is DynamicTableContent dynamicTableContent)
            {
                // NEST TABLE CAN'T USE THE SAME ROWSET IDENTIFIER
                StringBuilder outputMsg = new StringBuilder(MergeChannelCapacity);

                var isNestedAssetTable = false;
                // The first table or dynamic content entered claims _isInsideDynamicContent, so
                // anything generated recursively before the flag is cleared sees it set and
                // returns inline markup. Only that outer call clears it, at the end of this
                // branch.
                if (!this._isInsideDynamicContent)
                {
                    // Set the flag for Dynamic Content / Dynamic Attribute / Dynamic Table Tagging Conversion
                    this._isInsideDynamicContent = true;
                }
                else
                {
                    isNestedAssetTable = true;
                }

                outputMsg.AppendLine(this.TableAssetBeginTag);

                if (isHtml)
                {
                    // The HTML table definition is written into the same builder before any header
                    // or rows.
                    dynamicTableContent.GetHTMLTableDefinition(outputMsg);
                }

                // Custom display modes can have a header, rendered as channel text from the
                // current header content. CustomHTML wraps it with GetHeaderString even when
                // empty, while CustomText appends it only when non-empty.
                if (dynamicTableContent.DisplayMode is RepeaterDisplayMode.CustomHTML or RepeaterDisplayMode.CustomText)
                {
                    // Reuses the cached channel execution object when set and otherwise asks for
                    // one; the same pattern appears wherever channel text is rendered below.
                    var channelExecObj = this._channelExecutionObject ?? this.GetChannelExecutionObject();
                    if (dynamicTableContent.IsCustomHeaderRequired)
                    {
                        var headerText = this.GetTextContentForChannel(this.ProcessAction.Channel, dynamicTableContent.GetCurrentCustomHeader(), isTestFulfillment, channelExecObj);

                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                        {
                            outputMsg.Append(dynamicTableContent.GetHeaderString(headerText));
                        }
                        else if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomText && !String.IsNullOrEmpty(headerText))
                        {
                            outputMsg.AppendLine(headerText);
                        }
                    }
                }

                if (isHtml)
                {
                    // ********* TEST FULFILLMENT *********/
                    if (isTestFulfillment)
                    {
                        // Test fulfillment writes static preview content in place of a Liquid
                        // loop.
                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // Each format string holds either literal text or a composite format
                            // with a {0} slot. The slot is filled with the attribute's tag,
                            // generated recursively as HTML test output with no format.
                            foreach (var tableRowFormatString in dynamicTableContent.GetHTMLTableContentFormatStrings())
                            {
                                outputMsg.AppendLine(tableRowFormatString.Attribute == null ? tableRowFormatString.Text : 
                                    string.Format(tableRowFormatString.Text, GenerateContentTag(tableRowFormatString.Attribute, true, true, null)));
                            }
                        }
                        else
                        {
                            // In test, custom modes render only the current row content, once. The
                            // row is wrapped in the custom opening and closing strings unless the
                            // mode is CustomText.
                            var targetRow = dynamicTableContent.GetCurrentContent();
                            if (targetRow != null)
                            {
                                var channelExecObj = this._channelExecutionObject ?? this.GetChannelExecutionObject();
                                var rowText =
                                    this.GetTextContentForChannel(
                                        this.ProcessAction.Channel,
                                        targetRow,
                                        true,
                                        channelExecObj);
                                if (dynamicTableContent.DisplayMode != RepeaterDisplayMode.CustomText)
                                {
                                    outputMsg.Append(dynamicTableContent.GetCustomRowOpeningString());
                                }
                                outputMsg.Append(dynamicTableContent.GetCustomRowString(rowText));
                                if (dynamicTableContent.DisplayMode != RepeaterDisplayMode.CustomText)
                                {
                                    outputMsg.Append(dynamicTableContent.GetCustomRowClosingString());
                                }
                            }
                        }
                    }
                    // ********* REPEATER *********/
                    else
                    {
                        // Begin repeater output...
                        string rowSetVariable =
                            dynamicTableContent.AttributeXMLName + "RS";
                        // For a table whose AttributeXMLName is "Orders", this writes "{% for
                        // OrdersRS in Orders %}". OrdersRS is the per-row variable that the
                        // xml_attribute calls inside the loop reference.
                        outputMsg.AppendLine("{% for " + rowSetVariable + " in " +
                                             dynamicTableContent.AttributeXMLName + " %}");

                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            foreach (var tableRowFormatString in dynamicTableContent.GetHTMLTableContentFormatStrings())
                            {
                                // Cells without an attribute are copied as they are. Attribute
                                // cells get an xml_attribute call on the row variable with a
                                // type-dependent format, placed into the {0} slot of the row text.
                                if (tableRowFormatString.Attribute == null)
                                {
                                    outputMsg.AppendLine(tableRowFormatString.Text);
                                }
                                else
                                {
                                    var attributeName =
                                        this.ReformatAttributeName(tableRowFormatString.Attribute);

                                    // Output format
                                    string formatString;
                                    if (tableRowFormatString.Attribute.DataType == ColumnDataType.DateTime
                                        || tableRowFormatString.Attribute.DataType ==
                                        ColumnDataType.DateTime)
                                    {
                                        formatString =
                                            $"{{{{xml_attribute({rowSetVariable}, '{attributeName}', 'date', '{offerTemplate.SystemDateFormat}','','{CultureInfo.CurrentCulture.Name}')}}}}";
                                    }
                                    else if (tableRowFormatString.Attribute.DataType == ColumnDataType.Time)
                                    {
                                        formatString =
                                            $"{{{{xml_attribute({rowSetVariable}, '{attributeName}', 'time', 'HH:mm:ss','','{CultureInfo.CurrentCulture.Name}')}}}}";
                                    }
                                    else if (tableRowFormatString.Attribute.DataType ==
                                             ColumnDataType.Double ||
                                             tableRowFormatString.Attribute.DataType ==
                                             ColumnDataType.Money)
                                    {
                                        formatString =
                                            $"{{{{xml_attribute({rowSetVariable}, '{attributeName}', 'currency', '#.00','','{CultureInfo.CurrentCulture.Name}')}}}}";
                                    }
                                    else
                                    {
                                        formatString =
                                            $"{{{{xml_attribute({rowSetVariable}, '{attributeName}', '')}}}}";
                                    }

                                    // AppendFormat treats Text as a composite format, so any
                                    // literal braces in it must be doubled; AppendLine then adds
                                    // the line break.
                                    outputMsg.AppendFormat(tableRowFormatString.Text, formatString).AppendLine();
                                }
                            }
                        }
                        else
                        {
                            // Get outbound text from target row.
                            var targetRow = dynamicTableContent.GetCurrentContent();
                            if (targetRow != null)
                            {
                                var channelExecObj = this._channelExecutionObject ?? this.GetChannelExecutionObject();
                                if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                                {
                                    outputMsg.AppendLine(dynamicTableContent.GetCustomRowOpeningString());
                                }

                                // Saves the row-tagging flags and turns them on for this row
                                // variable while the row content is rendered. They are restored on
                                // success and on failure, so an exception leaves the earlier state
                                // in place and is logged before being rethrown.
                                bool isCustomTableTaggingEnabledPrevValue = this._isCustomTableTaggingEnabled;
                                string customTableRowSetVarPrevValue = this._customTableRowSetVar;
                                string rowText;
                                try
                                {
                                    // Set the flags for Dynamic String Conversion
                                    this._isCustomTableTaggingEnabled = true;
                                    this._customTableRowSetVar = rowSetVariable;
                                    // The test flag is passed as false because this branch runs
                                    // only outside test fulfillment.
                                    rowText = this.GetTextContentForChannel(this.ProcessAction.Channel, targetRow, false, channelExecObj); 
                                    this._isCustomTableTaggingEnabled = isCustomTableTaggingEnabledPrevValue;
                                    this._customTableRowSetVar = customTableRowSetVarPrevValue;
                                }
                                catch (Exception e)
                                {
                                    this._isCustomTableTaggingEnabled = isCustomTableTaggingEnabledPrevValue;
                                    this._customTableRowSetVar = customTableRowSetVarPrevValue;
                                    LoggerHelper.HandleException(e, "Business Error");
                                    throw;
                                }

                                outputMsg.AppendLine(dynamicTableContent.GetCustomRowString(rowText));

                                if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                                {
                                    outputMsg.AppendLine(dynamicTableContent.GetCustomRowClosingString());
                                }
                            }
                        }

                        // Closes the loop opened above.
                        outputMsg.AppendLine("{% endfor %}");
                    }
                }
                else // TEXT / TEXT TEST
                {
                    // Text tables write their own definition first.
                    this.DoGetTextTableDefinition(dynamicTableContent, outputMsg);
                    // ********* TEXT FULFILLMENT *********/
                    if (isTestFulfillment)
                    {
                        // Grid View
                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // The text preview grid is one line holding each column's tag, with
                            // tab padding between columns.
                            StringBuilder gridString = new StringBuilder(MergeChannelCapacity);

                            foreach (var column in dynamicTableContent.Columns)
                            {
                                string output;
                                // Column tags are generated recursively with isHtml and test set
                                // to true, then adapted for fixed-width text according to their
                                // shape.
                                var tagOutput = GenerateContentTag(column.Attribute, true, true, null);
                                // Output contents.
                                if (tagOutput.StartsWith("Custom"))
                                {
                                    if (tagOutput.EndsWith(")"))
                                    {
                                        // A tag such as "Custom_Fn(x)" gets the column width
                                        // inserted before its closing parenthesis, so width 20
                                        // gives "Custom_Fn(x,20)". A "Custom" tag with no trailing
                                        // parenthesis is used unchanged.
                                        output = tagOutput.Insert(tagOutput.Length - 1, $",{column.TextColumnLength}");
                                    }
                                    else
                                    {
                                        output = tagOutput;
                                    }
                                }
                                   
                                else if (tagOutput.Contains("|"))
                                {
                                    // Liquid - Dynamic Table Footer/Header Text Content, for loop Reference to Row Set Variable (rowSetVariable)
                                    string variable = "t" + LuxSciHelper.ReformatAttributeName(column.Attribute.Name);
                                    // A filtered tag is assigned to a temporary and then padded.
                                    // For a column whose reformatted name is Price and a tag of
                                    // the form {{Price| format_number:'C'}} with width 20, the
                                    // braces are trimmed and the result is "{% assign tPrice =
                                    // Price| format_number:'C' %}{{fix_length_value(tPrice,
                                    // 20)}}".
                                    output = $"{{% assign {variable} = {tagOutput.TrimStart('{').TrimEnd('}')} %}}{{{{fix_length_value({variable}, {column.TextColumnLength})}}}}";
                                }
                                else
                                {
                                    // Any other tag is wrapped with the width, as in
                                    // "Custom_FormatFillSpace(tag, 20)".
                                    output = $"Custom_FormatFillSpace({tagOutput}, {column.TextColumnLength})";
                                }
                                gridString.Append(output);

                                // Separators follow every column except the last.
                                if (column != dynamicTableContent.Columns.Last())
                                {
                                    // Formatting output text (Delimited)
                                    var attributeName = ReformatAttributeName(column.Attribute);
                                    // Padding or truncating makes the name exactly
                                    // TextColumnLength characters long, so the tab count below
                                    // depends only on the column width: width 10 gives 4 tabs, and
                                    // width 25 gives 2.
                                    attributeName = attributeName.Length < column.TextColumnLength ? 
                                        attributeName.PadRight(column.TextColumnLength) : 
                                        attributeName.Substring(0, column.TextColumnLength);
                                    
                                    // The width buckets are: under 7 gives 5 tabs, 7 to 14 gives
                                    // 4, 15 to 22 gives 3, 23 to 29 gives 2, and over 29 gives 1.
                                    int tabCommand = 1;
                                    if (attributeName.Length < 7)
                                    {
                                        tabCommand = 5;
                                    }
                                    else
                                    {
                                        var attNameValue = attributeName.Length;
                                        if (attNameValue >= 7 && attNameValue <= 14)
                                        {
                                            tabCommand = 4;
                                        }
                                        else if ((attNameValue = attributeName.Length) > 14 &&
                                                 attNameValue <= 22)
                                        {
                                            tabCommand = 3;
                                        }
                                        else if ((attNameValue = attributeName.Length) > 22 &&
                                                 attNameValue <= 29)
                                        {
                                            tabCommand = 2;
                                        }
                                        else if (attributeName.Length > 29)
                                        {
                                            tabCommand = 1;
                                        }
                                    }


                                    // GenerateTabCharacters builds the separator from the count.
                                    var delimitedString = GenerateTabCharacters(tabCommand);
                                    gridString.Append(delimitedString);
                                }
                            }

                            outputMsg.AppendLine(gridString.ToString());
                        }
                        else
                        {
                            // Get outbound text from target row.
                            var targetRow = dynamicTableContent.GetCurrentContent();
                            // In text test, custom modes render the current row once through
                            // GetCustomRowString, with no opening or closing strings.
                            if (targetRow != null)
                            {
                                var channelExecObj = this._channelExecutionObject ?? this.GetChannelExecutionObject();
                                var rowText =
                                    this.GetTextContentForChannel(
                                        this.ProcessAction.Channel,
                                        targetRow,
                                        true,
                                        channelExecObj);
                                outputMsg.AppendLine(dynamicTableContent.GetCustomRowString(rowText));
                            }
                        }
                    }
                    // ********* REPEATER *********/
                    else
                    {
                        // Begin repeater output...
                        string rowSetVariable =
                            dynamicTableContent.AttributeXMLName + "RS";
                        // This is the same loop header as in the HTML branch.
                        outputMsg.AppendLine("{% for " + rowSetVariable + " in " +
                                             dynamicTableContent.AttributeXMLName + " %}");

                        // Grid View
                        if (dynamicTableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            var gridStringBuilder = new StringBuilder(MergeChannelCapacity);

                            foreach (var column in dynamicTableContent.Columns)
                            {
                                var attributeName = ReformatAttributeName(column.Attribute);
                                var textContent = string.Empty;
                                // Text grid cells pass the column width as a seventh xml_attribute
                                // argument. Untyped columns fill the format slots with empty
                                // strings, so the width keeps the same position.
                                if (column.Attribute.DataType == ColumnDataType.DateTime
                                    || column.Attribute.DataType ==
                                    ColumnDataType.DateTime)
                                {
                                    textContent =
                                        $"{{{{xml_attribute({rowSetVariable}, '{attributeName}', 'date', '{offerTemplate.SystemDateFormat}','','{CultureInfo.CurrentCulture.Name}', {column.TextColumnLength})}}}}";
                                }
                                else if (column.Attribute.DataType == ColumnDataType.Time)
                                {
                                    textContent =
                                        $"{{{{xml_attribute({rowSetVariable}, '{attributeName}', 'time', 'HH:mm:ss','','{CultureInfo.CurrentCulture.Name}', {column.TextColumnLength})}}}}";
                                }
                                else if (column.Attribute.DataType ==
                                         ColumnDataType.Double ||
                                         column.Attribute.DataType ==
                                         ColumnDataType.Money)
                                {
                                    textContent =
                                        $"{{{{xml_attribute({rowSetVariable}, '{attributeName}', 'currency', '#.00','','{CultureInfo.CurrentCulture.Name}', {column.TextColumnLength})}}}}";
                                }
                                else
                                {
                                    textContent =
                                        $"{{{{xml_attribute({rowSetVariable}, '{attributeName}', '', '', '', '', {column.TextColumnLength})}}}}";
                                }

                                gridStringBuilder.Append(textContent);

                                if (column != dynamicTableContent.Columns.Last())
                                {
                                    // Repeater columns are separated by two fixed tab characters,
                                    // unlike the width-based count in the preview grid.
                                    gridStringBuilder.Append("\t\t");
                                }
                            }

                            outputMsg.AppendLine(gridStringBuilder.ToString());
                        }
                        else
                        {
                            // Get outbound text from target row.
                            var targetRow = dynamicTableContent.GetCurrentContent();
                            if (targetRow != null)
                            {
                                var channelExecObj = this._channelExecutionObject ?? this.GetChannelExecutionObject();
                                // Uses the same save, enable and restore handling of row-tagging
                                // state as the HTML repeater. Here the row text is appended
                                // without custom row wrappers.
                                bool isCustomTableTaggingEnabledPrevValue = this._isCustomTableTaggingEnabled;
                                string customTableRowSetVarPrevValue = this._customTableRowSetVar;
                                string rowText;
                                try
                                {
                                    // Set the flags for Dynamic String Conversion
                                    this._isCustomTableTaggingEnabled = true;
                                    this._customTableRowSetVar = rowSetVariable;

                                    rowText = this.GetTextContentForChannel(
                                    this.ProcessAction.Channel,
                                    targetRow,
                                    false,
                                    channelExecObj);

                                    this._isCustomTableTaggingEnabled = isCustomTableTaggingEnabledPrevValue;
                                    this._customTableRowSetVar = customTableRowSetVarPrevValue;
                                }
                                catch (Exception e)
                                {
                                    this._isCustomTableTaggingEnabled = isCustomTableTaggingEnabledPrevValue;
                                    this._customTableRowSetVar = customTableRowSetVarPrevValue;
                                    LoggerHelper.HandleException(e, "Business Error");
                                    throw;
                                }
                                outputMsg.AppendLine(rowText);
                            }
                        }

                        outputMsg.AppendLine("{% endfor %}");
                    }
                }

                // The footer mirrors the header. Custom modes render the current custom footer;
                // CustomHTML always wraps it, while CustomText appends only non-empty text.
                if (dynamicTableContent.DisplayMode is RepeaterDisplayMode.CustomHTML or RepeaterDisplayMode.CustomText)
                {
                    var channelExecObj = this._channelExecutionObject ?? this.GetChannelExecutionObject();
                    if (dynamicTableContent.IsCustomFooterRequired)
                    {
                        var footerText = this.GetTextContentForChannel(this.ProcessAction.Channel, dynamicTableContent.GetCurrentCustomFooter(), isTestFulfillment, channelExecObj);
                        switch (dynamicTableContent.DisplayMode)
                        {
                            case RepeaterDisplayMode.CustomHTML:
                                outputMsg.Append(dynamicTableContent.GetFooterString(footerText));
                                break;
                            case RepeaterDisplayMode.CustomText when !String.IsNullOrEmpty(footerText):
                                outputMsg.AppendLine(footerText);
                                break;
                        }
                    }
                }
                else if (isHtml)
                {
                    // In HTML, DefaultTable closes with an empty footer string; the text
                    // DefaultTable adds no footer.
                    outputMsg.AppendLine(dynamicTableContent.GetFooterString(string.Empty));
                }

                outputMsg.Append(this.AssetEndTag);

                // A nested table returns its markup inline and leaves the flag set for its
                // enclosing asset.
                if (isNestedAssetTable)
                {
                    return outputMsg.ToString();
                }
                else
                {
                    // The ID is the table GUID as 32 hex digits without hyphens, followed by
                    // "_tbl" and the format suffix. The body receives "{{" + ID + "}}".
                    var tableContentId = $"{dynamicTableContent.ID:n}_tbl{formatTag}";                    
                    // A table already registered under this ID is not stored again, so the first
                    // rendering stays in the list.
                    if (DynamicContentList.All(rec => rec.ContentId != tableContentId))
                    {
                        DynamicContentList.Add(new RecipientDynamicData
                        {
                            ContentId = tableContentId,
                            Content = outputMsg.ToString()
                        });
                    }
                    // Clearing the flag here ends the outer scope, so later top-level assets
                    // register their own entries.
                    this._isInsideDynamicContent = false;                  
                    return "{{" + tableContentId + "}}";
                }
            }

            #endregion

            #region *** Dynamic Content ***

            // Dynamic content becomes an if/elsif chain over its non-default entries, with the
            // default content under else. Nesting and registration follow the same rules as
            // dynamic tables, using a "_dyc" ID.
            if (embeddedObject is DynamicContent dynamicContent)
            {
                // NEST DYNC CAN'T USE THE SAME ROWSET IDENTIFIER
                StringBuilder outputMsg = new StringBuilder(MergeChannelCapacity);

                // Tracks whether an if has been opened. It decides between "{% if " and "{% elsif
                // ", whether the default content needs "{% else %}", and whether "{% endif %}" is
                // written.
                bool isFirstCondition = true;
                var isNestedAssetTable = false;
                if (!_isInsideDynamicContent)
                {
                    // Set the flag for Dynamic Content / Dynamic Attribute / Dynamic Table Tagging Conversion
                    _isInsideDynamicContent = true;
                }
                else
                {
                    isNestedAssetTable = true;
                }

                // Build a conditional block depending on the values of the attribute.
                outputMsg.AppendLine(DynamicAssetBeginTag);
                foreach (var content in dynamicContent.ContentList)
                {
                    // Entries flagged as default in ContentList are skipped here; only
                    // DefaultContent is rendered as the fallback.
                    if (!content.IsDefault)
                    {
                        // Prefix the 'if' statement.
                        string prefix = "{% elsif ";
                        if (isFirstCondition)
                        {
                            prefix = "{% if ";
                        }

                        // Value-based conditions apply only when the content is not filter-based
                        // and the entry has attribute values or model bands; otherwise the entry
                        // is tested through its attribute flag.
                        if (dynamicContent.IsFilterBasedDynamicContent == false && (content.AttributeValues.Count > 0 || content.ModelBands.Count > 0))
                        {
                            string attributeName = string.Empty;
                            string dateFormat = string.Empty;
                            var attributeSwitchDataType = ColumnDataType.None;
                            // The compared name depends on the selection mode: the switch
                            // attribute, the model project name wrapped in a model-project
                            // attribute, or the fixed name "OutputName" for dataflow templates.
                            if (dynamicContent.ContentSelectionMode == DynamicContentMode.Attribute)
                            {
                                attributeName = this.ReformatAttributeName(dynamicContent.AttributeSwitch);
                                attributeSwitchDataType = dynamicContent.AttributeSwitch.DataType;
                                if (isTestFulfillment)
                                {
                                    // In test fulfillment, a unique switch name can replace it,
                                    // looked up with the content ID and the tracked nested assets;
                                    // a null result keeps the reformatted name.
                                    attributeName = GetUniqueAttributeSwitchName(dynamicContent.ID, dynamicContent.AttributeSwitch, _nestedAssets) ?? attributeName;
                                }

                                // The switch attribute's format, if any, gives the pattern used
                                // below to turn date and numeric values into comparison literals.
                                if (GetContentFormat(dynamicContent.AttributeSwitch, offerTemplate) is IAttributeContentFormat attributeContentFormat)
                                {
                                    dateFormat = attributeContentFormat.GetSystemFormat(offerTemplate.SystemDateFormat);
                                }
                            }
                            else if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                            {
                                attributeName = this.ReformatAttributeName(new AttributeModelProject
                                {
                                    Name = dynamicContent.ModelSwitch.Name
                                });
                                attributeSwitchDataType = ColumnDataType.None;
                            }
                            else if (dynamicContent.ContentSelectionMode == DynamicContentMode.DataflowTemplate)
                            {
                                attributeName = "OutputName";
                            }

                            var outputTag = $"xml_attribute({_customTableRowSetVar}, '{attributeName}')";
                            // Inside a custom table row, the comparison reads from the loop row
                            // through xml_attribute; otherwise it uses the bare name.
                            string unqualifiedAttributeName = _isCustomTableTaggingEnabled && !string.IsNullOrWhiteSpace(_customTableRowSetVar) ? outputTag : attributeName;                           

                            // Each value's condition waits in lastOutput and is written when the
                            // next value arrives, so only the final one gets " %}". Values A and B
                            // on switch X give "{% if X == 'A'", a line break, then " or X == 'B'
                            // %}".
                            string lastOutput = string.Empty;
                            if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                            {
                                foreach (var attributeBand in content.ModelBands)
                                {
                                    if (!string.IsNullOrEmpty(lastOutput))
                                    {
                                        outputMsg.AppendLine(lastOutput);
                                    }

                                    var modelBand = string.Empty;
                                    // A null band or band name is compared against an empty
                                    // string.
                                    if (attributeBand is not null && attributeBand.Name is not null)
                                    {
                                        modelBand = attributeBand.Name;
                                    }

                                    lastOutput = $"{prefix}{unqualifiedAttributeName} == {"'"}{TrimOrEscapeDynamicContentValue(modelBand)}{"'"}";
                                    prefix = " or ";
                                }
                            }
                            else
                            {
                                foreach (var attributeValue in content.AttributeValues)
                                {
                                    if (!string.IsNullOrEmpty(lastOutput))
                                    {
                                        outputMsg.AppendLine(lastOutput);
                                    }

                                    string attributeValueToInsert = string.Empty;

                                    switch (attributeSwitchDataType)
                                    {
                                        case ColumnDataType.DateTime:
                                        case ColumnDataType.Time:
                                            // Date and time values are written with the format's
                                            // pattern, or with the template date format when there
                                            // is none; values that are not DateTime leave the
                                            // literal empty.
                                            if (attributeValue?.Value is DateTime dateTimeValue)
                                            {
                                                attributeValueToInsert = dateTimeValue.ToString(
                                                    string.IsNullOrWhiteSpace(dateFormat) ? 
                                                    offerTemplate.SystemDateFormat : dateFormat);
                                            }
                                            break;
                                        case ColumnDataType.Double:
                                        case ColumnDataType.Money:
                                            
                                            if (attributeValue?.Value != null)
                                            {
                                                // Numeric values are converted to decimal, so a
                                                // value that cannot be converted throws. With no
                                                // pattern, four decimals are written: 12.5 becomes
                                                // "12.5000", and 0.5 becomes ".5000" because "#"
                                                // drops the leading zero.
                                                Decimal val = Convert.ToDecimal(attributeValue.Value);
                                                if (!String.IsNullOrWhiteSpace(dateFormat))
                                                {
                                                    attributeValueToInsert = val.ToString(dateFormat);
                                                }
                                                else
                                                {
                                                    attributeValueToInsert = val.ToString("#.0000");
                                                }  
                                            }
                                            
                                            break;

                                        default:
                                            if (attributeValue?.Value != null)
                                            {
                                                // Other types use the value's ToString, and a null
                                                // value is compared against an empty literal.
                                                attributeValueToInsert = attributeValue.Value.ToString();
                                            }                                            
                                            break;
                                    }

                                    lastOutput = $"{prefix}{unqualifiedAttributeName} == {"'"}{TrimOrEscapeDynamicContentValue(attributeValueToInsert)}{"'"}";
                                    prefix = " or ";
                                }
                            }

                            // Closes the condition tag after the last value.
                            outputMsg.Append(lastOutput + " %}");                         

                        }
                        else
                        {
                            // Extract the attribute.
                            var attributeFlag = content.GetAttributeFlag();
                            // A flag-based entry tests its flag column for 'Y'. The "%}}" in the
                            // composite format is an escaped brace, so the output reads, for
                            // example, "{% if OptIn == 'Y' %}".
                            if (attributeFlag != null)
                            {
                                var outputTag = $"xml_attribute({_customTableRowSetVar}, '{attributeFlag.DatabaseColumnName}')";
                                string unqualifiedAttributeName = _isCustomTableTaggingEnabled && !string.IsNullOrWhiteSpace(_customTableRowSetVar) ? outputTag : attributeFlag.DatabaseColumnName;
                                outputMsg.AppendFormat("{0}{1} == {2}Y{2} %}}", prefix, unqualifiedAttributeName, "'");
                            }
                        }

                        // Render the content.
                        if (isTestFulfillment)
                        {
                            // In test fulfillment, each branch's content is recorded with
                            // TrackNestedAsset before it is rendered.
                            TrackNestedAsset(content.Content);
                        }
                        // Branch content is rendered recursively with no format. Because the flag
                        // is already set, nested tables or dynamic content come back inline rather
                        // than as placeholders.
                        outputMsg
                            .Append(GenerateContentTag(content.Content, isHtml, isTestFulfillment, null));

                        // No longer the first condition.
                        isFirstCondition = false;
                    }
                }

                // If the content has default content, we should render that too.
                if (dynamicContent.DefaultContent != null)
                {
                    if (isTestFulfillment)
                    {
                        TrackNestedAsset(dynamicContent.DefaultContent);
                    }
                    // When no condition was opened, the default content is emitted bare, without
                    // an if wrapper.
                    if (isFirstCondition)
                    {
                        outputMsg
                            .Append(GenerateContentTag(dynamicContent.DefaultContent, isHtml, isTestFulfillment, null));
                    }
                    else
                    {
                        outputMsg.Append("{% else %}");
                        outputMsg
                            .Append(GenerateContentTag(dynamicContent.DefaultContent, isHtml, isTestFulfillment, null));
                    }
                }

                // Close the if.
                if (!isFirstCondition)
                {
                    // endif is written only when an if was opened, which matches the bare default
                    // case.
                    outputMsg.Append("{% endif %}");
                }
                outputMsg.Append(AssetEndTag);

                if (isNestedAssetTable)
                {
                    return outputMsg.ToString();
                }
                else
                {
                    // Uses the same ID scheme as tables, but with "_dyc": the GUID hex digits plus
                    // "_dyc_html" or "_dyc_text".
                    var dynamicContentId = $"{dynamicContent.ID:n}_dyc{formatTag}";
                    if (DynamicContentList.All(rec => rec.ContentId != dynamicContentId))
                    {
                        DynamicContentList.Add(new RecipientDynamicData
                        {
                            ContentId = dynamicContentId,
                            Content = outputMsg.ToString()
                        });
                    }
                    this._isInsideDynamicContent = false;
                    return "{{" + dynamicContentId + "}}";
                }
            }

            #endregion

            // A content insert whose TypeName is "HandwritingioInsert" (compared
            // case-insensitively) becomes an img element. Its src is the qualified field name
            // built from the insert's generated attribute name.
            if (embeddedObject is IContentInsert && string.Equals(embeddedObject.TypeName, "HandwritingioInsert",
                    StringComparison.InvariantCultureIgnoreCase))
            {
                var eoHandWritingText = embeddedObject as IContentInsert;
                if (eoHandWritingText != null)
                {
                    var outputHandWriting = EmailData.QualifyFieldName(LuxSciHelper.ReformatAttributeName(eoHandWritingText.GenerateAttributeName()));
                    return "<img src=\"" + outputHandWriting + "\" />";
                }
            }

            #region Default

            // Any object not matched above, including a content insert of another type, is
            // rendered by the base channel implementation.
            return base.GenerateContentTag(embeddedObject, isHtml, isTestFulfillment, contentFormat);

            #endregion
        }
    }
}
