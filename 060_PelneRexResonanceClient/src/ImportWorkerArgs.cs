/*
 * Mutable argument bag with no validation, so an unset Folder stays null.
 */
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Client;

public class ImportWorkerArgs
{
    public FolderStorageItem Folder { get; set; }
    /// <summary>
    /// Defaults to false unless a caller sets it.
    /// </summary>
    public bool MaintainImageFolderPaths { get; set; }
}
