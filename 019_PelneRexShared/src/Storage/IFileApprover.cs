using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using System.Xml.Linq;

namespace PelneRex.Shared.Storage;

/// <summary>
/// Enables controlling approval processing of files - I've tried to create this interface that is independant 
/// from the DB call but results in the need to pass a ConnectionStrings against the file approval requests -
/// which arguably isn't that well suited
/// </summary>
public interface IFileApprover : ISerializor
{
    /// <summary>
    /// Each Can method checks whether the user may take that action now, before the matching action
    /// runs.
    /// </summary>
    bool CanRequestFileApproval(
        FileStorageItem file,
        User currentUser);

    bool CanResendApprovalRequest(
        FileStorageItem file,
        User currentUser);

    bool CanApproveFile(
        FileStorageItem file,
        User currentUser);

    bool CanDenyFileApproval(
        FileStorageItem file,
        User currentUser);

    bool CanCancelFileApprovalRequest(
        FileStorageItem file,
        User currentUser);

    /// <summary>
    /// When false, callers should not call ResendApprovalRequest.
    /// </summary>
    bool IsResendApprovalRequestSupported { get; }

    /// <summary>
    /// dependencyIDs names the dependent files that go into the approval request together with this
    /// file.
    /// </summary>
    void RequestFileApproval(
        ConnectionStrings connectionStrings,
        FileStorageItem file,
        List<PelneRex.Shared.DataModels.Client.File> dependencyIDs,
        User currentUser,
        string comments);

    void ResendApprovalRequest(
        ConnectionStrings connectionStrings,
        FileStorageItem file,
        User currentUser,
        string comments);

    void ApproveFile(
        ConnectionStrings connectionStrings, 
        FileStorageItem file,
        User currentUser,
        string comments);

    void DenyFileApproval(
        ConnectionStrings connectionStrings,
        FileStorageItem file,
        User currentUser,
        string comments);

    void CancelFileApprovalRequest(
        ConnectionStrings connectionStrings,
        FileStorageItem file,
        User currentUser,
        string comments);

    /// <summary>
    /// Builds display text for a state from its stored detail XML.
    /// </summary>
    string GetStateDetails(ApprovalState state, XElement details);
}
