/*
 * Turns a dynamic content definition into one string of Liquid-style template tags that chooses
 * the SMS text for each recipient. Build walks the content items in order. For each conditional
 * item it writes an if or elsif tag, then appends the item's text through the caller's
 * renderContentTag callback. It closes with an else for the default content and an endif. Every
 * compared literal goes through TrimOrEscapeDynamicContentValue, which calls
 * EncodeNonAsciiCharacters. Date and decimal literals take their format from GetContentFormat,
 * which searches the template's embedded objects through the recursive GetFormat.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using System;
using System.Text;
using AttributeConstant = PelneRex.Resonance.Attribute.AttributeConstant;
using ColumnDataType = PelneRex.Resonance.DatabaseObjects.ColumnDataType;
using IAttribute = PelneRex.Resonance.Attribute.IAttribute;
using IAttributeBand = PelneRex.Resonance.Attribute.IAttributeBand;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content.Dynamic;

internal static class TwilioDynamicContentBuilder
{
    /// <summary>
    /// Branch order follows ContentList order. isDocumentDatabase decides whether column names are
    /// used as stored or rewritten through queryGenerator, and the callback alone decides how each
    /// content item becomes text.
    /// </summary>
    public static string Build(DynamicContent dynamicContent, SMSTemplate template, bool isDocumentDatabase, IQueryGenerator queryGenerator, Func<ISerializor, string> renderContentTag)
    {
        var sb = new StringBuilder(128);
        // Stays true until a condition tag is written. It decides if versus elsif, bare default
        // versus else, and whether an endif is needed.
        var first = true;
        foreach (var contentItem in dynamicContent.ContentList)
        {
            // Items marked default never get a branch of their own; only
            // dynamicContent.DefaultContent is used, at the end.
            if (contentItem.IsDefault)
            {
                continue;
            }

            var baseIfClause = "{% elsif ";
            if (first)
            {
                baseIfClause = "{% if ";
            }
            // A value-matching branch needs a definition that is not filter-based and at least one
            // attribute value or model band; anything else goes to the flag test below.
            if (!dynamicContent.IsFilterBasedDynamicContent &&
                (contentItem.AttributeValues.Count > 0 || contentItem.ModelBands.Count > 0))
            {
                var attributeName = string.Empty;
                var systemFormat = string.Empty;
                ColumnDataType dataType = ColumnDataType.String;
                if (dynamicContent.ContentSelectionMode == DynamicContentMode.Attribute)
                {
                    attributeName = dynamicContent.AttributeSwitch.DatabaseColumnName;
                    if (!isDocumentDatabase)
                    {
                        // When the store is not a document database, the name is rewritten by the
                        // query generator instead of using the stored column name.
                        attributeName = dynamicContent.AttributeSwitch.ReformatAttributeName(queryGenerator);
                    }
                    dataType = dynamicContent.AttributeSwitch.DataType;
                    // A format found on the template's embed for this attribute overrides the
                    // default date or decimal format used further down.
                    if (GetContentFormat(dynamicContent.AttributeSwitch, template) is IAttributeContentFormat f)
                    {
                        systemFormat = f.GetSystemFormat(template.SystemDateFormat);
                    }
                }
                else if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                {
                    attributeName = dynamicContent.ModelSwitch.DatabaseColumnName;
                    if (!isDocumentDatabase)
                    {
                        attributeName = new Resonance.Attribute.AttributeModelProject { Name = dynamicContent.ModelSwitch.Name }.ReformatAttributeName(queryGenerator);
                    }
                    dataType = ColumnDataType.String;
                }
                else if (dynamicContent.ContentSelectionMode == DynamicContentMode.DataflowTemplate)
                {
                    // DataflowTemplate compares a fixed column name and keeps the String type, so
                    // its values take the raw ToString path.
                    attributeName = "OutputName";
                }
                var statement = attributeName;
                // ifClause holds one pending condition. Each later value first flushes it with a
                // line break, then becomes the new pending text, prefixed with or. For values a
                // and b on column C the output is {% if C == 'a', a newline, then or C == 'b' %}.
                var ifClause = "";

                if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                {
                    foreach (var band in contentItem.ModelBands)
                    {
                        if (!string.IsNullOrEmpty(ifClause))
                        {
                            sb.AppendLine(ifClause);
                        }
                        var caseStatement = string.Empty;
                        // A null band or null band name is compared against the empty literal ''.
                        if (band?.Name is not null)
                        {
                            caseStatement = band.Name;
                        }
                        ifClause = $"{baseIfClause}{attributeName} == {'\''}{TrimOrEscapeDynamicContentValue(caseStatement)}{'\''}";
                        baseIfClause = $" or ";
                    }
                }
                else
                {
                    foreach (AttributeConstant attributeValue in contentItem.AttributeValues)
                    {
                        if (!String.IsNullOrEmpty(ifClause))
                        {
                            sb.AppendLine(ifClause);
                        }
                        var caseStatement = string.Empty;
                        switch (dataType)
                        {
                            case ColumnDataType.DateTime:
                            case ColumnDataType.Date:
                                // DateTime conditions need to be in the same format at the source system.
                                if (attributeValue?.Value is DateTime dt)
                                {
                                    // The attribute's own format is used when present, otherwise
                                    // the template's SystemDateFormat. A value that is not a
                                    // DateTime leaves the literal empty.
                                    caseStatement = dt.ToString((String.IsNullOrWhiteSpace(systemFormat)) ? template.SystemDateFormat : systemFormat);
                                }
                                break;
                            case ColumnDataType.Decimal:
                            case ColumnDataType.Money:
                                if (attributeValue?.Value != null)
                                {
                                    var d = Convert.ToDecimal(attributeValue.Value);
                                    // Without a system format, the pattern #.0000 gives four
                                    // decimals and no leading zero: 12.5 becomes 12.5000 and 0.5
                                    // becomes .5000.
                                    caseStatement = d.ToString(string.IsNullOrWhiteSpace(systemFormat) ? Convert.ToString("#.0000") : systemFormat);
                                }
                                break;
                            default:
                                // Just fall back to a raw value in the filter.
                                if (attributeValue?.Value != null)
                                {
                                    // Every other type uses ToString, with a null result mapped to
                                    // the empty string.
                                    caseStatement = attributeValue.Value.ToString() ?? string.Empty;
                                }
                                break;
                        }
                        ifClause = $"{baseIfClause}{statement} == {'\''}{TrimOrEscapeDynamicContentValue(caseStatement)}{'\''}";
                        baseIfClause = $" or ";
                    }
                }
                // Closes the last pending condition; the doubled brace in the interpolated string
                // writes a single }.
                sb.Append($"{ifClause} %}}");
                first = false;
            }
            else
            {
                // A flag branch tests the flag column against the literal 'Y', and AppendFormat
                // turns %}} into %}. With no flag, no tag is written and first keeps its value, so
                // the next item still opens with if.
                var attributeFlag = contentItem.GetAttributeFlag();
                if (attributeFlag is not null)
                {
                    var attributeName = attributeFlag.DatabaseColumnName;
                    sb.AppendFormat("{0}{1} == {2}Y{2} %}}", baseIfClause, attributeName, "'");
                    first = false;
                }
            }
            // Each non-default item's content is rendered here, whichever branch above ran.
            sb.Append(renderContentTag(contentItem.Content));
        }
        if (dynamicContent.DefaultContent is not null)
        {
            // With only default content and no conditional branch, the content is emitted bare.
            if (first)
            {
                sb.Append(renderContentTag(dynamicContent.DefaultContent));
            }
            else
            {
                // else is written only after a condition tag has opened, so the default content
                // becomes the last branch.
                sb.Append("{% else %}");
                sb.Append(renderContentTag(dynamicContent.DefaultContent));
            }
        }
        // The endif is appended only when an if was opened.
        if (!first)
        {
            sb.Append("{% endif %}");
        }
        return sb.ToString();
    }

    /// <summary>
    /// Trim/Escape dynamic content value depending upon values.
    /// </summary>
    /// <param name="val">The value.</param>
    /// <returns>System.String.</returns>
    internal static string TrimOrEscapeDynamicContentValue(string? val)
    {
        // Null, empty or whitespace input is returned unchanged, so null stays null.
        if (string.IsNullOrWhiteSpace(val))
        {
            return val!;
        }

        // Backslashes are doubled before any later step adds its own, so only backslashes already
        // in the value are affected; a\b becomes a\\b.
        if(val.Contains('\\'))
        {
            val = val.Replace("\\", "\\\\");
        }

        val = EncodeNonAsciiCharacters(val);
        // CRLF pairs are removed before lone line feeds, so no carriage return is left behind: a,
        // CRLF, b becomes ab. A lone carriage return and all other whitespace are kept.
        if (val.Contains("\r\n"))
        {
            val = val.Replace("\r\n", string.Empty);
        }
        if (val.Contains('\n'))
        {
            val = val.Replace("\n", string.Empty);
        }
        // Double quotes are escaped as \u0022 so that they render properly.
        if (val.Contains('"'))
        {
            val = val.Replace("\"", "\\u0022");
        }

        // Single quotes are escaped last because Build wraps every literal in single quotes;
        // O'Brien becomes O\'Brien.
        return val.Contains('\'') ? val.Replace("'", "\\'") : val;
    }

    /// <summary>
    /// Encodes the non ascii characters.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>System.String.</returns>
    private static string EncodeNonAsciiCharacters(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return value;
        }

        var sb = new StringBuilder(128);

        var charArray = value.ToCharArray();

        // Works one UTF-16 char at a time, so a character outside the Basic Multilingual Plane is
        // written as two escapes, one for each surrogate.
        for (long i = 0; i < charArray.Length; i++)
        {
            // check for html entities.
            if (i > 0 && charArray[i - 1] == '&' && charArray[i] == '#')
            {
                // A # directly after & is kept, so numeric entities such as &#233; pass through
                // unencoded.
                sb.Append(charArray[i]);
                continue;
            }

            // A # followed by a dot is kept, so format-like text such as #.00 survives.
            if (charArray[i] == '#' && i + 1 < charArray.Length && charArray[i + 1] == '.')
            {
                sb.Append(charArray[i]);
                continue;
            }

            if (charArray[i] > 127 || charArray[i] == '#')
            {
                //Encode non ascii before escpaping single quotes for parsing.
                var hexEncoding = "\\\\u" + Convert.ToInt32(charArray[i]).ToString("x4");
                sb.Append(hexEncoding);
            }
            else
            {
                sb.Append(charArray[i]);
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Any exception from the lookup is logged through LoggerHelper as a business error and turned
    /// into null, so Build falls back to its default date or decimal format.
    /// </summary>
    internal static IContentFormat? GetContentFormat(IAttribute attribute, SMSTemplate template)
    {
        try
        {
            return GetFormat(template.TextContent, attribute);
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            return null;
        }
    }

    // Locate the embedded content link which refers to this linked attribute.
    private static IContentFormat? GetFormat(System.ComponentModel.INotifyPropertyChanged currentObject, IAttribute attribute)
    {
        // Depth-first search: only text content can hold embeds, and a null attribute ends the
        // search at once.
        if (currentObject is not ITextContent textContent ||
            attribute is null)
        {
            return null;
        }
        var embeds = textContent.GetAllEmbeddedObjects();
        if (embeds.Count <= 0)
        {
            return null;
        }
        IContentFormat? format = null;
        // Returns the first non-null format found in embed order. An embed that matches by ID but
        // has no format is passed over, and every non-matching linked object is searched
        // recursively.
        foreach (var embed in embeds)
        {
            if (embed.LinkedObject is IAttribute &&
                embed.LinkedObject.ID == attribute.ID)
            {
                format = embed.ContentFormat;
            }
            else
            {
                format = GetFormat(embed.LinkedObject, attribute);
            }
            if (format is not null)
            {
                break;
            }
        }
        return format;
    }
}
