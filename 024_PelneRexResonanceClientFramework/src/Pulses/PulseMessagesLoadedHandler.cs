namespace PelneRex.Resonance.ClientFramework.Pulses
{
    /// <summary>
    /// Called back with the messages that a LoadPulseMessagesRequest loaded (or its failure).
    /// </summary>
    public delegate void PulseMessagesLoadedHandler(object sender, LoadPulseMessagesResponse response);
}
