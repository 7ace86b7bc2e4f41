/*
 * Fires a workflow when chosen activities of another workflow's instance, the input association,
 * reach a configured run state. The StateTrigger and IsDataIndependent setters each record an undo
 * action before storing the new value and raising a change notice. Edits to the Activities
 * collection mark the trigger as edited and re-run validation. CanExecute reads the input
 * instance's status from the operation database, keeps only the chosen activities that have a
 * status entry, and applies the StateTrigger rule to them. When the input association changes, the
 * selection is rebound by ID to the new workflow's activity objects, and IsDataIndependent sets
 * IsDetachedFromInputAssociation on the associated workflow.
 */
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Triggers
{
    public class TriggerActivityState : TriggerBase
    {
        /// <summary>
        /// Starts with an empty activity list, the all-completed rule and a trigger that is not
        /// data-independent, and sets each through its property setter; the Activities setter
        /// initializes the new collection and subscribes to its changes.
        /// </summary>
        public TriggerActivityState()
            : base(eTriggerType.ActivityState)
        {
            Activities = new UndoRedoCollection<IInteractionActivity>();
            StateTrigger = eWorkflowStateTrigger.OnAllCompleted;
            IsDataIndependent = false;
        }

        #region Properties

        public override string SubTypeName
        {
            get
            {
                return "Activity State";
            }
        }

        /// <summary>
        /// Firing depends on activity state rather than a clock, so no scheduled time is ever
        /// reported.
        /// </summary>
        public override DateTime? NextScheduledTrigger
        {
            get
            {
                return null;
            }
        }

        private eWorkflowStateTrigger _stateTrigger;

        [SerializorProperty("stT")]
        public eWorkflowStateTrigger StateTrigger
        {
            get
            {
                return _stateTrigger;
            }
            set
            {
                // Returning on an unchanged value means no undo entry and no change notice is
                // produced for an assignment that changes nothing.
                if ((_stateTrigger == value))
                {
                    return;
                }

                // The undo record holds the old and new values plus a lambda that writes back
                // through this setter, so undo and redo re-apply the value through StateTrigger.
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<eWorkflowStateTrigger>(WorkflowAssociation?.Name, "activity state behavior", (x) => this.StateTrigger = x, _stateTrigger, value, WorkflowAssociation?.ID));

                _stateTrigger = value;
                this.RaisePropertyChanged(nameof(StateTrigger));
            }
        }

        private bool _isDataIndependent;

        [SerializorProperty("iDI")]
        public bool IsDataIndependent
        {
            get
            {
                return _isDataIndependent;
            }
            set
            {
                if ((_isDataIndependent == value))
                {
                    return;
                }

                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(WorkflowAssociation?.Name, "use data from input", (x) => this.IsDataIndependent = x, _isDataIndependent, value, WorkflowAssociation?.ID));

                _isDataIndependent = value;
                this.RaisePropertyChanged(nameof(IsDataIndependent));

                // After the flag changes, it is pushed onto the associated workflow as its
                // detached state and the trigger is revalidated.
                SetWorkflowProperties();

                ValidationStateChanged();
            }
        }

        private UndoRedoCollection<IInteractionActivity> _activities;

        /// <summary>
        /// Chosen activities are matched by ID against the input instance's status map and the
        /// input workflow's activities, so the IDs are what tie this selection to that workflow.
        /// </summary>
        [SerializorProperty("act", ResetIDEnabled = false)]
        public UndoRedoCollection<IInteractionActivity> Activities
        {
            get
            {
                return _activities;
            }
            set
            {
                if ((_activities == value))
                {
                    return;
                }

                // Unsubscribing from the replaced collection stops its later edits from marking
                // this trigger as edited or triggering revalidation.
                if (_activities != null)
                {
                    _activities.CollectionChanged -= _Activities_CollectionChanged;
                }

                _activities = value;

                if (_activities != null)
                {
                    // The collection is initialized with this trigger as its owner and a
                    // description label before the change handler is attached.
                    _activities.Initialize(this, "activity state activities");
                    _activities.CollectionChanged += _Activities_CollectionChanged;
                }

                this.RaisePropertyChanged(nameof(Activities));
            }
        }

        /// <summary>
        /// Any add, remove or replace marks the trigger as edited and revalidates it; for example,
        /// removing the last activity makes the no-activities issue appear.
        /// </summary>
        private void _Activities_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();

            ValidationStateChanged();
        }

        #endregion

        #region Functions

        /// <summary>
        /// The base criteria are copied first; the activity-state fields are copied only when the
        /// source is the same trigger type. Each field is assigned through its setter, so every
        /// change is recorded for undo and the new activity collection is subscribed.
        /// </summary>
        public override void UpdateTriggerCriteria(ITrigger triggerUpdate)
        {
            base.UpdateTriggerCriteria(triggerUpdate);
            if (!(triggerUpdate is TriggerActivityState))
            {
                return;
            }

            StateTrigger = ((TriggerActivityState)triggerUpdate).StateTrigger;
            IsDataIndependent = ((TriggerActivityState)triggerUpdate).IsDataIndependent;
            Activities = new UndoRedoCollection<IInteractionActivity>(((TriggerActivityState)triggerUpdate).Activities, this, "activity state activities");
        }

        /// <summary>
        /// Returns false early when there is no input association or no chosen activities, before
        /// any database access.
        /// </summary>
        protected override bool CanExecute()
        {
            try
            {
                if (InputAssociation == null)
                {
                    return false;
                }

                if (Activities == null)
                {
                    return false;
                }

                if (Activities.Count == 0)
                {
                    return false;
                }

                // The status of the input workflow's instance is fetched for this client through a
                // client-ops context that the using block disposes.
                var operationDb = ConnectionDetails.ConnectionStrings.OperationDatabase;
                var instanceStatuses = new List<WorkflowInfo>();
                using (var clientOps = PelneRex.Shared.DataModels.ContextHelper.GetClientOpsContext(operationDb, false, false))
                {
                    instanceStatuses = PelneRex.Resonance.Planning.PlanFulfillmentHelper.GetInteractionStatus(ConnectionDetails.ConnectionStrings.ClientAccess, clientOps, ConnectionDetails.ConnectionStrings.ClientID, new List<Guid> { InputAssociation.ID });
                }

                if (instanceStatuses.Count == 0)
                {
                    return false;
                }

                // Only the first returned instance status is examined.
                var workflowStatus = instanceStatuses[0];

                // A rolled-back input instance never fires this trigger, and a sandbox instance
                // can only fire a sandbox trigger, and a live instance only a live one.
                if ((workflowStatus.Status == PelneRex.Resonance.Process.WorkflowInteraction.WorkflowInstanceStatus.RolledBack))
                {
                    return false;
                }

                if (workflowStatus.IsSandBox != IsSandBox)
                {
                    return false;
                }

                // Chosen activities with no entry in the status map are skipped, so the rule below
                // only sees activities the instance reports on.
                var statuses = new List<IActivityInfo>();
                foreach (var activity in Activities)
                {
                    if (workflowStatus.ActivitiesStatus.ContainsKey(activity.ID))
                    {
                        statuses.Add(workflowStatus.ActivitiesStatus[activity.ID]);
                    }
                }

                if (statuses.Count == 0)
                {
                    return false;
                }

                bool canExecute = false;

                // Example with three chosen activities whose statuses are Completed, Failed and
                // NotStarted: OnAnyOnePlaying is true, because Completed is neither NotStarted nor
                // PlayRequested; OnAnyOneCompleted is true; OnAllCompleted is false. Failed counts
                // as finished in both completion rules.
                switch (_stateTrigger)
                {
                    case eWorkflowStateTrigger.OnAnyOnePlaying:
                        if (statuses.Where(aI => ((aI.Status != PelneRex.Resonance.Process.WorkflowInteraction.WorkflowInstanceStatus.NotStarted) && !(aI.Status == PelneRex.Resonance.Process.WorkflowInteraction.WorkflowInstanceStatus.PlayRequested))).Any())
                        {
                            canExecute = true;
                        }
                        break;

                    case eWorkflowStateTrigger.OnAnyOneCompleted:
                        if (statuses.Where(aI => aI.Status == PelneRex.Resonance.Process.WorkflowInteraction.WorkflowInstanceStatus.Completed || (aI.Status == PelneRex.Resonance.Process.WorkflowInteraction.WorkflowInstanceStatus.Failed)).Any())
                        {
                            canExecute = true;
                        }
                        break;

                    case eWorkflowStateTrigger.OnAllCompleted:
                        // If only two of three chosen activities have status entries, the trigger
                        // does not fire under OnAllCompleted even when both of those have
                        // finished.
                        if (statuses.Count != Activities.Count)
                        {
                            return false;
                        }
                        if (statuses.Where(aI => aI.Status == PelneRex.Resonance.Process.WorkflowInteraction.WorkflowInstanceStatus.Completed || (aI.Status == PelneRex.Resonance.Process.WorkflowInteraction.WorkflowInstanceStatus.Failed)).Count() == statuses.Count)
                        {
                            canExecute = true;
                        }
                        break;

                    // Rule values not handled above never fire.
                    default:
                        break;
                }


                return canExecute;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so the caller still sees the failure.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

        }

        /// <summary>
        /// Polling applies the same state check as a normal evaluation.
        /// </summary>
        public override bool CanExecuteInPollingMode()
        {
            return CanExecute();
        }

        public override bool IsFiredOnce
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Each chosen activity is replaced by the activity with the same ID in the new input
        /// workflow, and activities not found there are dropped. When there is no input workflow,
        /// the selection is left as it is.
        /// </summary>
        protected override void OnInputAssociationChange()
        {
            base.OnInputAssociationChange();

            if ((InputAssociation != null) && (InputAssociation.Workflow != null))
            {
                var activities = new UndoRedoCollection<IInteractionActivity>();
                foreach (var activity in Activities)
                {
                    var foundActivity = InputAssociation.Workflow.GetActivity(activity.ID);

                    if ((foundActivity != null))
                    {
                        activities.Add(foundActivity);
                    }
                }

                // Assigning through the setter unsubscribes from the old collection, subscribes to
                // the new one and raises a change notice.
                Activities = activities;
            }
        }

        /// <summary>
        /// A newly associated workflow receives the same detached setting that
        /// SetWorkflowProperties applies when IsDataIndependent changes.
        /// </summary>
        protected override void OnWorkflowAssociationChange()
        {
            base.OnWorkflowAssociationChange();

            if ((WorkflowAssociation != null) && (WorkflowAssociation.Workflow != null))
            {
                if (_isDataIndependent)
                {
                    WorkflowAssociation.Workflow.IsDetachedFromInputAssociation = true;
                }
                else
                {
                    WorkflowAssociation.Workflow.IsDetachedFromInputAssociation = false;
                }
            }
        }
        /// <summary>
        /// Called from the IsDataIndependent setter; it does nothing while there is no associated
        /// workflow.
        /// </summary>
        private void SetWorkflowProperties()
        {
            if ((WorkflowAssociation != null) && (WorkflowAssociation.Workflow != null))
            {
                if (_isDataIndependent)
                {
                    WorkflowAssociation.Workflow.IsDetachedFromInputAssociation = true;
                }
                else
                {
                    WorkflowAssociation.Workflow.IsDetachedFromInputAssociation = false;
                }
            }
        }

        #endregion

        #region CalendarSchedule

        /// <summary>
        /// This trigger has no calendar fire times, so both overloads return an empty list whatever
        /// their arguments.
        /// </summary>
        public override List<TriggerPlannedSchedule> GetNextScheduleFireTimes(int numberOfSchedules, DateTime? currentSchedule)
        {
            return new List<TriggerPlannedSchedule>();
        }

        public override List<TriggerPlannedSchedule> GetNextScheduleFireTimes(DateTime startdate, DateTime enddate, int maxrows)
        {
            return new List<TriggerPlannedSchedule>();
        }

        #endregion

        #region Validation

        /// <summary>
        /// The checks form an else-if chain, so at most one activity-state issue is added to the
        /// base issues, in this order: no input, queue-listener input, a recurring input that
        /// creates a new instance on each wave, then an empty activity list. For example, a
        /// queue-listener input with no activities reports only the queue-listener issue.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if ((InputAssociation == null))
                {
                    issues.Add(ValidationIssue.NoInputWorkflowHasBeenBeenConfigured());
                }
                else if ((InputAssociation.Trigger is TriggerOperational))
                {
                    issues.Add(ValidationIssue.QueueListenersCannotBeUsedAsTheInputWorkflowForAnActivityStateTrigger());
                }
                else if (((InputAssociation.Trigger as TriggerRecurrence) != null) && (!(InputAssociation.Trigger as TriggerRecurrence).IsInstanceMaintainedOnNewWave))
                {
                    issues.Add("Recurring triggers that create a new instance each time cannot be used as the input for an activity state trigger");
                }
                else if ((Activities.Count == 0))
                {
                    issues.Add(ValidationIssue.NoActivitiesHaveBeenConfiguredForTheActivityStateTrigger());
                }
                return issues;
            }
        }

        #endregion
    }
}
