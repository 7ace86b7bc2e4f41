namespace PelneRex.Shared.Storage;

/// <summary>
/// The _PreviousVersionApproved values mean an older version is still approved while the current
/// one is not.
/// </summary>
public enum ApprovalState
{
    NotApproved,
    WaitingForApproval,
    ApprovalDenied,
    Approved,
    NotApproved_PreviousVersionApproved,
    WaitingForApproval_PreviousVersionApproved,
    ApprovalDenied_PreviousVersionApproved,
}
