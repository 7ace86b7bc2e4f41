/*
 * Grants read, write and delete access on configured folders to the account the services run as,
 * and checks that folders marked as required do exist. OnRootConfigurationElementChanged collects
 * the CheckFolderPermission elements that have a folderName into FoldersToCheck, and Execute later
 * reads that list, so the root element must be set before Execute runs. For each folder, system
 * configuration parameters in the name are expanded first. An existing folder gets its permissions
 * applied directly, while a missing optional folder has its nearest existing ancestor processed
 * instead, because the folder would be created beneath it.
 */
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.FileSystem
{
    using PelneRex.Shared.Globalization;
    [Localizable(false)]
    public class PermissionCheckJob : ConfigurationJob
    {
        public PermissionCheckJob()
        {
            Description = Shared.CheckCorrectPermissionsForFolders;
        }

        /// <summary>
        /// Holds the elements selected when the root configuration element was set; Execute
        /// iterates this list rather than re-reading the configuration.
        /// </summary>
        private List<XElement> FoldersToCheck { get; set; }

        protected override void OnRootConfigurationElementChanged()
        {
            FoldersToCheck = RootConfigurationElement.Elements("CheckFolderPermission").Where(element => element.Attribute("folderName") != null).ToList();

            if (FoldersToCheck.Count > 0)
            {
                // The second format argument adds a plural "s" only when more than one folder is
                // listed.
                Description = String.Format(Shared.CheckCorrectPermissionsFor0Folder1, FoldersToCheck.Count, FoldersToCheck.Count > 1 ? "s" : String.Empty);
            }
            else
            {
                Description = Shared.NoPermissionsToCheck;
            }

            TotalStepCount = FoldersToCheck.Count;
        }

        public override void Execute()
        {
            try
            {
                CompletedStepCount = 0;

                foreach (var element in FoldersToCheck)
                {
                    var folderName = ClusterSharedUpgradeHelper.ReplaceSysConfigParameters(
                        ConfigurationParameters,
                        element.Attribute("folderName")?.Value
                    );
                    // True only when the attribute is present and equals "True" ignoring case; a
                    // missing attribute or any other value means the folder may be created.
                    var folderMustExist = element.Attribute("folderMustExist") != null && element.Attribute("folderMustExist").Value?.Equals("True", StringComparison.CurrentCultureIgnoreCase) == true;
                    // Service credentials are honoured whether or not the folder must exist; when
                    // this is false ApplyPermission returns without changing anything.
                    var useServiceCreds = element.Attribute("useServiceCredentials") != null && element.Attribute("useServiceCredentials").Value?.Equals("True", StringComparison.CurrentCultureIgnoreCase) == true;

                    if (string.IsNullOrEmpty(folderName))
                    {
                        LogMessage("The name of folder to check is blank", DeploymentLogStatus.Error);
                    }
                    else if ((new DirectoryInfo(folderName)).Exists)
                    {
                        ApplyPermission(useServiceCreds, folderName);
                    }
                    else if (folderMustExist == false)
                    {
                        // We are going to create the folder, but that requires checking
                        // that we have permission. We'll check each folder in the folder 
                        // string until we get to one we can check

                        // First normalise the use of '\' as the folder dividor
                        var currentFolderPath = folderName.Replace('/', '\\').Trim('\\') + "\\";

                        // Walks up one directory per pass. For C:/Data/App/Logs the path is first
                        // normalised to C:\Data\App\Logs\, then becomes C:\Data\App\, then
                        // C:\Data\, then C:\, stopping at the first that exists. Leading
                        // separators were trimmed away above.
                        while (true)
                        {
                            // The path is too short to hold a parent directory, for example when
                            // the name consisted only of separators; this guard also keeps the
                            // start index of the search below from going negative.
                            if (currentFolderPath.Length <= 2)
                            {
                                LogErrorMessage(
                                    "Failed to determine if the current user has permission to create the '{0}' folder",
                                    folderName);
                                break;
                            }

                            // Starting the search at Length - 2 skips the trailing separator, so
                            // the match is the separator before the last path segment.
                            var nextPos = currentFolderPath.LastIndexOf('\\', currentFolderPath.Length - 2);

                            // A separator at index 0 or 1 leaves no drive or folder name to step
                            // up to.
                            if (nextPos <= 1)
                            {
                                LogErrorMessage(
                                    "Failed to determine if the current user has permission to create the '{0}' folder",
                                    folderName);
                                break;
                            }

                            // Keeps the trailing separator, so the next pass and the root
                            // comparison below both see a path ending in a backslash.
                            currentFolderPath = currentFolderPath.Substring(0, nextPos + 1);

                            if ((new DirectoryInfo(currentFolderPath)).Exists)
                            {
                                // Apply permissions and exit
                                ApplyPermission(useServiceCreds, currentFolderPath);
                                break;
                            }

                            // Reaching a root such as C:\ that does not exist ends the walk with
                            // an error.
                            if (Path.GetPathRoot(currentFolderPath) == currentFolderPath)
                            {
                                LogErrorMessage(
                                    "Failed to determine if the current user has permission to create the '{0}' folder",
                                    folderName);
                                break;
                            }
                        }
                    }
                    else
                    {
                        LogErrorMessage("The folder '{0}' must exist, but does not", folderName);
                    }

                    // Every folder advances the step count, whether it succeeded, was blank or
                    // failed a check.
                    CompletedStepCount++;
                }

                LogInfoMessage("Completed");
            }
            catch (Exception exception)
            {
                // An exception thrown by ApplyPermission lands here, so the remaining folders are
                // not processed and "Completed" is not logged.
                LogException(exception);
            }
        }

        private void ApplyPermission(bool useServiceCreds, string folderName)
        {
            try
            {
                if (!useServiceCreds)
                {
                    return;
                }

                folderName = folderName.TrimEnd('\\');
                // The comparison is exact and case-sensitive after trailing backslashes are
                // removed, so only the Program Files path in that same form is skipped.
                if (Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Equals(folderName))
                {
                    // Many applications have issues with the ProgramFiles folder being ReadOnly
                    // So just carry on.
                    return;
                }

                DirectoryInfo directoryinfo = new DirectoryInfo(folderName);
                DirectorySecurity directoryAcl = directoryinfo.GetAccessControl();
                string accountIdentity;

                // The rules target the configured service account when custom credentials are in
                // use, and otherwise the NetworkServiceAccountName account.
                if (ConfigurationParameters.IsUsingCustomServiceCredentials)
                {
                    accountIdentity = ConfigurationParameters.ServiceCredentialsUsernameStandardized;
                }
                else
                {
                    accountIdentity = ClusterSharedAccountHelper.NetworkServiceAccountName;
                }

                // RemoveAccessRuleAll drops every Deny rule for this account, whatever rights it
                // names, so no explicit deny remains to take precedence over the allow rule added
                // next.
                directoryAcl.RemoveAccessRuleAll(new FileSystemAccessRule(
                    accountIdentity,
                    FileSystemRights.FullControl,
                    AccessControlType.Deny));
                // The inheritance flags extend the allow rule to subfolders and files, so a folder
                // created later beneath an ancestor inherits the access.
                directoryAcl.AddAccessRule(new FileSystemAccessRule(
                    accountIdentity,
                    FileSystemRights.ReadData
                        | FileSystemRights.WriteData
                        | FileSystemRights.AppendData
                        | FileSystemRights.ReadExtendedAttributes
                        | FileSystemRights.WriteExtendedAttributes
                        | FileSystemRights.ReadAttributes
                        | FileSystemRights.WriteAttributes
                        | FileSystemRights.Delete
                        | FileSystemRights.ReadPermissions,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                    PropagationFlags.None,
                    AccessControlType.Allow));

                // The modified ACL only takes effect once it is written back to the folder.
                new DirectoryInfo(folderName).SetAccessControl(directoryAcl);

                LogInfoMessage(
                    "Read/write/delete access has been granted to '{0}' folder for user '{1}'",
                    folderName,
                    accountIdentity);
            }
            catch (Exception exception)
            {
                // The failure is logged and then rethrown as a FileSystemException, which ends the
                // folder loop in Execute.
                LogException("Failed to apply the read/write/delete permissions to the '" + folderName + "' folder", exception);
                throw FileSystemException.FailedToApplyReadWriteDeletePermissionsToFolder(exception, folderName);
            }
        }
    }
}
