/*
 * Background task that, for one client, brings active operational activities up to date with the
 * latest saved version of their offer. PerformTask keeps the connection strings in a field that
 * RestageActivities and GetOffer read, then walks each active activity that has both an offer and
 * an offer template. For each one, RestageActivities loads the offer and checks whether it changed
 * since the latest channel execution offer template row. If so, it records a new row, rewrites the
 * activity's serialized process instance to point at that row, and restages it. Errors are logged
 * and rethrown, which stops the remaining activities.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.TaskManager;

namespace PelneRex.Resonance.Process.ContentUpdates;

public class QueueActivityContentMonitorTask : TaskProcessorBase
{
    /// <summary>
    /// Set at the start of PerformTask; GetOffer and RestageActivities read it, so they must not
    /// run before it is set.
    /// </summary>
    private ConnectionStrings _connectionStrings;
    public override void PerformTask(Guid? clientID, PelneRex.Shared.DataModels.Cluster.Task task, ConnectionStrings connectionStrings)
    {
        try
        {
            _connectionStrings = connectionStrings;
            // Without a client there is nothing to select, so the task ends without work.
            if (!clientID.HasValue)
            {
                return;
            }
            using (var dbContext = new TriggerPersistenceDataContext(this._connectionStrings.ClientAccess, false))
            {
                // Only activities with both OfferID and OfferTemplateID set are taken, which lets
                // GetOffer use OfferID.Value directly.
                foreach (var currentActivity in dbContext.nortalia_OperactionalActivities.Where(inst => inst.ClientID == clientID.Value && inst.IsActive && inst.OfferID != null && inst.OfferTemplateID != null))
                {
                    RestageActivities(currentActivity, dbContext);
                }
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    private void RestageActivities(nortalia_OperactionalActivity currentActivity, TriggerPersistenceDataContext dbContext)
    {
        var loadedOffer = this.GetOffer(currentActivity);
        // Only an Offer carries the template list needed below; a missing object or any other type
        // leaves the activity untouched.
        if (loadedOffer != null && loadedOffer is Offer)
        {
            currentActivity.OfferID = loadedOffer.ID;
            var offer = loadedOffer as Offer;
            // SingleOrDefault throws if the offer holds more than one template with this ID.
            var template = offer.OfferTemplateList.SingleOrDefault(temp => temp.ID.Equals(currentActivity.OfferTemplateID));
            if (template != null && currentActivity.ChannelExecutionID > 0)
            {
                InteractionWorkflowDataContext interactionWorkflowDataContext = new InteractionWorkflowDataContext(_connectionStrings.OperationDatabase, false);
                // Sorted newest first by OfferTemplateInstanceID, so the first row is the most
                // recent instance still flagged as latest.
                var ChannelTemplateFromContext = interactionWorkflowDataContext.ChannelExecutionOfferTemplates.Where(latestOfr => latestOfr.ChannelExecutionID == currentActivity.ChannelExecutionID && latestOfr.IsLatest == true).OrderByDescending(latestOfr => latestOfr.OfferTemplateInstanceID).ToList();
                var channelExecutionOfferTemplate = ChannelTemplateFromContext.FirstOrDefault();
                List<ISerializor> deps = new List<ISerializor>() { offer };
                offer.AddNestedDependents(deps);
                // The change time is the latest DateModified across the offer and all its nested
                // dependents, so an edit to any dependent counts as a change to the offer.
                DateTime maxLastModifiedTime = deps.Where((dObj) => dObj.StorageItem != null).Select((dObj) => dObj.StorageItem.DateModified).Max().ToUniversalTime();
                var inst = GetChannelExecutionOfferTemplate(loadedOffer, currentActivity.ChannelExecutionID, template, maxLastModifiedTime);
                // Restage only when a current row exists, the major versions match, the row's
                // minor version is not above the offer's, and the row predates the last edit.
                // Example: a row at 2.3 modified 10:00 with offer 2.4 and a dependent edited 11:00
                // restages; offer 3.0 does not, nor does an execution with no row yet.
                if (channelExecutionOfferTemplate != null && channelExecutionOfferTemplate.VersionMajor == loadedOffer.StorageItem.VersionMajor && channelExecutionOfferTemplate.VersionMinor <= loadedOffer.StorageItem.VersionMinor && (channelExecutionOfferTemplate.LastModifiedDate < maxLastModifiedTime))
                {
                    // Every older row loses its latest flag so the new row becomes the only latest
                    // one for this execution.
                    foreach (var instance in ChannelTemplateFromContext)
                    {
                        instance.IsLatest = false;
                    }
                    interactionWorkflowDataContext.ChannelExecutionOfferTemplates.Add(inst);
                    interactionWorkflowDataContext.SubmitChanges();

                    // Read after SubmitChanges, once the new row has been saved.
                    currentActivity.OfferTemplateInstanceID = inst.OfferTemplateInstanceID;

                    // un-serializing the fulfillment activity
                    var deserializedProcessInstance = Deserializor.Deserialize<ProcessInteractionActionInstance>(System.Xml.Linq.XElement.Parse(currentActivity.SerializedInstance));

                    // Database access for the activity block
                    DatabaseConnectionDetails details = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(currentActivity.ClientID, null);

                    // resetting / recreating the work flow instance within the fulfillment activity instance
                    deserializedProcessInstance.Initialise(details);

                    // Only the first action instance is examined; if it is not a channel execution
                    // instance, the serialized instance is not rewritten.
                    var executionInstance = deserializedProcessInstance.ActionInstances[0] as IActionInstanceChannelExecution;
                    if (executionInstance != null)
                    {
                        var channelExecutionAction = executionInstance.ProcessAction as ActionChannelExecution;
                        channelExecutionAction.OfferTemplate = template;
                        channelExecutionAction.OfferID = offer.ID;
                        executionInstance.OfferTemplateInstanceID = currentActivity.OfferTemplateInstanceID.GetValueOrDefault();
                        // The activity is saved with the updated XML before restaging, so the
                        // stored instance matches what gets restaged.
                        currentActivity.SerializedInstance = deserializedProcessInstance.GetXML().ToString(System.Xml.Linq.SaveOptions.None);
                        dbContext.SubmitChanges();
                        executionInstance.RestageOperationalActivity(deserializedProcessInstance);
                    }
                }
            }
        }
    }
    private static ChannelExecutionOfferTemplate GetChannelExecutionOfferTemplate(ISerializor obj, int channelExecutionID, IOfferTemplate template, DateTime lastModifiedDate)
    {
        // Versions come from the offer's storage item, so the row records which offer version it
        // was built from. Initialized is stamped in UTC, like the modification time passed in.
        return new ChannelExecutionOfferTemplate()
        {
            ChannelExecutionID = channelExecutionID,
            OfferID = obj.ID,
            VersionMajor = obj.StorageItem.VersionMajor,
            VersionMinor = obj.StorageItem.VersionMinor,
            TemplateID = template.ID,
            IsLatest = true,
            Initialized = DateTime.UtcNow,
            LastModifiedDate = lastModifiedDate
        };
    }

    private ISerializor GetOffer(nortalia_OperactionalActivity activity)
    {
        PelneRex.Shared.Storage.FileTypeApprovers approversList = PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<PelneRex.Shared.Storage.FileTypeApprovers>(_connectionStrings.OperationDatabase, false);
        StorageDataContext storageContext = new StorageDataContext(_connectionStrings.OperationDatabase);
        // With approval enabled for offers, the latest approved version is preferred, and the
        // current saved version is the fallback when none has been approved.
        if (approversList != null && approversList.IsApprovalEnabled("Offer"))
        {
            return storageContext.GetLatestApprovedSerializorObject(activity.OfferID.Value) ?? storageContext.GetSerializationObject(activity.OfferID.Value, true);
        }
        else
        {
            return storageContext.GetSerializationObject(activity.OfferID.Value, true);
        }
    }
}
