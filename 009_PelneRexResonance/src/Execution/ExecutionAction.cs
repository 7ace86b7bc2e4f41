using System.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// Describes the available execution actions
    /// </summary>
    public enum ExecutionAction
    {
        /// <summary>
        /// The plan should be resumed from the suspended state.
        /// </summary>
        Resume,
        /// <summary>
        /// The plan should be suspended
        /// </summary>
        Pause,
        /// <summary>
        /// The plan should be rewound.
        /// </summary>
        Rewind,
        /// <summary>
        /// The plan should be terminated
        /// </summary>
        Terminate,
        /// <summary>
        /// The current step should be skipped.
        /// </summary>
        Skip,
    }
}
