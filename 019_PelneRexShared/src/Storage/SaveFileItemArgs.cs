/*
 * Carries the inputs for saving one file item: a storage data context, the item, connection
 * strings, and flags for versioning, overwriting, notifications and cluster files; CheckPerms and
 * SaveAnyway stay false unless set.
 */
namespace PelneRex.Shared.Storage;

using PelneRex.Shared.ClientAccess;

public class SaveFileItemArgs
{
    public StorageDataContext DbStorage { get; set; }

    public FileStorageItem FileStorageItem { get; set; }

    public bool IsCreateNewVersion { get; set; }

    public bool OverwriteNewerVersion { get; set; }

    public bool FireNotifications { get; set; }

    public bool OverwriteFileWithSameName { get; set; }

    public bool IsClusterFile { get; set; }

    public ConnectionStrings ConnectionStrings { get; set; }

    public bool CheckPerms { get; set; } = false;

    public bool SaveAnyway { get; set; } = false;
}
