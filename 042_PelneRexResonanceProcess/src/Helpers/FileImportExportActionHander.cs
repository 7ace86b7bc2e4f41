/*
 * Implements IImportExportActionHandler by handing list sync detail saving straight to
 * ListSynchHelper, with the same storage context, item and user name.
 */
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.Helpers
{
    public class FileImportExportActionHander : IImportExportActionHandler
    {
        public void SaveListSynchDetails(StorageDataContext dbStorage, FileStorageItem fsi, string username)
        {
            ListSynchHelper.SaveListSynchDetails(dbStorage, fsi, username);
        }
    }
}
