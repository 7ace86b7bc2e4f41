using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Opens analysis options for a file and can preselect an existing job.
    /// </summary>
    public class AnalyzeCommandParameter
    {
        /// <summary>
        /// The source file to configure analysis options for before dropping it into a job.
        /// </summary>
        public FileStorageItem SourceFile { get; set; }

        /// <summary>
        /// If not blank, the job ID to select (for LLM jobs).
        /// </summary>
        public int? SelectJobID { get; set; }
    }
}
