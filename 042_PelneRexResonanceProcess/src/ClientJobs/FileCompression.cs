using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Compressed input files: an uploaded data file in a zip archive is extracted before it is read.
    /// </summary>
    public static class FileCompression
    {
        /// <summary>True for the extension of a zip archive (".zip", in any case; the dot is optional).</summary>
        public static bool IsZipFile(string extension)
        {
            return string.Equals(extension?.TrimStart('.'), "zip", StringComparison.OrdinalIgnoreCase);
        }
    }
}
