namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The status of a delay activity: its configured duration and the time left of it (none once
    /// the run has completed).
    /// </summary>
    [DataContract]
    public class ActivityInfoDelay : ActivityInfo
    {
        [DataMember]
        public TimeSpan DelayDuration { get; set; }

        [DataMember]
        public TimeSpan TimeRemaining { get; set; }
    }
}
