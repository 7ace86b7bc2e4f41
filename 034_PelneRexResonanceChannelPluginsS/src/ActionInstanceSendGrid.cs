/*
 * Part of the SendGrid channel action. At fulfilment it turns the send arguments of one channel
 * execution into mail-merge rows, runs personalization over them and sends the result. Staging
 * uploads embedded images, builds the email from the channel and template, and fails if neither an
 * HTML nor a text body was produced. Both paths look up personalization templates under the key
 * from ExpectedEmailKeyName, which is stable for a given positive instance ID and execution ID.
 * Helpers also write a plain-text header block for dynamic tables and swap an attribute for its
 * exported copy.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Net.Http.Headers;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using ContentType = System.Net.Mime.ContentType;
using Task = System.Threading.Tasks.Task;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    public partial class ActionInstanceSendGrid : ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// Builds one DataSourceRow for every send address across all send arguments of this
        /// channel execution. Each row starts with a SendAddress field holding the address,
        /// followed by one field per usable preview parameter. All rows go through a single
        /// GeneratePersonalizeContent call and are sent once.
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                var offerTemplate = (EmailTemplate)ProcessAction.As<ActionChannelExecution>().OfferTemplate;
                var personalizeTagsCountControl = GetPersonalizeContentTemplates(ExpectedEmailKeyName);
                // The cast requires the configuration options for these templates to be
                // MailMergeParameters. Any other type throws InvalidCastException, which the catch
                // below logs and rethrows.
                var mailMergeParameter = (MailMergeParameters)GetPersonalizeContentConfigurationOptions(personalizeTagsCountControl);

                var rows = new List<DataSourceRow>();
                foreach (var sendArgs in triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID))
                {
                    foreach (var sendAddress in sendArgs.SendAddresses)
                    {
                        var emailData = new List<EmailData> { new EmailData("SendAddress", ColumnDataType.String, sendAddress, false, false, true, new List<string>(), false, false) };

                        foreach (var par in sendArgs.PreviewParameters)
                        {
                            if (par?.Attribute != null)
                            {
                                var attName = ReformatAttributeName(par.Attribute);
                                // Parameters are skipped if they have no attribute, if their
                                // reformatted name is blank, or if the name equals SendAddress
                                // ignoring case. This keeps a single address field per row.
                                if (!string.IsNullOrWhiteSpace(attName) && !"SendAddress".Equals(attName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    bool isReplyToAttr = offerTemplate.ReplyToNameAttribute != null;
                                    bool isBccAttr = offerTemplate.BccEmailAddressAttribute != null;
                                    EmailData emailDataField;
                                    // With dynamic sender details on, a column whose name matches
                                    // the template's sender-address attribute, ignoring case, is
                                    // flagged as the sender address. The next branch flags the
                                    // sender name, and every other column uses the plain
                                    // constructor. The address is tested first, so a column
                                    // matching both attributes is marked only as the address.
                                    if (offerTemplate.UseDynamicSenderDetails && offerTemplate.SenderAddressAttribute != null && attName.Equals(offerTemplate.SenderAddressAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        emailDataField = new EmailData(attName, par.DataType, par.PreviewValue,
                                            isDynamicSenderMailAddress: true, isDynamicSenderName: false, isTextSubject: false, isRecipient: false, attributeXml: new List<string>(), isDynamicReplyToName: isReplyToAttr, isDynamicBccEmailAddress: isBccAttr);
                                    }
                                    else if (offerTemplate.UseDynamicSenderDetails && offerTemplate.SenderNameAttribute != null && attName.Equals(offerTemplate.SenderNameAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        emailDataField = new EmailData(attName, par.DataType, par.PreviewValue, isDynamicSenderMailAddress: false, isDynamicSenderName: true, isTextSubject: false, isRecipient: false, attributeXml: new List<string>(), isDynamicReplyToName: isReplyToAttr, isDynamicBccEmailAddress: isBccAttr);
                                    }
                                    else
                                    {
                                        emailDataField = new EmailData(attName, par.DataType, par.PreviewValue);
                                    }

                                    // [RP-3755] regional settings - set default date/datetime format based on template
                                    if (par.PreviewValue is DateTime && (par.DataType == ColumnDataType.Date || par.DataType == ColumnDataType.DateTime))
                                    {
                                        // Formatting depends on both the runtime value type and
                                        // the declared column type. A DateTime in a Time column
                                        // gets a 24-hour clock, while a DateTime in a String
                                        // column gets no default here.
                                        emailDataField.SetDefaultFormatting(offerTemplate.SystemDateFormat);
                                    }
                                    else if (par.PreviewValue is DateTime && par.DataType == ColumnDataType.Time)
                                    {
                                        emailDataField.SetDefaultFormatting("HH:mm:ss");
                                    }
                                    else if (par.PreviewValue is double && (par.DataType == ColumnDataType.Money || par.DataType == ColumnDataType.Decimal))
                                    {
                                        // Applies only when the boxed value is a double. For
                                        // example, 1234.5 renders as "1234.50" and 0.5 as ".50",
                                        // because "#" prints no leading zero.
                                        emailDataField.SetDefaultFormatting("#.00");
                                    }

                                    emailData.Add(emailDataField);
                                }
                            }
                        }

                        rows.Add(new DataSourceRow(emailData));
                    }
                }

                // The out value from SendEmail is discarded, so only exceptions signal a failed
                // send.
                var mailMergeOutput = GeneratePersonalizeContent(mailMergeParameter, rows);
                SendEmail(mailMergeOutput, out _);
            }
            catch (Exception e)
            {
                // Failures are logged as business errors and rethrown with throw;, which keeps the
                // original stack trace for the caller.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        protected override void StageOperationalActivity_CreateAssets()
        {
            try
            {
                // Images are uploaded before the non-test email is built from the channel and
                // template.
                UploadEmbeddedImageContent();
                var processAction = ProcessAction.As<ActionChannelExecution>();
                var channel = (ChannelSendGrid)processAction.Channel;
                var offerTemplate = (EmailTemplate)processAction.OfferTemplate;
                var email = CreateEmail(channel, offerTemplate, isTest: false);
                // With no HTML and no text body there is nothing to merge, so staging stops with a
                // SendGrid-specific exception.
                if (string.IsNullOrEmpty(email.HtmlBody) && string.IsNullOrEmpty(email.TextBody))
                    throw SendGridPelneRexException.NoTemplateHasBeenGeneratedForMailMerge();

                // generate the attributes defined in the merge personalize tags
                var personalizeTagsCountControl = GetPersonalizeContentTemplates(ExpectedEmailKeyName);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        protected override string SanitizeContentRetagged(string contentRetagged)
        {
            var result = SendGridHelper.ReTaggedAllFormatting(contentRetagged, "Html", out List<CustomFormattingFunc> customFormatting);
            return result;
        }

        [Localizable(false)]
        private string ExpectedEmailKeyName
        {
            get
            {
                // Without a positive instance ID the key is a fresh Guid, so it differs on every
                // read.
                if (OfferTemplateInstanceID <= 0)
                    return Guid.NewGuid().ToString();

                // For example, instance 42, execution 7, a channel ID starting "3f2" and a client
                // ID starting "ab1" give "NORTALIA_42_7_3f2_ab1". A Guid string is always 36
                // characters, so Substring(0, 3) cannot run past the end.
                var emailExpectedKeyName = new StringBuilder(128);
                emailExpectedKeyName.AppendFormat("NORTALIA_{0}_{1}", OfferTemplateInstanceID, ChannelExecutionID);
                var processAction = ProcessAction.As<ActionChannelExecution>();
                // The channel and client segments are optional. With no channel and an empty
                // client Guid, the key ends after the execution ID, e.g. "NORTALIA_42_7".
                if (processAction.Channel != null)
                {
                    emailExpectedKeyName.AppendFormat("_{0}", processAction.Channel.ID.ToString().Substring(0, 3));
                }
                var clientId = GetCurrentClientId();
                if (clientId != Guid.Empty)
                {
                    emailExpectedKeyName.AppendFormat("_{0}", clientId.ToString().Substring(0, 3));
                }
                return emailExpectedKeyName.ToString();
            }
        }

        [Localizable(false)]
        private static void DoGetTextTableDefinition(DynamicTableContent tableObject, StringBuilder textBuilder)
        {
            // Header lines are written only when the table is in Force display mode and headers
            // are enabled. Otherwise textBuilder is left unchanged.
            if (tableObject.DisplayMode != RepeaterDisplayMode.Force) return;
            if (!tableObject.ShowHeaders) return;//no headers for the text checked no header checkbox 

            var titleBuilder = new StringBuilder(64);
            var splitterBuilder = new StringBuilder(64);

            var lastColumn = tableObject.Columns.Last();
            foreach (var column in tableObject.Columns)
            {
                var n = column.Name;
                // Each name is padded or cut to exactly TextColumnLength characters. With a length
                // of 8, "Price" becomes "Price   " and "Description" becomes "Descript". The
                // dashes written under a title match its width, and a zero-width title still gets
                // one dash.
                n = n.Length < column.TextColumnLength ? n.PadRight(column.TextColumnLength) : n.Substring(0, column.TextColumnLength);

                titleBuilder.Append(n);
                splitterBuilder.Append(n.Length > 0 ? "-".PadRight(n.Length, '-') : "-");
                // Separators go between columns only, never after the last one. The same tabs are
                // appended to both lines so each dash run stays under its title.
                if (column != lastColumn)
                {
                    // Shorter cells get more tabs so the following columns line up better. For
                    // example, a 5-character cell gets 5 tabs, 10 gets 4, 20 gets 3, 25 gets 2 and
                    // 40 gets 1.
                    var laborValue = 1;
                    if (n.Length < 7)
                        laborValue = 5;
                    else if (n.Length > 7 && n.Length <= 14)
                        laborValue = 4;
                    else if (n.Length > 14 && n.Length <= 22)
                        laborValue = 3;
                    else if (n.Length > 22 && n.Length <= 29)
                        laborValue = 2;
                    else if (n.Length > 29)
                        laborValue = 1;
                    var emptyTab = GenerateTabCharacters(laborValue);
                    titleBuilder.Append(emptyTab);
                    splitterBuilder.Append(emptyTab);
                }
            }

            textBuilder.AppendLine(titleBuilder.ToString());
            textBuilder.AppendLine(splitterBuilder.ToString());
        }

        [Localizable(false)]
        private static string GenerateTabCharacters(int count)
        {
            // Returns count tab characters; a count of zero or less gives an empty string.
            var stringBuilder = new StringBuilder(128);
            for (var i = 0; i < count; i++)
            {
                stringBuilder.Append("\t");
            }
            return stringBuilder.ToString();
        }

        private IAttribute GetExportedAttribute(IAttribute attribute)
        {
            // Returns the first exported attribute with the same ID, or the given attribute itself
            // when none matches.
            return ExportedAttributes.FirstOrDefault(exportedAttribute => attribute.ID.Equals(exportedAttribute.ID)) ?? attribute;
        }

        /// <summary>
        /// Being static, this one Mutex is shared by every ActionInstanceSendGrid in the process.
        /// </summary>
        private static readonly Mutex MutexLock = new Mutex();
    }
}
