namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The types of geofence operators supported by the system
    /// </summary>
    public enum GeofenceOperator
    {
        /// <summary>
        /// Inside (Distance less than or equal to specified value)
        /// </summary>
        Inside,
        /// <summary>
        /// Outside but within Yards/Meters (greater than specified value but within the range of Yards/Meters)
        /// </summary>
        OutsideWithin,
        /// <summary>
        /// Inside or within (From 0 to specified range)
        /// </summary>
        InsideOrWithin,
        /// <summary>
        /// Outside (Greater than County Value)
        /// </summary>
        Outside
    }
}
