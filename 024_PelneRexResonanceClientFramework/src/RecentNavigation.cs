using System;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// One task tile the user opened lately (by the tile's navigation ID).
    /// </summary>
    public class RecentNavigation
    {
        public RecentNavigation(Guid navigationID, DateTime dateAdded)
        {
            this.NavigationID = navigationID;
            this.DateAdded = dateAdded;
        }

        public Guid NavigationID { get; }

        public DateTime DateAdded { get; set; }
    }
}
