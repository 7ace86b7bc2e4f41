/*
 * The five approval actions, from requesting an approval to granting it.
 */
namespace PelneRex.Shared.Storage;

public enum ApprovalAction
{
    Request,
    ResendRequest,
    CancelRequest,
    Deny,
    Approve
}
