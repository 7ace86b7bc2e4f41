namespace PelneRex.Resonance.Process.Diagnostics;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.TaskManager;
using System;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// Monitors the progress of a diagnostics session and stops it automatically once it runs past its configured
/// duration, defining when the analysis period ends.
/// </summary>
public class DiagnosticsSessionMonitorTask : TaskProcessorBase
{
    /// <summary>
    /// Runs on each scheduled pass; a session is ended only on the first pass after its duration
    /// has elapsed, so the recorded End can be later than Start plus duration.
    /// </summary>
    public override void PerformTask(Guid? clientID, PelneRex.Shared.DataModels.Cluster.Task task, PelneRex.Shared.ClientAccess.ConnectionStrings connectionStrings)
    {
        using (var pulseCtx = PelneRex.Shared.DataModels.ContextHelper.GetPulseContext())
        {
            // The currently active diagnostics session, if any.
            DiagnosticsHistory activeDiagnostics = pulseCtx.DiagnosticsHistory.SingleOrDefault(dh => dh.IsActive);

            if (activeDiagnostics != null)
            {
                // Start and UtcNow are compared directly, so Start must be stored in UTC; e.g. a
                // 3600-second session started 09:00 ends at 10:00.
                DateTime diagnosticsEndTime = activeDiagnostics.Start.GetValueOrDefault().AddSeconds(activeDiagnostics.DurationInSeconds);

                // Time's up; end the session automatically without requiring operator involvement.
                if (DateTime.UtcNow >= diagnosticsEndTime)
                {
                    activeDiagnostics.End = DateTime.UtcNow;
                    activeDiagnostics.IsActive = false;

                    // Ending the session is persisted only when the end time has passed; otherwise
                    // the context is disposed with no changes.
                    pulseCtx.SaveChangesWithConcurrencyHandling();
                }
            }
        }
    }
}
