/*
 * Creates or updates the email template on the LuxSci service for a channel execution action, and
 * builds the text content of a message. CreateEmailTemplate loads the personalized Html, Text and
 * TextSubject parts and chooses a content format. It then takes the template id from the instance
 * field, the cache, or a newly created template, and either creates or updates the remote
 * template. It logs the duration and writes verbose traces. BuildMessageContent gathers attribute
 * column names and appends the text rendered for the channel. Both methods log any exception as a
 * business error and rethrow it.
 */
using AnyContext;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Api;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Creates/Updates email template in the luxchannel
        /// </summary>
        /// <param name="resetTemplateId">Resets the template id so if the template doesn't
        /// exist one gets re-created, this is used when the same template is retried a third
        /// time as we can't tell if the error was because the template was missing or some
        /// other error</param>
        /// <exception cref="LuxSciPelneRexException"></exception>
        private void CreateEmailTemplate(bool resetTemplateId = false, bool isTestOrOperationalActivity = false)
        {
            try
            {
                // When no content id is set, the expected activity name takes its place. This
                // value then serves as the template title and as the key for the personalized
                // content lookup.
                if (string.IsNullOrWhiteSpace(OfferContentId))
                {
                    OfferContentId = ExpectedActivityName;
                }

                // These casts assume a LuxSci channel and an email template. A mismatch throws,
                // and the outer catch logs the exception and rethrows it.
                var actionChannelExecution = (ActionChannelExecution)ProcessAction;

                var channel = (ChannelLuxSci)actionChannelExecution.Channel;
                var offerTemplate = (EmailTemplate)actionChannelExecution.OfferTemplate;

                var personalizeContentTemplates = GetPersonalizeContentTemplates(OfferContentId);
                GetPersonalizeContentConfigurationOptions(personalizeContentTemplates);

                // Each part is found by its tag. A missing part is null, and it becomes an empty
                // string both in the template and in the traces below.
                var htmlContent = personalizeContentTemplates.FirstOrDefault(
                    rec => rec.Tag == "Html");

                var textContent = personalizeContentTemplates.FirstOrDefault(
                    rec => rec.Tag == "Text");

                var subjectContent = personalizeContentTemplates.FirstOrDefault(
                    rec => rec.Tag == "TextSubject");

                // In Default mode with both contents set, the format stays "both". If TextContent
                // is null it is "html", and if only HTMLContent is null it is "text". The html
                // branch is tested first, so Default with both contents null also gives "html".
                var contentFormat = "both";
                if (offerTemplate.ContentMode == MultiPartMode.Html ||
                    (offerTemplate.ContentMode == MultiPartMode.Default && offerTemplate.TextContent is null))
                {
                    contentFormat = "html";
                }
                else if (offerTemplate.ContentMode == MultiPartMode.Text ||
                         (offerTemplate.ContentMode == MultiPartMode.Default && offerTemplate.HTMLContent is null))
                {
                    contentFormat = "text";
                }

                // The encryption opt-in flags are fixed. Stronger encryption follows the channel's
                // SecureMessage setting, and the editor type is sent in lower case.
                var template = new Template
                {
                    Title = OfferContentId,
                    Subject = subjectContent?.Source ?? string.Empty,
                    BodyHtml = htmlContent?.Source ?? string.Empty,
                    BodyText = textContent?.Source ?? string.Empty,
                    Format = contentFormat,
                    EncyptionOptIn = true,
                    EncryptionOptOut = false,
                    UseStrongerEncryption = channel.SecureMessage,
                    EditorType = channel.TemplateEditor.ToLower()
                };

                // The timer starts before the API calls, and the finally block logs the duration
                // even when a call throws.
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                try
                {
                    // Only regular runs that have no id yet reuse the id cached under
                    // "TemplateId". Test and operational activities skip the cache.
                    if (!isTestOrOperationalActivity && TemplateId == 0)
                    {
                        if(GetCacheInfo().TryGetValue("TemplateId", out var cachedTemplateId))
                        {
                            TemplateId = cachedTemplateId;
                        }
                    }
                    var userApi = new UserApiWrapper(channel);
                    // Authentication is refreshed before any template call.
                    userApi.RefreshAuthentication(false);
                    // The reset runs after the cache lookup, so it discards both the field value
                    // and the cached id, and a new template is always created.
                    if (resetTemplateId)
                    {
                        TemplateId = 0;
                    }
                    if (TemplateId == 0)
                    {
                        // A null response throws an exception naming the title. Otherwise the new
                        // id replaces TemplateId for later calls.
                        var response = userApi.CreateTemplate(template).ConfigureAwait(false).GetAwaiter()
                                              .GetResult() ??
                                       throw new LuxSciPelneRexException(
                                           $"Failed to create the template with the name '{template.Title}'");
                        TemplateId = response.TemplateId;
                        LogCurrentActivity(Shared.LuxSciTemplateSuccesfullyCreated +
                                           $" {template.Title}(ID:{TemplateId})");
                    }
                    else
                    {
                        // The known id is copied into the template so the existence check and the
                        // update both target it.
                        template.TemplateId = TemplateId;
                        // When the remote template no longer exists, a new one is created with the
                        // same content, and TemplateId takes the new id.
                        if (!LuxSciHelper.IsTemplateExists(channel, template.TemplateId, out var _))
                        {
                            LogCurrentActivity($"LuxSci template with '{TemplateId}' does not exist. Attempting to create one.");
                            var response = userApi.CreateTemplate(template).ConfigureAwait(false).GetAwaiter()
                                                  .GetResult();
                            TemplateId = response.TemplateId;
                            LogCurrentActivity(Shared.LuxSciTemplateSuccesfullyCreated +
                                               $" {template.Title}(ID:{TemplateId})");
                        }
                        else
                        {
                            // UpdateTemplate reports success as a bool, and false is turned into
                            // an exception that carries the id.
                            if (userApi.UpdateTemplate(template).ConfigureAwait(false).GetAwaiter().GetResult())
                            {
                                LogCurrentActivity($"LuxSci template successfully updated:" +
                                                   $" {template.Title}(ID:{TemplateId})");
                            }
                            else
                            {
                                throw LuxSciPelneRexException.WithMessage($"Failed to update template:" + TemplateId);
                            }
                        }
                    }
                }
                finally 
                {
                    stopwatch.Stop();
                    TimeSpan ts = stopwatch.Elapsed;
                    // Days come first, then hours, minutes and whole seconds. For example, 1 day,
                    // 2 h, 3 min and 4.7 s gives "1:02:03:04".
                    string elapsedTime = String.Format("{3:d}:{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
                    // The label is read null-conditionally, so a missing channel gives "[]" in the
                    // message.
                    LogCurrentActivity("[" + actionChannelExecution.Channel?.ChannelLabel + "] processing complete (create email template): duration " + elapsedTime);
                }
                
                // These traces run only after the create or update succeeded, because any
                // exception above skips them.
                PluginLoggerHelper.TraceVerboseInformation(channel, LuxSciHelper.CreateTraceMessage(htmlContent?.Source ?? string.Empty,
                                                               Shared.LuxSciEmailHTMLContentTemplate, true));
                PluginLoggerHelper.TraceVerboseInformation(channel, LuxSciHelper.CreateTraceMessage(textContent?.Source ?? string.Empty,
                                                               Shared.LuxSciEmailTextContentTemplate, true));
                PluginLoggerHelper.TraceVerboseInformation(channel, LuxSciHelper.CreateTraceMessage(subjectContent?.Source ?? string.Empty,
                                                               Shared.LuxSciEmailSubjectContentTemplate, true));
                // Each dynamic content item is traced under its content id, and a null content is
                // traced as empty.
                if (DynamicContentList?.Any() == true)
                {
                    foreach(var dynamicContentData in DynamicContentList)
                    {
                        PluginLoggerHelper.TraceVerboseInformation(channel, LuxSciHelper.CreateTraceMessage(dynamicContentData.Content ?? string.Empty,
                                                               $"ContentID:{dynamicContentData.ContentId}", true));
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is logged as a business error and rethrown with "throw;", so the
                // caller sees the original stack trace.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the channel text for one execution, or an empty string when there is no content.
        /// </summary>
        private string BuildMessageContent(ChannelExecution chExecution, ChannelLuxSci channel,
                                           ITextContent textContent, bool isTestFulfillment)
        {
            try
            {
                // MergeChannelCapacity sets only the initial capacity. The builder still grows
                // past it.
                StringBuilder stringBuilder = new StringBuilder(MergeChannelCapacity);

                // Null or empty content returns an empty string at once, so no attribute work is
                // done.
                if (string.IsNullOrEmpty(textContent?.Content))
                {
                    return stringBuilder.ToString();
                }

                // The preview parameters depend on whether this is a test fulfillment. Their
                // attribute names are reformatted and duplicates are removed.
                List<string> previewColumns = textContent.GetPreviewParameters(null, null, !isTestFulfillment)
                                                       .Select(pp => LuxSciHelper.ReformatAttributeName(pp.Attribute))
                                                       .Distinct().ToList();
                // RPContactID is added only when the contact id attribute is an AttributeColumn
                // and the name is not already in the list.
                if (_attrRPContactID is AttributeColumn && !previewColumns.Contains("RPContactID"))
                {
                    previewColumns.Add("RPContactID");
                }

                // The region language attribute is added once, and only when the channel defines
                // one.
                if (channel.RegionLanguageCodeAttribute != null &&
                    !previewColumns.Contains(ReformatAttributeName(channel.RegionLanguageCodeAttribute)))
                {
                    previewColumns.Add(ReformatAttributeName(channel.RegionLanguageCodeAttribute));
                }

                // Export attributes from the web adaptor are merged only for real fulfillment.
                // Entries without an attribute are skipped, and names already in the list are not
                // added again.
                if (!isTestFulfillment)
                {
                    OrderedCollection<ExportAttribute> exportAttributes = new OrderedCollection<ExportAttribute>();
                    channel.AddWebAdaptorExportAttributes(ProcessInstance.OperationalDatabase.ConnectionString,
                                                                         exportAttributes, _attrRPContactID,
                                                                         ((ActionChannelExecution)ProcessAction).ExecutionContext);
                    foreach (ExportAttribute exportAttribute in exportAttributes)
                    {
                        if (exportAttribute.Attribute is not null && !previewColumns.Contains(LuxSciHelper.ReformatAttributeName(exportAttribute.Attribute)))
                        {
                            previewColumns.Add(LuxSciHelper.ReformatAttributeName(exportAttribute.Attribute));
                        }
                    }
                }

                // A null result leaves the builder empty, so an empty string is returned.
                string textContentForChannel = GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);
                if (textContentForChannel != null)
                {
                    stringBuilder.Append(textContentForChannel);
                }

                return stringBuilder.ToString();
            }
            catch (Exception exception)
            {
                // Exceptions are logged the same way as in CreateEmailTemplate and rethrown
                // unchanged.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
    }
}
