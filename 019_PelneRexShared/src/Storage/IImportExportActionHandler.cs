/*
 * A single hook that saves a file's list-synch details under a username.
 */
namespace PelneRex.Shared.Storage;

public interface IImportExportActionHandler
{
    void SaveListSynchDetails(StorageDataContext dbStorage, FileStorageItem fsi, string username);
}
