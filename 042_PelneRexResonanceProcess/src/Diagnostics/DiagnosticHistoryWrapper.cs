/*
 * Serializable envelope that carries one diagnostics item, which supplies a new history row's
 * user, computer and duration.
 */
using PelneRex.Shared;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Diagnostics
{
    [DataContract]
    public class DiagnosticHistoryWrapper
    {
        [DataMember]
        public IDiagnosticsItem DiagnosticItem { get; set; }
    }
}
