using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Triggers;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public class TriggerMessageArguments
    {
        /// <summary>
        /// The trigger to be fired.
        /// </summary>
        public ITrigger? Trigger { get; set; }

        /// <summary>
        /// The arguments that the trigger was activated with.
        /// </summary>
        public TriggerActivationArguments? ActivationArguments { get; set; }

        /// <summary>
        /// Lock taken for this firing; LockExpiry bounds how long it is held.
        /// </summary>
        public Guid LockID { get; set; }

        public DateTime LockExpiry { get; set; }

        public DatabaseConnectionDetails? ConnectionDetails { get; set; }
    }

    /// <summary>
    /// Outcome of one trigger fire, tied back to the request through LockID.
    /// </summary>
    public class TriggerFireResult
    {
        public Guid LockID { get; set; }

        /// <summary>
        /// When set, ErrorMessage carries the reason.
        /// </summary>
        public bool IsError { get; set; }

        public string? ErrorMessage { get; set; }
    }
}
