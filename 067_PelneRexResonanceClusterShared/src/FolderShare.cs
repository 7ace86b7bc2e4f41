namespace PelneRex.Resonance.ClusterShared
{
    /// <summary>
    /// A disk share of a local folder, as ClusterSharedFolderShareHelper reads it from Win32_Share.
    /// </summary>
    public class FolderShare
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public string Description { get; set; }
    }
}
