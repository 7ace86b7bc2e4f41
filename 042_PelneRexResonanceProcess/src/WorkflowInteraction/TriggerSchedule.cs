using PelneRex.Resonance.Process.Triggers;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// One trigger returned by TriggerPersistence.GetTriggersToFire, with what the trigger service
    /// must do with it (deactivate, fire now, activate as a listener, or dispatch to a worker) and
    /// the lock taken for it.
    /// </summary>
    public class TriggerSchedule
    {
        /// <summary>
        /// The trigger, with its workflow details attached.
        /// </summary>
        public ITrigger Trigger { get; set; }

        /// <summary>
        /// A deactivation was requested for the trigger.
        /// </summary>
        public bool DeactivateNow { get; set; }

        /// <summary>
        /// Firing was requested for the trigger.
        /// </summary>
        public bool FireNow { get; set; }

        /// <summary>
        /// The trigger listens for events instead of running on a schedule.
        /// </summary>
        public bool IsListener { get; set; }

        /// <summary>
        /// The arguments that the trigger was activated with, when any were stored.
        /// </summary>
        public TriggerActivationArguments? ActivationArguments { get; set; }

        /// <summary>
        /// Lock taken on the trigger's record for this firing; LockExpiry bounds how long it is held.
        /// </summary>
        public Guid LockID { get; set; }

        public DateTime LockExpiry { get; set; }
    }
}
