/*
 * Plain IDiagnosticsItem holding the user, computer and session duration that Start copies into a
 * new history row.
 */
namespace PelneRex.Resonance.Process.Diagnostics
{
    public class DiagnosticsItem : IDiagnosticsItem
    {
        public string UserName { get; set; }
        public string ComputerName { get; set; }
        public long DurationInSeconds { get; set; }
    }
}
