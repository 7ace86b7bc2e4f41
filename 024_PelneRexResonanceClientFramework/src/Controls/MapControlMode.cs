namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// What a MapControl edits: a drive-time area or a geofence.
    /// </summary>
    public enum MapControlMode
    {
        Drivetime,
        Geofence,
    }
}
