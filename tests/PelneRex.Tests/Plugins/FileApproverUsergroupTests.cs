/*
 * Runs the user group file approver through FileTypeApprovers, with the Offer file type enabled
 * and pointing at an approver whose group lives in a test operational database. Setup seeds that
 * group and returns the approvers, the connection strings, a requester with no permissions and the
 * group's users. The tests then walk a file through RequestFileApproval, CanApproveFile and
 * ApproveFile. They check the file's ApprovalState after each step, first when every group member
 * must approve and then when a fixed count is enough.
 */
using Xunit;
using System.Collections.ObjectModel;
using PelneRex.Resonance.FileApproval;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Security;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Shared;
using User = PelneRex.Shared.Security.User;
using UserGroup = PelneRex.Shared.DataModels.Client.UserGroup;
using UsersInGroups = PelneRex.Shared.DataModels.Client.UsersInGroups;

namespace PelneRex.Tests.Plugins;

/// <summary>
/// The user approval file approver as the server runs it: through the file type approvers, with
/// the approval group's users read from the operational database.
/// </summary>
public class FileApproverUsergroupTests
{
    /// <summary>
    /// Creates two users, "anna" and "ben", who each hold the approve-file permission. Each user
    /// gets a UserDetail row and a membership row in one new active group. All rows are saved in
    /// one SaveChanges before the approver is wired in.
    /// </summary>
    private static (FileTypeApprovers Approvers, ConnectionStrings Connections, User Requester, List<User> GroupUsers) Setup(TestDatabase db, FileApproverUsergroup approver)
    {
        var groupID = Guid.NewGuid();
        var users = new[] { "anna", "ben" }
            .Select(name => new User(Guid.NewGuid(), name, name) { Permissions = new ObservableCollection<string> { PulsePermissions.FileSystemApproveFile } })
            .ToList();
        using (var ops = ContextHelper.GetClientOpsContext(db.ConnectionString))
        {
            ops.UserGroups.Add(new UserGroup { ID = groupID, Name = "Approvers", Description = "", IsActive = true });
            foreach (var user in users)
            {
                ops.OpUsers.Add(new UserDetail { UserID = user.ID, UserName = user.Username, RecoveryFolderID = Guid.NewGuid() });
                ops.UsersInGroups.Add(new UsersInGroups { UserID = user.ID, GroupID = groupID });
            }
            ops.SaveChanges();
        }
        // The approver reads its group members from the database through the connection strings
        // passed to each call, so only the group ID is kept here.
        approver.ApprovalUserGroupIDs.Add(groupID);
        var approvers = new FileTypeApprovers();
        // Single throws unless FileTypeApprovers holds exactly one "Offer" entry. The approver
        // object itself is assigned, so later changes to it still apply.
        var offerApprover = approvers.Single(item => item.FileType == "Offer");
        offerApprover.IsEnabled = true;
        offerApprover.Approver = approver;
        // The requester has an empty permission list and is not a group member, so it should never
        // be allowed to approve.
        var requester = new User(Guid.NewGuid(), "carl", "carl") { Permissions = new ObservableCollection<string>() };
        return (approvers, new ConnectionStrings { OperationDatabase = db.ConnectionString }, requester, users);
    }

    [Fact]
    public void AnOfferIsApprovedOnlyOnceEveryUserOfTheApprovalGroupHasApproved()
    {
        using var db = new TestDatabase();
        var (approvers, connections, requester, users) = Setup(db, new FileApproverUsergroup());
        var file = new FileStorageItem { TypeName = "Offer", ApprovalState = ApprovalState.NotApproved };

        approvers.RequestFileApproval(connections, file, new List<PelneRex.Shared.DataModels.Client.File>(), requester, "please");

        Assert.Equal(ApprovalState.WaitingForApproval, file.ApprovalState);
        // The requester is refused while anna, a group member, is allowed.
        Assert.False(approvers.CanApproveFile(file, requester));
        Assert.True(approvers.CanApproveFile(file, users[0]));

        approvers.ApproveFile(connections, file, users[0], "fine");
        Assert.Equal(ApprovalState.WaitingForApproval, file.ApprovalState);
        // Once a user has approved, that same user can no longer approve, and the file still waits
        // for the second member.
        Assert.False(approvers.CanApproveFile(file, users[0]));

        approvers.ApproveFile(connections, file, users[1], "fine too");
        // The second member's approval completes the set of two, so the state moves to Approved.
        Assert.Equal(ApprovalState.Approved, file.ApprovalState);
    }

    [Fact]
    public void WithASetNumberOfApproversOneApprovalIsEnoughAndMoreThanTheGroupHoldsIsRefused()
    {
        using var db = new TestDatabase();
        // AreAllApproversRequired must be turned off for NumberOfApproversRequired to apply in
        // this test.
        var approver = new FileApproverUsergroup { AreAllApproversRequired = false, NumberOfApproversRequired = 1 };
        var (approvers, connections, requester, users) = Setup(db, approver);
        var file = new FileStorageItem { TypeName = "Offer", ApprovalState = ApprovalState.NotApproved };

        approvers.RequestFileApproval(connections, file, new List<PelneRex.Shared.DataModels.Client.File>(), requester, "please");
        // ben approves alone; one approval meets the count of 1, whichever member gives it.
        approvers.ApproveFile(connections, file, users[1], "fine");
        Assert.Equal(ApprovalState.Approved, file.ApprovalState);

        // The same approver instance is still attached to Offer, so raising the count to 3 affects
        // the next request. The group holds only 2 users, and the request itself throws before any
        // approval.
        approver.NumberOfApproversRequired = 3;
        var second = new FileStorageItem { TypeName = "Offer", ApprovalState = ApprovalState.NotApproved };
        Assert.Throws<PelneRex.Plugins.Exceptions.UserApprovalUserException>(() =>
            approvers.RequestFileApproval(connections, second, new List<PelneRex.Shared.DataModels.Client.File>(), requester, "please"));
    }
}
