/*
 * Data contract that carries whether realtime is enabled, along with the realtime service and
 * agent version strings.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    [DataContract]
    public class RealtimeVersionInfo
    {
        [DataMember]
        public bool IsRealtimeEnabled { get; set; }

        [DataMember]
        public string RealtimeVersion { get; set; }

        [DataMember]
        public string RealtimeAgentVersion { get; set; }
    }
}
