using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Security;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// Represents a collection of FileTypeApprover objects, which defines
    /// whether or not a given file type (FileStorageItem.GetTypeData(), or <code>File.filename</code>)
    /// has approval steps.
    /// </summary>
    public class FileTypeApprovers : BaseSerializationCollection<FileTypeApprover>
    {
        public FileTypeApprovers()
            : base()
        {
            // Every supported type is seeded in disabled, so a new collection always holds one
            // entry per supported type.
            foreach (var supported in FileTypeApprovers.SupportedFileTypes)
            {
                this.Add(supported);
            }
        }

        public static List<FileTypeApprover> SupportedFileTypes
        {
            get
            {
                // A new list and new instances are built on every access. Callers get copies,
                // never shared objects, and changing them does not affect other collections.
                return new List<FileTypeApprover>
                {
                    new FileTypeApprover() { FileType = "Interaction", IsEnabled = false, Name = PelneRex.Shared.Globalization.Shared.Interaction},
                    new FileTypeApprover() { FileType = "Offer", IsEnabled = false, Name = PelneRex.Shared.Globalization.Shared.Offer }
                };
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }
            set
            {
                // Once the stored XML is loaded, the collection is reconciled with
                // SupportedFileTypes. Missing supported types are added as disabled, and
                // unsupported ones are dropped, so the collection always ends up with exactly the
                // supported set.
                base.PropertiesXML = value;


                // Add in any supported file types that didn't exist in the XML.
                // This may happen because:
                // - Notifications were saved before they were officially supported here
                // - New Pulses are installed after notifications were saved
                foreach (var supportedFileType in FileTypeApprovers.SupportedFileTypes)
                {
                    // Uses a case-sensitive ordinal match on FileType. Throws if a loaded approver
                    // has a null FileType.
                    if (!this._Objects.Where(obj => obj is FileTypeApprover && (obj as FileTypeApprover).FileType.Equals(supportedFileType.FileType)).Any())
                    {
                        this.Add(supportedFileType);
                    }
                }
                // Remove any non-supported file types that were in the XML. This may happen if Pulse removes support
                // for a particular type but notifications still list it. We need to strip it out to avoid dealing with
                // unknown objects gracefully.
                List<ISerializationCollectionItem> typesToRemove = this._Objects.Where(obj =>
                    {
                        FileTypeApprover fta = obj as FileTypeApprover;

                        if (fta == null)
                            return false;
                        return !FileTypeApprovers.SupportedFileTypes.Any(sft => sft.FileType.Equals(fta.FileType));
                    }).ToList();
                foreach (var typeToRemove in typesToRemove)
                {
                    this._Objects.Remove(typeToRemove);
                }
            }
        }

        /// <summary>
        /// Determines whether approval is enabled for the specified file type.
        /// </summary>
        /// <param name="fileType">The name of the file type (FileStorageItem.GetTypeData() or <code>File.filename</code>).</param>
        /// <returns>
        /// 	<c>true</c> if approval is enabled for the specified file type; otherwise, <c>false</c>.
        /// </returns>
        public bool IsApprovalEnabled(string fileType)
        {
            // Type matching is exact and case-sensitive. A disabled entry counts as no approval.
            return this.Where(app => app.IsEnabled && app.FileType == fileType).Any();
        }

        /// <summary>
        /// Gets the approver for the specified file type. Will return null if the file type does not exist
        /// in this collection, or if approval is not enabled for the specified file type.
        /// </summary>
        /// <param name="fileType">The name of the file type (FileStorageItem.GetTypeData() or <code>File.filename</code>).</param>
        /// <returns></returns>
        public IFileApprover GetApprover(string fileType)
        {
            // A type that is enabled but has no approver assigned also returns null, so callers
            // cannot tell it apart from a disabled type.
            return this.Where(app => app.IsEnabled && app.FileType == fileType).Select(app => app.Approver).FirstOrDefault();
        }

        /// <summary>
        /// Gets the FileTypeApprover for the specified file type. Will return null if the file
        /// type does not exist in this collection, or if approval is not enabled for the
        /// specified file.
        /// </summary>
        /// <param name="fileType">Name of the file type to check.</param>
        /// <returns></returns>
        public FileTypeApprover GetFileTypeApprover(string fileType)
        {
            return this.Where(app => app.IsEnabled && app.FileType == fileType).FirstOrDefault();
        }

        /// <summary>
        /// Gets the approval details for a file.
        /// </summary>
        /// <param name="file">The file to get approval details for.</param>
        /// <returns></returns>
        public ApprovalDetails GetApprovalDetails(FileStorageItem file)
        {
            try
            {
                // Get the file type approver.
                IFileApprover approver = this.GetApprover(file.TypeName);
                if (approver == null)
                {
                    return null;
                }

                // Build an ApprovalDetails object.
                ApprovalDetails details = new ApprovalDetails
                {
                    CurrentState = file.ApprovalState,
                    CurrentID = file.ID,
                    CurrentVersion = file.Version,
                    IsDependencyModificationDetected = false,
                    ModifiedDependencies = new List<ModifiedDependency>()
                };

                // A "latest" element means a newer version exists. Its attributes are copied when
                // present, and a malformed Guid or integer state throws and is logged.
                if ((file.ApprovalDetails != null) && (file.ApprovalDetails.Element("latest") != null))
                {
                    details.IsLatestVersion = false;
                    if (file.ApprovalDetails.Element("latest")?.Attribute("id") != null)
                    {
                        details.LatestID = Guid.Parse(file.ApprovalDetails.Element("latest").Attribute("id").Value);
                    }
                    if (file.ApprovalDetails.Element("latest")?.Attribute("version") != null)
                    {
                        details.LatestVersion = file.ApprovalDetails.Element("latest").Attribute("version").Value;
                    }
                    if (file.ApprovalDetails.Element("latest").Attribute("state") != null)
                    {
                        details.LatestState = (ApprovalState)int.Parse(file.ApprovalDetails.Element("latest").Attribute("state").Value);
                    }
                }
                else
                {
                    // This file is the latest version, so the "latest" fields mirror the file's
                    // own values.
                    details.IsLatestVersion = true;
                    details.LatestID = file.ID;
                    details.LatestState = file.ApprovalState;
                    details.LatestVersion = file.Version;

                    // Dependency changes are only checked while a request is pending or approved.
                    // Other states leave ModifiedDependencies empty.
                    if ((details.LatestState == ApprovalState.WaitingForApproval) ||
                        (details.LatestState == ApprovalState.WaitingForApproval_PreviousVersionApproved) ||
                        (details.LatestState == ApprovalState.Approved))
                    {
                        // Check for dependency modifications.
                        if (file.ApprovalDetails != null && file.ApprovalDetails.Element("dep") != null && file.ApprovalDetails.Element("ldep") != null)
                        {
                            // A dependency that is listed under "dep" but has no entry in "ldep"
                            // with the same "i" value is reported as modified. Entries that lack
                            // i, n or t are skipped. If an "ldep" child lacks "i", the comparison
                            // throws.
                            foreach (XElement depFile in file.ApprovalDetails.Element("dep").Elements("d"))
                            {
                                if (depFile.Attribute("i") != null && depFile.Attribute("n") != null &&
                                    depFile.Attribute("t") != null &&
                                    !file.ApprovalDetails.Element("ldep").Elements("d").Where(elem =>
                                        elem.Attribute("i").Value == depFile.Attribute("i").Value).Any())
                                {
                                    details.IsDependencyModificationDetected = true;
                                    details.ModifiedDependencies.Add(new ModifiedDependency
                                    {
                                        ID = Guid.Parse(depFile.Attribute("i").Value),
                                        Name = depFile.Attribute("n").Value,
                                        Type = depFile.Attribute("t").Value
                                    });
                                }
                            }
                        }
                    }
                }

                // Request and approval history are read whichever branch was taken above. Each
                // attribute is optional, but one that is present and malformed throws.
                if ((file.ApprovalDetails != null) && file.ApprovalDetails.Element("request") != null)
                {
                    if (file.ApprovalDetails.Element("request").Attribute("user") != null)
                    {
                        details.RequestingUser = file.ApprovalDetails.Element("request").Attribute("user").Value;
                    }
                    if (file.ApprovalDetails.Element("request").Attribute("date") != null)
                    {
                        details.RequestedDate = DateTime.Parse(file.ApprovalDetails.Element("request").Attribute("date").Value);
                    }
                    if (file.ApprovalDetails.Element("request").Attribute("comment") != null)
                    {
                        details.RequestedComment = file.ApprovalDetails.Element("request").Attribute("comment").Value;
                    }
                }

                if ((file.ApprovalDetails != null) && file.ApprovalDetails.Element("approved") != null)
                {
                    if (file.ApprovalDetails.Element("approved").Attribute("id") != null)
                    {
                        details.LastApprovedID = Guid.Parse(file.ApprovalDetails.Element("approved").Attribute("id").Value);
                    }
                    if (file.ApprovalDetails.Element("approved").Attribute("date") != null)
                    {
                        details.LastApprovedDate = DateTime.Parse(file.ApprovalDetails.Element("approved").Attribute("date").Value);
                    }
                    if (file.ApprovalDetails.Element("approved").Attribute("version") != null)
                    {
                        details.LastApprovedVersion = file.ApprovalDetails.Element("approved").Attribute("version").Value;
                    }
                }

                // Type-specific details come from the approver and are based on the file's current
                // state, not on the latest version's state.
                details.CustomDetails = approver.GetStateDetails(file.ApprovalState, file.ApprovalDetails);
                
                return details;
            }
            catch (Exception e)
            {
                // Every public entry point logs and then rethrows, so callers still see the
                // original exception.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Determines whether the submit for approval link can be enabled for a given file and user.
        /// </summary>
        /// <param name="file">The file to check.</param>
        /// <param name="currentUser">The current user.</param>
        /// <returns></returns>
        public bool CanRequestFileApproval(FileStorageItem file, User currentUser)
        {
            try
            {
                // Fetches the FileTypeApprover instead of using GetApprover, but the result is the
                // same: false when approval is disabled or no approver is assigned.
                FileTypeApprover fileApprover = this.GetFileTypeApprover(file.TypeName);
                if (fileApprover == null)
                {
                    return false;
                }
                else
                {
                    IFileApprover approver = fileApprover.Approver;

                    if (approver == null)
                    {
                        return false;
                    }
                    else
                    {
                        return approver.CanRequestFileApproval(file, currentUser);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Determines whether the resend approval request link can be enabled for a given file and user.
        /// </summary>
        /// <param name="file">The file to check.</param>
        /// <param name="currentUser">The current user.</param>
        /// <returns></returns>
        public bool CanResendApprovalRequest(FileStorageItem file, User currentUser)
        {
            try
            {
                IFileApprover approver = this.GetApprover(file.TypeName);
                if (approver == null)
                {
                    return false;
                }
                else
                {
                    return approver.CanResendApprovalRequest(file, currentUser);
                }

            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Determines whether the cancel approval request link can be enabled for a given file and user.
        /// </summary>
        /// <param name="file">The file to check.</param>
        /// <param name="currentUser">The current user.</param>
        /// <returns></returns>
        public bool CanCancelFileApprovalRequest(FileStorageItem file, User currentUser)
        {
            try
            {
                IFileApprover approver = this.GetApprover(file.TypeName);
                if (approver == null)
                {
                    return false;
                }
                else
                {
                    return approver.CanCancelFileApprovalRequest(file, currentUser);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Determines whether the approve file link can be enabled for a given file and user.
        /// </summary>
        /// <param name="file">The file to check.</param>
        /// <param name="currentUser">The current user.</param>
        /// <returns></returns>
        public bool CanApproveFile(FileStorageItem file, User currentUser)
        {
            try
            {
                // The global approve permission is checked before the approver is consulted.
                // Without it, the answer is always false whatever the approver would decide.
                if (!currentUser.HasPermission(PulsePermissions.FileSystemApproveFile))
                {
                    return false;
                }

                IFileApprover approver = this.GetApprover(file.TypeName);
                if (approver == null)
                {
                    return false;
                }
                else
                {
                    return approver.CanApproveFile(file, currentUser);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Determines whether the deny file approval link can be enabled for a given file and user.
        /// </summary>
        /// <param name="file">The file to check.</param>
        /// <param name="currentUser">The current user.</param>
        /// <returns></returns>
        public bool CanDenyFileApproval(FileStorageItem file, User currentUser)
        {
            try
            {
                if (!currentUser.HasPermission(PulsePermissions.FileSystemApproveFile))
                {
                    return false;
                }

                IFileApprover approver = this.GetApprover(file.TypeName);
                if (approver == null)
                {
                    return false;
                }
                else
                {
                    return approver.CanDenyFileApproval(file, currentUser);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Requests approval for a given file.
        /// </summary>
        /// <param name="connectionStrings">The connection strings.</param>
        /// <param name="file">The file to request approval for.</param>
        /// <param name="dependencyIDs">The dependency file IDs.</param>
        /// <param name="currentUser">The current user.</param>
        /// <param name="comment">The comment.</param>
        public void RequestFileApproval(ConnectionStrings connectionStrings, FileStorageItem file, List<Shared.DataModels.Client.File> dependencyIDs, 
            User currentUser, string comment)
        {
            try
            {
                IFileApprover approver = this.GetApprover(file.TypeName);
                if (approver == null)
                {
                    throw FileApproverUserException.FileApprovalIsNotEnabledForThisFileType();
                }

                // Check file state.
                switch (file.ApprovalState)
                {
                    case ApprovalState.WaitingForApproval:
                    case ApprovalState.Approved:
                    case ApprovalState.WaitingForApproval_PreviousVersionApproved:
                        throw FileApproverUserException.FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed();
                }
                // The check is repeated on the server because the UI answer may be stale. The
                // approver's request is only made after this check passes.
                if (!approver.CanRequestFileApproval(file, currentUser))
                {
                    throw FileApproverUserException.FileApprovalRequestIsNotGranted();
                }

                approver.RequestFileApproval(connectionStrings, file, dependencyIDs, currentUser, comment);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Resends an approval request for a given file.
        /// </summary>
        /// <param name="connectionStrings">The connection strings.</param>
        /// <param name="file">The file to resend the approval request for.</param>
        /// <param name="currentUser">The current user.</param>
        /// <param name="comment">The comment.</param>
        public void ResendApprovalRequest(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comment)
        {
            try
            {
                IFileApprover approver = this.GetApprover(file.TypeName);
                if (approver == null)
                {
                    throw FileApproverUserException.FileApprovalIsNotEnabledForThisFileType();
                }
                // Resending is optional for each approver type, and an approver that does not
                // support it is rejected before any state check.
                if (!approver.IsResendApprovalRequestSupported)
                {
                    throw FileApproverUserException.ResendingApprovalRequestsIsNotEnabledForThisApprovalType();
                }

                // Check file state.
                switch(file.ApprovalState)
                {
                    case ApprovalState.NotApproved:
                    case ApprovalState.ApprovalDenied:
                    case ApprovalState.Approved:
                    case ApprovalState.NotApproved_PreviousVersionApproved:
                    case ApprovalState.ApprovalDenied_PreviousVersionApproved:
                        throw FileApproverUserException.FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed();
                }

                if (!approver.CanResendApprovalRequest(file, currentUser))
                {
                    throw FileApproverUserException.FileApprovalRequestIsNotGranted();
                }

                approver.ResendApprovalRequest(connectionStrings, file, currentUser, comment);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Cancels the approval request for a given file.
        /// </summary>
        /// <param name="connectionStrings">The connection strings.</param>
        /// <param name="file">The file to cancel the approval request for.</param>
        /// <param name="currentUser">The current user.</param>
        /// <param name="comments">The comments.</param>
        public void CancelFileApprovalRequest(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments)
        {
            try
            {
                IFileApprover approver = this.GetApprover(file.TypeName);
                if (approver == null)
                {
                    throw FileApproverUserException.FileApprovalIsNotEnabledForThisFileType();
                }

                // Check file state.
                switch (file.ApprovalState)
                {
                    case ApprovalState.NotApproved:
                    case ApprovalState.ApprovalDenied:
                    case ApprovalState.Approved:
                    case ApprovalState.NotApproved_PreviousVersionApproved:
                    case ApprovalState.ApprovalDenied_PreviousVersionApproved:
                        throw FileApproverUserException.FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed();
                }

                if (!approver.CanCancelFileApprovalRequest(file, currentUser))
                {
                    throw FileApproverUserException.FileApprovalRequestIsNotGranted();
                }

                approver.CancelFileApprovalRequest(connectionStrings, file, currentUser, comments);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Approves a given file.
        /// </summary>
        /// <param name="connectionStrings">The connection strings.</param>
        /// <param name="file">The file to approve.</param>
        /// <param name="currentUser">The current user.</param>
        /// <param name="comments">The comments.</param>
        public void ApproveFile(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments)
        {
            try
            {
                // This repeats the permission gate from CanApproveFile. The trace data names the
                // missing permission so it can be granted.
                if (!currentUser.HasPermission(PulsePermissions.FileSystemApproveFile))
                {
                    throw LoggerHelper.AddTraceData(
                        PermissionDeniedUserException.YouDoNotHavePermissionToApproveFiles(),
                        Shared.Globalization.Shared.TroubleshootingInfo, 
                        Shared.Globalization.Shared.AddPermissionForUser + ": " + PulsePermissions.FileSystemApproveFile);
                }

                IFileApprover approver = this.GetApprover(file.TypeName);
                if (approver == null)
                {
                    throw LoggerHelper.AddTraceData(
                        FileApproverUserException.FileApprovalIsNotEnabledForThisFileType(),
                        Shared.Globalization.Shared.TroubleshootingInfo,
                        Shared.Globalization.Shared.TheFileType + ": " + file.TypeName);
                }

                // Check file state.
                switch (file.ApprovalState)
                {
                    case ApprovalState.NotApproved:
                    case ApprovalState.ApprovalDenied:
                    case ApprovalState.Approved:
                    case ApprovalState.NotApproved_PreviousVersionApproved:
                    case ApprovalState.ApprovalDenied_PreviousVersionApproved:
                        throw FileApproverUserException.FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed();
                }

                if (!approver.CanApproveFile(file, currentUser))
                {
                    throw FileApproverUserException.FileApprovalIsNotAvailable();
                }

                approver.ApproveFile(connectionStrings, file, currentUser, comments);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Denies file approval for a given file.
        /// </summary>
        /// <param name="connectionStrings">The connection strings.</param>
        /// <param name="file">The file to deny file approval for.</param>
        /// <param name="currentUser">The current user.</param>
        /// <param name="comments">The comments.</param>
        public void DenyFileApproval(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments)
        {
            try
            {
                if (!currentUser.HasPermission(PulsePermissions.FileSystemApproveFile))
                {
                    throw PermissionDeniedUserException.YouDoNotHavePermissionToApproveFiles();
                }

                IFileApprover approver = this.GetApprover(file.TypeName);
                if (approver == null)
                {
                    throw FileApproverUserException.FileApprovalIsNotEnabledForThisFileType();
                }

                // Check file state.
                switch (file.ApprovalState)
                {
                    case ApprovalState.NotApproved:
                    case ApprovalState.ApprovalDenied:
                    case ApprovalState.Approved:
                    case ApprovalState.NotApproved_PreviousVersionApproved:
                    case ApprovalState.ApprovalDenied_PreviousVersionApproved:
                        throw FileApproverUserException.FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed();
                }

                if (!approver.CanDenyFileApproval(file, currentUser))
                {
                    throw FileApproverUserException.ApprovalDenialIsNotAvailable();
                }

                approver.DenyFileApproval(connectionStrings, file, currentUser, comments);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}
