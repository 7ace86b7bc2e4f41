namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The units to use for the decision with lat/lon attributes
    /// </summary>
    public enum GeofenceUnit
    {
        /// <summary>
        /// Indicates that the units specified is in meters
        /// </summary>
        Meters,
        /// <summary>
        /// Indicates that the units specified is in yards
        /// </summary>
        Yards
    }
}
