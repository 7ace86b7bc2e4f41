using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Shared.Utilities;

/// <summary>
/// Maps an entity Type to its corresponding folder name in the export directory.
/// </summary>
public static class ExportFolderMapper
{
    /// <summary>
    /// Returns the export folder name for the given entity Type.
    /// Returns string.Empty if the type is not recognized.
    /// </summary>
    public static string EntityFolder(Type entityType)
    {
        // Only exact type matches count; derived types and unknown types get an empty string.
        return entityType == typeof(UserDetail) ? "UsersInTenant"
            : entityType == typeof(UserGroup) ? "UserGroups"
            : entityType == typeof(UsersInGroups) ? "UsersInGroups"
            : entityType == typeof(PermissionsInGroups) ? "UserGroupPermissions"
            : entityType == typeof(EventsUserRegistration) ? "UserAlertRegistration"
            : entityType == typeof(AuxiliaryDatabase) ? "AuxiliaryDatabaseConfiguration"
            : entityType == typeof(op_OfferHistoryInsertConfiguration) ? "OfferHistoryConfiguration"
            : entityType == typeof(Folder) ? "Folders"
            : entityType == typeof(DataModels.Client.File) ? "FilesAndAttachments"
            : entityType == typeof(FolderPermission) ? "FolderPermissions"
            : entityType == typeof(Attachment) ? "Attachments"
            : entityType == typeof(ConfigValue) ? "ConfigValues"
            : string.Empty;
    }
}
