/*
 * Groups each email sender's recipients by identical merged output and passes the groups to the
 * mailing-list generator. The grouping key is a SHA-512 hash over the recipient's asset keys, HTML
 * body, plain body and subject. The first recipient of each group supplies the content, with its
 * asset placeholders replaced. The rest of the code supports that path: it parses nested dynamic
 * and table asset blocks out of template text into hashed keys and rebuilds them, and it turns row
 * fields into merge dictionaries. It also deletes per-client send-queue folders, evaluates
 * campaign category masks against the current process context, escapes dynamic values, validates
 * the open-tracking pixel and reads the output folder setting.
 */
using System.Text.Json.Nodes;
using System.Xml.XPath;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.TextBuilder;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    public partial class ActionInstanceSendGrid : ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// Builds one mailing-list result per sender, in sender order, and wraps any failure in a
        /// mailing-list creation exception.
        /// </summary>
        private static IEnumerable<MailingListResult> GenerateMailingList(MailingListGenerator mailingListGenerator, MailMergeParameters mailMergeParams, IEnumerable<EmailSender> senderList)
        {
            try
            {
                var mailingResults = new List<MailingListResult>();

                foreach (var emailSender in senderList)
                {
                    // This map lives for one sender only, so identical content from two different
                    // senders is never merged into one group.
                    var mailMergeOutputHashToMailMerge = new Dictionary<string, ContentBaseGroupEmail>();
                    foreach (var recipient in emailSender.Rows)
                    {
                        // Content assets are matched to the recipient by ContactKey. A recipient
                        // with no matching asset set gets no group and is left out of this
                        // sender's mailing list.
                        var contentAssets = emailSender.ContentAssets.Where(x => x.ContactKey == recipient.ContactKey).ToArray();
                        if (contentAssets.Any())
                        {
                            foreach (var assets in contentAssets)
                            {
                                // A missing HTML, plain or subject output leaves its variable
                                // null, and that part then adds nothing to the hash or to the
                                // email.
                                var htmlEmail = assets.MailMergeOutputs.FirstOrDefault(mailmerge => mailmerge.TagName == MailMergeOutputTags.HTML_EMAIL);
                                var plainEmail = assets.MailMergeOutputs.FirstOrDefault(mailmerge => mailmerge.TagName == MailMergeOutputTags.PLAIN_EMAIL);
                                var subject = assets.MailMergeOutputs.FirstOrDefault(mailmerge => mailmerge.TagName == MailMergeOutputTags.EMAIL_SUBJECT);

                                // The hash input is the asset keys followed by the HTML, plain and
                                // subject content. For example, asset key "k1", HTML "<p>Hi</p>"
                                // and subject "Hello" give "k1<p>Hi</p>Hello", so recipients whose
                                // strings match share one group.
                                var StringToBuildHash = new StringBuilder(128);
                                if (assets.Assets?.Any() == true)
                                {
                                    foreach (var asset in assets.Assets)
                                    {
                                        StringToBuildHash.Append(asset.Key);
                                    }
                                }

                                if (!string.IsNullOrEmpty(htmlEmail?.Content))
                                {
                                    StringToBuildHash.Append(htmlEmail.Content);
                                }

                                if (!string.IsNullOrEmpty(plainEmail?.Content))
                                {
                                    StringToBuildHash.Append(plainEmail.Content);
                                }

                                if (!string.IsNullOrEmpty(subject?.Content))
                                {
                                    StringToBuildHash.Append(subject.Content);
                                }

                                var outputHash = CalculateMailMergeOutputHash(StringToBuildHash.ToString());
                                // The first recipient producing a given hash creates the group;
                                // later recipients with the same hash take the path further below.
                                if (!mailMergeOutputHashToMailMerge.ContainsKey(outputHash))
                                {
                                    var data = new ContentBaseGroupEmail
                                    {
                                        EmailContent = new Email(),
                                        Rows = new List<DataSourceRow>()
                                    };

                                    // Only non-empty outputs are copied, so a body or subject
                                    // stays unset when its output was null or empty.
                                    if (!string.IsNullOrEmpty(htmlEmail?.Content))
                                    {
                                        data.EmailContent.HtmlBody = htmlEmail.Content;
                                    }

                                    if (!string.IsNullOrEmpty(plainEmail?.Content))
                                    {
                                        data.EmailContent.TextBody = plainEmail.Content;
                                    }

                                    if (!string.IsNullOrEmpty(subject?.Content))
                                    {
                                        data.EmailContent.TextSubject = subject.Content;
                                    }

                                    // The group's content comes from this first recipient,
                                    // including the placeholder replacement done just below.
                                    data.Rows.Add(recipient);
                                    mailMergeOutputHashToMailMerge.Add(outputHash, data);

                                    // The asset dictionary is created only when the first
                                    // recipient has assets. A repeated asset key keeps its first
                                    // value.
                                    if (assets.Assets?.Any() == true)
                                    {
                                        data.Assets = new Dictionary<string, string>();
                                        foreach (var asset in assets.Assets)
                                        {
                                            if (data.Assets.ContainsKey(asset.Key))
                                            {
                                                continue;
                                            }
                                            data.Assets.Add(asset.Key, asset.Value);
                                            // Asset placeholders are the recipient row's root
                                            // asset fields (rootAssetContent_N) that hold this
                                            // asset's key. Each placeholder (%%rootAssetContent_N%%)
                                            // found in a body or the subject is replaced with the
                                            // asset value.
                                            var assetKeys = recipient.CachedFields?.OfType<EmailData>().Where(x => x.IsDynamicAsset && x.FieldValueAsText == asset.Key).Select(x => x.EncodedFieldName).ToList();

                                            // Each placeholder is replaced in every part where it
                                            // occurs. The check on the source output stops
                                            // Contains from being called on a body or subject that
                                            // was never assigned.
                                            foreach (var mailMergeSupportedContentAssetKey in assetKeys)
                                            {
                                                if (!string.IsNullOrWhiteSpace(htmlEmail?.Content) && data.EmailContent.HtmlBody.Contains(mailMergeSupportedContentAssetKey))
                                                {
                                                    data.EmailContent.HtmlBody = data.EmailContent.HtmlBody.Replace(mailMergeSupportedContentAssetKey, asset.Value);
                                                }

                                                if (!string.IsNullOrWhiteSpace(plainEmail?.Content) && data.EmailContent.TextBody.Contains(mailMergeSupportedContentAssetKey))
                                                {
                                                    data.EmailContent.TextBody = data.EmailContent.TextBody.Replace(mailMergeSupportedContentAssetKey, asset.Value);
                                                }

                                                if (!string.IsNullOrWhiteSpace(subject?.Content) && data.EmailContent.TextSubject.Contains(mailMergeSupportedContentAssetKey))
                                                {
                                                    data.EmailContent.TextSubject = data.EmailContent.TextSubject.Replace(mailMergeSupportedContentAssetKey, asset.Value);
                                                }
                                            }
                                        }
                                    }

                                    // Skips the join path below, because this recipient is already
                                    // in the new group.
                                    continue;
                                }

                                // A later recipient with the same hash joins the existing group
                                // and reuses the content already built from the first recipient.
                                mailMergeOutputHashToMailMerge[outputHash].Rows.Add(recipient);

                                if (assets.Assets?.Any() == true)
                                {
                                    foreach (var asset in assets.Assets)
                                    {
                                        // TryAdd keeps the value already stored for a key. The
                                        // null-conditional operators skip the add when the group
                                        // was created without an asset dictionary.
                                        mailMergeOutputHashToMailMerge[outputHash]?.Assets?.TryAdd(asset.Key, asset.Value);
                                    }
                                }
                            }
                        }
                    }

                    // The completed hash-to-group map for this sender is handed to the generator
                    // together with the merge parameters and the sender.
                    var result = mailingListGenerator.Instance.GenerateMailingList(mailMergeParams, mailMergeOutputHashToMailMerge, emailSender);
                    mailingResults.Add(result);
                }

                return mailingResults;
            }
            catch (Exception ex)
            {
                throw SendGridPelneRexException.FailedToCreateMailingList(ex);
            }
        }

        /// <summary>
        /// Deletes the send-queue folder of one mail merge for the current client. Errors are
        /// logged and never rethrown, so cleanup cannot fail the caller.
        /// </summary>
        private void CleanupMailMergeMarketing(string mailMergeId)
        {
            try
            {
                // Without this return, an empty id would make Path.Combine return the client
                // folder itself, and the recursive delete would remove every merge of that client.
                if (string.IsNullOrEmpty(mailMergeId))
                {
                    return;
                }

                // The folder layout is LocalApplicationData, then the send-queue folder name, then
                // the client id, then the mail merge id.
                var tempPath = Path.Combine(
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        MailMergeSendQueueFolderName),
                    GetCurrentClientId().ToString(), mailMergeId);

                if (Directory.Exists(tempPath))
                {
                    Directory.Delete(tempPath, true);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
        /// <summary>
        /// SHA-512 hash of the input, used both as the grouping key for merged output and to name
        /// parsed asset blocks. A failure becomes a content-hash exception.
        /// </summary>
        private static string CalculateMailMergeOutputHash(string input)
        {
            try
                {
                    return CryptoExtensions.GenerateSha512Hash(input);
                }
                catch (Exception ex)
                {
                    throw SendGridPelneRexException.FailedToCalculateMailMergeContentHashcode(ex);
                }
        }
        /// <summary>
        /// Converts row fields into a name-to-value map for the merge. Fields with blank names are
        /// skipped, and the first field with a given name wins. Plain fields map to their text.
        /// Table assets map to the array of the parsed XML root's child elements, so
        /// "&lt;t&gt;&lt;r&gt;1&lt;/r&gt;&lt;r&gt;2&lt;/r&gt;&lt;/t&gt;" becomes two r elements. A
        /// table value that does not parse is left out of the map without an error.
        /// </summary>
        private static Dictionary<string, object> ToDictionary(IReadOnlyCollection<EmailData> data)
        {
            try
            {
                var dictionary = new Dictionary<string, object>();
                // Null or empty input yields an empty dictionary rather than null.
                if (data == null || !data.Any())
                {
                    return dictionary;
                }

                foreach (var item in data)
                {
                    if (string.IsNullOrWhiteSpace(item.FieldName) || dictionary.ContainsKey(item.FieldName))
                    {
                        continue;
                    }

                    if (item.IsTableAsset)
                    {
                        try
                        {
                            var parent = XElement.Parse(item.FieldValueAsText);
                            dictionary.Add(item.FieldName, parent.Elements().ToArray());
                        }
                        catch (Exception)
                        {
                        }

                        continue;
                    }

                    dictionary.Add(item.FieldName, item.FieldValueAsText);
                }

                return dictionary;
            }
            catch (Exception ex)
            {
                throw SendGridPelneRexException.FailedToConvertRowToAMailMergeSRowFormat(ex);
            }
        }

        /// <summary>
        /// Replaces every asset block in the content with a hashed key, innermost block first,
        /// using a stack of open positions. Blocks still present at the top level become root
        /// assets. Each root gets a rootAssetContent_N name in finalOutput, where N is taken from
        /// rootAssetId and then incremented, so numbering continues across calls: with rootAssetId
        /// 3, the first root becomes rootAssetContent_3 and the counter ends at 4. The returned map
        /// goes from each root's hash key to its fully rebuilt content, with tags stripped.
        /// </summary>
        private static Dictionary<string, string> ParseAssetContents(string content, ref int rootAssetId, out string finalOutput)
        {
            try
            {
                finalOutput = content;
                var assetToContent = new Dictionary<string, string>();
                var stack = new Stack<AssetPosition>();
                var chars = content.ToCharArray();
                var contentSequence = content;
                var assetPositionsLoaded = new Dictionary<string, string>();
                var i = 0;
                // Empty content skips the scan, so the result is an empty map and finalOutput
                // equals the input.
                if (chars.Length > 0)
                {
                    do
                    {
                        // Begin tags are only tested where "<![" starts. The characters at that
                        // position are then compared with the dynamic begin tag and, failing that,
                        // the table begin tag.
                        if ((i + 2 < chars.Length) && (chars[i] == '<') &&
                            (chars[i + 1] == '!') && (chars[i + 2] == '['))
                        {
                            var assetPosition = new AssetPosition();
                            var tagPositionStringBuilder = new StringBuilder(128);
                            for (var j = 0; j < DynamicAssetBeginTag.Length; j++)
                            {
                                if (j + i < chars.Length)
                                {
                                    tagPositionStringBuilder.Append(chars[j + i]);
                                }
                            }

                            var tagPositionString = tagPositionStringBuilder.ToString().Trim();
                            if (DynamicAssetBeginTag.Equals(tagPositionString))
                            {
                                assetPosition.AssetType = "DynamicAsset";
                            }
                            else
                            {
                                tagPositionStringBuilder = new StringBuilder(128);
                                for (var j = 0; j < TableAssetBeginTag.Length; j++)
                                {
                                    if (j + i < chars.Length)
                                    {
                                        tagPositionStringBuilder.Append(chars[j + i]);
                                    }
                                }

                                tagPositionString = tagPositionStringBuilder.ToString().Trim();
                                if (TableAssetBeginTag.Equals(tagPositionString))
                                {
                                    assetPosition.AssetType = "TableAsset";
                                }
                            }

                            // A "<![" that matches neither begin tag is ignored, and the scan
                            // moves on to the next character.
                            if (!string.IsNullOrEmpty(assetPosition.AssetType))
                            {
                                assetPosition.Position = i;
                                assetPosition.ContentOffset = tagPositionString.Length;
                                stack.Push(assetPosition);
                                // Jumps past the begin tag; the i++ at the bottom of the loop
                                // supplies the final step.
                                i += tagPositionStringBuilder.Length - 1;
                            }
                        }
                        else if (stack.Count > 0 &&
                                 (i + 2 < chars.Length) &&
                                 (chars[i] == ']') &&
                                 (chars[i + 1] == ']') &&
                                 (chars[i + 2] == '>'))
                        {
                            // An end marker closes the most recently opened block, which is the
                            // innermost one. End markers with nothing open are ignored by the
                            // condition above.
                            var assetPosition = stack.Pop();
                            var startPos = assetPosition.Position;
                            var assetContentStringBuilder = new StringBuilder(256);
                            assetContentStringBuilder.Append(contentSequence[startPos.. (startPos + assetPosition.ContentOffset)]);
                            // The inner text is trimmed of spaces and line breaks, so blocks that
                            // differ only in surrounding whitespace produce the same hash and key.
                            assetContentStringBuilder.Append(contentSequence[(startPos + assetPosition.ContentOffset).. i].Trim().Trim('\r', '\n'));
                            assetContentStringBuilder.Append(contentSequence[i..(i + AssetEndTag.Length)]);
                            var assetContent = assetContentStringBuilder.ToString();
                            // The key is the asset type plus the upper-case hash of the normalized
                            // block. Identical blocks share one key, and TryAdd stores their
                            // content once.
                            var key = EmailData.QualifyFieldName($"{assetPosition.AssetType}_{CalculateMailMergeOutputHash(assetContent).ToUpper()}");
                            assetPositionsLoaded.TryAdd(key, assetContent);
                            // Swaps the whole block for its key, then resumes scanning at
                            // startPos, since the loop's i++ follows. The character array is
                            // rebuilt because the content length has changed. An enclosing block
                            // now contains this key in place of the nested block.
                            contentSequence = contentSequence.Remove(startPos, (i - startPos) + AssetEndTag.Length);
                            contentSequence = contentSequence.Insert(startPos, key);
                            i = startPos - 1;
                            chars = contentSequence.ToCharArray();
                        }

                        i++;
                    } while (i < chars.Length);
                }

                finalOutput = contentSequence;

                // Keys still found in the top-level text are the root assets; keys of nested
                // blocks occur only inside other stored blocks.
                var keys = assetPositionsLoaded.Keys.ToList();
                var removeFromBothKeyAndValue = new List<string>();
                foreach (var key in keys)
                {
                    if (!contentSequence.Contains(key))
                    {
                        continue;
                    }

                    removeFromBothKeyAndValue.Add(key);
                }

                foreach (var key in removeFromBothKeyAndValue)
                {
                    keys.Remove(key);
                    var content1 = assetPositionsLoaded[key];
                    assetPositionsLoaded.Remove(key);
                    // Before removing the root, its content is written into every remaining block
                    // that references its key, so that content survives for later roots.
                    foreach (var k in assetPositionsLoaded.Keys.ToList())
                    {
                        if (assetPositionsLoaded[k].Contains(key))
                        {
                            assetPositionsLoaded[k] = assetPositionsLoaded[k].Replace(key, content1);
                        }
                    }

                    // Expands the keys nested in the root's content and strips the asset tags.
                    var outputContent = ReConstructAssets(content1, assetPositionsLoaded);
                    var rootKey = EmailData.QualifyFieldName($"rootAssetContent_{rootAssetId++}");
                    finalOutput = finalOutput.Replace(key, rootKey);
                    assetToContent.Add(key, outputContent);
                }

                return assetToContent;
            }
            catch (Exception ex)
            {
                throw SendGridPelneRexException.FailedToParseAssetContentOnAGivenRow(ex);
            }
        }

        /// <summary>
        /// Recursively replaces each key found in the content with that key's rebuilt content, then
        /// strips both begin tags and the end tag. The shared map is changed as it goes: each
        /// expanded key is removed after its content is copied into the remaining entries that
        /// reference it, and recursion stops once no remaining key occurs.
        /// </summary>
        private static string ReConstructAssets(string content, Dictionary<string, string> assets)
        {
            try
            {
                var assetKeys = assets.Keys.ToList();
                var removeFromBothKeyAndValue = new List<string>();
                foreach (var key in assetKeys)
                {
                    if (!content.Contains(key))
                    {
                        continue;
                    }

                    removeFromBothKeyAndValue.Add(key);
                }

                foreach (var key in removeFromBothKeyAndValue)
                {
                    assetKeys.Remove(key);
                    var content1 = assets[key];
                    assets.Remove(key);
                    foreach (var k in assets.Keys.ToList())
                    {
                        if (assets[k].Contains(key))
                        {
                            assets[k] = assets[k].Replace(key, content1);
                        }
                    }

                    content = content.Replace(key, ReConstructAssets(content1, assets));
                }

                // Tag text is removed from the whole result, including text that came from nested
                // blocks, after each trim.
                content = content.Trim().Replace(DynamicAssetBeginTag, string.Empty);
                content = content.Trim().Replace(TableAssetBeginTag, string.Empty);
                content = content.Trim().Replace(AssetEndTag, string.Empty);
                return content;
            }
            catch (Exception ex)
            {
                throw SendGridPelneRexException.FailedToReConstructAssetContentOnAGivenRow(ex);
            }
        }
        /// <summary>
        /// Uses the dataflow instance's ClientID, and falls back to the thread's client id when the
        /// instance is not a dataflow or its ClientID is null.
        /// </summary>
        private Guid GetCurrentClientId()
        {
            if (ProcessInstance is not IProcessInstanceDataflow processInstance)
            {
                return ClientDetails.ThreadClientID;
            }

            return processInstance.ClientID ?? ClientDetails.ThreadClientID;
        }
        /// <summary>
        /// Creates an array of campaign category names specific to this action.
        /// Returns null if campaign categories are not used.
        /// </summary>
        private string[] CreateCampaignCategoryNames(ISendGridChannel channel)
        {
            // A null or disabled channel gives null, whereas an enabled channel without custom
            // names gives an empty array.
            if (channel?.UseCampaignCategory != true)
            {
                return null;
            }

            List<string> result = [];

            if (channel.CustomFormatCategoryNames == null)
            {
                return result.ToArray();
            }
            foreach (var category in channel.CustomFormatCategoryNames)
            {
                // Each category mask is evaluated against this execution's context; a mask whose
                // Text is null adds a null entry.
                result.Add(TranslateMask(category));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Sets the mask's context from the dataflow instance and the channel execution, then
        /// returns the trimmed evaluated text. A cast failure or evaluation error is logged and
        /// rethrown.
        /// </summary>
        private string TranslateMask(TextBuilder textBuilder)
        {
            try
            {
                var flow = (IProcessInstanceDataflow)ProcessInstance;
                var execution = (ActionChannelExecution)ProcessAction;

                // testmode is "TEST" for sandbox instances and empty otherwise, and the
                // association name fills the trigger parameter.
                textBuilder.SetContext(GetTextContext(
                    flow.InteractionName,
                    flow.AssociationName,
                    execution.ActivityName,
                    execution.OfferName,
                    execution.Channel.Name,
                    execution.Name,
                    ChannelExecutionID.ToString(),
                    flow.WorkflowAssociationInstanceID.ToString(),
                    flow.InstanceID.ToString(),
                    flow.IsSandBox ? "TEST" : string.Empty
                ));

                return textBuilder.Text?.Trim();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns a context holding all ten mask parameters under fixed lowercase names.
        /// </summary>
        private static TextContext GetTextContext(
            string interactionName,
            string triggerName,
            string activityName,
            string offerName,
            string channelName,
            string offerChannelName,
            string executionId,
            string workflowId,
            string dataFlowId,
            string isTest)
        {
            var context = new TextContext();
            context.SetParameter("interaction", interactionName);
            context.SetParameter("trigger", triggerName);
            context.SetParameter("activity", activityName);
            context.SetParameter("offer", offerName);
            context.SetParameter("channel", channelName);
            context.SetParameter("offerchannel", offerChannelName);
            context.SetParameter("id", executionId);
            context.SetParameter("workflowid", workflowId);
            context.SetParameter("dataflowid", dataFlowId);
            context.SetParameter("testmode", isTest);
            return context;
        }

        /// <summary>
        /// Removes CRLF and LF line breaks and backslash-escapes double and single quotes. For
        /// example, He said "hi"&lt;CRLF&gt;it's becomes He said \"hi\"it\'s. Null or blank input
        /// is returned unchanged, and a lone carriage return is kept.
        /// </summary>
        private static string TrimOrEscapeDynamicContentValue(string val)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return val;
            }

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
                val = val.Replace("\"", "\\\"");
            }

            if (!val.Contains('\''))
            {
                return val;
            }

            return val.Replace("'", "\\'");
        }

        /// <summary>
        /// Only checks when the channel's open-tracking pixel option is on and the template has
        /// HTML content. Text-only mode is rejected, and the rendered preview must contain
        /// "%open-track%" exactly once. Each failure is logged and rethrown as a user exception.
        /// </summary>
        private void ValidateOpenPixel()
        {
            try
            {
                var execution = (ActionChannelExecution)ProcessAction;
                var channel = (ChannelSendGrid)execution.Channel;
                var template = (EmailTemplate)execution.OfferTemplate;

                if (!channel.UseOpenTrackPixel)
                {
                    return;
                }

                if (template.HTMLContent == null || string.IsNullOrEmpty(template.HTMLContent.Content))
                {
                    return;
                }

                if (template.ContentMode == MultiPartMode.TextOnly)
                {
                    throw SendGridUserException.WithMessage(PluginValidationIssue.TextOnlyContentIsNotApplicableForUseOpenTrackPixel());
                }

                var htmlContent = template.HTMLContent.GetTextPreview(template.HTMLContent.GetPreviewParameters(), "");
                // Splitting on '%' isolates each open-track marker. For example,
                // "a%open-track%b%open-track%" splits into "a", "open-track", "b", "open-track"
                // and an empty string, giving a count of 2, which is rejected below.
                var matches = htmlContent.Split('%');
                if (!htmlContent.Contains("%open-track%"))
                {
                    throw SendGridUserException.WithMessage(PluginValidationIssue.OpenTrackIsRequiredButNotPresentInTheHTMLContent());
                }

                if (matches.Count(x => x.Equals("open-track")) > 1)
                {
                    throw SendGridUserException.WithMessage(PluginValidationIssue.OnlyOneOpenTrackPixelIsAllowedInHTMLContent());
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public string GetWorkingFolder()
        {
            try
            {
                // Reads the FileOutputDirectory setting through the operational database
                // connection. A missing setting or value gives null, and errors are logged and
                // rethrown.
                return ConfigurationHelper.GetValue(ProcessInstance.OperationalDatabase.ConnectionString, "FileOutputDirectory", true)?.Value?.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
