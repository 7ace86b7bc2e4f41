/*
 * Runs the email channel action against the campaign provider: it stages assets, runs full, test
 * and trigger-driven sends, builds personalized links and sets up data field mappings. The channel
 * execution object's Details XML is shared state. StageOperationalActivity_CreateAssets appends a
 * QLExecution element holding the current ContentTemplateGroupId,
 * GetQueueListenerExecutionContentTemplateGroupIds reads those ids back, and
 * CleanupPersonalizeContentTemplates deletes the matching template records and resets Details.
 * GetPersonalizedLink fills _personalizeLinkParameters, which EnsureCustomDataFieldMappings
 * applies to its cached mappings on later calls. ExecuteFufillment runs only the steps
 * IsTaskRequired still reports, registering each one and stopping early with false when
 * PerformProgressCheck fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public partial class ActionInstanceMarigold : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Deletes the personalize content template records of every group id recorded in Details,
        /// plus the current ContentTemplateGroupId, and resets Details to an empty channelExecution
        /// element. The group ids are read before the workflow context below is opened, so the
        /// reset cannot hide them. Workflow changes are submitted before the record deletions. Any
        /// failure is logged and rethrown.
        /// </summary>
        private void CleanupPersonalizeContentTemplates()
        {
            try
            {
                var groupIds = GetQueueListenerExecutionContentTemplateGroupIds();
                // The current group id is added only if Details did not already list it, so its
                // records are looked up once.
                if (ContentTemplateGroupId.HasValue)
                {
                    if (!groupIds.Contains(ContentTemplateGroupId.Value))
                    {
                        groupIds.Add(ContentTemplateGroupId.Value);
                    }
                }

                using (var ops = ContextHelper.GetClientOpsContext(ProcessInstance.ConnectionStrings.OperationDatabase))
                using (var wf = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString))
                {
                    var execObj = GetChannelExecutionObject(wf);
                    if (execObj != null)
                    {
                        // Clearing Details drops every recorded QLExecution entry, so the next
                        // StageOperationalActivity_CreateAssets appends to an empty root element.
                        execObj.Details = "<channelExecution />";
                    }

                    foreach (var groupId in groupIds)
                    {
                        var groupIdString = groupId.ToString();
                        if (!string.IsNullOrEmpty(groupIdString))
                        {
                            // ContentTemplateGroupID is stored as text, so the Guid is compared
                            // through its default string form. ToArray loads the matches before
                            // RemoveRange removes them.
                            var records = ops.PersonalizeContentTemplateRecords.Where(p => p.ContentTemplateGroupID == groupIdString).ToArray();
                            if (records.Any())
                            {
                                ops.PersonalizeContentTemplateRecords.RemoveRange(records);
                            }
                        }
                    }

                    wf.SubmitChanges();
                    ops.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the ContentTemplateGroupId attribute of each direct child of the Details root.
        /// For example, a root holding two QLExecution children with valid Guids gives two ids.
        /// Duplicates are kept. Children with a missing or malformed attribute are skipped. The
        /// list is empty when there is no execution object, when Details is blank or when it is not
        /// valid XML, since parse errors are swallowed. Callers get a new list they may change.
        /// </summary>
        internal List<Guid> GetQueueListenerExecutionContentTemplateGroupIds()
        {
            var groupIds = new List<Guid>();
            using (var wf = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString))
            {
                var execObj = GetChannelExecutionObject(wf);
                if (execObj == null || string.IsNullOrWhiteSpace(execObj.Details))
                {
                    return groupIds;
                }

                XElement x = null;
                try
                {
                    x = XElement.Parse(execObj.Details);
                }
                catch (Exception) { }

                if (x == null)
                {
                    return groupIds;
                }

                foreach (var scriptExecution in x.Elements())
                {
                    if (Guid.TryParse(scriptExecution?.Attribute("ContentTemplateGroupId")?.Value, out var groupId))
                    {
                        groupIds.Add(groupId);
                    }
                }

                return groupIds;
            }
        }

        /// <summary>
        /// With no URL attributes the original address is returned unchanged. Otherwise the result
        /// starts from OriginalAddress, and one parameter is appended for each URL attribute whose
        /// ParameterName is not already a query key of link.Address, compared case-insensitively.
        /// Example: an address without a query, a non-column parameter p with value 5 and a column
        /// attribute q give OriginalAddress + "?p=5&amp;q=" + its personalization name.
        /// </summary>
        protected override string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
        {
            try
            {
                if (urlAttributes.Count <= 0)
                {
                    return link.OriginalAddress;
                }

                // Existing query keys come from link.Address, while the output is built on
                // OriginalAddress.
                var uriBuilder = new Uri(link.Address);
                var queryKeys = new List<string>();

                if (!string.IsNullOrEmpty(uriBuilder.Query))
                {
                    queryKeys = [.. HttpUtility.ParseQueryString(uriBuilder.Query).AllKeys];
                }

                // The first appended entry starts with '?' only when Address had no query; later
                // entries use '&'.
                bool isFirstQueryString = queryKeys.Count == 0;

                var resultQueryStringParams = new List<string>() { link.OriginalAddress };

                var reservedFieldNames = MarigoldHelper.GetReservedFieldNames();
                foreach (var urlAttribute in urlAttributes)
                {
                    if (urlAttribute != null)
                    {
                        // ParseQueryString can report a null key for an entry without '=', so null
                        // keys are excluded before comparing.
                        var queryStringParam = queryKeys.Where(qk => qk is not null && string.Equals(qk, urlAttribute.ParameterName, StringComparison.CurrentCultureIgnoreCase));

                        if (!queryStringParam.Any())
                        {
                            var attributeParameter = urlAttribute.Attribute as AttributeParameter;

                            // Parameter and constant values that are not database columns are
                            // embedded as given, without URL encoding.
                            if (attributeParameter is not null && !attributeParameter.IsDatabaseColumn)
                            {
                                var pq = isFirstQueryString ? "?" : "&";

                                string resultQueryEntry = pq + urlAttribute.ParameterName + "=" + attributeParameter.Value;

                                resultQueryStringParams.Add(resultQueryEntry);
                            }
                            else if (urlAttribute.Attribute is AttributeConstant attrConstant && !attrConstant.IsDatabaseColumn)
                            {
                                var pq = isFirstQueryString ? "?" : "&";

                                string resultQueryEntry = pq + urlAttribute.ParameterName + "=" + attrConstant.Value;

                                resultQueryStringParams.Add(resultQueryEntry);
                            }
                            else
                            {
                                // Database column attributes become a provider personalization
                                // placeholder rather than a literal value.
                                var attribute = urlAttribute.Attribute;
                                if (attribute == null)
                                {
                                    continue;
                                }

                                var attributeName = MarigoldHelper.ReformatAttributeName(attribute);

                                // The attribute is skipped when its mapped name equals its own
                                // reformatted name, unless that name is the standard email field
                                // or a reserved field name. Because continue bypasses the flag
                                // update below, the next appended entry can still take '?'.
                                if (string.Equals(MarigoldHelper.GetMappedAttribute(AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, attribute, _customDataFieldMappings).ToLower(), attributeName, StringComparison.InvariantCultureIgnoreCase) &&
                                    attributeName != AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName && !reservedFieldNames.Contains(attributeName, StringComparer.InvariantCultureIgnoreCase))
                                {
                                    continue;
                                }

                                string pq = isFirstQueryString ? "?" : "&";

                                var personalizeAttributeName = MarigoldHelper.GetPersonalizeAttributeName(
                                    InstanceContactKey?.AttributeStaticID,
                                    AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName,
                                    attribute,
                                    _customDataFieldMappings);

                                string resultQueryEntry = pq + urlAttribute.ParameterName + $"={personalizeAttributeName}";

                                // Only the first default value seen per attribute ID is kept.
                                // EnsureCustomDataFieldMappings applies these values when its
                                // mappings are already cached.
                                if (!_personalizeLinkParameters.ContainsKey(attribute.ID))
                                {
                                    _personalizeLinkParameters[attribute.ID] = urlAttribute.DatabaseColumnDefaultValue;
                                }

                                resultQueryStringParams.Add(resultQueryEntry);
                            }
                        }

                        // Reached for any non-null attribute that was not skipped by continue,
                        // including one already present in the query.
                        isFirstQueryString = false;
                    }
                }

                var stringBuilder = new StringBuilder(128);
                foreach (var s in resultQueryStringParams)
                {
                    stringBuilder.Append(s);
                }

                return stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Removes duplicate preview parameters, then sets the dynamic sender, converts the
        /// parameters to sampler attributes and runs a test campaign. Two parameters count as
        /// duplicates when both table name and column name match case-insensitively. Parameters
        /// with a null Attribute or DatabaseTable never match, so each of them is kept. Example:
        /// two parameters on the same table's Email column leave only the first. The finally block
        /// cleans up the test campaign even when an earlier step throws.
        /// </summary>
        protected override void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<string> contactAddresses, string opsConnection)
        {
            try
            {
                var distinctAttributes = new List<PreviewParameter>();

                foreach (var previewParameter in previewParameters)
                {
                    var hasPreviewParameter = distinctAttributes.Any(distinctPreviewParameter => previewParameter.Attribute != null &&
                    distinctPreviewParameter.Attribute != null &&
                    previewParameter.Attribute.DatabaseTable != null &&
                    distinctPreviewParameter.Attribute.DatabaseTable != null &&
                    string.Equals(previewParameter.Attribute.DatabaseColumnName, distinctPreviewParameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase) &&
                    string.Equals(previewParameter.Attribute.DatabaseTable.TableName, distinctPreviewParameter.Attribute.DatabaseTable.TableName, StringComparison.InvariantCultureIgnoreCase));
                    if (!hasPreviewParameter)
                    {
                        distinctAttributes.Add(previewParameter);
                    }
                }

                // These casts throw if the action or its offer template is of another type.
                var email = (EmailTemplate)((ActionChannelExecution)ProcessAction).OfferTemplate;
                // The sender address is resolved from the deduplicated parameters, so a repeated
                // column is looked up once.
                this.DynamicSenderAddress = GetDynamicSenderAddress(email.SenderAddressAttribute, distinctAttributes);

                var previewAttribute = this.ConvertToDataSamplerAttributes(distinctAttributes, contactAddresses);

                this.TestCampaign(previewAttribute, distinctAttributes, false, true);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
            finally
            {
                MarigoldHelper.CleanupTestCampaign(this);
            }
        }

        /// <summary>
        /// Order matters here. Cleanup runs first so that records from earlier runs are removed and
        /// Details holds an empty root. Images are uploaded before the email that refers to them is
        /// created, and the campaign is created after the email. The group id is then appended so a
        /// later cleanup can find its records.
        /// </summary>
        protected override void StageOperationalActivity_CreateAssets()
        {
            try
            {
                // Cleanup any existing personalize content templates for this execution.
                this.CleanupPersonalizeContentTemplates();

                // Uploads images
                this.UploadImages();

                // Create email
                this.CreateEmail(this.IsTestFulfillmentInstance, true, null, true);

                // The campaign is built from the email created on the line above, so it must
                // follow CreateEmail.
                this.CreateCampaign(this.IsTestFulfillmentInstance, true, true);

                using (var wf = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString))
                {
                    var execObj = GetChannelExecutionObject(wf);
                    if (execObj == null)
                    {
                        // Without an execution object nothing is recorded, so a later cleanup can
                        // only reach this group through ContentTemplateGroupId itself.
                        return;
                    }

                    var ele = new XElement("QLExecution");
                    // If ContentTemplateGroupId is null, SetAttributeValue adds no attribute, and
                    // the reader later skips this element.
                    ele.SetAttributeValue("ContentTemplateGroupId", this.ContentTemplateGroupId);
                    var x = XElement.Parse(execObj.Details);
                    x.Add(ele);
                    execObj.Details = x.ToString();
                    wf.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Handles one trigger message batch for this channel execution and runs a campaign for its
        /// recipients. MutexLock serializes concurrent calls and is released in finally. The
        /// address field is the reformatted instance contact key, or the standard email field when
        /// there is no key or the reformat yields null.
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(
            OperationalTriggerMessages triggerMessages,
            ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                MutexLock.WaitOne();

                var sendArguementsForExecution = triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID);
                var addressAttributeName = (this.InstanceContactKey == null ? null : MarigoldHelper.ReformatAttributeName(this.InstanceContactKey)) ?? AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName;

                // Turns the send arguments into provider records keyed by the address field and
                // also returns the preview parameters that TestCampaign needs.
                var marigoldAttributes = MarigoldHelper.GetTestRecords(
                    sendArguementsForExecution,
                    addressAttributeName,
                    this.ExportedAttributes,
                    this.ChannelExecutionID,
                    out var previewParameters);

                // The two flags are the reverse of those passed by ExecuteTestFulfillment.
                this.TestCampaign(marigoldAttributes, previewParameters, true, false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
            finally
            {
                MutexLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Builds the status message from the selected count when it is positive, otherwise from
        /// the exported row count. Only a count of exactly 1 uses the singular text, so 0 uses the
        /// plural. Example: _rowCount 250 with _SelectedCount 0 gives the plural text with 250. The
        /// format arguments are count, channel name, offer name, activity name and interaction
        /// name, in that order.
        /// </summary>
        protected override string GetPulseMessage()
        {
            var action = (ActionChannelExecution)this.ProcessAction;

            var count = this._rowCount;

            if (this._SelectedCount > 0)
            {
                count = this._SelectedCount;
            }

            string activityName = PelneRex.Plugins.Globalization.Shared.EmailHasBeenSentViaChannelByActivityInInteraction;
            if (count != 1)
            {
                activityName = PelneRex.Plugins.Globalization.Shared.EmailsHaveBeenSentViaChannelByActivityInInteraction;
            }

            return string.Format(activityName, count, action.Channel.Name, action.OfferName, action.ActivityName, this.ProcessInstance.InteractionName);
        }

        /// <summary>
        /// Runs the send as named tasks. A task is skipped when IsTaskRequired reports it is not
        /// needed, which lets a rerun continue after the last registered task. Returns false when a
        /// progress check fails or the export yields no rows. Returns true on completion, in test
        /// export mode, or when the campaign is triggered or already sent. The test campaign is
        /// cleaned up in finally on every path.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                if (this.IsTaskRequired("upImgTask"))
                {
                    this.UploadImages();

                    // The task is registered before the progress check, so stopping here does not
                    // repeat the upload.
                    this.RegisterTaskComplete("upImgTask");

                    if (!this.PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (this.IsTaskRequired("crtEmTask"))
                {
                    this.CreateEmail(this.IsTestFulfillmentInstance, false, null, false);

                    this.RegisterTaskComplete("crtEmTask");

                    if (!this.PerformProgressCheck())
                    {
                        return false;
                    }
                }

                // seedCount is set only when the export task runs. If that task was already
                // registered, the seed steps receive 0.
                int seedCount = 0;

                // prepare and export data for sending
                if (this.IsTaskRequired("chxPTask"))
                {
                    _rowCount = this.ExportContacts(out seedCount);

                    // With no rows the method returns before registering the task, so the export
                    // stays required.
                    if (_rowCount == 0)
                    {
                        return false;
                    }

                    if (!this.PerformProgressCheck())
                    {
                        return false;
                    }

                    // Unlike the earlier tasks, registration follows the progress check, so a
                    // failed check repeats the export on the next run.
                    this.RegisterTaskComplete("chxPTask");
                    this.ProcessInstance.ProcessStageComplete(true);
                }

                // In test export mode the run stops after exporting, before any contacts or seeds
                // are uploaded or the campaign is sent.
                if (MarigoldHelper.IsTestExportMode())
                {
                    this.LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.CurrentExecutionIsInTestExportModeSendingEmailCampaignWillBeIgnored);

                    return true;
                }

                // Trigger campaigns skip the contact upload, import monitoring and audience
                // filter. Test instances also skip monitoring and the filter and take their
                // audience from the seed filter below.
                if (!this.IsTriggerCampaign)
                {
                    if (this.IsTaskRequired("updTask"))
                    {
                        this.UploadContacts();

                        this.RegisterTaskComplete("updTask");

                        if (!this.PerformProgressCheck())
                        {
                            return false;
                        }
                    }

                    if (!this.IsTestFulfillmentInstance)
                    {
                        if (this.IsTaskRequired("chkImpTask"))
                        {
                            // Waits on the batch imports listed in ImportIds before the audience
                            // filter is built from them.
                            MarigoldHelper.MonitorBatchImport(this, this.ImportIds, out var insertedCount, out var updatedCount);

                            this.RegisterTaskComplete("chkImpTask");

                            if (!this.PerformProgressCheck())
                            {
                                return false;
                            }
                        }

                        if (this.IsTaskRequired("filterTask"))
                        {
                            this.AudienceFilterId = MarigoldHelper.CreateFileImportFilter(this);

                            this.ProcessInstance.ProcessStageComplete(true);

                            this.RegisterTaskComplete("filterTask");

                            if (!this.PerformProgressCheck())
                            {
                                return false;
                            }
                        }
                    }
                }

                if (this.IsTaskRequired("updSTask"))
                {
                    MarigoldHelper.UploadSeeds(this, seedCount, this.IsTestFulfillmentInstance, out var seedFilterId);

                    this.SeedFilterId = seedFilterId;

                    // In a test run the seed filter also becomes the audience filter, so the send
                    // reaches only the seeds.
                    if (this.SeedFilterId.HasValue && this.IsTestFulfillmentInstance)
                    {
                        this.AudienceFilterId = this.SeedFilterId.Value;
                    }

                    if (!this.PerformProgressCheck())
                    {
                        return false;
                    }

                    this.RegisterTaskComplete("updSTask");
                }

                if (this.IsTaskRequired("crtSdTask"))
                {
                    MarigoldHelper.CreateSeed(this, seedCount, out var seedId);

                    // The task is registered only when a seed id came back. Otherwise it stays
                    // required, and the next task uses whatever SeedId already holds.
                    if (seedId.HasValue)
                    {
                        this.SeedId = seedId.Value;

                        this.RegisterTaskComplete("crtSdTask");
                    }

                    if (!this.PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (this.IsTaskRequired("addRSTask"))
                {
                    MarigoldHelper.AddSeedRecipients(this, this.SeedId, this.IsTestFulfillmentInstance);

                    this.RegisterTaskComplete("addRSTask");

                    if (!this.PerformProgressCheck())
                    {
                        return false;
                    }
                }

                // Don't send the campaign, if it's triggered. Will come back to it later.
                if (this.IsTriggerCampaign || !this.IsTaskRequired("snTTask"))
                {
                    // Also returns true once snTTask is registered, so SendCampaign is not
                    // repeated.
                    return true;
                }

                // send email to recipients
                this.SendCampaign();

                if (!this.PerformProgressCheck())
                {
                    return false;
                }

                // Registered only after a passed progress check, so a failed check leaves the send
                // task required.
                this.RegisterTaskComplete("snTTask");

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
            finally
            {
                MarigoldHelper.CleanupTestCampaign(this);
            }
        }

        /// <summary>
        /// Builds the data field mappings once and caches them in _customDataFieldMappings. Later
        /// calls ignore their argument and only apply link default values gathered by
        /// GetPersonalizedLink. The first call gathers embedded objects from the email body and
        /// subject and drops exported attributes that duplicate dynamic table content. It applies
        /// any email address override, loads the provider schema, discovers the mappings and sets
        /// EmailFieldId. It throws when no lookup table is selected or no email field id is found.
        /// </summary>
        private void EnsureCustomDataFieldMappings(List<IAttribute>? listOfExportedAttributes)
        {
            try
            {
                if (this._customDataFieldMappings != null)
                {
                    // Apply any link parameter default values that were discovered during a previous call.
                    DataFieldMapper.ApplyParameterLinkDefaultValues(
                        this._customDataFieldMappings,
                        this._personalizeLinkParameters);

                    return;
                }

                var action = (ActionChannelExecution)this.ProcessAction;

                var email = (EmailTemplate)action.OfferTemplate;
                var allAttributes = ContentContainerHelper.GetAllEmbeddedObjects(email);

                // A copy is taken so removing table content attributes leaves the caller's list
                // untouched.
                var exportedAttributes = new List<IAttribute>(listOfExportedAttributes ?? []);

                var subject = email?.Subject;
                if (subject != null)
                {
                    allAttributes.AddRange(ContentContainerHelper.GetAllEmbeddedObjects(subject));
                }

                var stepDynamicContent = allAttributes.OfType<DynamicContent>().ToList();
                var dynamicContentTableAttributes = new List<IAttribute>(MarigoldHelper.GetDynamicContentAttributes(stepDynamicContent));

                MarigoldHelper.RetrieveDynamicTableContentAttributes(allAttributes.ToList(), listOfExportedAttributes, out var tableContentAttributes, out _);

                foreach (var tableAsset in tableContentAttributes)
                {
                    // Attributes are matched by reformatted name, case-insensitively. Only the
                    // first match per table asset is removed.
                    var dynamicContentTableAttribute = exportedAttributes.Where(x => string.Equals(MarigoldHelper.ReformatAttributeName(tableAsset), MarigoldHelper.ReformatAttributeName(x), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (dynamicContentTableAttribute != null)
                    {
                        exportedAttributes.Remove(dynamicContentTableAttribute);
                    }
                }

                var channel = (ChannelMarigold)action.Channel;

                if (channel.SelectedLookupTable == null)
                {
                    throw MarigoldPelneRexException.NoLookupTableHasBeenSelected();
                }

                // The override replaces CurrentAttribute on the channel's own data field objects.
                // The target is the field bound to the channel contact key, or the first field
                // with an attribute when the channel has no contact key.
                if (email?.EmailAddressChannelOverride != null && InstanceContactKey != null)
                {
                    foreach (var dataField in channel.DataFields)
                    {
                        if (dataField.CurrentAttribute != null)
                        {
                            if (action.Channel.ContactKey == null || dataField.CurrentAttribute.ID == action.Channel.ContactKey.ID)
                            {
                                dataField.CurrentAttribute = email.EmailAddressChannelOverride;
                                break;
                            }
                        }
                    }
                }

                var fieldMapper = DataFieldMapper.Create(channel, this.InstanceContactKey == null ? null : MarigoldHelper.ReformatAttributeName(this.InstanceContactKey), AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, exportedAttributes, dynamicContentTableAttributes);

                var schema = this.ApiProviderInstance.GetDatabaseEntitySchema(
                    channel.SelectedLookupTable == null ? null : channel.SelectedLookupTable.TableName,
                    channel.SelectedDatabaseEntity == null ? null : channel.SelectedDatabaseEntity.TableName,
                    50);

                var attributesList = allAttributes.OfType<IAttribute>().ToList();
                // For test runs, exported attributes missing from the template, compared by
                // AttributeStaticID, are added so discovery covers every field the caller fetched.
                if (this.IsTestFulfillmentInstance && listOfExportedAttributes != null && listOfExportedAttributes.Any())
                {
                    // trust supplied users data fetch over allAttributes since that may not include all script usage.
                    if (attributesList.Count == 0)
                    {
                        attributesList.AddRange(listOfExportedAttributes);
                    }
                    else
                    {
                        foreach (var attribute in listOfExportedAttributes)
                        {
                            var attributeExists = attributesList.Any(attr => attr.AttributeStaticID == attribute.AttributeStaticID);
                            if (!attributeExists)
                            {
                                attributesList.Add(attribute);
                            }
                        }
                    }
                }

                this._customDataFieldMappings = fieldMapper.DiscoverDataMappings(out var fieldId, out var deDupPresent, this.ApiProviderInstance, schema, AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, attributesList, false);
                // A null field id becomes 0, which the check below turns into an exception.
                this.EmailFieldId = fieldId ?? 0;

                // The mapper can fill missing internal field names from the schema, but only for
                // this run. The log tells the user how to persist them.
                if (fieldMapper.RepairedPersistedInternalFieldNames)
                {
                    this.LogCurrentActivity("One or more data field mappings were missing their internal field name and have been resolved from the channel schema for this run. Re-open the channel's data field mappings, reload the data fields and save the channel to persist them.", true);
                }

                if (deDupPresent)
                {
                    this.LogCurrentActivity("Provider’s de‑duplication is configured", true);
                }

                if (this.EmailFieldId == 0)
                {
                    throw MarigoldPelneRexException.EmailOrPhoneDataFieldIsMissing();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
