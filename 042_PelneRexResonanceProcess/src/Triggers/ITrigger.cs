using System.ComponentModel;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Provides the interface for all trigger types. v7 major update. Triggers actually let a fulfillment activity support inbound activation, and they also let Listener activities start the interaciton off. We now have Plan time
    /// triggers and execution time/run time triggers.
    /// </summary>
    public interface ITrigger : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation
    {
        /// <summary>
        /// These IDs tie the trigger to its workflow instance, interaction, association and
        /// activity.
        /// </summary>
        System.Guid WorkflowInstanceID { get; set; }
        System.Guid InteractionID { get; set; }
        string InteractionName { get; set; }
        string WorkflowType { get; set; }
        System.Guid WorkflowAssociationID { get; set; }
        /// <summary>
        /// Integer instance ID, unlike the Guid association ID above.
        /// </summary>
        int WorkflowAssociationInstanceID { get; set; }
        System.Guid ActivityID { get; set; }
        /// <summary>
        /// Interval between checks; the unit is set by the implementation.
        /// </summary>
        int SleepInterval { get; set; }
        /// <summary>
        /// Next time the criteria are to be polled.
        /// </summary>
        DateTime GetNextPollingCheck();
        int CriteriaPollingInterval { get; set; }
        /// <summary>
        /// Compare with CurrentWave, the wave currently running.
        /// </summary>
        int NumberOfWaves { get; set; }
        /// <summary>
        /// Actual execution.
        /// </summary>
        void FireTrigger();

        /// <summary>
        /// Compare with HasCriteriaCheckDurationExpired, which uses the criteria's end date
        /// instead.
        /// </summary>
        bool HasExpired { get; }
        /// <summary>
        /// Gives the ability to mimic the same behaviour as HasExpired but using the overriden end date specified in the criteria for the case of a trigger expiry.
        /// </summary>
        /// <returns></returns>
        bool HasCriteriaCheckDurationExpired();

        /// <summary>
        /// The workflow association obj (on the fulfillment activity).
        /// </summary>
        WorkflowAssociation WorkflowAssociation { get; set; }
        /// <summary>
        /// Activity that owns this trigger.
        /// </summary>
        IInteractionActivity ParentActivity { get; set; }
        /// <summary>
        /// Null until the trigger has fired; it feeds IRecurrencePattern.GetNextFiringTime.
        /// </summary>
        DateTime? LastFired { get; set; }
        /// <summary>
        /// The tigger expiry date. Depending on the type of trigger, this value can pan out in different ways. It may be the overall trigger expiry, or it may be the date when a criteria check window expires.
        /// Either way there is a property on recurring triggers for validating indefinitely or not i.e. TriggerValidIndefinitley.
        /// </summary>
        DateTime? ExpiryDate { get; set; }
        /// <summary>
        /// Free-form arguments; values are typed object, so consumers must cast them.
        /// </summary>
        Dictionary<String, Object> TriggerArguments { get; set; }
        /// <summary>
        /// True when the trigger is fired only by hand.
        /// </summary>
        bool IsManualSchedule { get; }
        /// <summary>
        /// True for triggers used by listener activities.
        /// </summary>
        bool IsListenerTrigger { get; }
        /// <summary>
        /// Retry state, used together with NumberOfRetries and RetryInterval.
        /// </summary>
        bool IsInRetryMode { get; set; }
        int NumberOfRetries { get; set; }
        /// <summary>
        /// Read-only; the trigger type determines it.
        /// </summary>
        int RetryInterval { get; }
        /// <summary>
        /// Setup the trigger.
        /// </summary>
        /// <param name="connectionDetails"></param>
        /// <returns></returns>
        Boolean Initialise(DatabaseConnectionDetails connectionDetails);
        /// <summary>
        /// Has criteria been met.
        /// </summary>
        /// <returns></returns>
        bool CriteriaPassed();
        /// <summary>
        /// Test trigger.
        /// </summary>
        /// <returns></returns>
        bool TestTrigger();

        /// <summary>
        /// Poll new data for triggers that support this.
        /// </summary>
        void InitializeinPollingMode(DatabaseConnectionDetails connectionDetails);
        /// <summary>
        /// Call before InitializeinPollingMode; not every trigger supports polling.
        /// </summary>
        bool CanExecuteInPollingMode();

        /// <summary>
        /// Client ID. This is slqd v7, where triggers are associated and activated independent of their dataflow, but are called when the dataflow is activated. This means triggers can be reused and swapped around
        /// and run for difference clients, all automatically.
        /// </summary>
        Nullable<Guid> ClientID { get; set; }

        /// <summary>
        /// The execution ID for this trigger instance.
        /// </summary>
        Nullable<Int32> TriggerExecutionID { get; set; }

        /// <summary>
        /// The default criteria that are generated by the specific trigger subtype. There may be more
        /// criteria that come from child/grandchild triggers starting up as well.
        /// </summary>
        UndoRedoCollection<ITriggerCriteria> TriggerCriteria { get; set; }

        /// <summary>
        /// Called just before the trigger fires so that the event listeners handling the trigger criteria get an opportunity to perform an required change of criteria.
        /// </summary>
        void OnTriggerAboutToFire();
        /// <summary>
        /// Called when a trigger was unable to fire due to other factors.
        /// </summary>
        void OnTriggerFireCancelled();

        /// <summary>
        /// This collection store parameters that are set at the trigger level. In time they will become overrides for hard coded properties in the underlying call stack.
        /// </summary>
        ParameterList<IParameter>? ParameterOverrides { get; set; }

        /// <summary>
        /// Suspended by the system; tracked separately from a manual suspension.
        /// </summary>
        bool IsSystemSuspended { get; set; }

        /// <summary>
        /// Suspended by a user; clearing one flag leaves the other in force.
        /// </summary>
        bool IsManualSuspended { get; set; }

        /// <summary>
        /// Check if the trigger conditions are met for firing. This evaluates more than one criteria set.
        /// </summary>
        /// <returns></returns>
        Boolean CheckTriggerConditions();

        /// <summary>
        /// Whenever a trigger is initialised, if the WorkflowDetails is null it will be populated with the workflow information from the workflow parent.
        /// If it is not null then it is the workflow only and will be stripped out and placed into _workflowDetails.
        /// </summary>
        XElement WorkflowDetails { get; set; }

        /// <summary>
        /// is the system in test mode
        /// </summary>
        bool IsSandBox { get; set; }

        /// <summary>
        /// The username that created the trigger.
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// Provides the predominant mechanism utilised by the schedule server when a trigger fires.
        /// </summary>
        event TriggerEventHandler TriggerFired;

        /// <summary>
        /// Provides the ability for an interested client to respond when a trigger expires for an interactive speicifc workflow.
        /// </summary>
        event TriggerEventHandler TriggerExpired;

        /// <summary>
        /// Association that supplies input to this trigger, distinct from WorkflowAssociation.
        /// </summary>
        WorkflowAssociation InputAssociation { get; set; }

        /// <summary>
        /// Returns to the caller if the trigger has been deactivated as a result of one or more of its criteria being deactivated. If so, the trigger will not execute (not add to queue).
        /// </summary>
        bool IsDeactivated { get; set; }
        /// <summary>
        /// When true, the trigger's timer is not used.
        /// </summary>
        bool DisableTimer { get; set; }

        /// <summary>
        /// Wave currently running; compare with NumberOfWaves.
        /// </summary>
        int CurrentWave { get; set; }

        /// <summary>
        /// True keeps the same instance when a new wave starts.
        /// </summary>
        Boolean IsInstanceMaintainedOnNewWave { get; set; }

        /// <summary>
        /// Read-only; null when no further time is scheduled.
        /// </summary>
        DateTime? NextScheduledTrigger { get; }

        /// <summary>
        /// To optimize the object lookups and updates, this opens up a method that allows a trigger to sync instances involved with criteria, because the object is fed as the query object from the
        /// UI. 
        /// </summary>
        /// <param name="triggerUpdate"></param>
        void UpdateTriggerCriteria(ITrigger triggerUpdate);

        /// <summary>
        /// Called when a fire was successfully fired by the schedule service, which is late when the UI is used to kick off an interaction.
        /// </summary>
        void OnTriggerFireSuccessful();

        /// <summary>
        /// returns true if the trigger should/has only run once
        /// </summary>
        bool IsFiredOnce { get; }

        /// <summary>
        /// Queries the database to get the next nth amount of fire times of a schedule
        /// </summary>
        /// <param name="numberOfSchedules"></param>
        /// <param name="currentSchedule"></param>
        /// <returns></returns>
        List<TriggerPlannedSchedule> GetNextScheduleFireTimes(int numberOfSchedules, DateTime? currentSchedule);

        /// <summary>
        /// Queries the database to get the next nth amount of fire times of a schedule within the provide datetimes range.
        /// </summary>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <param name="maxrows"></param>
        /// <returns></returns>
        List<TriggerPlannedSchedule> GetNextScheduleFireTimes(DateTime startdate, DateTime enddate, int maxrows);
    }
}
