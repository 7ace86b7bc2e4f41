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
    NotApproved_PreviousVersionCreative,
    NotApproved_PreviousVersionPending,
    NotApproved_PreviousVersionRejected,
    /// <summary>An approved file whose approval for use has run out.</summary>
    ApprovedForUseExpired,

    /// <summary>
    /// A file that was never sent for approval: it holds NotApproved (or no state at all).
    /// </summary>
    NotSendForApproval = NotApproved,
}
