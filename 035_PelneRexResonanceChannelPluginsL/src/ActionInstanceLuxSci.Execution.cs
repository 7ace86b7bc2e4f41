/*
 * Runs the LuxSci email channel action through its stages: batch fulfilment, queue-triggered
 * operational fulfilment, test sends and tidy-up. Batch fulfilment is a resumable chain of named
 * tasks ("recovTask", "bUTask", "bNTask"). Each task registers completion once done, and the
 * method returns false whenever a step is unfinished or the progress check fails, so it can be
 * entered again. Operational runs record the template id and content activity name as a
 * QLExecution element in the channel execution's Details XML while creating assets. Fulfilment and
 * tidy-up read those values back through GetQueueListenerExecutionContentTemplateGroupIds.
 * TemplateId, OfferContentId and _isOpsExecution are instance state shared by all of these
 * methods.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Builds the progress message from the selected count when any records were selected,
        /// otherwise from the row count. For example, a row count of 500 with 120 selected reports
        /// 120, and with 0 selected it reports 500.
        /// </summary>
        protected override string GetPulseMessage()
        {
            var ae = (ActionChannelExecution)ProcessAction;

            var recordsSend = _rowCount;
            if (_SelectedCount > 0)
            {
                recordsSend = _SelectedCount;
            }

            // Exactly one record picks the singular text; every other count, including zero, picks
            // the plural text.
            var mcSentOrSent = recordsSend == 1L
                ? Shared.EmailHasBeenSentViaChannelAsPartOfOfferByActivity
                : Shared.EmailsHaveBeenSentViaChannelAsPartOfOfferByActivity;
            // The format arguments are, in order: the record count, channel name, offer name,
            // activity name, interaction name and lower-cased workflow type.
            return string.Format(mcSentOrSent,
                                 recordsSend,
                                 ae.Channel.Name,
                                 ae.OfferName,
                                 ae.ActivityName,
                                 ((IProcessInstanceDataflow)(object)base.ProcessInstance).InteractionName,
                                 ((IProcessInstanceDataflow)(object)base.ProcessInstance).WorkflowType.ToLower());
        }

        protected override XElement ExecutionRecordDetails
        {
            get
            {
                var details = base.ExecutionRecordDetails;
                // Adds the send date to the base details element each time the property is read.
                details.SetAttributeValue("sendDate", this.SendDateTime);

                return details;
            }
        }

        protected override string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
        {
            try
            {
                // With no attributes the address is returned unchanged, and nothing is written to
                // _personalizedLinks or _personalizeLinkParameters.
                if (urlAttributes.Count <= 0)
                {
                    return link.OriginalAddress;
                }

                // Uri throws for addresses it cannot parse as absolute URIs. The catch below logs
                // the exception and rethrows it.
                var uri = new Uri(link.OriginalAddress);
                var queryKeys = new List<string>();
                var isFirstParameter = true;
                if (!string.IsNullOrEmpty(uri.Query))
                {
                    queryKeys = HttpUtility.ParseQueryString(uri.Query).AllKeys.ToList();
                    // A query that yields any keys means every appended parameter starts with "&"
                    // instead of "?".
                    isFirstParameter = queryKeys.Count == 0 && (uri.Query != "?" || string.IsNullOrEmpty(uri.Fragment));
                }

                var mergeLinkParts = new List<string> { link.OriginalAddress };
                var templateLinkParts = new List<string> { link.OriginalAddress };

                // isFirstParameter is cleared at the end of each pass, including passes for names
                // that were skipped as already present. Only the first attribute in the list can
                // therefore be introduced with "?".
                foreach (var urlAttribute in urlAttributes)
                {
                    if (!queryKeys.Any(qk => qk != null && string.Equals(qk, urlAttribute.ParameterName, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        var separator = isFirstParameter ? "?" : "&";
                        var attributeName = LuxSciHelper.ReformatAttributeName(urlAttribute.Attribute);
                        var placeholder = "{{" + attributeName + "}}";

                        // Plain constants (not parameters) are written as literal values in both
                        // versions of the link. Every other attribute becomes a qualified field
                        // reference in the merge link and a {{name}} placeholder in the template
                        // link.
                        if (urlAttribute.Attribute is AttributeConstant constant && constant is not AttributeParameter)
                        {
                            mergeLinkParts.Add($"{separator}{urlAttribute.ParameterName}={constant.Value}");
                            templateLinkParts.Add($"{separator}{urlAttribute.ParameterName}={constant.Value}");
                        }
                        else
                        {
                            var fieldName = EmailData.QualifyFieldName(this.ReformatAttributeName(urlAttribute.Attribute));
                            mergeLinkParts.Add(separator + urlAttribute.ParameterName + "=" + fieldName);
                            templateLinkParts.Add(separator + urlAttribute.ParameterName + "=" + placeholder);
                        }

                        // Records a default value per database column for non-parameter attributes
                        // and for parameters bound to a database column. A later attribute for the
                        // same column overwrites the earlier default.
                        if (urlAttribute.Attribute is not AttributeParameter parameter || parameter.IsDatabaseColumn)
                        {
                            var attribute = urlAttribute.Attribute;
                            if (attribute == null)
                            {
                                continue;
                            }
                            this._personalizeLinkParameters[attribute.DatabaseColumnName] = urlAttribute.DatabaseColumnDefaultValue;
                        }
                    }
                    isFirstParameter = false;
                }

                // The builder is preallocated with MergeChannelCapacity and is given the parts in
                // order. The result is the same string that joining mergeLinkParts would produce.
                var mergeLink = new StringBuilder(MergeChannelCapacity);
                foreach (var part in mergeLinkParts)
                {
                    mergeLink.Append(part);
                }

                // Keyed by the original address, so personalizing the same link again replaces the
                // stored template version.
                this._personalizedLinks[link.OriginalAddress] = string.Join("", templateLinkParts);
                return mergeLink.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Operational asset stage. It marks the run as operational, uploads embedded images and
        /// builds the email only to check that it has content, throwing when both the HTML and text
        /// bodies are empty. It then creates the template, saves the tracking id and appends a
        /// QLExecution element holding ExpectedActivityName and TemplateId. Operational fulfilment
        /// and tidy-up later read that element back. When no channel execution row exists, the
        /// method returns without recording anything.
        /// </summary>
        protected override void StageOperationalActivity_CreateAssets()
        {
            try
            {
                this._isOpsExecution = true;
                base.UploadEmbeddedImageContent();
                var processAction = (ActionChannelExecution)ProcessAction;
                var lc = (ChannelLuxSci)processAction.Channel;
                var et = (EmailTemplate)processAction.OfferTemplate;


                var email = CreateEmail(lc, et, IsTestFulfillmentInstance);
                if (string.IsNullOrEmpty(email.HtmlBody) && string.IsNullOrEmpty(email.TextBody))
                {
                    throw LuxSciPelneRexException.WithMessage("Email template has no content");
                }
                GetPersonalizeContentTemplates(ExpectedActivityName);
                this.CreateEmailTemplate(true, true);

                this.SaveTrackingId(lc);

                using (var xm = new InteractionWorkflowDataContext(base.ProcessInstance.OperationalDatabase.ConnectionString, false))
                {
                    var channelExecution = base.GetChannelExecutionObject(xm);

                    if (channelExecution == null)
                    {
                        return;
                    }

                    var newElement = new XElement("QLExecution");
                    newElement.SetAttributeValue("ExpectedActivityName", ExpectedActivityName);
                    newElement.SetAttributeValue("TemplateId", TemplateId);

                    // Details must already hold well-formed XML with a root element;
                    // XElement.Parse throws otherwise, and the outer catch logs the exception and
                    // rethrows it.
                    var details = XElement.Parse(channelExecution.Details);
                    details.Add(newElement);

                    channelExecution.Details = details.ToString();
                    // Saves the modified Details back to the channel execution record through the
                    // data context.
                    xm.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sends for one queue-triggered channel execution. It restores the template id and content
        /// name stored at asset creation, and creates a send-scoped template when none was stored.
        /// Contacts come only from the trigger messages' send arguments for this channel execution
        /// id.
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(
            OperationalTriggerMessages triggerMessages,
            ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                this._isOpsExecution = true;

                var processAction = (ActionChannelExecution)this.ProcessAction;
                // Without an email offer template the method returns quietly and nothing is sent.
                if ((EmailTemplate)processAction.OfferTemplate == null)
                {
                    return;
                }

                var executionContentTemplateGroupIds = this.GetQueueListenerExecutionContentTemplateGroupIds(out var templateId);
                this.TemplateId = templateId;
                // The last recorded ExpectedActivityName becomes OfferContentId. It is null when
                // nothing was recorded.
                this.OfferContentId = executionContentTemplateGroupIds.LastOrDefault();
                LogCurrentActivity($"Using TemplateID:{this.TemplateId} / ContentTemplateGroupID:{this.OfferContentId}");

                // TemplateId is 0 or less when no stored element carried a parsable id, or when
                // the channel execution row was missing.
                var personalizedTemplateCreatedLatermixin = this.TemplateId <= 0;
                if (personalizedTemplateCreatedLatermixin)
                {
                    this.CreateEmailTemplate(false, true);
                    LogCurrentActivity($"Created send-scoped template. Using TemplateID:{this.TemplateId} / ContentTemplateGroupID:{this.OfferContentId}");
                }
                if (AppSettingsConfig.Plugins.LuxSci.IsSandboxMode)
                {
                    LogCurrentActivity("Sandbox Mode");
                }

                LogCurrentActivity_FlushOnLargeOutput(Shared.AboutToBuildLuxSciContacts, 1000);

                var sndArgs = triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID);
                LogCurrentActivity("Number of contacts: " + sndArgs.Count);
                try
                {
                    this.BuildContacts(out _, true, sndArgs);
                    this.SendEmail(out _, false, true, false);
                }
                finally
                {
                    // Runs even when building or sending throws, so a template created for this
                    // send is still deleted. It acts only when this run created the template and
                    // received a positive id. A failed deletion is only traced, so it cannot
                    // replace the exception in flight.
                    if (personalizedTemplateCreatedLatermixin && this.TemplateId > 0
                        && processAction.Channel as ChannelLuxSci is { } luxciChannel)
                    {
                        try
                        {
                            LuxSciHelper.DeleteTemplate(luxciChannel, this.TemplateId);
                        }
                        catch (Exception)
                        {
                            PluginLoggerHelper.TraceVerboseInformation((IPluginTrace)(object)luxciChannel, luxciChannel.Name + ": " + "Failed to delete send-scoped template " + this.TemplateId + ". Delete it manually from Luxsci portal");
                        }
                    }
                }
                // Contact lists are cleared only after a send that did not throw.
                this._contactLists.Clear();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the base tidy-up first. For non-test instances it recomputes _isOpsExecution from
        /// the audience definition; test instances keep their current value. It then deletes the
        /// channel template once, as the "delTemplate" task. Errors in the template steps are
        /// logged and not rethrown.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                base.TidyUp(tidyUpCurrentInstancesOnly);
                ActionChannelExecution? processAction = this.ProcessAction as ActionChannelExecution;

                if (!IsTestFulfillmentInstance)
                {
                    _isOpsExecution = false;
                    if (ProcessInstance is IProcessInstanceDataflow dataflow)
                    {
                        // A missing audience or audience definition yields false.
                        this._isOpsExecution = dataflow.Audience?.AudienceDefinition?.IsOperationalDataflowDefinition ?? default;
                    }
                }

                if (processAction?.Channel as ChannelLuxSci is { } luxciChannel)
                {
                    try
                    {
                        if (this._isOpsExecution)
                        {
                            // For operational runs the stored template id replaces TemplateId only
                            // when it is positive, so a missing record leaves the current value in
                            // place.
                            this.GetQueueListenerExecutionContentTemplateGroupIds(out var templateId);
                            if (templateId > 0)
                            {
                                this.TemplateId = templateId;
                            }
                        }

                        // Deletion happens only while the task is pending and only on the first
                        // wave or iteration. The task is registered complete even when deletion
                        // failed, so it is not attempted again.
                        if (base.IsTaskRequired("delTemplate") && !base.IsNotFirstWaveOrIteration)
                        {
                            try
                            {
                                LuxSciHelper.DeleteTemplate(luxciChannel, this.TemplateId);
                            }
                            catch (Exception)
                            {
                                PluginLoggerHelper.TraceVerboseInformation((IPluginTrace)(object)luxciChannel, luxciChannel.Name + ": " + "Failed to delete template " + this.TemplateId + ". Delete it manually from Luxsci portal");
                            }
                            base.RegisterTaskComplete("delTemplate");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged here, so failures to look up or delete the
                        // template do not make TidyUp throw.
                        LoggerHelper.Log(ex.Message, TraceEventType.Error, "Business Error");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Main batch fulfilment. It returns true when the work is finished or cancelled, and false
        /// when it must be called again. The steps run in this order: re-derive OfferContentId,
        /// stop early on zero selected records, restore a cached template id, create the template,
        /// resend recovered batches, build contacts ("bUTask"), then send ("bNTask").
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                var processAction = (ActionChannelExecution)ProcessAction;
                var lc = (ChannelLuxSci)processAction.Channel;

                // Get the email template if there is one.
                EmailTemplate? em = null;
                if (processAction?.OfferTemplate is EmailTemplate emailTemplate)
                {
                    em = emailTemplate;
                }

                // Re-derive OfferContentId on every execution cycle so that retries and
                // iteration rewinds do not carry a stale offer-content id.
                var previousOfferContentId = this.OfferContentId;
                this.OfferContentId = DeriveOfferContentId(
                    this.OfferContentId,
                    this.ExpectedActivityName,
                    this._isOpsExecution,
                    this.OfferTemplateInstanceID > 0);
                if (!string.IsNullOrEmpty(previousOfferContentId) && !string.Equals(previousOfferContentId, this.OfferContentId, StringComparison.Ordinal))
                {
                    LogCurrentActivity($"OfferContentId re-derived on rewind/retry: '{previousOfferContentId}' -> '{this.OfferContentId}'");
                }

                // With no selected records the run either throws, when configured to fail on empty
                // output, or marks the execution Cancelled and reports completion.
                if (base.SelectedCount == 0L)
                {
                    LogCurrentActivity(Shared.NoAvailableCampaignRecordsFoundExecutionWillBeTerminated);
                    if (base.ChannelDataflowBase.FailIfNoMailMergeFilesGenerated)
                    {
                        throw LuxSciPelneRexException.NoMailMergeHasBeenGeneratedSendingWillBeTerminated();
                    }
                    base.UpdateChannelExecutionStatus(ChannelExecutionStatus.Cancelled);

                    return true;
                }

                // Without a dataflow template, a TemplateId found in the cache replaces the
                // current one, so a resumed execution reuses the same template.
                if ((!this.HasDataflowTemplate) && this.GetCacheInfo().TryGetValue("TemplateId", out var tempTempalteId) && tempTempalteId != this.TemplateId)
                {
                    this.TemplateId = tempTempalteId;
                }

                // The first argument is true only on the first wave or iteration.
                this.CreateEmailTemplate(!IsNotFirstWaveOrIteration, base.IsTestFulfillmentInstance);

                if (!base.PerformProgressCheck())
                {
                    return false;
                }


                // When "recovTask" is not pending, recovered content is sent again with
                // storeRecovery false and the completed-batch counter is reset to 0. When it is
                // pending, the task is only registered complete and nothing is sent.
                if (!base.IsTaskRequired("recovTask"))
                {
                    this.TryRetrieveRecoveryContent(out var message);
                    this.LogCurrentActivity(message, true);
                    var completed = true;

                    this.LogCurrentActivity("About to send any recovered batch records", true);
                    this.ExecuteSendArguments(ref completed, em, lc, this.IsTestFulfillmentInstance, storeRecovery: false);
                    this._batchCompleted = 0;
                    this.LogCurrentActivity("Sending recovered batch record completed", true);
                }
                else
                {
                    base.RegisterTaskComplete("recovTask");
                }

                if (AppSettingsConfig.Plugins.LuxSci.IsSandboxMode)
                {
                    LogCurrentActivity("Sandbox Mode");
                }

                // Building contacts can take several calls. The task is registered complete only
                // once building reports finished, and any unfinished or failed progress check
                // returns false so the method is re-entered.
                if (base.IsTaskRequired("bUTask"))
                {
                    this.BuildContacts(out var createRunSelectFinished, this.IsTestFulfillmentInstance, null);
                    if (createRunSelectFinished)
                    {
                        base.RegisterTaskComplete("bUTask");
                    }
                    if (!createRunSelectFinished ||
                        !base.PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (base.IsTaskRequired("bNTask"))
                {
                    // Test instances send without adding recipients to tracking.
                    this._addToTracking = !this.IsTestFulfillmentInstance;

                    this.SendEmail(out var sentOrFinished, this.IsTestFulfillmentInstance, false, this._addToTracking);

                    if (sentOrFinished)
                    {
                        base.RegisterTaskComplete("bNTask");
                        base.ProcessInstance.ProcessStageComplete(true);

                        // Reset TemplateId only if no records failed. If we reset it too early, the Template may get deleted while retrying,
                        // which will cause problems if IsNotFirstWaveOrIteration is true.
                        if (this.HasDataflowTemplate)
                        {
                            // Evaluates as (a DataflowInstance that is interactive) OR (a later
                            // wave or iteration).
                            var isInteractive =
                                this.ProcessInstance is DataflowInstance dataflowInstance &&
                                    dataflowInstance.IsInteractive ||
                                this.IsNotFirstWaveOrIteration;
                            // Example: TemplateId 42, a non-operational run, no failed batches and
                            // a non-interactive instance give true. A single failed batch gives
                            // false, which keeps the cached template for the retry.
                            var canResetCache = this.TemplateId > 0 &&
                                !this._isOpsExecution &&
                                this._batchFailed == 0 &&
                                !isInteractive;
                            this.ResetCache(canResetCache);
                        }
                    }

                    if (!sentOrFinished ||
                        !base.PerformProgressCheck())
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Test send: creates the template, builds contacts from a single send-arguments entry
        /// holding the preview parameters and test addresses, and sends with the test flag set.
        /// </summary>
        protected override void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<string> contactAddresses, string opsConnection)
        {
            try
            {
                this.CreateEmailTemplate(true, true);

                var completed = true;
                this.BuildContacts(out _, completed, [new SendArguments() { PreviewParameters = previewParameters, SendAddresses = contactAddresses }]);

                this.SendEmail(out _, true, false, false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads the channel execution's Details XML. For each child element, the last parsable
        /// TemplateId wins, and every ExpectedActivityName is collected in document order. A
        /// missing row yields an empty list and templateId 0. Example: two QLExecution elements
        /// with TemplateId 10 and 12 give templateId 12 and both activity names.
        /// </summary>
        internal List<string> GetQueueListenerExecutionContentTemplateGroupIds(out int templateId)
        {
            templateId = 0;
            var contentTemplateIds = new List<string>();
            using (var xm = new InteractionWorkflowDataContext(base.ProcessInstance.OperationalDatabase.ConnectionString, false))
            {
                var channelExecution = base.GetChannelExecutionObject(xm);
                if (channelExecution == null)
                {
                    return contentTemplateIds;
                }

                var details = XElement.Parse(channelExecution.Details);

                foreach (var element in details.Elements())
                {
                    if (int.TryParse(element?.Attribute("TemplateId")?.Value, out var tempTempalteId))
                    {
                        templateId = tempTempalteId;
                    }
                    // Elements without an ExpectedActivityName attribute add nothing to the list
                    // but can still supply a TemplateId.
                    if (element?.Attribute("ExpectedActivityName")?.Value is not null)
                    {
                        contentTemplateIds.Add(element?.Attribute("ExpectedActivityName")?.Value);
                    }
                }

                return contentTemplateIds;
            }
        }
    }

}
