using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// One planned run of a trigger, stored in UTC; Order sets its position in the planned list.
    /// </summary>
    [DataContract]
    public class TriggerPlannedSchedule
    {
        /// <summary>
        /// Gets or sets the order value.
        /// </summary>
        [DataMember]
        public int Order { get; set; }

        /// <summary>
        /// Gets or sets the planned time in UTC.
        /// </summary>
        [DataMember]
        public DateTime ScheduledTimeUTC { get; set; }

        /// <summary>
        /// Gets the start date in local time of server.
        /// </summary>
        public DateTime ScheduledTimeLocal => this.ScheduledTimeUTC.ToLocalTime();
    }
}
