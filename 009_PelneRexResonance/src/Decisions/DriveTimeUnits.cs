namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The units used for the distance measurement for a drive time decision
    /// </summary>
    public enum DriveTimeUnits
    {
        /// <summary>
        /// Indicates that we want to use miles
        /// </summary>
        Miles,
        /// <summary>
        /// Indicates that we want to use kilometers
        /// </summary>
        Kilometers,
        /// <summary>
        /// Indicate that we want to use minutes wroth driving
        /// </summary>
        Minutes
    }
}
