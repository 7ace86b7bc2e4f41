using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Interactions;
using System.Diagnostics;

using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.CustomerEngagement;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.DatabaseObjects;
using System.Reflection;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Resonance.Resources;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Resonance.Process.Triggers;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// This class represents the InteractionWorkflow, which is the backing object for the 
    ///   "Project Flowchart" from the user interface.
    /// This object is serialized to WF XML and saved in the database.
    /// </summary>
    public class InteractionWorkflow :
        CommonObjectBase
    {
        private IWorkflowContainer _interaction;
        private WorkflowAssociation _association;
        private WorkflowAssociation _inputAssociation;
        private ObservableCollection<IInteractionActivity> _activities;
        private bool _completeOnActivityFaiure;
        private bool _IsDetachedFromInputAssociation;

        #region Constructors

        public InteractionWorkflow()
            : base()
        {
            Activities = new ObservableCollection<IInteractionActivity>();
            LastXOMLObjectID = 0;
            _IsDetachedFromInputAssociation = false;
            _completeOnActivityFaiure = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the parent Interaction that this workflow is associated with.
        /// NOTE: As this reference is needed upfront during deserialisation, it is not 
        /// handled in the LoadXML() method.
        /// </summary>
        public IWorkflowContainer Interaction
        {
            get { return _interaction; }
            set
            {
                // Equality short-circuits, so setting the same container again raises no event and
                // does not re-walk the children.
                if (_interaction == value)
                    return;
                _interaction = value;
                RaisePropertyChanged("Interaction");

                // Pass on to child items as well
                if (Activities != null)
                {
                    // Only the top-level activities are given the new container here. Any deeper
                    // propagation is left to the activities themselves.
                    foreach (IInteractionActivity actDummy in Activities)
                        actDummy.Interaction = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the parent WorkflowAssociation that this workflow is associated with.
        /// </summary>
        [ParentSerializorObject()]
        public WorkflowAssociation Association
        {
            get { return _association; }
            set
            {
                if (_association == value)
                    return;
                _association = value;
                RaisePropertyChanged("Association");
            }
        }


        /// <summary>
        /// Gets and sets the input WorkflowAssociation
        /// </summary>
        [SerializorProperty("iA", ResetIDEnabled = false, IsPrimaryReference = false)]
        public WorkflowAssociation InputAssociation
        {
            get { return _inputAssociation; }
            set
            {
                if (_inputAssociation == value)
                    return;
                _inputAssociation = value;
                RaisePropertyChanged("InputAssociation");

                // Validation is refreshed on every change, including a change to null.
                ValidationStateChanged();

                // Pass on to all children
                if (InputAssociation == null &&
                    Activities != null)
                {
                    foreach (IInteractionActivity actDummy in Activities)
                        actDummy.OnDataInputRemoval();
                }
            }
        }


        /// <summary>
        /// Gets and sets a list of activities contained with this workflow.
        /// Typically this will be a single email activity or a map file activity.
        /// </summary>
        [SerializorProperty("act", PropogateSaveStatus = true)]
        public ObservableCollection<IInteractionActivity> Activities
        {
            get { return _activities; }
            set
            {
                if (_activities == value)
                    return;
                // The handler is moved from the old collection to the new one. This keeps a
                // replaced collection from still raising validation changes or assigning Workflow.
                if (_activities != null)
                {
                    _activities.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_Activities_CollectionChanged);
                }
                _activities = value;
                if (_activities != null)
                {
                    _activities.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_Activities_CollectionChanged);
                }
                RaisePropertyChanged("Activities");
            }
        }

        /// <summary>
        /// Below the top object the serializor walks no collection, so the activities are added to
        /// the shared objects here, with theirs: the XML of an association or an interaction that
        /// holds this workflow then holds its activities, not references to nothing.
        /// </summary>
        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            base.GetSharedObjects(objects, param, isTopObject);
            if (!isTopObject && Activities != null)
            {
                foreach (var activity in Activities)
                {
                    activity.GetSharedObjects(objects, new Dictionary<string, object>(), false);
                    objects.AddObject(activity, new Dictionary<string, object>());
                }
            }
        }

        [SerializorProperty("cF")]
        public bool CompleteOnActivityFaiure
        {
            get { return _completeOnActivityFaiure; }
            set
            {
                if (_completeOnActivityFaiure == value)
                    return;
                _completeOnActivityFaiure = value;
                RaisePropertyChanged("CompleteOnActivityFaiure");
            }
        }

        public override void BeforeSave()
        {
            base.BeforeSave();

            // Pass on to all children
            if (_activities != null)
            {
                foreach (IInteractionActivity actDummy in _activities)
                {
                    actDummy.BeforeSave();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Iterates through the workflow, returning all activities of the specified type.
        /// Will include nested activities within action activities and optional activities.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<T> GetActivities<T>()
        {
            return GetActivities<T>(null);
        }

        /// <summary>
        /// Iterates through the workflow, returning all activities of the specified type.
        /// Will include nested activities within action activities and optional activities.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<T> GetActivities<T>(IInteractionActivity stopAtActivity)
        {
            List<T> returnList = new List<T>();
            foreach (IInteractionActivity actDummy in this.Activities)
            {
                if (actDummy is T)
                    returnList.Add((T)actDummy);
                // The stop activity itself is still included when it matches T, but its
                // descendants are not searched. A null argument searches the whole tree.
                if (actDummy != stopAtActivity)
                    returnList.AddRange(actDummy.GetActivities<T>(stopAtActivity));
            }
            return returnList;
        }

        public List<IFulfillmentActivity> GetFulfillmentActivities()
        {
            List<IFulfillmentActivity> returnList = new List<IFulfillmentActivity>();

            // An activity that is both IActionActivity and BroadcastActivity would have its
            // fulfillment activities added twice.
            foreach (IActionActivity act in GetActivities<IActionActivity>())
            {
                returnList.AddRange(act.FulfillmentActvities);
            }
            foreach (BroadcastActivity act in GetActivities<BroadcastActivity>())
            {
                returnList.AddRange(act.FulfillmentActvities);
            }
            return returnList;
        }

        /// <summary>
        /// Refreshes the validation state and assigns this workflow to newly added activities
        /// </summary>
        void _Activities_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ValidationStateChanged();
            // NewItems is null for removals and resets. Validation still refreshes for those
            // changes, but no Workflow is assigned.
            if (e.NewItems != null)
            {
                foreach (object o in e.NewItems)
                {
                    if (o is IInteractionActivity)
                        (o as IInteractionActivity).Workflow = this;
                }
            }
        }

        /// <summary>
        /// Checks if an IInteractionActivity can be added to this workflow
        /// Checks that all activities are unassigned to a trigger or that they are assigned to this trigger
        /// Checks that all activities are queue Activities if the trigger is queue-based
        /// </summary>
        /// <param name="activity">the activity to check</param>
        /// <param name="message">an appropriate error message, if applicable</param>
        /// <returns>bool, true if the activity can be added</returns>
        public bool CanAddActivity(IInteractionActivity activity, out string message)
        {
            // Trigger-type rules apply only when the workflow sits under an association with a
            // trigger. With no trigger, the check goes straight to the recursive association
            // check. Queue activities and queue listeners (TriggerOperational) must pair both
            // ways. An activity that already has a ParentActivity is refused, because it cannot
            // also be a root of this workflow.
            if (Association != null && Association.Trigger != null)
            {
                if (activity is OperationalTriggerActivity && !(Association.Trigger is TriggerOperational))
                {
                    message = "Queue activities can only be attached to queue listeners";
                    return false;
                }
                if (Association.Trigger is TriggerOperational && !(activity is OperationalTriggerActivity))
                {
                    message = "Only queue activities can be attached to queue listeners";
                    return false;
                }
                if (activity.ParentActivity != null)
                {
                    message = "The activity is already connected to a different activity";
                    return false;
                }
            }
            return CanAddToAssociation(activity, out message);
        }

        /// <summary>
        /// Recursively checks if an IInteractionActivity can be added to this workflow
        /// Checks that all activities are unassigned to a trigger or that they are assigned to this trigger
        /// </summary>
        /// <param name="activity">the activity to check</param>
        /// <param name="message">an appropriate error message, if applicable</param>
        /// <returns>bool, true if the activity can be added</returns>
        public bool CanAddToAssociation(IInteractionActivity activity, out string message)
        {
            // With no association there is nothing to conflict with, so any activity is allowed
            // and the message is empty.
            if (Association == null)
            {
                message = string.Empty;
                return true;
            }
            // An activity whose workflow has no association yet is accepted. Only a different,
            // non-null association blocks it.
            if (activity.Workflow != null
                && activity.Workflow.Association != null
                && activity.Workflow.Association != Association)
            {
                message = "The activity already belongs to a different workflow";
                return false;
            }
            // Interactive activities are refused under a recurring trigger. The wording of the
            // message depends on whether the parent is an EngagementGroup, but the rule is the
            // same.
            if (activity is InteractiveDataflowActivity && Association.Trigger != null && Association.Trigger is TriggerRecurrence)
            {
                if (Interaction != null && Interaction is EngagementGroup)
                    message = "An interactive activity cannot be used with an On Event activity";
                else
                    message = "An interactive activity cannot be used with a recurring trigger";
                return false;
            }
            message = string.Empty;
            // The check recurses into every child. The first child that fails supplies the
            // message, and the remaining children are not checked.
            foreach (IInteractionActivity child in activity.Activities)
            {
                string childMessage;
                if (!CanAddToAssociation(child, out childMessage))
                {
                    message = childMessage;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds an activity to the provided action activity, updating the Interaction in the process.
        /// </summary>
        public void AddActivity(IInteractionActivity activity)
        {
            // Adding is idempotent. An activity that is already present is not re-added,
            // re-initialised or re-notified.
            if (Activities.Contains(activity))
                return;

            // Update dirty state
            activity.Workflow = this;

            // Move it between orphaned activity store
            if (Interaction != null)
            {
                // The activity is taken out of the parent's orphan store before it joins this
                // workflow, so it is never held in both places. AddActivity and DetachActivity
                // keep this in step in opposite directions.
                Interaction.RemoveOrphanedActivity(activity);
                activity.Interaction = Interaction;
            }

            // Add it
            Activities.Add(activity);

            // Update activity
            activity.PerformPostAddIntialisation(false);

            // Downstream associations that take this one as input must revalidate, because the set
            // of action activities feeding them has changed.
            OnChangeToAssociationInputs(activity);
        }

        /// <summary>
        /// Recursively checks workflow and activities for any containing
        /// the specified type - usefull for alerting the user
        /// to incompatible flowchart designs
        /// </summary>
        public bool ContainsActivityType(Type activityType)
        {
            foreach (IInteractionActivity activity in Activities)
            {
                if (ContainsActivityType(activity, activityType))
                    return true;
            }
            return false;
        }

        /// <recursion>
        /// Recursively checks activities for any containing the 
        /// specified type 
        /// </recursion>
        private bool ContainsActivityType(IInteractionActivity activity, Type activityType)
        {
            if (activity.GetType() == activityType)
                return true;

            foreach (IInteractionActivity childActivity in activity.Activities)
            {
                if (ContainsActivityType(childActivity, activityType))
                    return true;
            }

            return false;
        }

        public void DetachActivity(IInteractionActivity activity)
        {
            try
            {
                // Matching is by ID, not by reference. The instance removed and orphaned is the
                // one held in the collection, which may differ from the argument.
                IEnumerable<IInteractionActivity> activities =
                    Activities.Where(act => act.ID == activity.ID);
                if (activities.Any())
                {
                    activity = activities.First();
                    Activities.Remove(activity);
                    // The detached activity loses its data input before it goes to the orphan
                    // store, so an orphan never keeps a stale input.
                    activity.OnDataInputRemoval();
                    if (Interaction != null)
                    {
                        Interaction.AddOrphanedActivity(activity);
                    }

                    OnChangeToAssociationInputs(activity);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Unlike DetachActivity, this neither orphans the activity, clears its input, nor notifies
        /// downstream associations.
        /// </summary>
        public void DeleteActivity(IInteractionActivity activity)
        {
            try
            {
                IEnumerable<IInteractionActivity> activities = Activities.Where(act => act.ID == activity.ID);
                if (activities.Any())
                {
                    activity = activities.First();
                    Activities.Remove(activity);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Called when the activity is being detached from one association but not
        /// re-attached to another.
        /// </summary>
        public void OnActivityDetached(IInteractionActivity activity)
        {
            // Handle activities of type operation, removing them from
            // any waiting-for-done triggers. Order can never be none
            // for a complete-and-un-associated operation.
            if (activity is IActionActivity
                || activity is OperationalTriggerActivity)
            {
                // Only associations whose InputAssociation is this one are touched, because their
                // TriggerActivityState lists and fulfillment inputs can refer to the detached
                // activity.
                if (Interaction != null)
                {
                    foreach (WorkflowAssociation otherAssociation in Interaction.WorkflowAssociationsCollection)
                    {
                        if (otherAssociation.Workflow != null
                            && otherAssociation != Association
                            && otherAssociation.InputAssociation == Association)
                        {
                            // It needs to be removed from the activity collection
                            if (otherAssociation.Trigger != null
                                && otherAssociation.Trigger is TriggerActivityState)
                            {
                                TriggerActivityState state = otherAssociation.Trigger as TriggerActivityState;
                                if (state.Activities.Contains(activity))
                                    state.Activities.Remove(activity);
                            }

                            // Inform the other workflow
                            otherAssociation.Workflow.ValidationStateChanged();

                            foreach (var act in otherAssociation.Workflow.Activities)
                            {
                                // Remove references to this activity
                                if (act is IDataflowInputs)
                                {
                                    IDataflowInputs opInput = act as IDataflowInputs;
                                    if (opInput.FulfillmentInputs != null)
                                    {
                                        // Inputs are matched by WorkflowActivityID equal to the
                                        // activity ID. ToList takes a snapshot, so removing items
                                        // inside the loop does not change the sequence being
                                        // enumerated.
                                        if (opInput.FulfillmentInputs.Where(fI => fI.InputFulfillmentActivity != null && fI.InputFulfillmentActivity.WorkflowActivityID == activity.ID).Any())
                                        {
                                            // Remove inputs
                                            foreach (FulfillmentInput input in opInput.FulfillmentInputs.Where(fI => fI.InputFulfillmentActivity != null && fI.InputFulfillmentActivity.WorkflowActivityID == activity.ID).ToList())
                                                opInput.FulfillmentInputs.Remove(input);
                                        }
                                    }

                                    // Inform activities
                                    act.RaiseActivityOnlyValidationChange();
                                }
                            }
                        }
                    }
                }
            }

            // A detached offer is also removed from any decision activity's test offers, so no
            // decision points at an offer that is no longer attached.
            if (activity is OfferActivity)
            {
                List<DecisionActivity> decnsActivity = this.GetActivities<DecisionActivity>();
                for (int i = 0; i < decnsActivity.Count; i++)
                {
                    TestOfferActivity testOffer = decnsActivity[i].TestOfferActivities
                                                .Where(tOA => tOA.OfferActivity == activity).FirstOrDefault();
                    if (testOffer != null)
                    {
                        decnsActivity[i].TestOfferActivities.Remove(testOffer);
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets a flag indicating if the workflow has been detached from its input
        /// association (potentially reinstated via undo)
        /// </summary>
        [SerializorProperty("iDFI")]
        public bool IsDetachedFromInputAssociation
        {
            get { return _IsDetachedFromInputAssociation; }
            set
            {
                if (_IsDetachedFromInputAssociation == value)
                    return;

                _IsDetachedFromInputAssociation = value;

                // Update to target activities
                if (_IsDetachedFromInputAssociation)
                {
                    foreach (IInteractionActivity childActivity in Activities)
                        childActivity.OnDataInputRemoval();
                }
            }
        }

        /// <summary>
        /// For preferences and a couple of other activities, they need to be aware of changes in the
        /// kind-of input they have.
        /// </summary>
        /// <param name="activity"></param>
        public void OnChangeToAssociationInputs(IInteractionActivity activity)
        {
            // When a listener's activity don is added to a workflow that is attached back to a listener, that listener
            // needs to have its filters updated.
            if (activity is IActionActivity && Interaction != null)
            {
                foreach (WorkflowAssociation otherAssociation in Interaction.WorkflowAssociationsCollection)
                {
                    if (otherAssociation.Workflow != null
                        && otherAssociation != Association
                        && otherAssociation.InputAssociation == Association)
                    {
                        otherAssociation.Workflow.ValidationStateChanged();

                        foreach (IInteractionActivity act in otherAssociation.Workflow.Activities)
                            act.RaiseActivityOnlyValidationChange();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the next available object index.  Workflow XOMLs need to have an x:fieldname for 
        /// all atom-level elements. For some atoms composed of many little atoms (like conditions)
        /// these x:fieldnames will clash into each other. This method uses a sequencing approach to
        /// always return another (unused) fieldname.
        /// </summary>
        public string GetNextXOMLName()
        {
            // The counter is persisted as "ni", so names stay unique across saves. For example,
            // LastXOMLObjectID 4 gives "rp_int_activity5" and leaves the counter at 5. Resetting
            // it could reuse names that are already in the saved XOML.
            LastXOMLObjectID += 1;
            return "rp_int_activity" + LastXOMLObjectID.ToString();
        }

        [SerializorProperty("ni")]
        public Int32 LastXOMLObjectID { get; set; }

        public void UpdateBeforeExecute(Dictionary<string, object> updateParameters)
        {
            foreach (IInteractionActivity activity in Activities)
                activity.UpdateBeforeExecute(updateParameters);
        }

        public static string InteractionWorkflowTypeName { get { return "InteractionWorkflow"; } }
        public static XNamespace WorkflowLibraryNamespace { get { return "http://schemas.microsoft.com/winfx/2006/xaml/workflow"; } }
        public static XNamespace InteractiveLibraryNamespace { get { return "clr-namespace:PelneRex.Resonance.InteractiveLibrary;Assembly=PelneRex.Resonance.InteractiveLibrary"; } }
        public static XNamespace StandardWorkflowNamespace { get { return "http://schemas.microsoft.com/winfx/2006/xaml"; } }

        public void ExecutionInitialisation(int currentWave)
        {
            foreach (IInteractionActivity activity in Activities)
                activity.ExecutionInitialisation(currentWave);
        }

        public ExecutionPlan GetExecutionPlan(
            Guid triggerID,
            TriggerPrioritizationSettings prioritizationSettings)
        {
            try
            {
                ExecutionPlan plan = new ExecutionPlan()
                {
                    ID = triggerID,
                    CompleteOnFailure = _completeOnActivityFaiure,
                    PrioritizationSettings = prioritizationSettings,
                };
                // Set final command
                plan.FinalCommand = new WorkflowTidyUpCommand()
                {
                    PlanInstanceID = plan.InstanceID,
                    PlanID = triggerID,
                };

                // The initial commands are the starting point for the execution
                // plan
                foreach (IInteractionActivity activity in Activities)
                {
                    // Interactive activities and their interactive children each
                    // supply their own command object
                    if (activity is InteractiveDataflowActivity)
                    {
                        List<InteractiveDataflowActivity> nodes = [
                            activity as InteractiveDataflowActivity
                        ];
                        nodes.AddRange(activity.GetChildInteractiveActivities());

                        foreach (var node in nodes)
                        {
                            ICommandObject cmd = node.GetCommandObject();
                            plan.CommandObjects.Add(cmd);
                            plan.InitialCommands.Add(node.CommandID);
                        }
                    }
                    // Otherwise just convert the activity using its interactions
                    else if (activity is not OperationalTriggerActivity)
                    {
                        plan.InitialCommands.Add(activity.CommandID);
                        activity.BuildExecutionPlan(plan);
                    }
                    // Queue activities pass on their child activities
                    else
                    {
                        foreach (var act in activity.Activities)
                        {
                            plan.InitialCommands.Add(act.CommandID);
                            act.BuildExecutionPlan(plan);
                        }
                    }
                } // EACH INITIAL ACTIVITY

                // Return plan
                return plan;

            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so callers still see it and no partial
                // plan is returned.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, PelneRex.Shared.Serialization.SharedSerializedObjectList SharedObjects)
        {
            // Base deserialisation runs first so that Activities is filled before each child is
            // given its post-load initialisation.
            base.LoadXML(elemRoot, param, SharedObjects);

            // Developer note: LoadXML has limitations. Use PerformPostDeserializationIntialisation()
            // for post-deserialization changes.
            foreach (IInteractionActivity activity in Activities)
                activity.PerformPostDeserializationIntialisation();
        }
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> _validationIssues = new List<string>();
                if (Activities.Count == 0)
                {
                    _validationIssues.Add(ValidationIssue.WorkflowHasNoConfiguredActivities());
                }
                else
                {
                    foreach (var act in Activities)
                    {
                        // One missing stop activity is enough to record the issue. The loop breaks
                        // so the issue is reported only once.
                        if (!act.HasStopActivities)
                        {
                            _validationIssues.Add(ValidationIssue.WorkflowEndpointSNotConfiguredCorrectly());
                            break;
                        }
                    }

                    bool hasUniqueNames = true;
                    // The list is shared across all root activities, so names must be unique
                    // across the whole workflow and not only within one branch.
                    List<string> encounteredNames = [];
                    foreach (var act in Activities)
                    {
                        hasUniqueNames = act.HasUniqueNames(encounteredNames);
                        if (!hasUniqueNames)
                            break;
                    }

                    foreach (var act in Activities)
                    {
                        // This is reported only when there is no input association and the action
                        // activity cannot run without inputs. It too is reported once.
                        if (act is IActionActivity
                            && InputAssociation == null
                            && !((IActionActivity)act).SupportsNoInputs)
                        {
                            _validationIssues.Add(ValidationIssue.FulfillmentActivitiesCannotBeConnectedDirectlyToATrigger());
                            break;
                        }
                    }

                    if (!hasUniqueNames)
                    {
                        _validationIssues.Add(ValidationIssue.WorkflowActivityNamesMustBeUnique());
                    }


                    foreach (IInteractionActivity iactivity in Activities)
                    {
                        _validationIssues.AddRange(iactivity.ValidationIssues);
                    }
                }

                return _validationIssues;
            }
        }

        private bool HasUniqueNames(IInteractionActivity activity, List<string> names)
        {
            // Comparison trims and lower-cases the name, so "Send " and "send" count as
            // duplicates. A null Name would throw here.
            if (names.Contains(activity.Name.Trim().ToLower()))
            {
                return false;
            }
            else
            {
                names.Add(activity.Name.Trim().ToLower());
            }

            foreach (var child in activity.Activities)
            {
                if (!HasUniqueNames(child, names))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// One dictionary is filled by every root activity, keyed by activity Guid.
        /// </summary>
        public Dictionary<Guid, IActivityInfo> GetAllActivityInfos(WorkflowInstanceStatus defaultStatus, int workflowAssociationInstanceID, bool isSandBox)
        {
            Dictionary<Guid, IActivityInfo> dictionary = [];

            foreach (var act in Activities)
            {
                act.GetAllActivityInfos(dictionary, defaultStatus, workflowAssociationInstanceID, isSandBox);
            }

            return dictionary;
        }

        public IInteractionActivity GetActivity(Guid activityID)
        {
            // The search is depth-first over the roots. The first match wins, and the result is
            // null when the ID is not found.
            foreach (var act in Activities)
            {
                var found = act.GetActivity(activityID);
                if (found != null)
                    return found;
            }
            return null;
        }

        public override void ResetID()
        {
            // Only this workflow's own ID is regenerated. Child activities keep their IDs.
            base.ID = Guid.NewGuid();
        }

        public void PopulateReportTables(PelneRex.Shared.DataModels.Reporting.rep_WorkflowAssociation repWflow, string operationalConnectionString)
        {
            try
            {
                foreach (IInteractionActivity activity in Activities)
                {
                    // A failure in one activity is logged and the loop moves on, so the other
                    // activities still populate their reporting tables.
                    try
                    {
                        activity.PopulateReportingTables(repWflow, operationalConnectionString);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Error populating activity reporting tables", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public void BuildSummaryResults(SummaryResults summaryResults, string operationalConnectionString)
        {
            try
            {
                // Unlike reporting, the first failing activity here stops the build and the
                // exception is rethrown after logging.
                foreach (IInteractionActivity activity in Activities)
                {
                    activity.BuildSummaryResults(summaryResults, operationalConnectionString);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public void UpdateSeedGroups(SeedGroups seedGroups)
        {
            try
            {
                // As with summary results, the first failure is logged and rethrown, and the
                // remaining activities are skipped.
                foreach (IInteractionActivity activity in Activities)
                {
                    activity.UpdateSeedGroups(seedGroups);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion
    }

}
