using System.ComponentModel;

namespace PelneRex.Resonance.Process.Packages
{
    /// <summary>
    /// Define trigger types for package schedule steps.
    /// </summary>
    public enum TriggerEventEnum
    {
        /// <summary>
        /// The trgger step will fire now.
        /// </summary>
        [Description("FireNow")]
        FireNow = 0,
        /// <summary>
        /// The trgger step will deactivate an automated schedule.
        /// </summary>
        [Description("Deactivate")]
        Deactivate = 1
    }
}
