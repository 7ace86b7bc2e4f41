/*
 * Personalizes email content row by row and groups the results by sender for mailing-list
 * generation. For each cached row, every template is formatted, rendered against the row's email
 * fields, stripped of embedded assets and stored once per distinct content hash and tag. The row's
 * sender details are then resolved, and the row joins the sender group with the same address,
 * name, reply-to and bcc. Rows with no dynamic sender field go into one template-level sender at
 * the end. All sender groups are passed to GenerateMailingList, and any exception is logged and
 * rethrown.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    public partial class ActionInstanceSendGrid : ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// Returns an empty list when no sender group was built, for example when the template uses
        /// dynamic sender details and no row has a dynamic sender, reply-to or bcc field.
        /// </summary>
        private static IEnumerable<MailingListResult> GeneratePersonalizeContent(MailMergeParameters mailMergeParams, List<DataSourceRow> cachedRows)
        {
            try
            {
                var mailingListGenerator = mailMergeParams.MailingListGeneratorInstance;
                var template = mailMergeParams.EmailOfferEmailTemplate;
                // Keyed by content hash plus tag, so rows whose rendered output is identical for
                // the same template share one MailMergeOutput. The dictionary spans all rows.
                var mailMergeOutputList = new Dictionary<string, MailMergeOutput>();
                // Links each row id to the hash keys of its rendered outputs, so the row's outputs
                // can be looked up in mailMergeOutputList once all its templates are done.
                var templateViewGroupList = new List<TemplateViewGroup>();
                // Filled only for rows without a dynamic sender field. It becomes the asset list
                // of the template-level sender created after the loop.
                var dataSourceRowAssetsList = new List<DataSourceRowAssets>();
                var emailSenders = new List<EmailSender>();

                // Nothing can be rendered without templates, so the whole run stops before any row
                // is processed.
                if (mailMergeParams.Templates == null)
                {
                    throw new SendGridPelneRexException("Personalization templates not found");
                }

                // The rows are grouped by their sender details
                // This way we only need to process each sender combination once,
                // instead of handling every row separately,
                // which would increase processing time and use of processing power
                foreach (var row in cachedRows)
                {
                    // Reset for each row and passed by ref to ParseAssetContents, so asset
                    // numbering can carry over between that row's templates.
                    var assetFieldIndex = 1;
                    var allAssets = new Dictionary<string, string>();
                    foreach (var value in mailMergeParams.Templates)
                    {
                        // Numbering restarts at 1 while the row has no assets yet. After the first
                        // template yields assets, it continues from whatever value
                        // ParseAssetContents left in assetFieldIndex.
                        var assetIndex = 1;
                        if (allAssets.Any())
                        {
                            assetIndex = assetFieldIndex;
                        }

                        // Applies the formatting functions for this template's tag only while the
                        // row has none set. If no function targets the tag, nothing is set, and
                        // the next template can still apply functions for its own tag.
                        if (!row.IsSetFormattingFunctions)
                        {
                            // Format this row's values according to the current content type
                            ReformatRowValues(row, value.Tag, mailMergeParams.FormattingFunctions);
                        }

                        // Replace all merge tags with their attribute values using a template engine and get the personalized content for this particular row
                        var content = Utils.DecodeNonAsciiCharacters(ContentTemplatingHelper.Parse(value.Source,
                            ToDictionary(row.CachedFields?.OfType<EmailData>().ToList()), null));
                        // An empty rendering of any template aborts the whole batch, not just this
                        // row.
                        if (string.IsNullOrEmpty(content))
                        {
                            throw SendGridPelneRexException.MailMergeOutputForContentIsEmpty(value.Tag);
                        }

                        // ParseAssetContents returns the row's asset entries and replaces content
                        // through its out parameter. The hash below is therefore taken from the
                        // content after that step.
                        var rowAssetInstances = ParseAssetContents(content, ref assetFieldIndex, out content);

                        // fields that contain html content such as the body
                        if (rowAssetInstances != null && rowAssetInstances.Any())
                        {
                            foreach (var kvp in rowAssetInstances)
                            {
                                // Each asset key is added to the row as a numbered
                                // rootAssetContent field, and allAssets keeps the first value seen
                                // for a key.
                                row.CachedFields.Add(new EmailData($"rootAssetContent_{assetIndex++}", ColumnDataType.String, kvp.Key));
                                allAssets.TryAdd(kvp.Key, kvp.Value);
                            }
                        }

                        // Get a hash of the personalized content.
                        // If 2 or more rows have the same personalized content, there is no need
                        // to generate the JSON version of their personalization offer multiple times.
                        // Unnecessarily regenerating them results in a heavy use of processing power when running the offer
                        var contentHash = CalculateMailMergeOutputHash(content) + "_" + value.Tag;
                        // TryAdd keeps the first output stored for a key. Later rows with the same
                        // rendering and tag reuse it, so one hash entry can stand for many rows.
                        mailMergeOutputList.TryAdd(contentHash, new MailMergeOutput
                        {
                            Content = content,
                            OutputContentType = value.Tag,
                        });

                        templateViewGroupList.Add(new TemplateViewGroup(row.RowId, contentHash));
                    }

                    var emailDataFields = row.CachedFields?.OfType<EmailData>();
                    var dynamicSenderAttributes = emailDataFields.Where(s => s.IsDynamicSenderMailAddress || s.IsDynamicReplyToName || s.IsDynamicBccEmailAddress);
                    // Fields flagged as the dynamic sender address sort first. If none is flagged,
                    // the first dynamic reply-to or bcc field's value is taken instead. The result
                    // is null when the row has none of these fields.
                    var senderEmailAddress = dynamicSenderAttributes.OrderByDescending(s => s.IsDynamicSenderMailAddress).Select(s => s.FieldValueAsText).FirstOrDefault();

                    if (senderEmailAddress != null)
                    {
                        string senderName;
                        string replyToName = string.Empty;
                        string bccEmailAddress = string.Empty;

                        // Use dynamic content as the sender name
                        if (template.UseDynamicSenderDetails && template.SenderNameAttribute != null)
                        {
                            // Matches the field whose name equals the reformatted attribute name.
                            // The sender name is null when no field matches.
                            senderName = row.CachedFields?.OfType<EmailData>()
                                .Where(t => t.FieldName == ReformatAttributeName(template.SenderNameAttribute, mailMergeParams.RpContactIdAttribute))
                                .Select(t => t.FieldValueAsText).FirstOrDefault();
                        }
                        else
                        {
                            senderName = template.SenderName;
                        }

                        // When dynamic details are off, the template's fixed address replaces the
                        // one read from the row. The row still goes through this branch because it
                        // carries a dynamic field.
                        if (!template.UseDynamicSenderDetails)
                        {
                            // Use the template's sender address
                            senderEmailAddress = template.SenderAddress;
                        }

                        // Use dynamic content as the reply-to address
                        if (template.ReplyToNameAttribute != null)
                        {
                            // Stays empty when the template has no reply-to attribute, but becomes
                            // null when the attribute is set and no field matches.
                            replyToName = row.CachedFields?.OfType<EmailData>().Where(t => t.FieldName == ReformatAttributeName(template.ReplyToNameAttribute, mailMergeParams.RpContactIdAttribute)).Select(t => t.FieldValueAsText).FirstOrDefault();
                        }

                        // Use dynamic content as the bcc address
                        if (template.BccEmailAddressAttribute != null)
                        {
                            bccEmailAddress = row.CachedFields?.OfType<EmailData>().Where(t => t.FieldName == ReformatAttributeName(template.BccEmailAddressAttribute, mailMergeParams.RpContactIdAttribute)).Select(t => t.FieldValueAsText).FirstOrDefault();
                        }

                        // Gathers this row's outputs by following each of its hash keys into the
                        // shared dictionary.
                        var templateViewGroupListItem = templateViewGroupList.Where(t => t.RowID == row.RowId).ToList();
                        var mailMergeOutputItem = new List<MailMergeOutput>();
                        foreach (var grp in templateViewGroupListItem)
                        {
                            var mailOutputOjb = mailMergeOutputList.Where(o => o.Key == grp.OutputHash).Select(o => o.Value).FirstOrDefault();
                            if (mailOutputOjb != null)
                            {
                                mailMergeOutputItem.Add(mailOutputOjb);
                            }
                        }

                        // Append the current row to the list of rows that uses the same sender
                        var existingSender =
                            emailSenders.Where(s => s.FromEmailAddress == senderEmailAddress
                                                    && string.Equals(s.FromName, senderName, StringComparison.InvariantCultureIgnoreCase)
                                                    && string.Equals(s.ReplyToName, replyToName, StringComparison.InvariantCultureIgnoreCase)
                                                    && string.Equals(s.BccEmailAddress, bccEmailAddress, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                        if (existingSender != null)
                        {
                            existingSender.Rows.Add(row);
                            existingSender.ContentAssets.Add(new DataSourceRowAssets(row.RowId, allAssets, mailMergeOutputItem));
                        }
                        else
                        {
                            var newSender = new EmailSender(senderEmailAddress, senderName, replyToName, bccEmailAddress,
                                new List<DataSourceRow>() { row }, new List<DataSourceRowAssets>() { new DataSourceRowAssets(row.RowId, allAssets, mailMergeOutputItem) });
                            emailSenders.Add(newSender);
                        }
                        // Cleared after each grouped row, so the RowId filter only scans the
                        // entries of the current row.
                        templateViewGroupList = new List<TemplateViewGroup>();
                    }
                    else
                    {
                        // Rows without a dynamic sender field keep their outputs and assets here
                        // for the template-level sender. The list is not cleared in this branch,
                        // so the RowId filter is what selects this row's entries.
                        var templateViewGroupListItem = templateViewGroupList.Where(t => t.RowID == row.RowId).ToList();
                        var mailMergeOutputItem = new List<MailMergeOutput>();
                        foreach (var grp in templateViewGroupListItem)
                        {
                            var mailOutputOjb = mailMergeOutputList.Where(o => o.Key == grp.OutputHash).Select(o => o.Value).FirstOrDefault();
                            if (mailOutputOjb != null)
                            {
                                mailMergeOutputItem.Add(mailOutputOjb);
                            }
                        }
                        dataSourceRowAssetsList.Add(new DataSourceRowAssets(row.RowId, allAssets, mailMergeOutputItem));
                    }
                }

                // The single fallback sender uses the template's fixed address and name with null
                // reply-to and bcc. It receives every cached row, including any already placed in
                // a dynamic group, together with the assets gathered in the else branch.
                if (template.UseDynamicSenderDetails == false && template.ReplyToNameAttribute == null
                    && template.BccEmailAddressAttribute == null)
                {
                    emailSenders.Add(new EmailSender(template.SenderAddress, template.SenderName, null, null, cachedRows, dataSourceRowAssetsList));
                }

                // Return the email sender combination to the mailing list generator
                return emailSenders.Any()
                    ? GenerateMailingList(mailingListGenerator, mailMergeParams, emailSenders)
                    : new List<MailingListResult>();
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace after logging.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Apply the formatting functions that target the given content type to the row
        /// </summary>
        /// <param name="row">current row</param>
        /// <param name="contentType">current row's content type</param>
        /// <param name="formattingFunctions">column-level format functions</param>
        private static void ReformatRowValues(DataSourceRow row, string contentType, IEnumerable<CustomFormattingFunc> formattingFunctions)
        {
            // A missing row or function list makes this a no-op, leaving the row unformatted.
            if (row == null || formattingFunctions == null)
            {
                return;
            }

            // The tag must equal TargetContentType exactly (case-sensitive ordinal comparison).
            var applicableFunctions = formattingFunctions.Where(f => f.TargetContentType == contentType).ToList();
            if (applicableFunctions.Any())
            {
                // Called only when at least one function applies, so a row gets nothing set for a
                // tag without matching functions.
                row.SetReformattingFunctions(applicableFunctions.ToList());
            }
        }
    }
}
