namespace PelneRex.Shared.Globalization
{
    /// <summary>
    /// This interface is used whenever an object contains a reference to an object within a resource file.
    /// </summary>
    public interface IResource
    {
        /// <summary>
        /// Key, file and group together locate one entry; none is checked here, so empty values go
        /// unnoticed.
        /// </summary>
        string ResourceKey { get; set; }
        string ResourceFileName { get; set; }
        string ResourceGroupName { get; set; }
    }
}
