namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// The seed types of Pulse_Seed that the message code draws IDs from; a row's SeedType is the
    /// member's name.
    /// </summary>
    public enum SeedType
    {
        Messages
    }
}
