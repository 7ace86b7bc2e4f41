/*
 * Turns email templates into per-recipient mail-merge content for a send. CreateEmail resolves a
 * template's subject, HTML and text parts, while GeneratePersonalizeContent parses every
 * personalization template against one cached recipient row, fills rowData and reports whether any
 * visible body came out. Nested asset blocks found in the parsed output are pulled out by
 * ParseAssetContents and ReConstructAssets and numbered as rootAssetContent fields on the row,
 * with the counter shared across the row's templates. Templates are read from stored records, or
 * generated and saved when none exist. Static helpers decide skipping and failure and lay out
 * text-table headers.
 */
namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    using PelneRex.Plugins;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Plugins.Helpers;
    using PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge;
    using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Shared;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Serialization;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Collections.Generic;
    using System.Net;
    using System.Text;
using Newtonsoft.Json;
using Fluid;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.DatabaseObjects;

    using PelneRex.Resonance.Attribute;

    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Builds an Email whose HTML body, text body and subject each come from
        /// BuildMessageContent with the same channel execution object. A part that is not built
        /// stays an empty string, not null. Any exception is logged and rethrown unchanged.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Air Quality", "AV1500:Catch type should be as specific as possible", Justification = "<Pending>")]
        private Email CreateEmail(
            ChannelLuxSci channel, 
            EmailTemplate template,
            bool isTest)
        {
            try
            {
                Email email = new();

                var ec = this.GetChannelExecutionObject();

                string htmlBody = string.Empty;
                string textBody = string.Empty;
                string textSubject = string.Empty;
                // HTML is built only when it has non-empty content and the mode is not TextOnly.
                // For example, HTMLOnly mode with both contents present gives an HTML body and an
                // empty text body.
                if (!string.IsNullOrEmpty(template.HTMLContent?.Content)
                    && template.ContentMode != MultiPartMode.TextOnly)
                {
                    htmlBody = BuildMessageContent(
                        ec,
                        channel,
                        template.HTMLContent,
                        isTest);
                }
                // Text is only checked for null, unlike HTML, so a present but empty TextContent
                // still goes through BuildMessageContent.
                if (template.TextContent != null
                    && template.ContentMode != MultiPartMode.HTMLOnly)
                {
                    textBody = BuildMessageContent(
                        ec,
                        channel,
                        template.TextContent,
                        isTest);
                }
                // The subject is resolved whatever the ContentMode.
                if (template.Subject != null)
                {
                    textSubject = BuildMessageContent(
                        ec,
                        channel,
                        template.Subject,
                        isTest);
                }

                email.HtmlBody = htmlBody;
                email.TextBody = textBody;
                email.TextSubject = textSubject;

                return email;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Swaps the attribute for the exported attribute with the same ID, then lets the static
        /// overload pick the name. The exported list is copied into _exportedAttributes on first
        /// use and reused afterwards. With no ID match, the given attribute is kept.
        /// </summary>
        private string? ReformatAttributeName(IAttribute? attribute)
        {
            if (_exportedAttributes == null)
            {
                // When ExportedAttributes is null the cache stays null, so the copy is tried again
                // on the next call.
                _exportedAttributes = ExportedAttributes?.ToArray();
            }

            if (_exportedAttributes != null)
            {
                // The lambda reads attribute!.ID, so a non-null attribute is needed whenever the
                // cached array has entries.
                attribute = _exportedAttributes.FirstOrDefault(rec => rec.ID.Equals(attribute!.ID)) ?? attribute;
            }

            return ReformatAttributeName(attribute, _attrRPContactID);
        }

        /// <summary>
        /// Returns the column name passed through LuxSciHelper.ReformatAttributeName. An empty or
        /// null name is returned as is. The contact-ID match ignores case and then uses the
        /// contact-ID attribute's own column name, so its casing wins: "rpcontactid" against
        /// "RPContactID" yields "RPContactID".
        /// </summary>
        private static string? ReformatAttributeName(IAttribute? attribute, IAttribute rpContactIdAttribute)
        {
            string replacementName = string.Empty;

            //LuxSci doesn't like custom fields that start with 'RP' due to being reserved for internal use
            if (rpContactIdAttribute != null && attribute != null && string.Equals(rpContactIdAttribute.DatabaseColumnName, attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
            {
                replacementName = rpContactIdAttribute.DatabaseColumnName;
            }

            if (string.IsNullOrEmpty(replacementName) && attribute != null)
            {
                replacementName = attribute.DatabaseColumnName;
            }

            return !string.IsNullOrEmpty(replacementName) ? 
                LuxSciHelper.ReformatAttributeName(replacementName) : replacementName;
        }

#pragma warning disable CA1416 // This call site is reachable on all platforms. '[UnsupportedOSPlatform("browser")]' is unsupported on: 'ios', 'maccatalyst', 'tvos', 'android'

        /// <summary>
        /// Resolves every template against one cached row and writes the results into rowData. It
        /// also adds rootAssetContent fields to cachedRow.CachedFields, so the row keeps them
        /// afterwards and later templates can see them. hasResolvedBody is only set true at the
        /// end, after every template is processed.
        /// </summary>
        private static void GeneratePersonalizeContent(
            MailMergeParameters mailMergeParams,
            DataSourceRow cachedRow,
            ref Dictionary<string, object> rowData,
            out bool hasResolvedBody)
        {
            string? resolvedHtml = null;
            string? resolvedText = null;
            string? htmlSource = null;
            string? textSource = null;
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

                // rootAssetId numbers extracted root assets across all templates of this row.
                // ParseAssetContents advances it by ref, once for each root asset it names.
                int rootAssetId = 1;
                Dictionary<string, string> emailAssets = [];
                List<KeyValuePair<string, string>> resolvedBodyOutputs = [];
                foreach (var template in mailMergeParams.Templates)
                {
                    // assetIdCount must match the numbers ParseAssetContents chose. For example, a
                    // first template with two roots is named _1 and _2 and rootAssetId becomes 3.
                    // The next template then starts at 3, because emailAssets is no longer empty.
                    var assetIdCount = 1;
                    if (emailAssets.Any())
                    {
                        assetIdCount = rootAssetId;
                    }

                    //Reformat row to apply updated display date-time format at runtime
                    if (!cachedRow.IsSetFormattingFunctions ||  //Was cached with just raw values at creation => needs reformatting
                        (template.Tag.IndexOf("_tbl", StringComparison.InvariantCultureIgnoreCase) > 0 
                        && (mailMergeParams.IsTest)
                        ))
                    {
                        ReformatRowValues(cachedRow, template.Tag, mailMergeParams.FormattingFunctions);
                    }
                    
                    //Parse content and populate variables at runtime
                    var parsedContent = Utils.DecodeNonAsciiCharacters(
                        ContentTemplatingHelper.Parse
                        (
                            template.Source,
                            ToDictionary(cachedRow.CachedFields?.OfType<EmailData>().ToList()),
                            null
                        ));
                    // "Html" and "Text" tags, in any case, record the top-level bodies and their
                    // sources for the final visibility check. Any other tag is treated as a
                    // separate block.
                    if (string.Equals(template.Tag, "Html", StringComparison.OrdinalIgnoreCase))
                    {
                        resolvedHtml = parsedContent;
                        htmlSource = template.Source;
                    }
                    else if (string.Equals(template.Tag, "Text", StringComparison.OrdinalIgnoreCase))
                    {
                        resolvedText = parsedContent;
                        textSource = template.Source;
                    }
                    
                    //Resolve asset content and replace with their variable representation
                    if (!string.IsNullOrEmpty(parsedContent))
                    {
                        // parsedContent is replaced by the output in which each root asset block
                        // became a rootAssetContent_n key.
                        var collectedEmailAssets = 
                            ParseAssetContents(
                                parsedContent,
                                ref rootAssetId, 
                                out parsedContent
                        );
                        if (collectedEmailAssets != null 
                            && collectedEmailAssets.Any())
                        {
                            foreach (var asset in collectedEmailAssets)
                            {
                                var fieldName = $"rootAssetContent_{assetIdCount++}";
                                EmailData rootAssetData = new(
                                    fieldName,
                                    ColumnDataType.String, 
                                    asset.Value
                                );
                                cachedRow.CachedFields?.Add(rootAssetData);
                                // For tags outside EmailContentTypes that still mention this
                                // field, the field's encoded placeholder is put back as the asset
                                // text inline. The test looks for the plain field name, but the
                                // replacement targets EncodedFieldName.
                                if (!EmailContentTypes.Contains(template.Tag)
                                    && parsedContent.IndexOf(fieldName, StringComparison.InvariantCultureIgnoreCase) > -1)
                                {
                                    parsedContent = parsedContent.Replace(rootAssetData.EncodedFieldName, asset.Value);
                                }
                                // TryAdd keeps the first value for a name. Here its effect is that
                                // emailAssets becomes non-empty, which switches later templates to
                                // counting from rootAssetId.
                                emailAssets.TryAdd(fieldName, asset.Value);
                            }
                        }

                        // Only tags outside EmailContentTypes are stored in rowData under their
                        // tag. They are also passed to HasResolvedBodyContent as externalized
                        // outputs.
                        if (!EmailContentTypes.Contains(template.Tag))
                        {
                            rowData[template.Tag] = parsedContent;
                            resolvedBodyOutputs.Add(new KeyValuePair<string, string>(template.Tag, parsedContent));
                        }
                    }
                }

                //Append other non-personalize email list fields that were part of the request
                if (cachedRow?.CachedFields?.Any() == true)
                {
                    foreach (var field in cachedRow.CachedFields)
                    {
                        if (field is EmailData retainedField && retainedField.FieldDataValue != null)
                        {
                            rowData[retainedField.FieldName] = retainedField.FieldDataValue;
                        }
                    }
                }

                hasResolvedBody = HasResolvedBodyContent(
                    resolvedHtml,
                    resolvedText,
                    htmlSource,
                    textSource,
                    resolvedBodyOutputs);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
#pragma warning restore CA1416 // This call site is reachable on all platforms. '[UnsupportedOSPlatform("browser")]' is unsupported on: 'ios', 'maccatalyst', 'tvos', 'android'

        /// <summary>
        /// True when the resolved output contains visible content after stripping HTML markup.
        /// </summary>
        public static bool HasVisibleContent(string? content)
        {
            // Null, empty or whitespace-only content has nothing visible.
            if (string.IsNullOrWhiteSpace(content))
            {
                return false;
            }

            // Any "<img", in any case, counts as visible before tags are stripped, so an
            // image-only HTML body is not treated as empty.
            if (content.IndexOf("<img", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            // Entities are decoded after the tags are stripped, so a body made of "&nbsp;" alone
            // becomes whitespace and counts as empty.
            var scrubbed = WebUtility.HtmlDecode(HtmlTagRegex.Replace(content, string.Empty));
            return !string.IsNullOrWhiteSpace(scrubbed);
        }

        /// <summary>
        /// True when both resolved bodies are effectively empty (no visible content).
        /// Text-only and HTML-only configurations are handled by treating whichever body exists independently.
        /// </summary>
        public static bool IsBodyMissing(string? htmlOutput, string? textOutput)
        {
            // For example, an HTML output of "<p>&nbsp;</p>" with a null text output counts as
            // missing.
            return !HasVisibleContent(htmlOutput) && !HasVisibleContent(textOutput);
        }

        /// <summary>
        /// True when resolved content came from either the top-level HTML/Text fields
        /// or any personalized dynamic block such as <c>DynamicAsset</c> externalized to an email asset.
        /// </summary>
        public static bool HasResolvedBodyContent(
            string? htmlOutput,
            string? textOutput,
            string? htmlSource,
            string? textSource,
            IEnumerable<KeyValuePair<string, string>>? externalizedBodyOutputs)
        {
            // Visible top-level HTML or text output is enough on its own.
            if (HasVisibleContent(htmlOutput) || HasVisibleContent(textOutput))
            {
                return true;
            }

            if (externalizedBodyOutputs != null)
            {
                foreach (var resolvedBodyOutput in externalizedBodyOutputs)
                {
                    // An externalized output counts only if its key, the template tag, appears in
                    // the HTML or text source ignoring case. The output must also have visible
                    // content. This is a substring test, so a tag "Offer" also matches a source
                    // that contains "Offer1".
                    var placeholderInUse =
                        (htmlSource != null && htmlSource.Contains(resolvedBodyOutput.Key, StringComparison.OrdinalIgnoreCase))
                        || (textSource != null && textSource.Contains(resolvedBodyOutput.Key, StringComparison.OrdinalIgnoreCase));
                    if (placeholderInUse && HasVisibleContent(resolvedBodyOutput.Value))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// When enabled, skip only rows that still have no visible body after resolution.
        /// Rows with valid Html or Text bodies — or fallback dynamic assets — are always sent.
        /// </summary>
        public static bool ShouldSkipForMissingBody(bool skipWhenMissingBodyContent, bool hasResolvedBody)
        {
            // Skips only when the option is on and nothing was resolved. Either false input means
            // the row is sent.
            return skipWhenMissingBodyContent && !hasResolvedBody;
        }

        /// <summary>
        /// Fails the action only when every targeted recipient is skipped due to invalid Sender details.
        /// </summary>
        /// <param name="useDynamicSenderDetails">True when Sender email or name data is pulled from the audience.</param>
        /// <param name="invalidSenders">Count of invalid sender email addresses on this send.</param>
        /// <param name="targetedCount">Audience count before merge and dedupe.</param>
        /// <returns>True when the action should fail because no sends can be queued.</returns>
        public static bool AllDynamicSendersInvalid(bool useDynamicSenderDetails, int invalidSenders, long targetedCount)
        {
            // For example, 10 targeted and 10 invalid gives true, while 9 invalid gives false.
            // Zero invalid senders never fails, even when the targeted count is also zero.
            return useDynamicSenderDetails
                   && invalidSenders > 0
                   && invalidSenders == targetedCount;
        }

        /// <summary>
        /// Scans the content for blocks that open with "&lt;![" and match DynamicAssetBeginTag or
        /// TableAssetBeginTag and close with "]]&gt;". Inner blocks are handled first. Each closed
        /// block is replaced by a qualified key made of its type and its upper-case SHA-512 hash,
        /// so identical blocks share one key. Keys still in the content are roots. Each root is
        /// expanded with its nested blocks inlined and its tags stripped, and gets a
        /// rootAssetContent_n name in finalOutput. The returned map is keyed by hash key.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Air Quality", "AV1500:Catch type should be as specific as possible", Justification = "<Pending>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability Rules", "MA0051:Method is too long", Justification = "<Pending>")]
        private static Dictionary<string, string>? ParseAssetContents(
            string content,
            ref int rootAssetId,
            out string finalOutput)
        {
            try
            {
                // Assigned up front so content without assets comes back unchanged along with an
                // empty map.
                finalOutput = content;
                var ret = new Dictionary<string, string>();

                // create a stack to hold the root & leaf nodes
                var stack = new Stack<AssetPosition>();

                var charArray = content.ToCharArray();
                var modifiedContent = content;

                var assets = new Dictionary<string, string>();
                var pos = 0;

                //iterate through the text, and add the start/end location of every asset to the stack
                //then iterate through stack and process each closing asset as we get to it by peeking at the top of the stack
                //and finding the next closing tag. this action removes closing tags from the stack as well as adding them to our list of assets
                
                while (charArray.Length > 0 && pos < charArray.Length)
                {
                    //check if this is the start of a new asset
                    if (pos + 2 < charArray.Length && charArray[pos] == '<' && charArray[pos + 1] == '!' && charArray[pos + 2] == '[')
                    {
                        AssetPosition assetDefinition = new();
                        StringBuilder assetBuilder = new(MergeChannelCapacity);
                        for (int appendPos = 0; appendPos < DynamicAssetBeginTag.Length; appendPos++)
                        {
                            if (appendPos + pos < charArray.Length)
                            {
                                assetBuilder.Append(charArray[appendPos + pos]);
                            }
                        }

                        var checkContent = assetBuilder.ToString().Trim();

                        // The comparison is exact and ordinal after trimming the copied window.
                        // Near the end of the content the window holds fewer characters and cannot
                        // match.
                        if (DynamicAssetBeginTag.Equals(checkContent))
                        {
                            assetDefinition.AssetType = "DynamicAsset";
                        }
                        else
                        {
                            assetBuilder = new(MergeChannelCapacity);
                            for (int appendPos = 0; appendPos < TableAssetBeginTag.Length; appendPos++)
                            {
                                if (appendPos + pos < charArray.Length)
                                {
                                    assetBuilder.Append(charArray[appendPos + pos]);
                                }
                            }

                            checkContent = assetBuilder.ToString().Trim();

                            //we are on the start of a new table asset and we are at a valid position
                            if (TableAssetBeginTag.Equals(checkContent))
                            {
                                assetDefinition.AssetType = "TableAsset";
                            }
                        }

                        //we are at the start of an asset, so add this to the stack
                        if (!string.IsNullOrEmpty(assetDefinition.AssetType))
                        {
                            assetDefinition.Position = pos;
                            // ContentOffset is the trimmed opening-tag length, used later to copy
                            // the opening tag into the asset text.
                            assetDefinition.ContentOffset = checkContent.Length;
                            stack.Push(assetDefinition);

                            //skip past characters we just consumed
                            pos = pos + assetBuilder.Length - 1;
                        }
                    }
                    else if (stack.Count > 0 && pos + 2 < charArray.Length && charArray[pos] == ']' && charArray[pos + 1] == ']' && charArray[pos + 2] == '>')
                    {
                        AssetPosition currentAsset = stack.Pop();

                        // Despite the name, this is the index where the opening tag starts.
                        int assetStartTagLength = currentAsset.Position;

                        StringBuilder assetBuilder = new(256);
                        // The asset text is the opening tag, then the inner text trimmed of
                        // whitespace and CR/LF at both ends, then the closing tag. For example,
                        // with an opening at 10, a tag length of 12 and the closer at 40, the
                        // inner text is characters 22 to 39.
                        assetBuilder.Append(modifiedContent.AsSpan(assetStartTagLength, currentAsset.ContentOffset));

                        int assetEndTagLength = assetStartTagLength + currentAsset.ContentOffset;
                        assetBuilder.Append(modifiedContent[assetEndTagLength..(pos)].Trim().Trim(['\r', '\n']));
                        assetBuilder.Append(modifiedContent.AsSpan(pos, AssetEndTag.Length));
                        var assetContent = assetBuilder.ToString();
                        // Inner blocks were already replaced by their keys, so an outer block's
                        // hash covers its children's keys, not their text.
                        var encodedKey = 
                            EmailData.QualifyFieldName($"{currentAsset.AssetType}_{CalculateMailMergeOutputHash(assetContent).ToUpper()}");

                        // TryAdd keeps the first text for a key. A repeated identical block yields
                        // the same key and the same text.
                        assets.TryAdd(encodedKey, assetContent);
                        // Cuts from the opening tag through the closer and puts the key at the
                        // same index.
                        modifiedContent = modifiedContent.Remove(assetStartTagLength, pos - assetStartTagLength + AssetEndTag.Length);
                        modifiedContent = modifiedContent.Insert(assetStartTagLength, encodedKey);

                        // Resumes scanning at the inserted key after pos++. charArray is rebuilt
                        // because the length changed. Outer openings still on the stack lie before
                        // this index, so their positions stay valid.
                        pos = assetStartTagLength - 1;

                        charArray = modifiedContent.ToCharArray();
                    }

                    pos++;
                }

                finalOutput = modifiedContent;

                //reformat every asset content to recursively replace every asset with its asset definition
                List<string> allKeys = [.. assets.Keys];
                List<string> toDelete = [];
                foreach (var entry in allKeys)
                {
                    if (modifiedContent.Contains(entry))
                    {
                        toDelete.Add(entry);
                    }
                }

                // Each root is removed from assets before it is expanded. Its text is also put
                // into any remaining asset that refers to it, so a later asset sharing that block
                // stays resolved.
                foreach (var key in toDelete)
                {
                    allKeys.Remove(key);
                    var assetData = assets[key];
                    assets.Remove(key);

                    //replace any asset who still contains a reference to the asset we are removing
                    var keyList = assets.Keys.ToList();
                    // In any remaining asset whose text contains this key, the key is replaced
                    // with this asset's text.
                    foreach (var rootKey in keyList.Where(rootKey => assets[rootKey].Contains(key)))
                    {
                        assets[rootKey] = assets[rootKey].Replace(key, assetData);
                    }

                    assetData = ReConstructAssets(assetData, assets);

                    //create a new root asset which represents the content the leaf has resolved to
                    //Use QualifyFieldName to prefix with the correct type identifier
                    var newKey = EmailData.QualifyFieldName($"rootAssetContent_{rootAssetId++}");
                    finalOutput = finalOutput.Replace(key, newKey);
                    ret.Add(key, assetData);
                }

                return ret;
            }
            catch (Exception ex)
            {
                // Any failure is wrapped with a row-level message. finalOutput keeps whatever was
                // assigned before the failure.
                throw LuxSciPelneRexException.WithMessage("Failed to parse asset content on a given row", ex);
            }
        }

        /// <summary>
        /// Replaces leaf asset references in content with resolved leaf values.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Air Quality", "AV1500:Catch type should be as specific as possible", Justification = "<Pending>")]
        private static string ReConstructAssets(string content, Dictionary<string, string> assets)
        {
            // Expands every key found in content, recursively. Each key is removed from the shared
            // dictionary before its text is expanded, so a key is expanded at most once per
            // dictionary. This is what ends the recursion.
            try
            {
                List<string> allKeys = [.. assets.Keys];
                List<string> toDelete = [];
                foreach (var entry in allKeys)
                {
                    if (content.Contains(entry))
                    {
                        toDelete.Add(entry);
                    }
                }

                foreach (var key in toDelete)
                {
                    allKeys.Remove(key);
                    var assetData = assets[key];
                    assets.Remove(key);

                    //replace any asset who still contains a reference to the asset we are removing
                    var keyList = assets.Keys.ToList();
                    foreach (var rootKey in keyList.Where(rootKey => assets[rootKey].Contains(key)))
                    {
                        // Puts the expanded text into remaining assets that refer to it, because
                        // the key is gone from the dictionary for later lookups.
                        assets[rootKey] = assets[rootKey].Replace(key, assetData);
                    }

                    // Recurses on the asset's own text with the reduced dictionary, so
                    // grandchildren are inlined before this key is replaced.
                    content = content.Replace(key, ReConstructAssets(assetData, assets));
                }

                // Remove the asset begin & end tags
                // since we are about to break content into sections and reassemble it
                content = content.Trim().Replace(DynamicAssetBeginTag, string.Empty); 
                // Trim runs before each removal, so whitespace exposed at the ends by one removal
                // is trimmed by the next. Tags are removed anywhere in the text, not only at the
                // ends.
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
        /// Any hashing failure is wrapped. ParseAssetContents upper-cases the result before
        /// building a key.
        /// </summary>
        private static string CalculateMailMergeOutputHash(string input)
        {
            try
            {
                return CryptoExtensions.GenerateSha512Hash(input);
            }
            catch (Exception e)
            {
                throw LuxSciPelneRexException.WithMessage(" Failed to calculate mail merge content hashcode", e);
            }
        }

        /// <summary>
        /// Builds the merge data for ContentTemplatingHelper.Parse. Null or empty input gives an
        /// empty dictionary.
        /// </summary>
        private static Dictionary<string, object> ToDictionary(IReadOnlyCollection<EmailData>? data)
        {
            try
            {
                var ret = new Dictionary<string, object>();
                if (data == null || data.Any() == false)
                {
                    return ret;
                }

                foreach (var entry in data)
                {
                    // The first entry for a field name wins and later duplicates are ignored.
                    if (ret.ContainsKey(entry.FieldName))
                    {
                        continue;
                    }

                    if (entry.IsTableAsset)
                    {
                        try
                        {
                            // A table asset is stored as the array of the root element's child
                            // elements. Text that fails to parse as XML leaves the field out
                            // entirely rather than storing it as text.
                            var containerXml = XElement.Parse(entry.FieldValueAsText);
                            ret.Add(entry.FieldName, containerXml.Elements().ToArray());
                            continue;
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }

                    ret.Add(entry.FieldName, entry.FieldValueAsText);
                }

                return ret;
            }
            catch (Exception e)
            {
                throw LuxSciPelneRexException.WithMessage("Failed to convert row to a mail merge's row format", e);
            }
        }

        /// <summary>
        /// Re-formats cached row field values with custom formatting functions per content type (e.g. dynamic asset / table parameters)
        /// </summary>
        private static void ReformatRowValues(
            DataSourceRow? row, 
            string contentType,
            IEnumerable<CustomFormattingFunc>? formattingFunctions
            )
        {
            if (row == null || formattingFunctions == null)
            {
                return;
            }

            // The match on TargetContentType is exact and case-sensitive against the template tag.
            var customFormattingFuncs = formattingFunctions.Where(f => f.TargetContentType == contentType).ToList();

            // When no function matches, the row keeps its current formatting.
            if (customFormattingFuncs.Any())
            {
                row.SetReformattingFunctions(customFormattingFuncs);
            }
        }

        protected List<PersonalizeContentTemplate>? GetPersonalizeContentTemplates(
            string contentTemplateGroupId)
        {
            try
            {
                // Test fulfillment instances always generate templates fresh, with no database
                // read or write.
                if (IsTestFulfillmentInstance)
                {
                    return GeneratePersonalizeContentTemplates();
                }

                return GetPersonalizeContentTemplates(contentTemplateGroupId, true, true);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Loads the stored templates for this channel and group. When forceGenerate is set and
        /// none exist, it generates templates and, if forceSave is set, stores each one with a new
        /// ID, submitting the changes once.
        /// </summary>
        private List<PersonalizeContentTemplate>? GetPersonalizeContentTemplates(
            string contentTemplateGroupId,
            bool forceGenerate,
            bool forceSave)
        {
            ActionChannelExecution action;
            try
            {
                action = (ActionChannelExecution)ProcessAction;

                List<PersonalizeContentTemplate> savedTemplates = [];
                using (var client = ContextHelper.GetClientOpsContext(
                    this.ProcessInstance.ConnectionStrings.OperationDatabase, false, false))
                {
                    var res = client.PersonalizeContentTemplateRecords
                        .Where(p => p.ChannelID == action.Channel.ID
                                    && p.ContentTemplateGroupID == contentTemplateGroupId);
                    if (res.Any())
                    {
                        foreach (var canned in res)
                        {
                            // Each stored Content is XML whose root text is JSON with a Content
                            // property. This matches the "<c>" wrapper written below.
                            var res1 = XElement.Parse(canned.Content);
                            var content = JsonConvert.DeserializeAnonymousType(
                                res1.Value, 
                                new { Content = string.Empty }
                                );

                            PersonalizeContentTemplate template = PersonalizeContentTemplate.Create(
                                canned.ContentTemplateGroupID,
                                canned.ContentTemplateID,
                                canned.ContentType,
                                content?.Content);
                            savedTemplates.Add(template);
                        }
                    }

                    if (!forceGenerate
                        || savedTemplates.Any())//It is caller's responsibility to repopulate personalized content template table if any record exists
                    {
                        return savedTemplates;
                    }

                    var generated = GeneratePersonalizeContentTemplates();

                    // When nothing is generated, an empty list is returned and nothing is saved.
                    if (generated == null || generated.Any() == false)
                    {
                        return savedTemplates;
                    }

                    savedTemplates.AddRange(generated);

                    if (!forceSave)
                    {
                        return savedTemplates;
                    }

                    // savedTemplates was empty to reach this point, so only generated templates
                    // are saved here.
                    foreach (var template in savedTemplates)
                    {
                        var res1 = new { Content = template.Source };
                        // By default System.Text.Json escapes characters such as '<' and '&'. That
                        // keeps the text inside the "<c>" wrapper parseable as XML on the read
                        // path.
                        var content = System.Text.Json.JsonSerializer.Serialize(res1);

                        var canned = new PersonalizeContentTemplateRecord
                        {
                            ID = System.Guid.NewGuid(),
                            ContentTemplateGroupID = contentTemplateGroupId,
                            ContentTemplateID = template.Id.ToString(),
                            ChannelExecutionID = ChannelExecutionID,
                            ChannelID = action.Channel.ID,
                            ContentType = template.Tag,
                            Content = "<c>" + content + "</c>",
                            DateCreated = DateTime.Now,
                        };
                        client.PersonalizeContentTemplateRecords.Add(canned);
                    }

                    client.SubmitChanges();
                    return savedTemplates;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private static string TrimOrEscapeDynamicContentValue(string val)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return val;
            }

            val = Utils.EncodeNonAsciiCharacters(val);
            // CRLF is removed before lone LF so no stray CR is left behind. A lone CR is kept.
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

            if (val.Contains('\''))
            {
                val = val.Replace("'", "\\'");
            }

            return val;
        }

        /// <summary>
        /// Appends a header line and a dashed underline line, only for CustomText display with
        /// headers shown. Columns needs at least one entry, because Last() is taken first.
        /// </summary>
        [Localizable(false)]
        private static void DoGetTextTableDefinition(
            DynamicTableContent tableObject, 
            StringBuilder textBuilder)
        {
            //This is required for text mode
            if (tableObject.DisplayMode != RepeaterDisplayMode.CustomText)
            {
                return;
            }

            if (!tableObject.ShowHeaders)
            {
                return;
            }

            StringBuilder headers = new(64);
            StringBuilder underlines = new(64);
            var lastColumn = tableObject.Columns.Last();
            foreach (var col in tableObject.Columns)
            {
                var name = col.Name;
                // After padding or cutting, the name's length equals TextColumnLength. For
                // example, "Price" at width 8 becomes "Price" plus three spaces, and "Description"
                // at width 5 becomes "Descr".
                name = name.Length < col.TextColumnLength
                    ? name.PadRight(col.TextColumnLength)
                    : name[..col.TextColumnLength];

                headers.Append(name);
                // The underline matches the padded width. A zero-width column still gets a single
                // dash.
                underlines.Append(name.Length > 0 ? "-".PadRight(name.Length, '-') : "-");

                if (col != lastColumn)
                {
                    var tabCount = 1;

                    // Because the name was already sized, the tab count follows the column width.
                    // Widths up to 7 get 5 tabs, 8 to 14 get 4, 15 to 22 get 3, 23 to 29 get 2,
                    // and wider columns get 1. For example, width 8 gives 4 tabs.
                    if (name.Length <= 7)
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


                    // The same tabs go into both lines so the dashes stay under their headers.
                    var tabCharacters = GenerateTabCharacters(tabCount);
                    headers.Append(tabCharacters);
                    underlines.Append(tabCharacters);
                }
            }

            textBuilder.AppendLine(headers.ToString());
            textBuilder.AppendLine(underlines.ToString());
        }

        [Localizable(false)]
        private static string GenerateTabCharacters(int count)
        {
            // Returns count tab characters. A zero or negative count gives an empty string.
            StringBuilder tabSpace = new(MergeChannelCapacity);
            for (var index = 0; index < count; index++)
            {
                tabSpace.Append('\t');
            }

            return tabSpace.ToString();
        }
    }
}
