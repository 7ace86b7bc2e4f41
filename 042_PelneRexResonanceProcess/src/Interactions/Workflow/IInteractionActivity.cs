using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Represents the plumbing interface for all activities that appear on an interaction.
    /// </summary>
    public interface IInteractionActivity : IValidation, INotifyPropertyChanged, IPersistanceObject, IInteractionWorkflowProperty, ISerializor, IFileMetaAssociation, IValidateDatabaseObjects // needed by UI.
    {
        /// <summary>
        /// The command ID for this activity.
        /// </summary>
        Guid CommandID { get; set; }

        /// <summary>
        /// Return the subsystem command object.
        /// </summary>
        /// <param name="plan"></param>
        /// <returns></returns>
        ICommandObject BuildExecutionPlan(ExecutionPlan plan);

        /// <summary>
        /// Retrieve a subsystem command object used to simply test the command object. Used from the UI only.
        /// </summary>
        /// <returns></returns>
        ICommandObject GetCommandObject();

        /// <summary>
        /// The child activities of this activity. If this is an interaction (ie the top level container) this collection contains the root node activities of the workflow.
        /// </summary>
        ObservableCollection<IInteractionActivity> Activities { get; set; }

        /// <summary>
        /// Used to provide any federation info in updateparameters. This call must only be made prior to an execute Activity call, but after all values have been placed into updateParameters.
        /// </summary>
        /// <param name="updateParameters"></param>
        void UpdateBeforeExecute(Dictionary<String, Object> updateParameters);

        /// <summary>
        /// The system name for this activity.
        /// </summary>
        string SystemName { get; set; }

        /// <summary>
        /// The workflow that this activity is attached to.
        /// </summary>
        InteractionWorkflow Workflow { get; set; }

        /// <summary>
        /// The interaction this activity is attached to.
        /// </summary>
        IWorkflowContainer Interaction { get; set; }

        /// <summary>
        /// Check to see if this actvity can support adding the provided activity as a child activity.
        /// </summary>
        /// <param name="activity">The proposed child activity.</param>
        /// <param name="message">An optional message returned, providing a reason as to why the child activity cannot be added.</param>
        /// <returns></returns>
        bool CanAddActivity(IInteractionActivity activity, out string message);

        /// <summary>
        /// Check to see if the parent is OK with receiving a child activity when the activity might be nested inside another activity.
        /// Useful for passthroughs.
        /// </summary>
        /// <param name="activity">The proposed child activity.</param>
        /// <param name="isNestedActivity"></param>
        /// <param name="message">An optional message returned, providing a reason as to why the child activity cannot be added.</param>
        /// <returns></returns>
        bool CanAddActivity(IInteractionActivity activity, bool isNestedActivity, out string message);

        /// <summary>
        /// Used when adding an activity to a parent (this). This method can perform any plumbing stuff to ensure correctness.
        /// </summary>
        /// <param name="activity"></param>
        void AddActivity(IInteractionActivity activity);

        /// <summary>
        /// Used when detaching an activity from a parent.
        /// </summary>
        /// <param name="activity"></param>
        void DetachActivity(IInteractionActivity activity);

        /// <summary>
        /// Delete the provided child activity, performing the relevant plumbing.
        /// </summary>
        /// <param name="activity"></param>
        void DeleteActivity(IInteractionActivity activity);

        /// <summary>
        /// Return any child activities that are of type InteractiveDataflowActivity.
        /// Expect to lze deprecated.
        /// </summary>
        /// <returns></returns>
        List<InteractiveDataflowActivity> GetChildInteractiveActivities();

        /// <summary>
        /// The parent activity (may be null) if this activity is attached to the interaction (root).
        /// </summary>
        IInteractionActivity ParentActivity { get; set; }

        /// <summary>
        /// This suite of properties all provide a way to access a parent activity when the activity hierarchy is complex (i.e. may have multiple levels of nesting).
        /// If any ancestor has one of these types it will be returned.  If more than one exists, the first one found from the immediate parent upwards will be returned.
        /// </summary>
        IDataFlowActivity ParentDataflow { get; }
        /// <summary>
        /// Resolved like ParentDataflow: the nearest ancestor of the matching type is returned,
        /// searching from the immediate parent upwards.
        /// </summary>
        IAudience ParentDataflowTemplate { get; }
        /// <summary>
        /// Nearest ancestor that is a fulfillment activity container, if any; the search stops at
        /// the first match found.
        /// </summary>
        IFulfillmentActivityContainer ParentFulfillmentActivity { get; }
        /// <summary>
        /// Typed only as IInteractionActivity, so callers cannot tell a passthrough apart by type
        /// and must rely on this property to find it.
        /// </summary>
        IInteractionActivity ParentPassThroughActivity { get; }

        /// <summary>
        /// This suite of properties all provide a way to get all activities that are of a certain type.
        /// If this activity has this type, it will be provided, together with any offspring.
        /// </summary>
        void BuildInteractiveList(List<Guid> interactiveIDs);

        /// <summary>
        /// Makes any data initialisations based upon the execution context, to ready the activity for execution.
        /// </summary>
        /// <param name="currentWave"></param>
        void ExecutionInitialisation(Int32 currentWave);

        /// <summary>
        /// Returns true if the activity expects any inputs from upstream activities or dataflows.
        /// </summary>
        bool HasDataflowInputs { get; }

        /// <summary>
        /// Returns a collection of valid inputs the activity/interaction avaiable from upstream steps or flows. This must only return valid inputs.
        /// </summary>
        /// <returns></returns>
        ObservableCollection<DataflowInput> GetDataflowInputs();

        /// <summary>
        /// Return a collection of DataFlowInput objects that represent the list of outputs from this activity/interaction that can be used downstream.
        /// </summary>
        /// <returns></returns>
        ObservableCollection<DataflowInput> GetActivityOutputsAsInputs();

        /// <summary>
        /// Return all available state fulfillment inputs.
        /// </summary>
        /// <returns></returns>
        List<FulfillmentInput> GetAvailableFulfillmentInputs();

        /// <summary>
        /// Returns true if this activity uses low level dataflow connections to service is inputs.
        /// </summary>
        bool HasFulfillmentInputs { get; } // false for segments and events, true for processing activities.

        /// <summary>
        /// Returns true if there are any activities within the workflow of type StopActivity, false otherwise.
        /// </summary>
        bool HasStopActivities { get; }

        /// <summary>
        /// Returns true if this interaction (workflow) has one or more activities in a chain that consume one or more outputs from a fulfillment activity.
        /// </summary>
        bool HasChainedFulfillmentActivities { get; }

        /// <summary>
        /// Populate the provided structure with the relevant metadata for this activity and for all of its offspring.
        /// </summary>
        /// <param name="activities"></param>
        /// <param name="defaultStatus"></param>
        /// <param name="workflowAssociationInstanceID"></param>
        void GetAllActivityInfos(Dictionary<Guid, IActivityInfo> activities, WorkflowInstanceStatus defaultStatus, Int32 workflowAssociationInstanceID, Boolean isSandBox);

        /// <summary>
        /// Returns an instance of an IActivityInfo subtype that contains the information required in the relevant status table to store
        /// the passed failure information.
        /// </summary>
        /// <returns></returns>
        IActivityInfo GetFailedStatusUpdateInfo();

        /// <summary>
        /// Returns true if this activity is capable of acting as an ending point to a workflow. This is capable of being true if the activity has not been attached to an instance (workflowassociation) yet.
        /// </summary>
        Boolean IsEndActivity { get; }
        /// <summary>
        /// Returns true if this activity is able to be an end activity when valid. At this point this is defined as not being within a nested dataflow.
        /// </summary>
        Boolean IsValidEndActivity { get; }

        /// <summary>
        /// True is this is a recurring workflow but only has one instance in the exeuction list.  i.e. recurring interaction but one of sleep activity pair.
        /// </summary>
        /// <returns></returns>
        Boolean IsSingleInstanceRecurringWorkflow { get; }

        /// <summary>
        /// Return the matching child activity if it exists. This method returns any offspring of this instance as well.
        /// </summary>
        /// <param name="activityID"></param>
        /// <returns></returns>
        IInteractionActivity GetActivity(Guid activityID);

        /// <summary>
        /// Returns true if child activities are allowed.
        /// </summary>
        bool AreChildrenAllowed { get; }

        /// <summary>
        /// Retrieve any offspring that can be cast to the provided type, recursively.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        List<T> GetActivities<T>();

        /// <summary>
        /// Retrieve any offsprings that can be cast to the provided type,  recursively, stopping at a nominated child activity. Nominated activity will not be traversed, but the nominated may be returned.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="stopAtActivity">This activity is return provided it is not of type T. Any children are ignored.</param>
        /// <returns></returns>
        List<T> GetActivities<T>(IInteractionActivity stopAtActivity);

        /// <summary>
        /// Retrieve any ancestors from the nearest one, to eventually the interaction itself. If any are found of type T they are provided, otherwise the returned collection is empty.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        List<T> GetAncestorActivities<T>();

        /// <summary>
        /// This method is primarily used to build a summary table for use with dashboard reporting and summary data. This is called for an entire tree/subtree so that all in flight data
        /// can be packaged up neatly.
        /// </summary>
        /// <param name="repWflow"></param>
        /// <param name="operationalConnectionString"></param>
        void PopulateReportingTables(rep_WorkflowAssociation repWflow, String operationalConnectionString);

        /// <summary>
        /// This method is primarily used to build a summary table for use with dashboard reporting and summary data. It is called once per activity so that the activity can persist any
        /// required summary data. The collection of type SummaryResult lists any notable/important numeric results specifically for rendering of the workflow visualising control, and for general
        /// summary to the end user in various analysis reports at a high level.
        /// </summary>
        /// <param name="summaryResults"></param>
        /// <param name="operationalConnectionString"></param>
        void BuildSummaryResults(SummaryResults summaryResults, String operationalConnectionString);

        /// <summary>
        /// Perform any post construction initialisation after this object has been instantiated and connected to an interaction.
        /// </summary>
        /// <param name="isPreAttached"></param>
        void PerformPostAddIntialisation(Boolean isPreAttached);

        /// <summary>
        /// Perform any post construction intialisation after an instance has been deserialized.
        /// </summary>
        void PerformPostDeserializationIntialisation();

        /// <summary>
        /// During post copy processing, a number of IDs need to be updated in this activity.
        /// </summary>
        /// <param name="idLookup"></param>
        void PerformPostCopyIDReferenceUpdate(Dictionary<Guid, Guid> idLookup);

        /// <summary>
        /// Check this property on an activity to determine if it is interactive. Used by event listeners to determine what triggers should be associated with an activity.
        /// </summary>
        Boolean IsInteractive { get; }

        /// <summary>
        /// Performed when a user removes a dataflow input from a segment activity. This method ensures that any interactive activities otherwise impacted are updated.
        /// </summary>
        void OnDataInputRemoval();

        /// <summary>
        /// Notify the activity when the audience has been changed, and therefore has an interactive xref change.
        /// </summary>
        void OnParentAudienceChanged();

        /// <summary>
        /// Provide fulfillment activities with their context and list of actvities/states.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="activities"></param>
        void SetOfferContext(OfferContext context, List<IInteractionActivity> activities);

        /// <summary>
        /// Ger the terminating activity for a workflow. This method allows an activity to determine its terminator, which is useful if the terminator activity is nested. Most stop activities will override
        /// this method to otherwise return a value of null so that the workflow actual end is the terminator. But for nested child workflows (like passthrought) a terminator may not be the ultimate end.
        /// </summary>
        /// <returns></returns>
        IInteractionActivity GetLastActivity();

        /// <summary>
        /// True if this activity exports any asset outputs.
        /// </summary>
        Boolean HasAssetOutputs { get; }

        /// <summary>
        /// Returns a collection of strings that represent any validation issues with this activity as a standalone unit, not taking into account any wider workflow scope.
        /// </summary>
        List<string> ActivityOnlyValidationIssues { get; }

        /// <summary>
        /// TRUE if the activity is valid when limited to any validation specific to this activity only, not taking into account any wider workflow scope.
        /// </summary>
        Boolean IsActivityOnlyValid { get; }

        /// <summary>
        /// True if the activity acts as a pass input (i.e. pass input, may going past and export inputs, or just passing them through).
        /// </summary>
        Boolean IsPassInputActivity { get; }

        /// <summary>
        /// Fire OnSelfValidationChanged event.
        /// </summary>
        void RaiseActivityOnlyValidationChange();

        /// <summary>
        /// Database ID for recurring scheduling. Only settable once on insert db, whereupon it is marked readonly.
        /// </summary>
        Nullable<Guid> DatabaseID { get; }

        /// <summary>
        /// All parameters available to this activity (defined by type) via this activity and all ancestors.
        /// </summary>
        ParameterList<IParameter>? Parameters { get; }

        /// <summary>
        /// Due to merge of schedule v1, we need to look for seeds and update all occurrances.
        /// </summary>
        void UpdateSeedGroups(SeedGroups seedGroups);

        /// <summary>
        /// Test if the activity conflicts with any of the names in the list. Alos test any child activities.
        /// </summary>
        /// <returns></returns>
        bool HasUniqueNames(List<string> names);

        /// <summary>
        /// Separate from ParentActivity so the UI can resolve a display parent that may differ from
        /// the structural parent.
        /// </summary>
        IInteractionActivity GetUIParentActvity();
    }

    /// <summary>
    /// Control various output seed group distribution modes at activity level.
    /// </summary>
    public enum OutputSeedGroupDistributionMode
    {
        /// <summary>
        /// Seed groups are assigned by hand and none are applied automatically.
        /// </summary>
        Manual,
        /// <summary>
        /// Each output receives every seed group, so one seed can appear in several outputs.
        /// </summary>
        ApplySeedGroupsToEachOutput,
        /// <summary>
        /// Seeds are split across outputs instead of copied, so each output receives only part of
        /// them.
        /// </summary>
        DistributeSeedsBetweenOutputs,
    }

    /// <summary>
    /// Binds one channel dataflow to an optional database rule filter and the seed groups sent with
    /// that channel.
    /// </summary>
    public interface IOfferChannel : ISerializor, IValidation, INotifyPropertyChanged, IPersistanceObject, IFileMetaAssociation
    {
        /// <summary>
        /// The instantiation of the channel.
        /// </summary>
        IChannelDataflow Channel { get; set; }

        /// <summary>
        /// Rule that narrows the records passed to the channel.
        /// </summary>
        IDatabaseRule Filter { get; set; }

        /// <summary>
        /// Observable so that bound UI controls are notified when seed groups are added or removed.
        /// </summary>
        ObservableCollection<SeedGroup> SeedGroups { get; set; }
    }
}
