/*
 * Decides file approval through a set of user groups. A request lists every member of those groups
 * as a waiting approver in an XML element of the approval details, and each approve or deny call
 * updates that user's entry. The required count is written into the element when the request is
 * made, as either all listed users or the configured number. The file is approved once that many
 * entries say approved, and a single denial denies it. Permission checks read the same element, so
 * only users still marked waiting may answer; a one-click request writes no entries at all.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.Exceptions;
using UserApprovalUserException = PelneRex.Plugins.Exceptions.UserApprovalUserException;
using PelneRex.Plugins.Validation;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.FileApproval
{
    /// <summary>
    /// The user approval file approver: the users of the configured user groups approve a file,
    /// all of them or a given number. Each approver's answer is kept in the file's approval
    /// details under "pluginUserGroup" (one "approver" element a user, with its status, comments,
    /// request and response dates), which UserApprovalFileApproverConfigPanel shows.
    /// UserApprovalFileApproverAdmin creates and edits it.
    /// </summary>
    public class FileApproverUsergroup : FileApproverBase
    {
        /// <summary>
        /// The element this approver owns inside the approval details; it is removed and rebuilt on
        /// each new request.
        /// </summary>
        private const string PluginElementName = "pluginUserGroup";
        private const string ApproverElementName = "approver";

        /// <summary>
        /// The property setter moves the CollectionChanged subscription to each new collection, so
        /// adding or removing an ID also raises a change of ApprovalUserGroupIDs.
        /// </summary>
        private ObservableCollection<Guid> _approvalUserGroupIDs;
        private bool _areAllApproversRequired;
        private int _numberOfApproversRequired;

        /// <summary>
        /// Defaults are no groups and all approvers required. The count of 1 is used only when not
        /// all approvers are required.
        /// </summary>
        public FileApproverUsergroup()
        {
            // This goes through the setter, so the new collection's change event gets hooked up.
            this.ApprovalUserGroupIDs = new ObservableCollection<Guid>();
            this._areAllApproversRequired = true;
            this._numberOfApproversRequired = 1;
        }

        [SerializorProperty("uGIDs")]
        public ObservableCollection<Guid> ApprovalUserGroupIDs
        {
            get { return _approvalUserGroupIDs; }
            set
            {
                // The same instance leaves nothing to rehook or report.
                if (_approvalUserGroupIDs == value)
                    return;
                // The old collection is unhooked first, so edits to a replaced collection no
                // longer raise notifications for this object.
                if (_approvalUserGroupIDs != null)
                    _approvalUserGroupIDs.CollectionChanged -= ApprovalUserGroupIDs_CollectionChanged;
                _approvalUserGroupIDs = value;
                if (_approvalUserGroupIDs != null)
                    _approvalUserGroupIDs.CollectionChanged += ApprovalUserGroupIDs_CollectionChanged;
                RaisePropertyChanged("ApprovalUserGroupIDs");
            }
        }

        [SerializorProperty("aAR")]
        public bool AreAllApproversRequired
        {
            get { return _areAllApproversRequired; }
            set
            {
                if (_areAllApproversRequired == value)
                    return;
                _areAllApproversRequired = value;
                RaisePropertyChanged("AreAllApproversRequired");
            }
        }

        [SerializorProperty("nAR")]
        public int NumberOfApproversRequired
        {
            get { return _numberOfApproversRequired; }
            set
            {
                if (_numberOfApproversRequired == value)
                    return;
                _numberOfApproversRequired = value;
                RaisePropertyChanged("NumberOfApproversRequired");
            }
        }

        private void ApprovalUserGroupIDs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Item changes are reported as a change of the whole property, under the same name the
            // setter raises.
            RaisePropertyChanged("ApprovalUserGroupIDs");
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // The base issues come first, and the checks below append to that list.
                var issues = base.ValidationIssues;
                // Because of the else, an empty group list and the Everyone group are never both
                // reported.
                if (this.ApprovalUserGroupIDs == null || this.ApprovalUserGroupIDs.Count == 0)
                {
                    issues.Add(PluginValidationIssue.NoApprovalUserGroupsConfigured());
                }
                else if (this.ApprovalUserGroupIDs.Contains(PulsePermissions.EveryoneGroupID))
                {
                    issues.Add(PluginValidationIssue.EveryoneGroupCannotBeApprovals());
                }
                // A zero or negative count matters only when not all approvers are required, since
                // the count is ignored otherwise.
                if (!this.AreAllApproversRequired && this.NumberOfApproversRequired <= 0)
                {
                    issues.Add(PluginValidationIssue.NumberOfApproversCannotBeZero());
                }
                return issues;
            }
        }

        public override bool IsResendApprovalRequestSupported => true;

        /// <summary>
        /// While a file waits, tells how many more approvals it needs.
        /// </summary>
        public override string GetStateDetails(ApprovalState state, XElement details)
        {
            // Any other state, or details without this approver's element, gives an empty string.
            if (state != ApprovalState.WaitingForApproval && state != ApprovalState.WaitingForApproval_PreviousVersionApproved)
            {
                return string.Empty;
            }
            var element = details?.Element(PluginElementName);
            if (element == null)
            {
                return string.Empty;
            }
            // Example: a required count of 3 with 2 approved leaves 1 and gives the one-more text;
            // any other remaining count gives the plural text.
            int remaining = GetRequiredCount(element) - GetApprovers(element, "approved").Count();
            return remaining == 1 ? PelneRex.Plugins.Globalization.Shared.WaitingForOneMoreApprover : PelneRex.Plugins.Globalization.Shared.WaitingForMoreApprovers;
        }

        protected override bool CanUserRequestFileApproval(FileStorageItem file, User currentUser)
        {
            return true;
        }

        protected override bool CanUserResendApprovalRequest(FileStorageItem file, User currentUser)
        {
            // Besides the administrators permission, a user whose name equals the requesting user
            // read from the approval details may resend.
            return currentUser.HasPermission(PulsePermissions.AdministratorsGroupName) || GetRequestingUser(file.ApprovalDetails) == currentUser.Username;
        }

        protected override bool CanUserCancelFileApprovalRequest(FileStorageItem file, User currentUser)
        {
            return true;
        }

        /// <summary>
        /// Only a user who is listed on the request and has not answered yet may approve.
        /// </summary>
        protected override bool CanUserApproveFile(FileStorageItem file, User currentUser)
        {
            // Approving also needs the file-approve permission, while denying below needs only a
            // waiting entry.
            return currentUser.HasPermission(PulsePermissions.FileSystemApproveFile) && IsWaitingApprover(file.ApprovalDetails, currentUser.Username);
        }

        protected override bool CanUserDenyFileApproval(FileStorageItem file, User currentUser)
        {
            return IsWaitingApprover(file.ApprovalDetails, currentUser.Username);
        }

        /// <summary>
        /// A member of one of the approval user groups may approve in one click.
        /// </summary>
        protected override bool CanUserOneClickApproveFile(string opsConnection, User currentUser)
        {
            using (var context = new SecurityCoreContext(opsConnection))
            {
                // True if any group of the user is among the approval user groups; the context is
                // disposed after the lookup.
                return context.GetGroupIDsForUserName(currentUser.Username, true).Any(groupID => this.ApprovalUserGroupIDs.Contains(groupID));
            }
        }

        /// <summary>
        /// Lists every user of the approval user groups as a waiting approver, unless the request
        /// is approved in one click.
        /// </summary>
        protected override bool RequestFileApproval(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments, XElement approvalDetails, bool isOneClickApproval)
        {
            // A one-click request returns before any approver is listed, so no approver element is
            // written.
            if (isOneClickApproval)
            {
                return true;
            }

            List<string> userNames;
            using (var context = new SecurityCoreContext(connectionStrings.OperationDatabase))
            {
                // The IDs are copied into a plain list for use inside the database query.
                var groupIDs = this.ApprovalUserGroupIDs.ToList();
                // Distinct makes a user who is in several groups appear once; the rows are only
                // read, so they are not tracked.
                userNames = context.UsersInGroups.AsNoTracking()
                    .Where(uig => groupIDs.Contains(uig.GroupID))
                    .Select(uig => uig.User.UserName)
                    .Distinct()
                    .ToList();
            }

            // Groups with no users cannot produce approvers, so the request is refused.
            if (userNames.Count == 0)
            {
                throw UserApprovalUserException.NoUsersHaveBeenAssociatedWithApprovalUserGroups();
            }
            // Example: with 5 users found, AreAllApproversRequired false and
            // NumberOfApproversRequired 3 give a required count of 3; with it true, the count is
            // 5.
            int required = this.AreAllApproversRequired ? userNames.Count : this.NumberOfApproversRequired;
            // This can only happen with a fixed number, for example 3 required from 2 users.
            if (userNames.Count < required)
            {
                throw UserApprovalUserException.InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType();
            }

            // Any element left from an earlier request is dropped, so earlier answers do not carry
            // over.
            approvalDetails.Element(PluginElementName)?.Remove();
            var pluginElement = new XElement(PluginElementName);
            // ApproveFile reads this attribute, so the count is fixed for this request even if the
            // settings change later.
            pluginElement.SetAttributeValue("required", required);
            // Every approver of this request shares one UTC round-trip timestamp.
            string requestDate = DateTime.UtcNow.ToString("o");
            // Entries are written in user-name order.
            foreach (var userName in userNames.OrderBy(name => name))
            {
                var approver = new XElement(ApproverElementName);
                approver.SetAttributeValue("user", userName);
                approver.SetAttributeValue("status", "waiting");
                approver.SetAttributeValue("requestDate", requestDate);
                pluginElement.Add(approver);
                // Each listed user is also passed to AddUserToDoList with the same details
                // element.
                AddUserToDoList(approvalDetails, userName);
            }
            approvalDetails.Add(pluginElement);
            // A listed request returns false; only the one-click path above returns true.
            return false;
        }

        /// <summary>
        /// Asks the approvers who have not answered again.
        /// </summary>
        protected override void ResendApprovalRequest(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments, XElement approvalDetails)
        {
            // With no request element there is nobody to ask again.
            var pluginElement = approvalDetails?.Element(PluginElementName);
            if (pluginElement == null)
            {
                return;
            }
            string requestDate = DateTime.UtcNow.ToString("o");
            // Only entries still waiting get a new request date and a to-do entry; answered
            // entries stay as they are.
            foreach (var approver in GetApprovers(pluginElement, "waiting"))
            {
                approver.SetAttributeValue("requestDate", requestDate);
                // GetApprovers yields only entries that have a user attribute, so this Value read
                // never hits a missing attribute.
                AddUserToDoList(approvalDetails, approver.Attribute("user").Value);
            }
        }

        protected override bool CancelFileApprovalRequest(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, XElement approvalDetails, string comments)
        {
            return true;
        }

        /// <summary>
        /// Records the user's approval; the file is approved once enough approvers have approved.
        /// </summary>
        protected override bool ApproveFile(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, XElement approvalDetails, string comments)
        {
            var pluginElement = approvalDetails?.Element(PluginElementName);
            // SetAnswer fails when the user has no waiting entry, for example after answering
            // already.
            if (!SetAnswer(pluginElement, currentUser.Username, "approved", comments))
            {
                throw FileApproverUserException.FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed();
            }
            RemoveUserToDoList(approvalDetails, currentUser.Username);
            // Example: with a required count of 2, the first approval gives 1 >= 2 (false) and the
            // second gives 2 >= 2 (true).
            return GetApprovers(pluginElement, "approved").Count() >= GetRequiredCount(pluginElement);
        }

        protected override void PostApproveActions(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, XElement approvalDetails, string comments)
        {
        }

        /// <summary>
        /// One approver's denial denies the file.
        /// </summary>
        protected override bool DenyFileApproval(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, XElement approvalDetails, string comments)
        {
            var pluginElement = approvalDetails?.Element(PluginElementName);
            // No count is checked, so one recorded denial is enough to return true.
            if (!SetAnswer(pluginElement, currentUser.Username, "denied", comments))
            {
                throw FileApproverUserException.FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed();
            }
            return true;
        }

        private static bool IsWaitingApprover(XElement approvalDetails, string userName)
        {
            var pluginElement = approvalDetails?.Element(PluginElementName);
            return pluginElement != null && GetApprovers(pluginElement, "waiting").Any(approver => approver.Attribute("user").Value == userName);
        }

        private static IEnumerable<XElement> GetApprovers(XElement pluginElement, string status)
        {
            // Entries without a user attribute are ignored, and a missing status casts to null and
            // matches no status.
            return pluginElement.Elements(ApproverElementName).Where(approver => approver.Attribute("user") != null && (string)approver.Attribute("status") == status);
        }

        private static int GetRequiredCount(XElement pluginElement)
        {
            // When the required attribute is missing or not a number, every listed approver is
            // required.
            return int.TryParse((string)pluginElement.Attribute("required"), out int required) ? required : pluginElement.Elements(ApproverElementName).Count();
        }

        private static bool SetAnswer(XElement pluginElement, string userName, string status, string comments)
        {
            // A null element or a user with no waiting entry gives false, so a second answer from
            // the same user is refused.
            var approver = pluginElement == null ? null : GetApprovers(pluginElement, "waiting").FirstOrDefault(element => element.Attribute("user").Value == userName);
            if (approver == null)
            {
                return false;
            }
            approver.SetAttributeValue("status", status);
            // The response date uses the same UTC round-trip format as the request date; a null
            // comment makes SetAttributeValue remove the comments attribute.
            approver.SetAttributeValue("respDate", DateTime.UtcNow.ToString("o"));
            approver.SetAttributeValue("comments", comments);
            return true;
        }
    }
}
