/*
 * Decides whether the user may act on a configuration object, and whether the user has any
 * administration access. CheckExecutionPermissions asks OrganizationHelper for the permission
 * issues of the given serialization object. If there are any, it clears the cursor override, shows
 * an information dialog and returns false. The dialog lists the issues, or gives a generic
 * access-denied message when the issues render as empty text. HasUserAnyAdminAccess passes a fixed
 * list of administration and configuration permission names to the user's HasAnyPermissions check.
 */
using PelneRex.Resonance.Process.Planning;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.Helpers {
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Helper methods for checking app permissions.
    /// </summary>
    public static class PermissionHelper {
        /// <summary>
        /// Checks whether the specified serialization object can be executed by the user. If it
        /// can't, an information dialog will be shown the user.
        /// </summary>
        public static bool CheckExecutionPermissions (ISerializor serializorObject, string action) {
            // A null object is a programming error, so it throws instead of returning false.
            if (serializorObject != null) {
                // A null result is handled the same as an empty one, so both let execution go
                // ahead.
                var problems = OrganizationHelper.GetConfigurationObjectExecutionPermissionsIssues(serializorObject);
                if (problems != null && problems.Any()) {

                    // When the rendered text is empty, the else branch shows a message that names
                    // only the action, with no issue list.
                    string problemList = problems.GetAsLines(2);
                    if (problemList.Length > 0) {
                        // Setting the override to null restores the normal cursor, so the dialog
                        // does not appear under a busy cursor the caller may have set.
                        System.Windows.Input.Mouse.OverrideCursor = null;
                        RPDialog.Show(
                            Client.Globalization.Shared.PermissionDenied,
                            string.Format(
                                Client.Globalization.Shared.CannotBeExecutedDueToFollowingIssuesPleaseCorrectTheseIssuesAndTryAgainWithWithFormat, action, problemList),
                            System.Windows.MessageBoxButton.OK,
                            false,
                            null,
                            System.Windows.MessageBoxImage.Information);
                    }
                    else {
                        System.Windows.Input.Mouse.OverrideCursor = null;
                        RPDialog.Show(
                            Client.Globalization.Shared.PermissionDenied,
                            string.Format(
                                Client.Globalization.Shared.YourUserAccountDoesNotHaveAccessToExecute0WithFormat, action),
                            System.Windows.MessageBoxButton.OK,
                            false,
                            null,
                            System.Windows.MessageBoxImage.Information);
                    }
                    // Both dialog branches end here, so any reported issue means the action is
                    // refused.
                    return false;
                }
                // No issues were found, so the action is allowed and no dialog is shown.
                return true;
            }
            else {
                // The exception is built by the shared factory and names the parameter.
                throw PelneRexException.ArgumentNullException(nameof(serializorObject));
            }
        }

        /// <summary>
        /// Checks if the given user account has any administration-related access.
        /// </summary>
        public static bool HasUserAnyAdminAccess (User user) {
            // Returns true if the user holds at least one of these permissions. The first five
            // come from PulsePermissions constants, and the rest are literal strings, so adding a
            // new configuration permission means adding its name here.
            return user.HasAnyPermissions(new List<string>() {
                PulsePermissions.Administration,
                PulsePermissions.AdministrationSystemConfiguration,
                PulsePermissions.AdministrationTags,
                PulsePermissions.AdministrationUsers,
                PulsePermissions.AdministrationUserGroups,
                "Configuration - Attribute lists",
                "Configuration - Audience definitions",
                "Configuration - Audience snapshots",
                "Configuration - Catalog",
                "Configuration - Catalog - Read-only",
                "Configuration - Channels",
                "Configuration - Channels - Read-only",
                "Configuration - External content providers",
                "Configuration - Customer views",
                "Configuration - Cached attribute lists",
                "Configuration - Database keys",
                "Configuration - Data process projects",
                "Configuration - Execution Windows",
                "Configuration - External Content Generation Tools",
                "Configuration - File type approval",
                "Configuration - State flows",
                "Configuration - FTP locations",
                "Configuration - Joins",
                "Configuration - Joins - Read-only",
                "Configuration - NoSQL Database Definitions",
                "Configuration - NoSQL Offer History Definitions",
                "Configuration - Organization",
                "Configuration - Queue providers",
                "Configuration - Resolution levels",
                "Configuration - Seeds",
                "Configuration - SQL Database Definitions",
                "Configuration - Value lists",
                "Configuration - Web adapters",
                "Configuration - Web publish sites",
                "Configuration - Tenant",
                "Configuration - Tenant Template"
            });
        }
    }
}
