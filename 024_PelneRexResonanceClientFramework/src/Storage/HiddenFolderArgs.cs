namespace PelneRex.Resonance.ClientFramework.Storage;

/// <summary>
/// Tells the storage dialog's root-folder loader whether to show only the hidden folder (made up
/// locally under the given name) instead of the server's root folders.
/// </summary>
public class HiddenFolderArgs
{
    public bool IsHiddenFolder { get; set; }

    public string? HiddenFolderName { get; set; }
}
