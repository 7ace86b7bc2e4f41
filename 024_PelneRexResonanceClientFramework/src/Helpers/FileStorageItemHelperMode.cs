namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// What a file list export holds; it picks the save dialog's title and the status bar message.
    /// </summary>
    public enum FileStorageItemHelperMode
    {
        Attributes,
        Usage,
        AttributeColumns,
    }
}
