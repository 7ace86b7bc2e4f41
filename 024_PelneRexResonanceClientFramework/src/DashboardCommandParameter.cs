using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Supplies what a dashboard part command needs: the part's container, the environment context
    /// and, for server-side parts, the backing dashboard file.
    /// </summary>
    public class DashboardCommandParameter
    {
        /// <summary>
        /// The dashboard file, if this is for a server-side dash part.
        /// </summary>
        public FileStorageItem DashboardFile { get; set; }

        /// <summary>
        /// The dashboard in which the part to execute is contained.
        /// </summary>
        public PagePartContainer Dashboard { get; set; }

        /// <summary>
        /// The overall context of the dashboard, which can include active storage item IDs and other context-specific information about the environment.
        /// </summary>
        public DashboardContext Context { get; set; }
    }
}
