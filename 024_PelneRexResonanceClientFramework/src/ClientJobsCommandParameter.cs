using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Options for opening or refreshing the client jobs page.
    /// </summary>
    public class ClientJobsCommandParameter
    {
        /// <summary>
        /// If not null, the file that the @CLIENT_JOBS page was opened for. 
        /// </summary>
        public FileStorageItem FileContext { get; set; }

        /// <summary>
        /// If true, avoid changing navigation stacks and focus.  Leave the state of the page alone.
        /// </summary>
        public bool RefreshOnly { get; set; }
    }
}
