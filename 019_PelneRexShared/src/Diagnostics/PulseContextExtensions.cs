using PelneRex.Shared.DataModels.Cluster;
using System.Diagnostics;

namespace PelneRex.Shared.Diagnostics;
/// <summary>
/// Reconciles this process's trace logging with the latest diagnostics record in the cluster
/// database, keyed by record identifier.
/// </summary>
public static class PulseContextExtensions
{
  /// <summary>
  /// Returns the identifier now enabled, or null when tracing ends up off; callers pass the result
  /// back in on the next check.
  /// </summary>
  public static Guid? CheckDiagnosticsMode(
    this PulseContext context,
    Guid? currentDiagnosticID,
    string systemName)
  {
    try
    {
      // Only the record flagged IsLatest matters; older history rows never change the outcome.
      var diagnostic = context.DiagnosticsHistory.FirstOrDefault(diag => diag.IsLatest);

      // Disable diagnostics.
      if (diagnostic is null && currentDiagnosticID is not null)
      {
        LoggerHelper.Log($"Disabling Diagnostics on {systemName} for ProcessId:{Environment.ProcessId}", TraceEventType.Information);
        // The result falls through to null, so the caller forgets the disabled identifier.
        DiagnosticsTraceLogHelper.DisableTraceLogging(context, currentDiagnosticID.Value, systemName);
      }
      else if (diagnostic is not null)
      {
        if (currentDiagnosticID is not null)
        {
          // If the current identifier is different from the latest, mark the old identifier as not enabled and 
          // enable the latest DiagnosticsHistory we got from the database.
          if (diagnostic.ID != currentDiagnosticID || !diagnostic.IsActive)
          {
            LoggerHelper.Log($"Disabling Diagnostics on {systemName} for ProcessId:{Environment.ProcessId}", TraceEventType.Information);
            // The old identifier is always disabled first, so two records are never enabled at
            // once.
            DiagnosticsTraceLogHelper.DisableTraceLogging(context, currentDiagnosticID.Value, systemName);

            if (diagnostic.IsActive)
            {
              LoggerHelper.Log($"Enabling Diagnostics on {systemName} for ProcessId:{Environment.ProcessId}", TraceEventType.Information);
              DiagnosticsTraceLogHelper.EnableTraceLogging(context, diagnostic.ID, systemName);
              // When the latest record is inactive, control falls through and null is returned
              // after disabling.
              return diagnostic.ID;
            }
          }
          else
          {
            // Already enabled for the latest identifier.
            return currentDiagnosticID;
          }
        }
        else if (diagnostic.IsActive)
        {
          // My current identifier is null, but the latest is set so I need to enable. 
          LoggerHelper.Log($"Enabling Diagnostics on {systemName} for ProcessId:{Environment.ProcessId}", TraceEventType.Information);
          DiagnosticsTraceLogHelper.EnableTraceLogging(context, diagnostic.ID, systemName);
          return diagnostic.ID;
        }
      }
    }
    catch (Exception exception)
    {
      // Any failure, including a database error, is logged and yields the current identifier, so
      // the caller keeps it for the next check.
      LoggerHelper.HandleException(exception);
      return currentDiagnosticID;
    }
    return null;
  }

}
