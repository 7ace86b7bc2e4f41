/*
 * Runs the LuxSci email channel's send stages for a process action. It tracks nested dynamic
 * content, gives attribute switches unique names, and rewrites links into personalized merge form.
 * It also drives the normal, operational-queue and test sends. Normal fulfillment resolves the
 * content ID and template ID, creates the email template, optionally resends recovered batches,
 * then builds contacts and sends; each step is gated by a named task checked with IsTaskRequired
 * and marked with RegisterTaskComplete. Operational staging appends the expected activity name and
 * template ID to the channel execution's Details XML, and queued execution and tidy-up read them
 * back through GetQueueListenerExecutionContentTemplateGroupIds. The _isOpsExecution flag and
 * TemplateId are shared across these paths and decide which template is used and deleted.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using Resonance.Shared.PluginSupport.LuxSci;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Web;
using System.Xml.Linq;
using Attr = PelneRex.Resonance.Attribute.Attribute;
using SendMethod = PelneRex.Resonance.ChannelPlugins.LuxSci.LuxSciHelper.SendMethod;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Collects the IDs of DynamicContent reachable from content into _nestedAssets. It
        /// recurses through the embedded objects of HTML and text content whose linked object is
        /// itself digital content. Content of any other type is ignored.
        /// </summary>
        private void TrackNestedAsset(IDigitalContent content)
        {
            // The Contains check keeps each dynamic content ID in _nestedAssets at most once.
            if (content is DynamicContent dynamicContent && !_nestedAssets.Contains(dynamicContent.ID))
            {
                _nestedAssets.Add(dynamicContent.ID);
            }
            else if (content is HTMLContent htmlContent)
            {
                // Null embedded objects are skipped. Only linked objects that implement
                // IDigitalContent are followed, so nesting at any depth is reached one level per
                // recursive call.
                htmlContent.GetAllEmbeddedObjects().ForEach(embeddedObject =>
                {
                    if (embeddedObject is not null)
                    {
                        if(embeddedObject.LinkedObject is IDigitalContent nestedLinkedContent)
                        {
                            TrackNestedAsset(nestedLinkedContent);
                        }
                    }
                });
            }
            else if (content is TextContent textContent)
            {
                // Same walk as for HTML content, applied to the embedded objects of plain text
                // content.
                textContent.GetAllEmbeddedObjects().ForEach(embeddedObject =>
                {
                    if (embeddedObject is not null)
                    {
                        if (embeddedObject.LinkedObject is IDigitalContent nestedLinkedContent)
                        {
                            TrackNestedAsset(nestedLinkedContent);
                        }
                    }
                });
            }
        }


        /// <summary>
        /// Returns a switch name that does not clash with names already registered for this dynamic
        /// content. The first name chosen for each attribute static ID is recorded in
        /// _dynamicContentAttributeSwitches. A null switch yields null. If no suffix within range
        /// is free, the bare reformatted name is returned.
        /// </summary>
        private string GetUniqueAttributeSwitchName(Guid dynamicContentID, IAttribute attributeSwitch, List<Guid> nestedAssets)
        {
            if (attributeSwitch == null)
            {
                return null;
            }

            string attributeSwitchName = ReformatAttributeName(attributeSwitch);

            // A name already held by this content ID is reused as is, so one switch keeps one name
            // within the same content. The bare name is also returned whenever the content ID is
            // listed in nestedAssets, whatever its name.
            if (ContainsAttributeSwitchValue(_dynamicContentAttributeSwitches, nestedAssets, dynamicContentID,attributeSwitchName))
            {
                return attributeSwitchName;
            }

            // Only the very first registration, made while the dictionary is empty, takes the bare
            // name. Once any entry exists, a new name goes through the suffix loop below.
            if (_dynamicContentAttributeSwitches.Count == 0 && !_dynamicContentAttributeSwitches.ContainsKey(attributeSwitch.AttributeStaticID))
            {
                _dynamicContentAttributeSwitches.Add(attributeSwitch.AttributeStaticID,new KeyValuePair<Guid, string>(dynamicContentID, attributeSwitchName));
                return attributeSwitchName;
            }

            // Suffixes run from 1 up to the dictionary's count. For example, with one entry held
            // by another content, "Region" becomes "Region_1" if that name is free for this
            // content.
            int suffix = 1;
            while (suffix <= _dynamicContentAttributeSwitches.Count)
            {
                string newAttributeSwitchName = $"{attributeSwitchName}_{suffix++}";

                if (!ContainsAttributeSwitchValue(_dynamicContentAttributeSwitches, nestedAssets, dynamicContentID,newAttributeSwitchName))
                {
                    attributeSwitchName = newAttributeSwitchName;
                    // The dictionary keeps one entry per attribute static ID. If this ID is
                    // already registered, the suffixed name is returned without replacing the
                    // stored entry.
                    if (_dynamicContentAttributeSwitches.ContainsKey(attributeSwitch.AttributeStaticID))
                        break;

                    _dynamicContentAttributeSwitches.Add(attributeSwitch.AttributeStaticID,new KeyValuePair<Guid, string>(dynamicContentID, attributeSwitchName));
                    break;
                }
            }
            return attributeSwitchName;
        }

        /// <summary>
        /// Returns true when any registered switch belongs to dynamicContentId and has the same
        /// name, ignoring case under the invariant culture. It also returns true when
        /// dynamicContentId is in nestedAssets, regardless of the name. A null nestedAssets list
        /// counts as containing nothing.
        /// </summary>
        private static bool ContainsAttributeSwitchValue(
            Dictionary<Guid, KeyValuePair<Guid, string>> attributeSwitches,
            List<Guid> nestedAssets,
            Guid dynamicContentId,
            string reformattedName)
        {
            // First check _dynamicContentAttributeSwitches (for duplicate uniqueness)
            foreach (var attributeSwitch in attributeSwitches)
            {
                if (attributeSwitch.Value.Key == dynamicContentId &&
                    string.Equals(attributeSwitch.Value.Value, reformattedName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }

            // Then check nested assets
            if (nestedAssets?.Contains(dynamicContentId) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the pulse log message. The count is _SelectedCount when it is positive and
        /// _rowCount otherwise. For example, _rowCount 10 with _SelectedCount 0 reports 10 and uses
        /// the plural format; the singular format is chosen only when the count is exactly 1.
        /// </summary>
        protected override string GetPulseMessage()
        {
            ActionChannelExecution action = (ActionChannelExecution)ProcessAction;
            var messageCount = _rowCount;
            if (_SelectedCount > 0)
            {
                messageCount = _SelectedCount;
            }
            return string.Format(messageCount == 1 ? Plugins.Globalization.Shared.EmailHasBeenSentViaChannelAsPartOfOfferByActivity : Plugins.Globalization.Shared.EmailsHaveBeenSentViaChannelAsPartOfOfferByActivity,
                messageCount,
                action.Channel.Name,
                action.OfferName,
                action.ActivityName,
                ((IProcessInstanceDataflow)ProcessInstance).InteractionName,
                ((IProcessInstanceDataflow)ProcessInstance).WorkflowType.ToLower());
        }

        /// <summary>
        /// Extends the base execution record with a sendDate attribute. SetAttributeValue replaces
        /// any sendDate already present on the element.
        /// </summary>
        protected override XElement ExecutionRecordDetails
        {
            get
            {
                XElement recordDetails = base.ExecutionRecordDetails;
                recordDetails.SetAttributeValue("sendDate", SendDateTime);
                return recordDetails;
            }
        }

        /// <summary>
        /// Builds two versions of a tracked link from the same appended query parameters. The
        /// returned one uses field names qualified by EmailData.QualifyFieldName. The one stored in
        /// _personalizedLinks, keyed by the original address, wraps names in {{ }} merge
        /// placeholders. Any exception is logged and rethrown.
        /// </summary>
        protected override string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
        {
            try
            {
                // With no URL attributes, the address is returned unchanged and nothing is
                // recorded in _personalizedLinks.
                if (urlAttributes.Count <= 0)
                {
                    return link.OriginalAddress;
                }
                // The Uri constructor throws for relative or malformed addresses; the catch below
                // logs and rethrows.
                Uri linkUri = new(link.OriginalAddress);
                var urlQueries = new List<string>();
                var isNewQueryString = true;
                if (linkUri.Query is { Length: > 0 })
                {
                    // ParseQueryString yields a null key for entries written without "=", which is
                    // why null keys are filtered in the duplicate check below.
                    urlQueries = HttpUtility.ParseQueryString(linkUri.Query).AllKeys.ToList();
                    // Decides whether the first appended parameter starts with "?" or "&". A query
                    // such as "?a=1" parses to the key "a", so new parameters are joined with "&".
                    // A query with no keys counts as new unless it is exactly "?" and the address
                    // also has a fragment.
                    isNewQueryString = urlQueries.Count == 0 && (linkUri.Query != "?" || string.IsNullOrEmpty(linkUri.Fragment));
                }

                // Format for Sqlite: $"{link.OriginalAddress}?Param1={fieldValue}&Param2={fieldValue}{link.OriginalAddress.Substring(indexOfFrag)}";
                // Format for LuxSci: $"{link.OriginalAddress}?Param1={{{fieldName}}}&Param2={{{fieldName}}}{link.OriginalAddress.Substring(indexOfFrag)}";
                var newContentList = new List<string> { link.OriginalAddress };
                var base64TrackingLink = new List<string> { link.OriginalAddress };

                foreach (var urlAttribute in urlAttributes)
                {
                    // A parameter whose name already appears in the query is skipped, compared
                    // case-insensitively under the current culture, so the address keeps its
                    // existing value.
                    if (urlQueries.Where(qk => qk != null && string.Equals(qk, urlAttribute.ParameterName, StringComparison.CurrentCultureIgnoreCase)).Any())
                    {
                        // We won't handle multiple query string parameters with the same name
                        continue;
                    }

                    var prefix = isNewQueryString ? "?" : "&";

                    // Wrap it in moustaches for the LuxSci attribute
                    var reformattedName = LuxSciHelper.ReformatAttributeName(urlAttribute.Attribute);
                    var fieldName = "{{" + reformattedName + "}}";

                    // Plain constants, meaning those that are not AttributeParameter, are written
                    // literally into both links. Every other attribute gets a field reference
                    // instead.
                    if (urlAttribute.Attribute is AttributeConstant attrConstant && attrConstant is not AttributeParameter)
                    {
                        // AttributeConstant as AttrParam has the user-expect reformatted attr name in AttributeConstant.Value, so skip setting it here 
                        // the user-expect reformatted attr name will be set correctly later
                        newContentList.Add($"{prefix}{urlAttribute.ParameterName}={attrConstant.Value}");
                        base64TrackingLink.Add($"{prefix}{urlAttribute.ParameterName}={attrConstant.Value}");
                    }
                    else
                    {
                        // The returned link carries the qualified field name, while the stored
                        // tracking link carries the {{name}} placeholder built above.
                        var fieldFullyQualifiedName = EmailData.QualifyFieldName(ReformatAttributeName(urlAttribute.Attribute));
                        newContentList.Add(prefix + urlAttribute.ParameterName + "=" + fieldFullyQualifiedName);
                        base64TrackingLink.Add(prefix + urlAttribute.ParameterName + "=" + fieldName);
                    }

                    // Don't track constant-only URL attributes in the Lead Profile. These are link options like {ProductID}, which gets passed along as the same
                    // value on each send, rather than something dynamic like {Contact.AttributeName} that is intended to change from send to send.
                    // To track these, you would need to make the constant a contact lookup column.
                    if (urlAttribute.Attribute is not AttributeParameter constantParameter || constantParameter.IsDatabaseColumn)
                    {
                        // This recording step is reached for every attribute except an
                        // AttributeParameter that is not a database column; a null attribute also
                        // reaches it. A null attribute leaves the loop here, before the
                        // query-string flag is cleared.
                        if (urlAttribute.Attribute is null)
                        {
                            continue;
                        }
                        // Keyed by database column name, so a later attribute that maps to the
                        // same column overwrites the default value recorded by an earlier one.
                        _personalizeLinkParameters[urlAttribute.Attribute.DatabaseColumnName] = urlAttribute.DatabaseColumnDefaultValue;
                    }

                    // From the second appended parameter on, the separator is "&".
                    isNewQueryString = false;
                }

                // MergeChannelCapacity only sets the builder's initial capacity; longer links
                // still grow it.
                var newContent = new StringBuilder(MergeChannelCapacity);
                foreach (var content in newContentList)
                {
                    newContent.Append(content);
                }

                // A later call for the same original address replaces the stored tracking link.
                _personalizedLinks[link.OriginalAddress] = string.Join("", base64TrackingLink);


                return newContent.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Stages an operational activity. It uploads embedded images, builds the email to check
        /// that it has content, creates a template in LuxSci for the pulse log, and saves the
        /// tracking ID. It then appends a QLExecution element holding ExpectedActivityName and
        /// TemplateId to the channel execution's Details, which later queued runs read back. Errors
        /// are logged and rethrown.
        /// </summary>
        protected override void StageOperationalActivity_CreateAssets()
        {
            // Stage The content for inclusion
            // of pulse log entry
            try
            {
                _isOpsExecution = true;
                UploadEmbeddedImageContent();
                var action = (ActionChannelExecution)ProcessAction;
                var channel = (ChannelLuxSci)action.Channel;
                var offerTemplate = (EmailTemplate)action.OfferTemplate;

                Email email = CreateEmail(channel, offerTemplate, IsTestFulfillmentInstance);

                // At least one of the HTML or text bodies must be non-empty, or staging fails
                // before anything is created in LuxSci.
                if (string.IsNullOrEmpty(email.HtmlBody) && string.IsNullOrEmpty(email.TextBody))
                {
                    throw LuxSciPelneRexException.WithMessage("Email template has no content");
                }

                GetPersonalizeContentTemplates(ExpectedActivityName);

                // Create the email template in LuxSci so the user can determine in the pulse log what the content
                // from the email will look like.  However, we won't use this template for sending, the template will
                // be deleted the email is sent.
                CreateEmailTemplate(true, true);

                // Save the tracking ID that will be used to identify this send
                SaveTrackingId(channel);

                using (var workflowContext = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString))
                {
                    var channelExecution = GetChannelExecutionObject(workflowContext);

                    // Without a channel execution record the expected activity name and template
                    // ID are not persisted, so later reads find template ID 0.
                    if (channelExecution == null)
                    {
                        return;
                    }

                    XElement specDef = new("QLExecution");
                    specDef.SetAttributeValue("ExpectedActivityName", ExpectedActivityName);
                    specDef.SetAttributeValue("TemplateId", TemplateId);

                    // Details must already hold well-formed XML, or Parse throws. Each staging
                    // appends one more QLExecution element rather than replacing an earlier one.
                    var details = XElement.Parse(channelExecution.Details);
                    details.Add(specDef);
                    channelExecution.Details = details.ToString();

                    // Nothing reaches the database until SubmitChanges; the context is disposed at
                    // the end of the using block.
                    workflowContext.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Sends one queued trigger. It reads the template ID and content IDs saved at staging,
        /// builds contacts from this channel execution's send arguments, and sends with testMode
        /// false, recordSend true and addToTracking false. When no saved template exists, a
        /// send-scoped template is created and then deleted in the finally block, even if the send
        /// throws.
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
        {
            // Stage Execute Workflow
            try
            {
                // Mark this as an ops execution so that we can use the expected template ID to locate an existing
                // final email template, which we'll use if TemplateId is not set in the cache.
                _isOpsExecution = true;

                var action = (ActionChannelExecution)ProcessAction;
                // Without an email offer template the method returns and nothing is sent.
                if ((EmailTemplate)action.OfferTemplate == null)
                {
                    return;
                }

                var opsEmailTemplateIds = GetQueueListenerExecutionContentTemplateGroupIds(out var opsTemplateId);
                TemplateId = opsTemplateId;
                // OfferContentId takes the last recorded expected activity name, or null when none
                // was saved.
                OfferContentId = opsEmailTemplateIds.LastOrDefault();
                LogCurrentActivity($"Using TemplateID:{TemplateId} / ContentTemplateGroupID:{OfferContentId}");

                // Computed before any template is created, so the finally block deletes only a
                // template that this call made.
                var shouldCreateOpsFallbackTemplate = TemplateId <= 0;
                if (shouldCreateOpsFallbackTemplate)
                {
                    CreateEmailTemplate(false, true);
                    LogCurrentActivity($"Created send-scoped template. Using TemplateID:{TemplateId} / ContentTemplateGroupID:{OfferContentId}");
                }

                if (AppSettingsConfig.Plugins.LuxSci.IsSandboxMode)
                {
                    LogCurrentActivity("Sandbox Mode");
                }

                LogCurrentActivity_FlushOnLargeOutput(Plugins.Globalization.Shared.AboutToBuildLuxSciContacts, 1000);
                var sendArguments = triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID);
                LogCurrentActivity($"Number of contacts: {sendArguments.Count}");
                try
                {
                    BuildContacts(out _, testMode: true, sendArgument: sendArguments);

                    SendEmail(out _, false, true, false);
                }
                finally
                {
                    // Deletion runs only when this call created the template and it received a
                    // positive ID. A failed delete is traced rather than thrown, so it does not
                    // replace an error from the send.
                    if (shouldCreateOpsFallbackTemplate && TemplateId > 0)
                    {
                        var channel = action.Channel as ChannelLuxSci;
                        if (channel is not null)
                        {
                            try
                            {
                                LuxSciHelper.DeleteTemplate(channel, TemplateId);
                            }
                            catch (Exception)
                            {
                                PluginLoggerHelper.TraceVerboseInformation(channel, $"{channel.Name}: {$"Failed to delete send-scoped template {TemplateId}. Delete it manually from Luxsci portal"}");
                            }
                        }
                    }
                }

                // Contact lists are cleared only after a send that did not throw; an exception
                // skips this and is rethrown by the outer catch.
                _contactLists.Clear();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Tidies up after the base class. For non-test instances, _isOpsExecution is re-read from
        /// the audience definition, and null anywhere in that chain gives false. Operational runs
        /// switch to the saved template ID when one is present. The LuxSci template is deleted
        /// under the "delTemplate" task only on the first wave or iteration. Errors in the LuxSci
        /// part are logged at Error level and not rethrown.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                base.TidyUp(tidyUpCurrentInstancesOnly);
                var action = ProcessAction as ActionChannelExecution;
                if (!IsTestFulfillmentInstance)
                {
                    _isOpsExecution = false;
                    _isOpsExecution = (ProcessInstance as IProcessInstanceDataflow)?.Audience?.AudienceDefinition?.IsOperationalDataflowDefinition ?? false;
                }

                if (action?.Channel is ChannelLuxSci channelLuxSci)
                {
                    try
                    {
                        // If we are in a LQ, use template from LQ's operational deployment
                        // otherwise, the deployment didn't execute step 4
                        if (_isOpsExecution)
                        {
                            var opsEmailTemplateIds = GetQueueListenerExecutionContentTemplateGroupIds(out var opsTemplateId);
                            // A saved template ID of 0, meaning none was recorded, leaves the
                            // current TemplateId in place.
                            if(opsTemplateId > 0)
                            {
                                TemplateId = opsTemplateId;
                            }
                        }

                        if (IsTaskRequired("delTemplate"))
                        {
                            if (!IsNotFirstWaveOrIteration)
                            {
                                try
                                {
                                    LuxSciHelper.DeleteTemplate(channelLuxSci, TemplateId);
                                }
                                catch (Exception)
                                {
                                    PluginLoggerHelper.TraceVerboseInformation(channelLuxSci, $"{channelLuxSci.Name}: {$"Failed to delete template {TemplateId}. Delete it manually from Luxsci portal"}");
                                }
                            }
                            // The task is marked complete whether deletion ran, was skipped for a
                            // later wave, or failed.
                            RegisterTaskComplete("delTemplate");
                        }

                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Log(e.Message, TraceEventType.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        /// <summary>
        /// Runs the main send. It returns false when a progress check or send stops the run, and
        /// true once all required tasks finish or when there are no records and the channel allows
        /// that. Errors are logged and rethrown.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                var action = (ActionChannelExecution)ProcessAction;
                var channel = (ChannelLuxSci)action.Channel;
                EmailTemplate offerEmailTemplate = null;
                if (action.OfferTemplate is EmailTemplate template)
                {
                    offerEmailTemplate = template;
                }

                // Stage Execute Workflow
                var contentTemplateId = OfferContentId;
                // OfferContentId is re-derived on every run, and a change from the previous
                // non-empty value is logged.
                OfferContentId = DeriveOfferContentId(OfferContentId, ExpectedActivityName, _isOpsExecution, OfferTemplateInstanceID > 0);
                if (!string.IsNullOrEmpty(contentTemplateId) && !string.Equals(contentTemplateId, OfferContentId, StringComparison.Ordinal))
                {
                    LogCurrentActivity($"OfferContentId re-derived on rewind/retry: '{contentTemplateId}' -> '{OfferContentId}'");
                }

                // With zero selected records, the run throws if the channel requires generated
                // mail-merge files. Otherwise it marks the channel execution completed and reports
                // success.
                if (SelectedCount == 0)
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.NoAvailableCampaignRecordsFoundExecutionWillBeTerminated);
                    if (channel.FailIfNoMailMergeFilesGenerated)
                    {
                        throw LuxSciPelneRexException.NoMailMergeHasBeenGeneratedSendingWillBeTerminated();
                    }
                    else
                    {
                        UpdateChannelExecutionStatus(ChannelExecutionStatus.Completed);
                        return true;
                    }
                }

                // If template ID has been determined in a custom execution step (task), set it here 
                if (HasDataflowTemplate
                    && GetCacheInfo().TryGetValue("TemplateId", out var customTemplateId)
                    && customTemplateId != TemplateId)
                {
                    // A template ID cached under "TemplateId" by a custom execution step replaces
                    // the current one when the dataflow has a template and the two differ.
                    TemplateId = customTemplateId;
                }
                // The first argument is true only for the first wave or iteration; the second is
                // true only for test fulfillment.
                CreateEmailTemplate(!IsNotFirstWaveOrIteration, IsTestFulfillmentInstance);

                if (!PerformProgressCheck())
                {
                    return false;
                }

                bool sending = true;
                // The recovery branch runs when "recovTask" is not required. It logs the recovered
                // send arguments and resends them without adding them to tracking, recording the
                // send only for test instances. It then resets _batchCompleted to 0 so the new
                // contact batches are counted from zero.
                if (!IsTaskRequired("recovTask"))
                {
                    TryRetrieveRecoveryContent(out var sendArgsString);

                    LogCurrentActivity(sendArgsString, showDisplayMessage: true);

                    LogCurrentActivity("About to send any recovered batch records", showDisplayMessage: true);
                    ExecuteSendArguments(ref sending, offerEmailTemplate, channel, recordSend: IsTestFulfillmentInstance, addToTracking: false);
                    _batchCompleted = 0;
                    LogCurrentActivity("Sending recovered batch record completed", showDisplayMessage: true);
                }
                else
                {
                    RegisterTaskComplete("recovTask");
                }
                if (AppSettingsConfig.Plugins.LuxSci.IsSandboxMode)
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.SandboxMode);
                }
                if (IsTaskRequired("bUTask"))
                {
                    // Upload contacts
                    BuildContacts(out sending, IsTestFulfillmentInstance);
                    // The contact-upload task is marked complete only when building left sending
                    // true.
                    if (sending)
                    {
                        RegisterTaskComplete("bUTask");
                    }
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (IsTaskRequired("bNTask"))
                {
                    // Sends are added to tracking only for real, non-test fulfillment.
                    _addToTracking = !IsTestFulfillmentInstance;
                    SendEmail(out sending, testMode: IsTestFulfillmentInstance, recordSend: true, addToTracking: _addToTracking);
                    if (sending)
                    {
                        RegisterTaskComplete("bNTask");

                        ProcessInstance.ProcessStageComplete(true);

                        if (HasDataflowTemplate)
                        {
                            // Because && binds tighter than ||, the content ID is preserved either
                            // for an interactive dataflow instance or for any later wave or
                            // iteration.
                            var shouldPreserveOfferContentID = ProcessInstance is DataflowInstance dataflowInstance && dataflowInstance.IsInteractive || IsNotFirstWaveOrIteration;
                            // When template is cached and none of the batches had an error:
                            // + Archive template for templates not associated with a contentmanager content (workflowmanager promoted and run / draft workflowmanager promoted templates)
                            // + Clear TemplateId and OfferContentId 
                            var archiveTemplate = TemplateId > 0
                                && !_isOpsExecution
                                && _batchFailed == 0
                                && !shouldPreserveOfferContentID;
                            // For example, a first-wave, non-interactive, non-operational run with
                            // TemplateId 42 and no failed batches archives the template. The same
                            // run with one failed batch only resets the cache.
                            ResetCache(archiveTemplate);
                        }
                    }

                    // A send that left sending false stops the run with false even though its
                    // earlier tasks were already marked complete.
                    if (!sending || !PerformProgressCheck())
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Runs a preview send. It creates the template, builds contacts from a single
        /// SendArguments holding the preview parameters and addresses, and sends in test mode
        /// without recording or tracking. Errors are logged and rethrown.
        /// </summary>
        protected override void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<string> contactAddresses, string opsConnection)
        {
            try
            {
                CreateEmailTemplate(true, true);

                const bool testMode = true;
                BuildContacts(out _, testMode, [new SendArguments() { PreviewParameters = previewParameters, SendAddresses = contactAddresses }]);
                SendEmail(out _, testMode, false, false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Reads back what operational staging wrote into the channel execution's Details. Every
        /// ExpectedActivityName is returned in document order, and the last parsable TemplateId is
        /// returned through templateId. For example, two QLExecution elements with TemplateId 10
        /// and 12 give templateId 12 and both names. With no channel execution record, the result
        /// is an empty list and 0.
        /// </summary>
        internal List<string> GetQueueListenerExecutionContentTemplateGroupIds(out int templateId)
        {
            templateId = 0;
            var templateIds = new List<string>();
            using (var workflowContext = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString))
            {
                var channelExecution = GetChannelExecutionObject(workflowContext);

                if (channelExecution == null)
                {
                    return templateIds;
                }

                var elements = XElement.Parse(channelExecution.Details).Elements();
                foreach (var element in elements)
                {
                    // Elements whose TemplateId is missing or not an integer leave the previously
                    // found value unchanged.
                    if (int.TryParse(element?.Attribute("TemplateId")?.Value, out int contentTemplateId))
                    {
                        templateId = contentTemplateId;
                    }
                    if (element != null)
                    {
                        if (element.Attribute("ExpectedActivityName")?.Value != null)
                        {
                            templateIds.Add(element?.Attribute("ExpectedActivityName")?.Value);
                        }
                    }
                }
                return templateIds;
            }
        }
    }
}
