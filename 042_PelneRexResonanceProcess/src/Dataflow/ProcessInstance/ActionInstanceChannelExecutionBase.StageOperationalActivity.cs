/*
 * Stages a listening operational activity for a trigger. It wraps this channel-execution action in
 * a one-action interaction process and initialises that process instance. It then finds or creates
 * the persisted nortalia_OperactionalActivity row for the same client, workflow association,
 * activity and sandbox flag that is not rolled back. Along the way it settles the dataflow
 * instance ID and the channel execution record, writes or updates a metadata row through
 * StageOperationalActivity_InsertIntoMeta, records which offer template version the channel
 * execution uses, serialises the process instance and saves the row. Command requests raised by
 * the process instance during staging go to the supplied invoker through
 * ProcessInstance_OnCommandRequest. That invoker is kept in a field, and the handler is attached
 * before the row work and detached after the save.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
    {
        /// <summary>
        /// trigger.ClientID must have a value, because the query and the new row read .Value, which
        /// throws on null. lisActivity.Channel must be set, because its ID is written to the row
        /// for every activity. Any exception is logged and rethrown to the caller.
        /// </summary>
        public void StageOperationalActivity(DatabaseConnectionDetails databaseConnectionDetails, TriggerOperational trigger, OperationalTriggerActivity lisActivity, int workflowAssociationInstanceID, IWorkflowCommandInvoker commandInvoker)
        {
            try
            {
                // The invoker is stored in a field because the event handler reads it from there
                // rather than from this call. If it is null, command requests get an error on
                // their args instead of a result.
                this._stageOperationalActivityCommandInvoker = commandInvoker;

                // This action becomes this object's ProcessAction below. It carries the activity's
                // channel and identity into the process instance.
                ActionChannelExecution action = new ActionChannelExecution
                {
                    Channel = lisActivity.Channel,
                    ActivityID = lisActivity.ID,
                    ActivityName = lisActivity.Name,
                    Name = lisActivity.Name
                };
                // Offer fields are filled only when the activity has an offer. The template is
                // picked by the channel's delivery method.
                if (lisActivity.Offer != null)
                {
                    action.OfferID = lisActivity.Offer.ID;
                    action.OfferName = lisActivity.Offer.Name;
                    action.OfferTemplate = lisActivity.Offer.GetFirstTemplate(lisActivity.Channel.DeliveryMethod);
                }

                // The single action is wrapped in a process named "Listener" so that a process
                // instance can be created for it.
                ProcessInteractionAction process = new ProcessInteractionAction { Name = "Listener" };
                process.AddAction(action);

                // The cast requires GetInstance to return a ProcessInteractionActionInstance,
                // otherwise an InvalidCastException is caught, logged and rethrown.
                var instance = (ProcessInteractionActionInstance)process.GetInstance();
                instance.WorkflowAssociationID = trigger.WorkflowAssociationID;
                instance.WorkflowAssociationInstanceID = workflowAssociationInstanceID;
                instance.InteractionID = trigger.InteractionID;
                instance.InteractionName = trigger.InteractionName;
                instance.ClientID = databaseConnectionDetails.ClientID;
                instance.IsSandBox = trigger.IsSandBox;

                // A DataflowTemplateDefinition becomes a DataflowTemplate. Any other definition
                // type, or no definition, leaves DataflowTemplate unset unless the next check
                // applies.
                if (lisActivity.DataflowDefinition != null)
                {
                    var templateDef = lisActivity.DataflowDefinition as DataflowTemplateDefinition;
                    if (templateDef != null)
                    {
                        instance.DataflowTemplate = new DataflowTemplate("Dummy", templateDef);
                    }
                }

                // A DocumentOfferHistoryDefinition is wrapped in a DocumentAudience instead. If a
                // definition matched both checks, this later assignment would replace the earlier
                // one.
                if (lisActivity.DataflowDefinition != null &&
                    lisActivity.DataflowDefinition is DocumentOfferHistoryDefinition)
                {
                    instance.DataflowTemplate = new DocumentAudience
                    {
                        Name = "Dummy",
                        OfferHistoryDefinition = (DocumentOfferHistoryDefinition)lisActivity.DataflowDefinition
                    };
                }

#pragma warning disable CA2000 // Dispose objects before losing scope
                // The instance is initialised with the connection details before it is published
                // to this object and before its realtime details and event handler are set.
                instance.Initialise(databaseConnectionDetails);
#pragma warning restore CA2000 // Dispose objects before losing scope
                // ProcessAction and ProcessInstance are set here because later steps read them:
                // the metadata helper uses ProcessInstance.QueryGenerator, and serialisation uses
                // ProcessInstance.
                this.ProcessAction = action;
                this.ProcessInstance = instance;

                // The realtime publish addresses are looked up in the operation database for the
                // client's ID.
                instance.RealtimeAPIDetails = InteractionAPIService.GetPublishAddresses(databaseConnectionDetails.ConnectionStrings.OperationDatabase, databaseConnectionDetails.ConnectionStrings.ClientID, true);

                // This object joins the instance's action instances, so the instance and this
                // action reference each other.
                instance.ActionInstances.Add(this);

                // From here until it is detached near the end, command requests raised by the
                // instance are forwarded to the stored invoker.
                instance.OnCommandRequest += this.ProcessInstance_OnCommandRequest;

                // Every change to the operational-activity row is made through this context and
                // committed by its single SubmitChanges call after the offer work.
                using (TriggerPersistenceDataContext dataContext = new TriggerPersistenceDataContext(databaseConnectionDetails.ConnectionStrings.ClientAccess, false))
                {
                    // The lookup takes the first row that matches the client, workflow
                    // association, activity and sandbox flag, and skips rows marked rolled back.
                    nortalia_OperactionalActivity currentInstance = (from inst in dataContext.nortalia_OperactionalActivities
                                                                where
                                                                    inst.ClientID == trigger.ClientID.Value &&
                                                                    inst.WorkflowAssociationID == trigger.WorkflowAssociationID &&
                                                                    inst.ActivityID == lisActivity.ID &&
                                                                    inst.IsSandbox == trigger.IsSandBox &&
                                                                    !inst.IsRolledBack
                                                                select inst).FirstOrDefault();

                    // There are three cases. With no row, a new seed becomes the instance ID and a
                    // row is created later. With a row whose DataflowID is 0, a new seed is taken
                    // and written back into that row. With a row whose DataflowID is 57, the
                    // instance reuses 57.
                    if (currentInstance == null || currentInstance.DataflowID == 0)
                    {
                        // New Instance
                        instance.InstanceID = CampaignOutputHelper.GetNextSeed(databaseConnectionDetails.ConnectionStrings);

                        // Assigning a new ProcessID (DataflowID) to an NORTALIA_OperationalActivity record (nortalia_OperactionalActivity.DataflowID) 
                        // that is missing its ProcessID is necessary if any errors have caused this specific issue earlier in the system. 
                        // The current instance will store a valid ProcessID (instance.InstanceID), enabling the instance to follow the workflow as expected.
                        if (currentInstance != null)
                        {
                            // Repairing the row here means the saved row and the serialised
                            // instance carry the same dataflow ID.
                            currentInstance.DataflowID = instance.InstanceID;
                        }
                    }
                    else
                    {
                        // Reusing the stored ID means a restaged activity keeps the same dataflow
                        // instance ID it had before.
                        instance.InstanceID = currentInstance.DataflowID;
                    }

                    // Sandbox staging only sets a sandbox execution ID and never creates or
                    // reactivates a record. Otherwise the existing row's channel execution is
                    // reactivated. A new Listening record is created when there is no row or when
                    // reactivation returns false. Short-circuit evaluation means
                    // ReactivateExecutionRecord is never called when the row is null.
                    if (trigger.IsSandBox)
                    {
                        this.SetSandboxExecutionID();
                    }
                    else if (currentInstance == null || !this.ReactivateExecutionRecord(currentInstance.ChannelExecutionID))
                    {
                        this.CreateNewExecutionRecord(ChannelExecutionStatus.Listening);
                    }

                    // This is filled by the metadata helper below. It stays null when that helper
                    // returns early.
                    string serialzedMetadata;
                    if (currentInstance == null)
                    {
                        // A new row takes its ChannelExecutionID and OfferExecutionID from this
                        // object's state as just set up, and its DataflowID from the instance ID
                        // chosen above.
                        currentInstance = new nortalia_OperactionalActivity
                        {
                            ActivityID = lisActivity.ID,
                            ChannelExecutionID = this.ChannelExecutionID,

                            ClientID = trigger.ClientID.Value,
                            InteractionID = trigger.InteractionID,
                            InteractionName = trigger.InteractionName,
                            OfferExecutionID = OfferExecutionID,
                            TriggerID = trigger.ID,

                            TriggerKey = trigger.TriggerKey,
                            TriggerAlias = trigger.TriggerAlias,
                            WorkflowAssociationID = trigger.WorkflowAssociationID,
                            WorkflowAssoicationInstanceID = workflowAssociationInstanceID,

                            IsSandbox = trigger.IsSandBox,

                            DataflowID = instance.InstanceID,
                            DateActivated = DateTime.UtcNow,

                            UseCachedAttributeList = trigger.UseCachedAttributeList,
                            SelectedCAL = trigger.SelectedCAL
                        };
                        // Adding the row only queues it. It is inserted by SubmitChanges further
                        // down.
                        dataContext.nortalia_OperactionalActivities.Add(currentInstance);
                    }
                    else
                    {
                        if (currentInstance.TriggerAlias != trigger.TriggerAlias)
                        {
                            currentInstance.TriggerAlias = trigger.TriggerAlias;
                        }

                        // On a non-sandbox run where the IDs differ, for example because
                        // reactivation failed and a new record was created, the row is pointed at
                        // this object's IDs. Otherwise this object adopts the row's IDs. In
                        // sandbox, that means the row's ChannelExecutionID replaces the one
                        // SetSandboxExecutionID set.
                        if (!trigger.IsSandBox && currentInstance.ChannelExecutionID != this.ChannelExecutionID)
                        {
                            currentInstance.ChannelExecutionID = this.ChannelExecutionID;
                            currentInstance.OfferExecutionID = OfferExecutionID;
                        }
                        else
                        {
                            this.ChannelExecutionID = currentInstance.ChannelExecutionID;
                            // The offer execution ID is only adopted when the row has one;
                            // otherwise this object's current value is kept.
                            if (currentInstance.OfferExecutionID.HasValue)
                            {
                                OfferExecutionID = currentInstance.OfferExecutionID.Value;
                            }
                        }

                        // Unlike the alias, the cached attribute settings are overwritten on every
                        // restage without a comparison.
                        currentInstance.UseCachedAttributeList = trigger.UseCachedAttributeList;
                        currentInstance.SelectedCAL = trigger.SelectedCAL;

                    }

                    // These fields are refreshed for both new and existing rows, and clearing
                    // IsRolledBack keeps the row findable by the lookup on the next staging.
                    currentInstance.ChannelID = lisActivity.Channel.ID;
                    currentInstance.IsActive = true;
                    currentInstance.DateLastActivated = DateTime.UtcNow;
                    currentInstance.ActivityName = lisActivity.Name;
                    currentInstance.IsRolledBack = false;

                    currentInstance.SenderAddressOverride = lisActivity.SendAddressParameterOverride;
                    // RuleID becomes null when the activity has no realtime rule.
                    currentInstance.RuleID = lisActivity.RealtimeRule?.ID;

                    // A definition ID is stored only when offer history is enabled and a
                    // definition exists. In every other case a stored ID is cleared.
                    if (lisActivity.IsOfferHistoryEnabled && lisActivity.DataflowDefinition != null)
                    {
                        currentInstance.DataflowDefinitionID = lisActivity.DataflowDefinition.ID;
                    }
                    else
                    {
                        currentInstance.DataflowDefinitionID = null;
                    }

                    // The row's existing OutputID is passed in so that the helper can update that
                    // meta row instead of inserting one. The returned ID, new or unchanged, is
                    // saved back to the row.
                    currentInstance.OutputID = this.StageOperationalActivity_InsertIntoMeta(databaseConnectionDetails, lisActivity, workflowAssociationInstanceID, instance.InstanceID, currentInstance.OutputID, trigger.IsSandBox, out serialzedMetadata);
                    currentInstance.ActivityMetadata = serialzedMetadata;

                    if (lisActivity.Offer != null)
                    {
                        // The approval setting decides which offer version is used. When approval
                        // is enabled for "Offer", the latest approved version is loaded, falling
                        // back to the current serialisation when none is approved. Otherwise the
                        // current serialisation is used.
                        var fileTypeApprovers = CollectionPersistence.GetObjectCollection<FileTypeApprovers>(databaseConnectionDetails.ConnectionStrings.OperationDatabase, false);
                        var dataContextDOB = new StorageDataContext(databaseConnectionDetails.ConnectionStrings.OperationDatabase);
                        ISerializor serialzedOffer;
                        if (fileTypeApprovers != null && fileTypeApprovers.IsApprovalEnabled("Offer"))
                        {
                            serialzedOffer = dataContextDOB.GetLatestApprovedSerializorObject(lisActivity.Offer.ID);

                            if (serialzedOffer == null)
                            {
                                serialzedOffer = dataContextDOB.GetSerializationObject(lisActivity.Offer.ID, true, null);
                            }
                        }
                        else
                        {
                            serialzedOffer = dataContextDOB.GetSerializationObject(lisActivity.Offer.ID, true, null);
                        }              

                        // Only a loaded object that is an Offer proceeds. Its ID, not the
                        // activity's, is recorded on the row.
                        if (serialzedOffer != null && serialzedOffer is Offer)
                        {
                            currentInstance.OfferID = serialzedOffer.ID;

                            var offer = serialzedOffer as Offer;
                            // The template is chosen again from the loaded version, so it can
                            // differ from the one set on the action, which came from the
                            // activity's own offer object.
                            var dbOffer = offer.GetFirstTemplate(lisActivity.Channel.DeliveryMethod);

                            if (dbOffer != null)
                            {
                                currentInstance.OfferTemplateID = dbOffer.ID;

                                // Version tracking runs only for a positive channel execution ID,
                                // because the tracking rows are keyed by it.
                                if (currentInstance.ChannelExecutionID > 0)
                                {
                                    var context = new InteractionWorkflowDataContext(databaseConnectionDetails.ConnectionStrings.OperationDatabase, false);
                                    // All rows flagged IsLatest for this execution are loaded,
                                    // highest OfferTemplateInstanceID first, and the first one is
                                    // treated as the current record.
                                    var latestOfferTemplateExecution = context.ChannelExecutionOfferTemplates
                                        .Where(latestOfr => latestOfr.ChannelExecutionID == currentInstance.ChannelExecutionID && latestOfr.IsLatest)
                                        .OrderByDescending(latestOfr => latestOfr.OfferTemplateInstanceID)
                                        .ToList();

                                    var latestOfferTemplateExecutionRecord = latestOfferTemplateExecution.FirstOrDefault();

                                    // The change date covers the offer and its nested dependents.
                                    // It is the latest DateModified among those that have a
                                    // storage item, converted to UTC. Max needs at least one such
                                    // item.
                                    var dependents = new List<ISerializor> { offer };
                                    offer.AddNestedDependents(dependents);

                                    var lastUpdateDate = dependents.Where(dObj => dObj.StorageItem != null).Select(dObj => dObj.StorageItem.DateModified).Max().ToUniversalTime();
                                    // There are three cases. With no current record, a new one is
                                    // inserted. When major and minor versions match and the stored
                                    // date is at least the latest modification, the record is
                                    // reused. Otherwise, for example stored 2.1 against offer 2.1
                                    // with a dependent modified after the stored date, or stored
                                    // 2.1 against 2.2, the old records are unflagged and a new one
                                    // is inserted.
                                    if (latestOfferTemplateExecutionRecord == null)
                                    {
                                        var dbOfferTemplateInstance = new ChannelExecutionOfferTemplate
                                        {
                                            ChannelExecutionID = currentInstance.ChannelExecutionID,
                                            OfferID = serialzedOffer.ID,
                                            VersionMajor = serialzedOffer.StorageItem.VersionMajor,
                                            VersionMinor = serialzedOffer.StorageItem.VersionMinor,
                                            TemplateID = dbOffer.ID,
                                            IsLatest = true,
                                            Initialized = DateTime.UtcNow,
                                            LastModifiedDate = lastUpdateDate
                                        };

                                        context.ChannelExecutionOfferTemplates.Add(dbOfferTemplateInstance);
                                        // This commit on the separate workflow context fills in
                                        // the new OfferTemplateInstanceID before it is copied to
                                        // the row and to this object, and it is committed apart
                                        // from the row's own save.
                                        context.SubmitChanges();
                                        currentInstance.OfferTemplateInstanceID = dbOfferTemplateInstance.OfferTemplateInstanceID;
                                        this.OfferTemplateInstanceID = dbOfferTemplateInstance.OfferTemplateInstanceID;
                                    }
                                    else if (latestOfferTemplateExecutionRecord.VersionMajor == serialzedOffer.StorageItem.VersionMajor &&
                                             latestOfferTemplateExecutionRecord.VersionMinor == serialzedOffer.StorageItem.VersionMinor &&
                                             latestOfferTemplateExecutionRecord.LastModifiedDate >= lastUpdateDate)
                                    {
                                        // Reusing the matching record keeps the same
                                        // OfferTemplateInstanceID across restages while the offer
                                        // and its dependents are unchanged.
                                        currentInstance.OfferTemplateInstanceID = latestOfferTemplateExecutionRecord.OfferTemplateInstanceID;
                                        this.OfferTemplateInstanceID = latestOfferTemplateExecutionRecord.OfferTemplateInstanceID;
                                    }
                                    else
                                    {
                                        // Every record loaded as latest is unflagged, so among
                                        // them only the new record stays marked IsLatest. Both
                                        // changes are committed by the same SubmitChanges.
                                        foreach (ChannelExecutionOfferTemplate prevOffer in latestOfferTemplateExecution)
                                        {
                                            prevOffer.IsLatest = false;
                                        }
                                        var dbOfferTemplateInstance = new ChannelExecutionOfferTemplate
                                        {
                                            ChannelExecutionID = currentInstance.ChannelExecutionID,
                                            OfferID = serialzedOffer.ID,
                                            VersionMajor = serialzedOffer.StorageItem.VersionMajor,
                                            VersionMinor = serialzedOffer.StorageItem.VersionMinor,
                                            TemplateID = dbOffer.ID,
                                            IsLatest = true,
                                            Initialized = DateTime.UtcNow,
                                            LastModifiedDate = lastUpdateDate
                                        };

                                        context.ChannelExecutionOfferTemplates.Add(dbOfferTemplateInstance);
                                        context.SubmitChanges();
                                        currentInstance.OfferTemplateInstanceID = dbOfferTemplateInstance.OfferTemplateInstanceID;
                                        this.OfferTemplateInstanceID = dbOfferTemplateInstance.OfferTemplateInstanceID;
                                    }
                                }

                            }
                        }
                    }

                    // Outbound realtime is initialised after all IDs are settled and before the
                    // process instance is serialised into the row.
                    this.InitializeOutboundRealtime();

                    if (this.ProcessInstance != null)
                    {
                        // The serialised XML is taken after the instance ID and realtime details
                        // are set, so it reflects them.
                        currentInstance.SerializedInstance = this.ProcessInstance.GetXML().ToString(System.Xml.Linq.SaveOptions.None);
                    }

                    // This commits the row insert or update, including any dataflow ID repair,
                    // output ID and offer template IDs set above.
                    dataContext.SubmitChanges();

                    // The asset hook runs only after the row is saved. The base implementation
                    // does nothing.
                    this.StageOperationalActivity_CreateAssets();

                    // The handler is detached so that the instance no longer forwards commands to
                    // this object. The empty catch keeps a failure here from failing a staging
                    // that has already been saved.
                    try
                    {
                        if (instance != null)
                        {
                            instance.OnCommandRequest -= this.ProcessInstance_OnCommandRequest;
                        }
                    }
                    catch
                    {
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown unchanged to the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the output ID of the activity's meta row, inserting a row when none exists and
        /// updating it otherwise. The caller stores that ID on the operational-activity row.
        /// serializedMetadata carries the activity's metadata XML, or null.
        /// </summary>
        private int? StageOperationalActivity_InsertIntoMeta(DatabaseConnectionDetails databaseConnectionDetails, OperationalTriggerActivity lisActivity, int workflowAssociationInstanceID, int instanceID, int? currentOutputID, bool isSandbox, out string serializedMetadata)
        {
            try
            {
                // The out value is set first so that it is assigned on the early returns.
                serializedMetadata = null;
                // With no definition, no default metadata, or a definition that is not a
                // DataflowTemplateDefinition, nothing is written and the incoming output ID is
                // returned unchanged.
                if (lisActivity.DataflowDefinition == null || !lisActivity.DataflowDefinition.DefaultMetadata.Any())
                {
                    return currentOutputID;
                }

                var template = lisActivity.DataflowDefinition as DataflowTemplateDefinition;
                if (template == null)
                {
                    return currentOutputID;
                }

                var meta = lisActivity.MetaData;
                try
                {
                    // The XML is taken before the three system items are added below, so it holds
                    // only the activity's own items. If serialisation fails, the error is logged
                    // and the value stays null.
                    serializedMetadata = meta.GetXML().ToString();
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // These add the process ID, the workflow association instance ID and an empty
                // sample name. Each uses the template's field name as both item name and database
                // column.
                meta.Add(new MetaItemBasic(template.ProcessIDField, instanceID, ColumnDataType.Integer) { DBFieldName = template.ProcessIDField });
                meta.Add(new MetaItemBasic(template.WorkflowIDField, workflowAssociationInstanceID, ColumnDataType.Integer) { DBFieldName = template.WorkflowIDField });
                meta.Add(new MetaItemBasic(template.SampleNameField, string.Empty, ColumnDataType.String) { DBFieldName = template.SampleNameField });

                // columns and attributes are built in step, with one entry per meta item in the
                // same order, so the update can pair them.
                var columns = new List<string>();
                var attributes = new List<AttributeConstant>();
                foreach (IMetaItem m in meta)
                {
                    columns.Add(m.DBFieldName);
                    attributes.Add(new AttributeConstant(m.DBFieldName, m.Value, m.DataType));
                }

                // For sandbox runs the table name gets a "_Sandbox" suffix, for example
                // "OfferMeta" becomes "OfferMeta_Sandbox". The sample ID field is then set as its
                // primary key.
                var table = CampaignOutputHelper.GetMetaTable(isSandbox ? template.MetaTableName + "_Sandbox" : template.MetaTableName, template, databaseConnectionDetails.DatabaseObjects.QueryGenerator.WriteSchema, this.ProcessInstance.QueryGenerator);
                table.PrimaryKey = template.SampleIDField;
                // This selection matches the row whose sample ID equals the incoming output ID. It
                // is used for both the existence count and the update.
                var selectionRule = table.GetAsEmptySelection("");
                var sampleID = new CriterionAttributeComparison(new AttributeColumn(table.GetColumn(template.SampleIDField)), new AttributeConstant(template.SampleIDField, currentOutputID, ColumnDataType.Integer));
                selectionRule.AddCriterion(sampleID);

                // key means an insert is needed. That is the case when there is no output ID (null
                // or 0), or when the count for the given ID is 0. If the count query fails, the
                // error is logged and key stays false, so an update is attempted.
                var key = currentOutputID == null || currentOutputID == 0;
                if (!key)
                {
                    try
                    {
                        key = databaseConnectionDetails.DatabaseObjects.DatabaseAccess.GetCount(this.ProcessInstance.QueryGenerator.GetCountQueryString(selectionRule, true)) == 0;
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                if (key)
                {
                    // A seeded "OutputID" is allocated unless the database generates incrementing
                    // ints and bulk import is not supported. With no incrementing ints, or with
                    // bulk import, the seed is used. With incrementing ints and no bulk import,
                    // the database assigns the ID and it is read back.
                    if (!databaseConnectionDetails.DatabaseObjects.QueryGenerator.IsIncrementingIntSupported || databaseConnectionDetails.DatabaseObjects.QueryGenerator.IsBulkImportForInsertValueRowSupported)
                    {
                        currentOutputID = CampaignOutputHelper.GetNextSeed(databaseConnectionDetails.ConnectionStrings, "OutputID");
                    }

                    try
                    {
                        // In the bulk path, a one-row DataTable named after the meta table is
                        // built with the seeded ID and bulk-inserted into the write schema.
                        if (databaseConnectionDetails.DatabaseObjects.QueryGenerator.IsBulkImportForInsertValueRowSupported)
                        {
                            var dt = new DataTable(table.TableName);

                            databaseConnectionDetails.DatabaseObjects.QueryGenerator.AddInsertValueDataRow(dt, attributes, template.SampleIDField, currentOutputID);

                            if(dt != null)
                            {
                                databaseConnectionDetails.DatabaseObjects.DatabaseAccess.PerformBulkInsert(
                                databaseConnectionDetails.DatabaseObjects.QueryGenerator.WriteSchema,
                                dt.TableName,
                                dt);
                            }                            
                        }
                        else
                        {
                            // The insert queries are built with the sample ID field and the
                            // current output ID.
                            var queries = new List<string>();
                            databaseConnectionDetails.DatabaseObjects.QueryGenerator.GetQueryStrings_InsertValueRow(queries, table, attributes, template.SampleIDField, currentOutputID);

                            // With incrementing ints, a select of the sample ID filtered on this
                            // process ID is appended, so the insert and the read-back run together
                            // through GetDatatable.
                            if (databaseConnectionDetails.DatabaseObjects.QueryGenerator.IsIncrementingIntSupported)
                            {
                                var didRule = table.GetAsEmptySelection("");
                                didRule.AddCriterion(new CriterionAttributeComparison(new AttributeColumn(table.GetColumn(template.ProcessIDField)), new AttributeConstant(template.ProcessIDField, instanceID, ColumnDataType.Integer)));
                                var outputIDSelector = new DataSamplerSelect(new AttributeGroup(didRule.ResolutionLevel) { new AttributeColumn(table.GetColumn(template.SampleIDField)) })
                                {
                                    DeduplicationRule = eDeduplicationRule.NoDeduplication,
                                    SamplingRule = eSamplingRule.NoSampling,
                                    Filters = new List<IDatabaseRule> { didRule }
                                };
                                queries.AddRange(databaseConnectionDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries(outputIDSelector));

                                try
                                {
                                    var outputIDTable = databaseConnectionDetails.DatabaseObjects.DatabaseAccess.GetDatatable(queries);

                                    // The first value of the first row becomes the output ID. An
                                    // empty or null result leaves the incoming value in place, and
                                    // a failure is logged rather than thrown.
                                    if (outputIDTable.Rows.Count > 0 && !DBNull.Value.Equals(outputIDTable.Rows[0][0]))
                                    {
                                        currentOutputID = Convert.ToInt32(outputIDTable.Rows[0][0]);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                            }
                            else
                            {
                                // Without incrementing ints, the insert queries run as they are,
                                // using the seeded ID.
                                databaseConnectionDetails.DatabaseObjects.DatabaseAccess.Execute(queries);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                else
                {
                    // The existing row is updated in place. Every meta column is set through the
                    // selection on the sample ID, and the output ID is returned unchanged.
                    foreach (var attr in attributes)
                    {
                        attr.InsertAsNull = true;
                    }

                    var queries = new List<string>();
                    databaseConnectionDetails.DatabaseObjects.QueryGenerator.GetQueryStrings_UpdateColumns(queries, table, columns, attributes.ToList<IAttribute>(), selectionRule);
                    databaseConnectionDetails.DatabaseObjects.DatabaseAccess.Execute(queries);
                }

                // The result is the seeded, read-back or unchanged output ID.
                return currentOutputID;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown to StageOperationalActivity, which logs it
                // again and rethrows.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Forwards a command raised by the process instance to the invoker stored by
        /// StageOperationalActivity. The outcome goes back through args: Result on success, and
        /// Error when no invoker is stored or when the invoker throws.
        /// </summary>
        private void ProcessInstance_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            try
            {
                if(_stageOperationalActivityCommandInvoker == null)
                {
                    args.Error = DataflowException.NoCommandInvokerFound();
                }
                else
                {
                    args.Result = this._stageOperationalActivityCommandInvoker.Invoke(args.Command);
                }
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
        }

        /// <summary>
        /// Called once the operational-activity row has been saved. Derived classes override it to
        /// create their own assets, and the base version does nothing.
        /// </summary>
        protected virtual void StageOperationalActivity_CreateAssets()
        {
        }

    }
}
