using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// The window (UTC) in which the planned fire times of the active triggers are listed.
    /// </summary>
    [DataContract]
    public class TriggerFiretimeSearchArgs
    {
        [DataMember]
        public DateTime StartDateUTC { get; set; }

        [DataMember]
        public DateTime EndDateUTC { get; set; }
    }
}
