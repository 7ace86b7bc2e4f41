/*
 * Turns a recipient's data and stored templates into personalized email content, and checks
 * whether the result has a visible body. Templates for a channel and content-template group are
 * loaded from the operations database; when none are stored, generated ones are used and can be
 * saved. GeneratePersonalizeContent renders each template against the row's cached fields. It
 * passes the output to ParseAssetContents, which folds nested asset blocks into placeholders and
 * rebuilds them through ReConstructAssets. Rendered values and all cached fields are written into
 * the caller's rowData. One placeholder counter, passed by ref through these calls, keeps
 * rootAssetContent_n names in step.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Channels;
using System.Xml.Linq;
using Fluid;
using Newtonsoft.Json;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using CommunicationDefinition = PelneRex.Resonance.Process.Dataflow.ProcessActionTypes.CommunicationMeasures.Offers.Channel.CommunicationDefinition;
using CommunicationDefinitionContent =
PelneRex.Resonance.Process.Dataflow.ProcessActionTypes.CommunicationMeasures.Offers.Channel.CommunicationDefinitionContent;
using ReportMergeArgument =
PelneRex.Resonance.Process.Dataflow.ProcessActionTypes.CommunicationMeasures.Offers.Report.Abstract.ReportMergeArgument;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci;

/// <summary>
/// Process instance for LuxSci's package.
/// </summary>
public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
{
    #region Internal

    /// <summary>
    /// Test fulfillment instances use generated templates and never touch the database; all other
    /// instances load with generation and saving both turned on. Any exception is logged and then
    /// rethrown.
    /// </summary>
    protected List<PersonalizeContentTemplate> GetPersonalizeContentTemplates(string contentTemplateGroupId)
    {
        try
        {
            if (IsTestFulfillmentInstance)
            {
                return GeneratePersonalizeContentTemplates();
            }

            return GetPersonalizeContentTemplates(contentTemplateGroupId, true, true);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    private List<PersonalizeContentTemplate> GetPersonalizeContentTemplates(
        string contentTemplateGroupId,
        bool forceGenerate,
        bool forceSave)
    {
        try
        {
            // The direct cast throws InvalidCastException if ProcessAction is not an
            // ActionChannelExecution.
            var action = (ActionChannelExecution)ProcessAction;

            var templates = new List<PersonalizeContentTemplate>();

            using var operationDatabase =
                ContextHelper.GetClientOpsContext(ProcessInstance.ConnectionStrings.OperationDatabase, false);

            var query = operationDatabase.PersonalizeContentTemplateRecords.Where(p =>
                p.ChannelID == action.Channel.ID &&
                p.ContentTemplateGroupID == contentTemplateGroupId);

            if (query.Any())
            {
                foreach (var record in query)
                {
                    // Stored content is JSON wrapped in an XML element, matching the "<c>" + json
                    // + "</c>" form written below. XElement.Value unwraps the text, and the
                    // anonymous type reads only its Content property. A JSON literal null gives a
                    // null data, so the template is created with null content.
                    var data = JsonConvert.DeserializeAnonymousType(
                        XElement.Parse(record.Content).Value,
                        new
                        {
                            Content = ""
                        });

                    var payload = PersonalizeContentTemplate.Create(
                        record.ContentTemplateGroupID,
                        record.ContentTemplateID,
                        record.ContentType,
                        data?.Content);
                    templates.Add(payload);
                }
            }

            // Generation happens only when forceGenerate is set and the database returned nothing,
            // so stored templates always win over generated ones.
            if (!forceGenerate || templates.Any())
            {
                return templates;
            }

            var generatedTemplates = GeneratePersonalizeContentTemplates();
            // A null or empty generated list returns the list as it is, which is empty at this
            // point.
            if (generatedTemplates is not { Count: > 0 })
            {
                return templates;
            }

            templates.AddRange(generatedTemplates);

            // Without forceSave the generated templates are returned but not persisted, so the
            // next call generates them again.
            if (!forceSave)
            {
                return templates;
            }

            foreach (var template in templates)
            {
                var content = System.Text.Json.JsonSerializer.Serialize(
                    new
                    {
                        Content = template.Source
                    });
                var record = new PersonalizeContentTemplateRecord
                {
                    ID = Guid.NewGuid(),
                    ContentTemplateGroupID = contentTemplateGroupId,
                    ContentTemplateID = template.Id.ToString(),
                    ChannelExecutionID = ChannelExecutionID,
                    ChannelID = action.Channel.ID,
                    ContentType = template.Tag,
                    Content = "<c>" + content + "</c>",
                    DateCreated = DateTime.Now
                };

                operationDatabase.PersonalizeContentTemplateRecords.Add(record);
            }

            // All records are added first and then submitted in one batch after the loop.
            operationDatabase.SubmitChanges();

            return templates;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Each part is rendered only when its source is present and the content mode allows it. Parts
    /// that are skipped stay as empty strings, not null. HTML needs non-empty content and a mode
    /// other than OnlyFoundInText. Text only needs a non-null TextContent and a mode other than
    /// OnlyFoundInHtml.
    /// </summary>
    private Email CreateEmail(
        ChannelLuxSci channel,
        EmailTemplate template,
        bool isTest)
    {
        try
        {
            var email = new Email();

            // One fulfillment object is fetched and shared by all three BuildMessageContent calls.
            var fulfillment = GetChannelExecutionObject();

            var htmlOutput = string.Empty;
            var textOutput = string.Empty;
            var textSubject = string.Empty;

            if (!string.IsNullOrEmpty(template.HTMLContent?.Content) &&
                template.ContentMode != MultiPartMode.OnlyFoundInText)
            {
                htmlOutput = BuildMessageContent(fulfillment, channel, template.HTMLContent, isTest);
            }

            if (template.TextContent != null && template.ContentMode != MultiPartMode.OnlyFoundInHtml)
            {
                textOutput = BuildMessageContent(fulfillment, channel, template.TextContent, isTest);
            }

            if (template.Subject != null)
            {
                textSubject = BuildMessageContent(fulfillment, channel, template.Subject, isTest);
            }

            email.HtmlBody = htmlOutput;
            email.TextBody = textOutput;
            email.TextSubject = textSubject;
            return email;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    #endregion

    /// <summary>
    /// On first use this copies ExportedAttributes into the _exportedAttributes array; while
    /// ExportedAttributes is null, the copy is retried on every call. An exported attribute with
    /// the same ID replaces the one passed in, so its column name is used. Otherwise the passed
    /// attribute is kept as it is.
    /// </summary>
    private string ReformatAttributeName(IAttribute attribute)
    {
        if (_exportedAttributes == null)
        {
            _exportedAttributes = ExportedAttributes?.ToArray();
        }

        if (_exportedAttributes != null)
        {
            attribute = _exportedAttributes.FirstOrDefault(
                            rec =>
                                rec.ID.Equals(attribute.ID)) ??
                        attribute;
        }

        return ReformatAttributeName(attribute, _attrRPContactID);
    }

    /// <summary>
    /// If the attribute's column matches the contact-ID attribute's column ignoring case, the
    /// contact-ID attribute's spelling is used. For example, "rpcontactid" becomes "RPContactID"
    /// when that is how the contact-ID column is written. A null attribute or an empty column name
    /// returns an empty string and skips LuxSciHelper.
    /// </summary>
    private static string ReformatAttributeName(IAttribute attribute, IAttribute rpContactIdAttribute)
    {
        var attributeName = string.Empty;

        if (rpContactIdAttribute != null && attribute != null &&
            string.Equals(
                rpContactIdAttribute.DatabaseColumnName,
                attribute.DatabaseColumnName,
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
            return LuxSciHelper.ReformatAttributeName(attributeName);
        }

        return attributeName;
    }

    #region Static Methods

    /// <summary>
    /// Runs once per recipient row. It throws if there are no templates or the row has no cached
    /// fields. rowData is passed by ref but only gets entries added or overwritten; it is never
    /// replaced.
    /// </summary>
    private static void GeneratePersonalizeContent(
        MailMergeParameters mailMergeParams,
        DataSourceRow? cachedRow,
        ref Dictionary<string, object> rowData,
        out bool hasResolvedBody)
    {
        string? htmlOutput = null;
        string? textOutput = null, htmlSource = null, textSource = null;
        // Set before the try so it stays false if an exception leaves the method.
        hasResolvedBody = false;

        try
        {
            if (mailMergeParams.Templates == null)
            {
                throw new LuxSciPelneRexException("Personalization templates not found");
            }

            if (cachedRow?.CachedFields == null)
            {
                throw new LuxSciPelneRexException("Recipient data is invalid");
            }

            // rootAssetId is shared by all templates of the row. Each template's local assetId
            // starts at the counter's current value once anything has been extracted. For example,
            // a first template with two assets uses 1 and 2 and leaves the counter at 3; the next
            // template then starts at 3, the same start ParseAssetContents uses.
            var rootAssetId = 1;
            var extractedAssets = new Dictionary<string, string>();
            var externalizedBodyOutputs = new List<KeyValuePair<string, string>>();
            foreach (var tpl in mailMergeParams.Templates)
            {
                var assetId = 1;
                if (extractedAssets.Any())
                {
                    assetId = rootAssetId;
                }

                // Formatting functions are applied when the row has none set yet. They are also
                // applied in test runs for tags containing "_tbl" after the first character:
                // "Orders_tbl" qualifies, while "_tblOrders" gives IndexOf 0 and does not.
                var templatePad =
                    !cachedRow.IsSetFormattingFunctions ||
                    (tpl.Tag.IndexOf("_tbl", StringComparison.InvariantCultureIgnoreCase) > 0 &&
                     mailMergeParams.IsTest);
                if (templatePad)
                {
                    ReformatRowValues(
                        cachedRow,
                        tpl.Tag,
                        mailMergeParams.FormattingFunctions);
                }

                // The dictionary is rebuilt from the row's current EmailData fields on every pass,
                // so asset fields added by earlier templates are visible to later ones.
                var parsedContent = Utils.DecodeNonAsciiCharacters(
                    ContentTemplatingHelper.Parse(
                        tpl.Source,
                        ToDictionary(cachedRow.CachedFields?.OfType<EmailData>().ToList()),
                        null));

                // Only Html and Text tags record their output and source for the body check; other
                // tags reach rowData through the externalized path below.
                if (string.Equals(tpl.Tag, "Html", StringComparison.OrdinalIgnoreCase))
                {
                    htmlOutput = parsedContent;
                    htmlSource = tpl.Source;
                }
                else if (string.Equals(tpl.Tag, "Text", StringComparison.OrdinalIgnoreCase))
                {
                    textOutput = parsedContent;
                    textSource = tpl.Source;
                }

                // Empty output skips asset extraction. For tags that are not email content types,
                // it also means nothing is written to rowData under the tag.
                if (string.IsNullOrEmpty(parsedContent))
                {
                    continue;
                }

                var extractionResults = ParseAssetContents(parsedContent, ref rootAssetId, out parsedContent);
                if (extractionResults != null && extractionResults.Any())
                {
                    foreach (var asset in extractionResults)
                    {
                        // These names come from the same counter start ParseAssetContents used
                        // when qualifying its placeholders, so each cached field matches a
                        // placeholder in parsedContent.
                        var rootAsset = "rootAssetContent_" + assetId++;
                        var emailData = new EmailData(rootAsset, ColumnDataType.Text, asset.Value);
                        cachedRow.CachedFields?.Add(emailData);

                        // For tags outside EmailContentTypes, the placeholder in the output is
                        // replaced directly with the rebuilt asset text, so the stored value holds
                        // the content itself.
                        if (!EmailContentTypes.Contains(tpl.Tag) &&
                            parsedContent.IndexOf(rootAsset, StringComparison.InvariantCultureIgnoreCase) > -1)
                        {
                            parsedContent = parsedContent.Replace(emailData.EncodedFieldName, asset.Value);
                        }

                        // TryAdd keeps the first value per name. Once the dictionary is non-empty,
                        // later templates take their starting assetId from rootAssetId.
                        extractedAssets.TryAdd(rootAsset, asset.Value);
                    }
                }

                // Non-email tag output is stored in rowData under the tag and kept so the body
                // check can follow references to it.
                if (!EmailContentTypes.Contains(tpl.Tag))
                {
                    rowData[tpl.Tag] = parsedContent;
                    externalizedBodyOutputs.Add(new KeyValuePair<string, string>(tpl.Tag, parsedContent));
                }
            }

            // Runs after all templates, so a cached field with the same name as a tag overwrites
            // that tag's entry. Fields with null values are skipped and leave any earlier entry in
            // place.
            if (cachedRow?.CachedFields is { Count: > 0 })
            {
                foreach (var srcValue in cachedRow.CachedFields)
                {
                    if (srcValue is EmailData fieldData && fieldData.FieldDataValue != null)
                    {
                        rowData[fieldData.FieldName] = fieldData.FieldDataValue;
                    }
                }
            }

            hasResolvedBody = HasResolvedBodyContent(
                htmlOutput,
                textOutput,
                htmlSource,
                textSource,
                externalizedBodyOutputs);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// "&lt;img" is checked before tags are stripped, so a body holding only an image counts as
    /// visible; the match ignores case, so "&lt;IMG src=...&gt;" also counts.
    /// </summary>
    public static bool HasVisibleContent(string? content)
    {
        if (string.IsNullOrWhiteSpace(content))
        {
            return false;
        }

        if (content.IndexOf("<img", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            return true;
        }

        // Tags are stripped and entities decoded before the whitespace test. "<p>&nbsp;</p>"
        // decodes to a non-breaking space, which counts as whitespace, so it is not visible.
        return
            !string.IsNullOrWhiteSpace(WebUtility.HtmlDecode(HtmlTagRegex.Replace(content, string.Empty)));
    }

    /// <summary>
    /// Null outputs count as missing; the body is missing only when neither HTML nor text has
    /// visible content.
    /// </summary>
    public static bool IsBodyMissing(string? htmlOutput, string? textOutput) =>
        !HasVisibleContent(htmlOutput) && !HasVisibleContent(textOutput);

    /// <summary>
    /// The rendered HTML or text is checked first. Failing that, an externalized output counts when
    /// its tag name appears as a case-insensitive substring of either source and its value is
    /// visible. For example, a source that mentions "Footer" anywhere lets a visible Footer output
    /// resolve the body.
    /// </summary>
    public static bool HasResolvedBodyContent(
        string? htmlOutput,
        string? textOutput,
        string? htmlSource,
        string? textSource,
        IEnumerable<KeyValuePair<string, string>>? externalizedBodyOutputs)
    {
        if (HasVisibleContent(htmlOutput) || HasVisibleContent(textOutput))
        {
            return true;
        }

        if (externalizedBodyOutputs != null)
        {
            foreach (var output in externalizedBodyOutputs)
            {
                var referencedByHtml = htmlSource != null &&
                                       htmlSource.IndexOf(output.Key, StringComparison.OrdinalIgnoreCase) >= 0;
                var referencedByText = textSource != null &&
                                       textSource.IndexOf(output.Key, StringComparison.OrdinalIgnoreCase) >= 0;

                if ((referencedByHtml || referencedByText) && HasVisibleContent(output.Value))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Skips only when the skip option is on and no body was resolved.
    /// </summary>
    public static bool ShouldSkipForMissingBody(bool skipWhenMissingBodyContent, bool hasResolvedBody) =>
        skipWhenMissingBodyContent && !hasResolvedBody;

    /// <summary>
    /// True only when dynamic senders are in use, at least one sender is invalid, and every
    /// targeted recipient is invalid. With zero targeted and zero invalid it returns false.
    /// </summary>
    public static bool AllDynamicSendersInvalid(bool useDynamicSenderDetails, int invalidSenders, long targetedCount) =>
        useDynamicSenderDetails && invalidSenders > 0 && invalidSenders == targetedCount;

    /// <summary>
    /// Scans left to right for "&lt;![" openers that match DynamicAssetBeginTag or
    /// TableAssetBeginTag and pushes them on a stack. Each "]]&gt;" closes the innermost open
    /// block, so nested blocks collapse from the inside out. Each block is replaced by a hash-named
    /// placeholder, and an inner placeholder ends up inside its outer block's payload. Placeholders
    /// still left in the top-level text are then rebuilt and renamed to rootAssetContent_n.
    /// </summary>
    private static Dictionary<string, string>? ParseAssetContents(
        string content,
        ref int rootAssetId,
        out string finalOutput)
    {
        try
        {
            finalOutput = content;
            var extractedAssets = new Dictionary<string, string>();

            //Note: declared asset lookout from right
            var dynamicAssetsPositions = new Stack<AssetPosition>();

            // The char array is rebuilt after every edit, so i always indexes the current
            // modifiableContent.
            var currentContent = content.ToCharArray();
            var modifiableContent = content;
            var extractPayloads = new Dictionary<string, string>();
            for (var i = 0; i < currentContent.Length; i++)
            {
                // Extract declared asset from left
                if (i + 2 < currentContent.Length && currentContent[i] == '<' && currentContent[i + 1] == '!' &&
                    currentContent[i + 2] == '[')
                {
                    var dynamicAsset = new AssetPosition();
                    StringBuilder assetWriter = new(MergeChannelCapacity);
                    // Copies a window the length of the begin tag starting at i, trims it and
                    // compares it exactly, with case.
                    for (var j = 0; j < DynamicAssetBeginTag.Length; j++)
                    {
                        if (j + i < currentContent.Length)
                        {
                            assetWriter.Append(currentContent[j + i]);
                        }
                    }

                    var assetId = assetWriter.ToString().Trim();
                    if (DynamicAssetBeginTag.Equals(assetId))
                    {
                        dynamicAsset.AssetType = nameof(DynamicAssetType.DynamicAsset);
                    }
                    else
                    {
                        // When the window is not the dynamic tag, a window the length of the table
                        // tag is tried instead.
                        assetWriter = new StringBuilder(MergeChannelCapacity);
                        for (var j = 0; j < TableAssetBeginTag.Length; j++)
                        {
                            if (j + i < currentContent.Length)
                            {
                                assetWriter.Append(currentContent[j + i]);
                            }
                        }

                        assetId = assetWriter.ToString().Trim();
                        if (TableAssetBeginTag.Equals(assetId))
                        {
                            dynamicAsset.AssetType = nameof(DynamicAssetType.TableAsset);
                        }
                    }

                    // A "<![" matching neither tag is ignored, and scanning continues at the next
                    // character.
                    if (!string.IsNullOrEmpty(dynamicAsset.AssetType))
                    {
                        dynamicAsset.Position = i;
                        dynamicAsset.ContentOffset = assetId.Length;
                        dynamicAssetsPositions.Push(dynamicAsset);

                        // Jumps past the opener. The minus one offsets the loop's own increment.
                        i = i + (assetWriter.Length - 1);
                    }
                }
                else if (dynamicAssetsPositions.Count > 0 && i + 2 < currentContent.Length &&
                         currentContent[i] == ']' &&
                         currentContent[i + 1] == ']' && currentContent[i + 2] == '>')
                {
                    // extract matching right side of the declared asset tag
                    var dynamic = dynamicAssetsPositions.Pop();
                    var extractPosition = dynamic.Position;
                    StringBuilder writer = new(256);
                    // The payload is the opener, then the inner text trimmed of whitespace and
                    // line breaks, then the end marker.
                    writer.Append(modifiableContent.AsSpan(extractPosition, dynamic.ContentOffset));
                    var extractTo = extractPosition + dynamic.ContentOffset;
                    writer.Append(
                        modifiableContent.Substring(extractTo, i - extractTo).Trim()
                            .Trim(['\r', '\n']));
                    writer.Append(modifiableContent.AsSpan(i, AssetEndTag.Length));
                    var assetData = writer.ToString();
                    // The key is the asset type, an underscore and the uppercased SHA-512 hash of
                    // the payload. Identical blocks therefore share one key, and TryAdd keeps a
                    // single payload.
                    var rootAsset =
                        EmailData.QualifyFieldName(
                            dynamic.AssetType + '_' + CalculateMailMergeOutputHash(assetData).ToUpper());
                    extractPayloads.TryAdd(rootAsset, assetData);

                    // The whole block, from opener to end marker, is replaced by its placeholder.
                    // Setting i to extractPosition - 1 restarts the scan at the placeholder. Outer
                    // openers pushed earlier sit before this position, so their stored positions
                    // stay valid.
                    modifiableContent = modifiableContent.Remove(extractPosition, i - extractPosition +
                                                                                  AssetEndTag
                                                                                      .Length);
                    modifiableContent = modifiableContent.Insert(extractPosition, rootAsset);
                    i = extractPosition - 1;
                    currentContent = modifiableContent.ToCharArray();
                }
            }

            finalOutput = modifiableContent;
            var assets = extractPayloads.Keys.ToList();
            var processed = new List<string>();
            // Placeholders still present in the collapsed text are the top-level assets; nested
            // ones exist only inside other payloads.
            foreach (var asset in assets)
            {
                if (modifiableContent.Contains(asset))
                {
                    processed.Add(asset);
                }
            }

            // Each top-level asset is removed from the payloads and substituted into any payload
            // that mentions it. It is then rebuilt through ReConstructAssets, which also consumes
            // payloads. In the output it is renamed to the next rootAssetContent_n. The result
            // maps hash keys to rebuilt text.
            foreach (var asset in processed)
            {
                assets.Remove(asset);
                var content1 = extractPayloads[asset];
                extractPayloads.Remove(asset);
                foreach (var assetKey in extractPayloads.Keys.ToList())
                {
                    if (extractPayloads[assetKey].Contains(asset))
                    {
                        extractPayloads[assetKey] = extractPayloads[assetKey].Replace(asset, content1);
                    }
                }

                var assetConstruct = ReConstructAssets(content1, extractPayloads);
                var rootAsset = EmailData.QualifyFieldName("rootAssetContent_" + rootAssetId++);
                finalOutput = finalOutput.Replace(asset, rootAsset);
                extractedAssets.Add(asset, assetConstruct);
            }

            return extractedAssets;
        }
        catch (Exception ex)
        {
            throw LuxSciPelneRexException.WithMessage("Failed to parse asset content on a given row", ex);
        }
    }

    /// <summary>
    /// Expands, recursively, each placeholder found in content with its rebuilt payload. Each
    /// consumed entry is removed from the shared dictionary, so a payload is expanded at most once.
    /// Finally every begin and end marker is stripped.
    /// </summary>
    private static string? ReConstructAssets(string content, Dictionary<string, string> assets)
    {
        try
        {
            var assetKeys = assets.Keys.ToList();
            var processed = new List<string>();
            foreach (var asset in assetKeys)
            {
                if (content.Contains(asset))
                {
                    processed.Add(asset);
                }
            }

            // traverse assets and there dependency
            foreach (var asset in processed)
            {
                assetKeys.Remove(asset);
                var content1 = assets[asset];
                assets.Remove(asset);
                foreach (var assetKey in assets.Keys.ToList())
                {
                    if (assets[assetKey].Contains(asset))
                    {
                        assets[assetKey] = assets[assetKey].Replace(asset, content1);
                    }
                }

                content = content.Replace(asset, ReConstructAssets(content1, assets));
            }

            content = content.Trim().Replace(DynamicAssetBeginTag, string.Empty);
            content = content.Trim().Replace(TableAssetBeginTag, string.Empty);
            content = content.Trim().Replace(AssetEndTag, string.Empty);
            return content;
        }
        catch (Exception ex)
        {
            throw LuxSciPelneRexException.WithMessage("Failed to re-construct asset content on a given row", ex);
        }
    }

    /// <summary>
    /// Wraps hashing failures in a LuxSciPelneRexException.
    /// </summary>
    private static string CalculateMailMergeOutputHash(string input)
    {
        try
        {
            return CryptoExtensions.GenerateSha512Hash(input);
        }
        catch (Exception ex)
        {
            throw LuxSciPelneRexException.WithMessage(" Failed to calculate mail merge content hashcode", ex);
        }
    }

    /// <summary>
    /// A null or empty input gives an empty dictionary. The first record for a field name wins.
    /// Table assets become arrays of the XML root's child elements; if their XML does not parse,
    /// the field is left out entirely. All other records map to their text value.
    /// </summary>
    private static Dictionary<string, object?> ToDictionary(IReadOnlyCollection<EmailData>? data)
    {
        try
        {
            var dictionary = new Dictionary<string, object?>();

            if (data is not { Count: > 0 })
            {
                return dictionary;
            }

            foreach (var record in data)
            {
                if (dictionary.ContainsKey(record.FieldName))
                {
                    continue;
                }

                if (record.IsTableAsset)
                {
                    try
                    {
                        var xElement = XElement.Parse(record.FieldValueAsText);
                        dictionary.Add(record.FieldName, xElement.Elements().ToArray());
                        continue;
                    }
                    catch (Exception)
                    {
                        // swallowed instance malformed value exception
                        continue;
                    }
                }

                dictionary.Add(record.FieldName, record.FieldValueAsText);
            }

            return dictionary;
        }
        catch (Exception ex)
        {
            throw LuxSciPelneRexException.WithMessage("Failed to convert row to a mail merge's row format", ex);
        }
    }

    /// <summary>
    /// Keeps only the functions whose TargetContentType equals contentType exactly, with case. They
    /// are set on the row only when at least one matches. A null row or null list does nothing.
    /// </summary>
    private static void ReformatRowValues(DataSourceRow? row, string contentType,
        IEnumerable<CustomFormattingFunc>? formattingFunctions)
    {
        if (row == null || formattingFunctions == null)
        {
            return;
        }

        var formatters = formattingFunctions.Where(f => f.TargetContentType == contentType)
            .ToList();

        if (formatters.Any())
        {
            row.SetReformattingFunctions(formatters.ToList());
        }
    }

    private static string TrimOrEscapeDynamicContentValue(string val)
    {
        if (string.IsNullOrWhiteSpace(val))
        {
            return val;
        }

        val = Utils.EncodeNonAsciiCharacters(val);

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

        return val.Contains('\'') ? val.Replace("'", "\\'") : val;
    }

    /// <summary>
    /// Writes a header line and a dashed border line, but only in FullContent mode with headers
    /// shown. Columns.Last throws when there are no columns. Each name is padded or cut to
    /// TextColumnLength, so the tab count depends on the configured width. A width of 10 gives 4
    /// tabs, exactly 7 matches no range and keeps 1, and a width of 0 gives an empty name with a
    /// single "-" border.
    /// </summary>
    [SuppressMessage("Globalization", "CA1305:Specify IFormatProvider",
        Justification = "Preferred for cross module consistency")]
    [Localizable(false)] // Ignore special character to avoid localization
    private static void DoGetTextTableDefinition(DynamicTableContent tableObject, StringBuilder textBuilder)
    {
        if (tableObject.DisplayMode != RepeaterDisplayMode.FullContent)
        {
            return;
        }

        if (!tableObject.ShowHeaders)
        {
            return;
        }

        StringBuilder headerInfo = new(64);
        StringBuilder headerBorder = new(64);
        var lastColumn = tableObject.Columns.Last();
        foreach (var column in tableObject.Columns)
        {
            var name = column.Name;
            name = name.Length < column.TextColumnLength
                ? name.PadRight(column.TextColumnLength)
                : name.Substring(0, column.TextColumnLength);
            headerInfo.Append(name);
            headerBorder.Append((name.Length > 0 ? "-".PadRight(name.Length, '-') : "-"));
            if (column != lastColumn)
            {
                var tabCount = 1;
                if (name.Length < 7)
                {
                    tabCount = 5;
                }
                else if (name.Length > 7 && name.Length <= 14)
                {
                    tabCount = 4;
                }
                else if (name.Length > 14 && name.Length <= 22)
                {
                    tabCount = 3;
                }
                else if (name.Length > 22 && name.Length <= 29)
                {
                    tabCount = 2;
                }
                else if (name.Length > 29)
                {
                    tabCount = 1;
                }

                var tabs = GenerateTabCharacters(tabCount);
                headerInfo.Append(tabs);
                headerBorder.Append(tabs);
            }
        }

        textBuilder.AppendLine(headerInfo.ToString());
        textBuilder.AppendLine(headerBorder.ToString());
    }

    /// <summary>
    /// Returns count tab characters; zero or a negative count gives an empty string.
    /// </summary>
    [Localizable(false)]
    private static string GenerateTabCharacters(int count)
    {
        StringBuilder content = new(MergeChannelCapacity);
        for (var i = 0; i < count; i++)
        {
            content.Append('\t');
        }

        return content.ToString();
    }

    #endregion
}
