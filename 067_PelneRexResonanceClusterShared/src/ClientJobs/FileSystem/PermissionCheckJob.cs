/*
 * Grants a service account read, write and delete rights on folders named in the job's
 * configuration. When the root configuration element changes, the CheckFolderPermission entries
 * that carry a folderName are cached, and their count becomes the step total. Execute then walks
 * that cached list and expands parameters in each name. It applies rights to the folder itself or,
 * if the folder is missing and not required, to its nearest existing ancestor. Each entry advances
 * CompletedStepCount by one whatever its outcome, unless an exception ends the run early. Rights
 * are only written when the entry sets useServiceCredentials to True.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Shared.Exceptions;
using System.Xml.Linq;


namespace PelneRex.Resonance.ClusterShared.ClientJobs.FileSystem
{
    [Localizable(false)]
    public class PermissionCheckJob : ClientConfigurationJob
    {
        /// <summary>
        /// Only OnRootConfigurationElementChanged fills this list, and Execute iterates it
        /// directly, so that handler must run before Execute.
        /// </summary>
        List<XElement> FoldersToCheck { get; set; }

        public PermissionCheckJob()
        {
            this.Description = "Check correct permissions for folders";
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // Entries without a folderName attribute are dropped here, so they neither count as
            // steps nor reach Execute. Entries whose folderName is empty still pass and are
            // reported as blank later.
            this.FoldersToCheck = this.RootConfigurationElement.Elements("CheckFolderPermission").Where(element => element.Attribute("folderName") != null).ToList();
            if (this.FoldersToCheck.Count > 0)
            {
                // Three entries give "Check correct permissions for 3 folders", while one entry
                // gives "... 1 folder".
                this.Description = String.Format(
                    "Check correct permissions for {0} folder{1}",
                    this.FoldersToCheck.Count,
                    (this.FoldersToCheck.Count > 1)
                        ? "s"
                        : string.Empty);
            }
            else
            {
                this.Description = "No permissions to check";
            }

            this.TotalStepCount = this.FoldersToCheck.Count;
        }

        public override void Execute()
        {
            try
            {
                this.CompletedStepCount = 0;

                foreach (var element in FoldersToCheck)
                {
                    var folderName          = element.Attribute("folderName")?.Value;
                    // Substitutes system configuration parameters into the raw name using the
                    // prefixed connection string. Every check below uses this result, not the raw
                    // attribute.
                    var folderNameProcessed = ClientUpgradeHelper.ReplaceSysConfigParameters(this.PulseConnectionStringWithPrefix, folderName);

                    var folderMustExistAttribute = element.Attribute("folderMustExist");
                    // Only a case-insensitive "True" counts; a missing attribute or any other
                    // value means the folder may be absent.
                    var folderMustExist =
                        folderMustExistAttribute?.Value.Equals("True", StringComparison.CurrentCultureIgnoreCase) ??
                        false;

                    // Service credentials are honoured whether or not the folder must exist. When
                    // the folder is missing, rights are applied to its closest existing parent.
                    var useServiceCredentials = element.Attribute("useServiceCredentials")?.Value != null &&
                                                element.Attribute("useServiceCredentials").Value.Equals("True", StringComparison.CurrentCultureIgnoreCase);

                    // Blank names are logged as errors and still counted as finished steps, so
                    // progress adds up.
                    if (string.IsNullOrEmpty(folderNameProcessed))
                    {
                        LogMessage("The name of folder to check is blank", DeploymentLogStatus.Error);
                        CompletedStepCount++;
                        continue;
                    }

                    // validate if folder with given name exists
                    if (Directory.Exists(folderNameProcessed))
                    {
                        this.ApplyPermission(useServiceCredentials, folderNameProcessed);
                        CompletedStepCount++;
                        continue;
                    }

                    // folder does not exist
                    if (folderMustExist == true)
                    {
                        // A required but missing folder is reported and skipped, with no parent
                        // lookup and no permission change.
                        LogErrorMessage("The folder '{0}' must exist, but does not", folderNameProcessed);
                        CompletedStepCount++;
                        continue;
                    }

                    // look for the closest existing parent folder
                    var validateFolder = folderNameProcessed.Replace('/', '\\');
                    // Converting to backslashes, stripping leading and trailing separators and
                    // then adding one trailing separator lets the loop below cut one segment per
                    // pass by searching from the second-to-last character.
                    validateFolder = validateFolder.Trim('\\');
                    validateFolder = validateFolder + "\\";

                    // This stays false only when the loop exits through its while condition, which
                    // happens once the candidate has shrunk to a path root that does not exist.
                    var parentHandled = false;
                    do
                    {
                        // we sway a window "outwards", starting by the newest folder and moving down towards the root
                        // as soon as a part of the path exists, we can validate permissions
                        if (validateFolder.Length <= 2)
                        {
                            // we ran out of the path without reaching the root
                            LogErrorMessage("Failed to determine if the current user has permission to create the '{0}' folder", folderNameProcessed);
                            parentHandled = true;
                            break;
                        }
                        // For "C:\Data\App\Logs\" the search starts before the final separator and
                        // finds the one ahead of "Logs". The next candidate is "C:\Data\App\",
                        // then "C:\Data\", then "C:\".
                        var idx = validateFolder.LastIndexOf('\\', validateFolder.Length - 2);
                        // An index of 0 or 1 means no drive-style prefix is left to shrink; for
                        // example "a\b\" yields 1, so the lookup is abandoned.
                        if (idx <= 1)
                        {
                            // something with the naming convention and the folder separator is off ... need to cancel, too.
                            LogErrorMessage("Failed to determine if the current user has permission to create the '{0}' folder", folderNameProcessed);
                            parentHandled = true;
                            break;
                        }
                        validateFolder = validateFolder.Substring(0, idx + 1);

                        // The first existing ancestor receives the rights, and because of the
                        // inheritance flags, folders created beneath it afterwards inherit them.
                        if (Directory.Exists(validateFolder))
                        {
                            this.ApplyPermission(useServiceCredentials, validateFolder);
                            parentHandled = true;
                            break;
                        }
                    } while (Path.GetPathRoot(validateFolder) != validateFolder);

                    if (!parentHandled)
                    {
                        LogErrorMessage("Failed to determine if the current user has permission to create the '{0}' folder", folderNameProcessed);
                    }

                    // The step is counted whether or not a parent was found.
                    CompletedStepCount++;
                }

                LogInfoMessage("Completed");
            }
            catch (Exception ex)
            {
                // This also catches the exceptions that ApplyPermission rethrows, so one failed
                // folder ends the whole run and the remaining entries are not processed.
                this.LogException(ex);
            }
        }

        /// <summary>
        /// Receives either the configured folder or the ancestor found for it, and changes nothing
        /// unless useServiceCreds is true.
        /// </summary>
        private void ApplyPermission(bool useServiceCreds, string folderName)
        {
            try
            {
                if (!useServiceCreds)
                {
                    // do not apply special permissions when not using explicit service credentials
                    return;
                }
                // when using domain credentials and the folder is re-applied, then skip it
                folderName = folderName.TrimEnd('\\');
                // The trailing separator is removed before this exact, case-sensitive comparison
                // with the Program Files path; when they match, the folder is left unchanged.
                if (Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Equals(folderName))
                {
                    return;
                }

                var directoryInfo                = new DirectoryInfo(folderName);
                var directorySecurity            = directoryInfo.GetAccessControl();
                // Custom service credentials take precedence; otherwise the rights go to the
                // network service account.
                string serviceCredentialsUsername = ConfigurationParameters.IsUsingCustomServiceCredentials ? ConfigurationParameters.ServiceCredentialsUsernameStandardized : ClusterSharedAccountHelper.NetworkServiceAccountName;
                // RemoveAccessRuleAll drops every Deny rule for this account regardless of the
                // rights named, so no Deny can override the Allow added next.
                directorySecurity.RemoveAccessRuleAll(new FileSystemAccessRule(serviceCredentialsUsername, FileSystemRights.FullControl, AccessControlType.Deny));
                // Grants data read, write and append, attribute and extended-attribute access,
                // delete and reading permissions, but neither execute nor changing permissions.
                // The flags extend the rule to subfolders and files.
                directorySecurity.AddAccessRule(new FileSystemAccessRule(
                                                    serviceCredentialsUsername,
                                                    FileSystemRights.ReadData |
                                                    FileSystemRights.WriteData | FileSystemRights.AppendData | FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes |
                                                    FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes | FileSystemRights.Delete | FileSystemRights.ReadPermissions,
                                                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                                    PropagationFlags.None,
                                                    AccessControlType.Allow
                                                    ));
                // The edits take effect only once the modified security object is written back
                // here.
                new DirectoryInfo(folderName).SetAccessControl(directorySecurity);
                LogInfoMessage("Read/write/delete access has been granted to '{0}' folder for user '{1}'", folderName, serviceCredentialsUsername);
            }
            catch (Exception ex)
            {
                // The failure is logged here with the original exception and then rethrown
                // wrapped, so Execute's handler logs it a second time.
                var newEx = ConfigurationClientException.FailedToApplyTheReadWriteDeletePermissionsToThe0Folder(ex, folderName);
                this.LogException(newEx.Message, ex);
                throw newEx;
            }
        }
    }
}
