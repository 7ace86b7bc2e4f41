namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// What a StorageItemChooser lets the user pick: a file, a folder, or either.
    /// </summary>
    public enum StorageItemChooserMode
    {
        File,
        Folder,
        All,
    }
}
