using System.IO;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// File operations the client needs on downloaded files.
    /// </summary>
    public static class FileInfoExtensions
    {
        /// <summary>
        /// Removes the mark Windows puts on a downloaded file (its Zone.Identifier stream), so that the
        /// file (a plugin assembly) can be loaded; a file without the mark is left as it is.
        /// </summary>
        public static void Unblock(this FileInfo file)
        {
            string zoneIdentifier = file.FullName + ":Zone.Identifier";
            if (File.Exists(zoneIdentifier))
            {
                File.Delete(zoneIdentifier);
            }
        }
    }
}
