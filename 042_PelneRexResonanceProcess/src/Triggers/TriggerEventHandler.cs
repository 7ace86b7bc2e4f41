namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Represents a delegate that can be passed to a trigger as an event handler.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="args"></param>
    public delegate void TriggerEventHandler(object source, TriggerEventArgs args);
}
