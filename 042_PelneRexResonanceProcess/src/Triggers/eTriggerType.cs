namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// The kind of trigger a trigger class stands for, as its constructor hands it to TriggerBase.
    /// </summary>
    public enum eTriggerType
    {
        ActivityState,
        Composite,
        Manual,
        Operational,
        Recurrence,
        ScheduleOnce
    }
}
