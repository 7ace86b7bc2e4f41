/*
 * Pushes an offer's email content to LuxSci as a template and builds the text of a channel
 * message. CreateEmailTemplate settles the content id, gathers the personalized content items
 * tagged TextSubject, Html and Text into a Template, and picks a body format. It then creates or
 * updates the template through UserApiWrapper, keeping the resulting id in TemplateId for later
 * calls. Afterwards it logs the duration and traces the content. BuildMessageContent collects
 * attribute names from several sources and returns the channel's text content. Both methods log
 * any exception and rethrow it.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Api;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Create Email Template
        /// </summary>
        /// <exception cref="LuxSciPelneRexException"></exception>
        private void CreateEmailTemplate(bool resetTemplateId = false, bool isTestOrOperationalActivity = false)
        {
            try
            {
                // A blank content id falls back to the expected activity name, because the id is
                // both the lookup key for personalized content and the template's Title.
                if (string.IsNullOrWhiteSpace(OfferContentId))
                {
                    OfferContentId = ExpectedActivityName;
                }

                // Prepare the email template
                var exe = (ActionChannelExecution)ProcessAction;
                // These casts assume the running action is a channel execution with a LuxSci
                // channel and an email offer template; any other type throws InvalidCastException,
                // which the outer catch logs and rethrows.
                var luxCh = (ChannelLuxSci)exe.Channel;
                var etOfferTemplate = (EmailTemplate)exe.OfferTemplate;

                // Temlate Items
                var personalizeContentTemplates = GetPersonalizeContentTemplates(OfferContentId);

                // Get Personalized Dynamic Content Settings
                GetPersonalizeContentConfigurationOptions(personalizeContentTemplates);

                // The first matching branch wins. MultiPart with no TextContent gives "html",
                // MultiPart with no HTMLContent gives "text", and MultiPart with both set stays
                // "both". MultiPart with neither set also gives "html", because that branch is
                // checked first.
                var format = "both";
                if (etOfferTemplate.ContentMode == MultiPartMode.HTMLOnly
                    || (etOfferTemplate.ContentMode == MultiPartMode.MultiPart && etOfferTemplate.TextContent == null))
                {
                    format = "html";
                }
                else if (etOfferTemplate.ContentMode == MultiPartMode.TextOnly
                    || (etOfferTemplate.ContentMode == MultiPartMode.MultiPart && etOfferTemplate.HTMLContent == null))
                {
                    format = "text";
                }

                #region Template Construct

                // Subject and both bodies take the Source of the first item with the matching tag,
                // or an empty string when no such item exists. Encryption opt-in is fixed on, and
                // stronger encryption follows the channel's SecureMessage setting.
                var template = new global::PelneRex.Resonance.ChannelPlugins.LuxSci.Model.Template()
                {
                    Title = OfferContentId,
                    Subject = personalizeContentTemplates.FirstOrDefault(rec => rec.Tag == "TextSubject")?.Source ?? string.Empty,
                    BodyHtml = personalizeContentTemplates.FirstOrDefault(rec => rec.Tag == "Html")?.Source ?? string.Empty,
                    BodyText = personalizeContentTemplates.FirstOrDefault(rec => rec.Tag == "Text")?.Source ?? string.Empty,
                    Format = format,
                    EncyptionOptIn = true,
                    EncryptionOptOut = false,
                    UseStrongerEncryption = luxCh.SecureMessage,
                    EditorType = luxCh.TemplateEditor.ToLower()
                };

                #endregion

                // The timing covers cache lookup, authentication and the create or update call;
                // the finally block reports it even when those steps throw.
                var elapsedTimer = new Stopwatch();
                elapsedTimer.Start();
                try
                {
                    // Check if template id is provided to process account
                    if (!isTestOrOperationalActivity && TemplateId == 0)
                    {
                        // Only regular runs that have no id yet reuse a cached id. Test or
                        // operational activities skip the cache, so they create a new template
                        // unless TemplateId was already set.
                        if (GetCacheInfo().TryGetValue("TemplateId", out int templateIdFromCache))
                        {
                            TemplateId = templateIdFromCache;
                        }
                    }

                    var userApi = new UserApiWrapper(luxCh);
                    // Authentication is refreshed before any template call is made on this
                    // wrapper.
                    userApi.RefreshAuthentication(false);

                    /* Try to Create/Update Template in LuxSci */
                    if (resetTemplateId)
                    {
                        // The reset comes after the cache lookup, so it overrides both a cached id
                        // and an id set earlier, and forces a fresh create.
                        TemplateId = 0;
                    }

                    if (TemplateId == 0)
                    {
                        // The async call is blocked on synchronously. A null result becomes a
                        // LuxSciPelneRexException naming the template title.
                        var result = userApi.CreateTemplate(template).ConfigureAwait(false).GetAwaiter().GetResult()
                                    ?? throw new LuxSciPelneRexException($"Failed to create the template with the name '{template.Title}'");
                        // The new id is stored in TemplateId, so a later call without reset
                        // updates this template instead of creating another.
                        TemplateId = result.TemplateId;

                        // Let user know about the template succesfully created
                        LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.LuxSciTemplateSuccesfullyCreated + $" {template.Title}(ID:{TemplateId})");
                    }
                    else
                    {
                        //check if Template ID exist in LuxSci 
                        template.TemplateId = TemplateId;
                        // A stored id that LuxSci no longer knows leads to a new template, and
                        // TemplateId is replaced by the id LuxSci returns.
                        if (!LuxSciHelper.IsTemplateExists(luxCh, template.TemplateId, out _))
                        {
                            LogCurrentActivity($"LuxSci template with '{TemplateId}' does not exist. Attempting to create one.");
                            // Unlike the first create call, a null result here is not turned into
                            // a LuxSciPelneRexException and fails on the TemplateId access
                            // instead.
                            var templateResult = userApi.CreateTemplate(template).ConfigureAwait(false).GetAwaiter().GetResult();
                            TemplateId = templateResult.TemplateId;

                            // Let user know about the template succesfully created
                            LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.LuxSciTemplateSuccesfullyCreated + $" {template.Title}(ID:{TemplateId})");
                        }
                        else
                        {
                            // UpdateTemplate reports success as a bool; false becomes an exception
                            // that carries the id.
                            if (userApi.UpdateTemplate(template).ConfigureAwait(false).GetAwaiter().GetResult())
                            {
                                // Let user know about the template succesfully Updated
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
                    elapsedTimer.Stop();

                    // The placeholders are reordered so that days come first. For example, 1 day,
                    // 2 hours, 3 minutes and 4 seconds formats as "1:02:03:04".
                    var elapsedTime = string.Format(
                            "{3:d}:{0:00}:{1:00}:{2:00}",
                            elapsedTimer.Elapsed.Hours,
                            elapsedTimer.Elapsed.Minutes,
                            elapsedTimer.Elapsed.Seconds,
                            elapsedTimer.Elapsed.Days
                        );

                    // The channel label is read null-conditionally, so a missing channel still
                    // gives a log line with empty brackets.
                    LogCurrentActivity($"[{exe.Channel?.ChannelLabel}] processing complete (create email template): duration {elapsedTime}");
                }

                // Trace Info
                PluginLoggerHelper.TraceVerboseInformation(luxCh, LuxSciHelper.CreateTraceMessage(
                    personalizeContentTemplates.FirstOrDefault(rec => rec.Tag == "Html")?.Source ?? string.Empty, PelneRex.Plugins.Globalization.Shared.LuxSciEmailHTMLContentTemplate, true));
                // These traces run only after the LuxSci step succeeded, since any exception above
                // skips straight to the catch.
                PluginLoggerHelper.TraceVerboseInformation(luxCh, LuxSciHelper.CreateTraceMessage(
                    personalizeContentTemplates.FirstOrDefault(rec => rec.Tag == "Text")?.Source ?? string.Empty, PelneRex.Plugins.Globalization.Shared.LuxSciEmailTextContentTemplate, true));
                PluginLoggerHelper.TraceVerboseInformation(luxCh, LuxSciHelper.CreateTraceMessage(
                    personalizeContentTemplates.FirstOrDefault(rec => rec.Tag == "TextSubject")?.Source ?? string.Empty, PelneRex.Plugins.Globalization.Shared.LuxSciEmailSubjectContentTemplate, true));

                // Each dynamic content item is traced under its ContentId label; null content is
                // traced as an empty string.
                if (DynamicContentList?.Any() == true)
                {
                    foreach (var dynamic in DynamicContentList)
                    {
                        //Trace Information
                        PluginLoggerHelper.TraceVerboseInformation(luxCh, LuxSciHelper.CreateTraceMessage(
                            dynamic.Content ?? string.Empty, $"ContentID:{dynamic.ContentId}", true));
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows unchanged, so callers still see the original exception type,
                // including LuxSciPelneRexException.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Build message content for email
        /// </summary>
        private string BuildMessageContent(ChannelExecution chExecution, ChannelLuxSci channel, ITextContent textContent, bool isTestFulfillment)
        {
            try
            {
                // The builder is pre-sized with MergeChannelCapacity.
                StringBuilder sb = new StringBuilder(MergeChannelCapacity);

                // A null textContent or empty content returns an empty string at once, without
                // gathering any attributes.
                if (string.IsNullOrEmpty(textContent?.Content))
                {
                    return sb.ToString();
                }

                // add the attributes which are parsed from the content parameter placeholders
                var attrsFromContent = textContent.GetPreviewParameters(null, null, !isTestFulfillment)
                    .Select(pp => LuxSciHelper.ReformatAttributeName(pp.Attribute)).Distinct().ToList();
                // Placeholder attributes are already de-duplicated by Distinct; RPContactID is
                // added only when a contact id attribute is set and the name is not already
                // listed.
                if (_attrRPContactID is not null && !attrsFromContent.Contains("RPContactID"))
                {
                    attrsFromContent.Add("RPContactID");
                }

                // The region language attribute is compared and added in its reformatted form, so
                // it matches the reformatted placeholder names.
                if (channel.RegionLanguageCodeAttribute != null && !attrsFromContent.Contains(ReformatAttributeName(channel.RegionLanguageCodeAttribute)))
                {
                    attrsFromContent.Add(ReformatAttributeName(channel.RegionLanguageCodeAttribute));
                }

                // add the attributes from all the available web adaptor settings
                if (!isTestFulfillment)
                {
                    // Web adaptor export attributes are gathered only for real fulfillment, using
                    // the operational database connection string and the current execution
                    // context.
                    var exportAttributes = new PelneRex.Shared.Order.OrderedCollection<PelneRex.Resonance.Shared.ExportAttribute>();
                    channel.AddWebAdaptorExportAttributes(
                              ProcessInstance.OperationalDatabase.ConnectionString,
                              exportAttributes,
                              _attrRPContactID,
                              ((ActionChannelExecution)ProcessAction).ExecutionContext);
                    foreach (var item in exportAttributes)
                    {
                        // Export entries with no attribute are skipped, and names already present
                        // are not added twice.
                        if (item.Attribute != null && !attrsFromContent.Contains(LuxSciHelper.ReformatAttributeName(item.Attribute)))
                        {
                            attrsFromContent.Add(LuxSciHelper.ReformatAttributeName(item.Attribute));
                        }
                    }
                }

                // add the text content for each channel into the message content
                var content = GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);

                // A null result from GetTextContentForChannel leaves the builder empty, so the
                // method returns an empty string.
                if (content != null)
                {
                    sb.Append(content);
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                // The exception is logged as a business error and rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
