namespace PelneRex.Resonance.Client.Operations;

/// <summary>
/// Internal set of log and summary kinds that a paged search can target.
/// </summary>
internal enum PagedSearchCriteriaType
{
    ServerLog,
    SQLTraceLog,
    DatabaseQueryLog,
    AuditLog,
    DataflowStatusLog,
    WorkflowFileSummary,
    FileApprovalSummary
}
