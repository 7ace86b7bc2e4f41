using PelneRex.Client.Exceptions;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// The task tiles the user opened lately, shown first in quick access under their own category.
    /// Opening a tile again moves it to the top; only the latest MaximumItems are kept.
    /// </summary>
    public class RecentNavigations : ObservableCollection<RecentNavigation>
    {
        public const int MaximumItems = 5;

        /// <summary>
        /// The category of the recent tiles (its "00:" prefix sorts it before the file type categories).
        /// </summary>
        public static string LocalizedCategoryName => "00:" + PelneRex.Client.Globalization.Shared.Recent;

        public void Add(Guid navigationID)
        {
            try
            {
                var existing = this.FirstOrDefault(n => n.NavigationID == navigationID);
                if (existing != null)
                {
                    this.Remove(existing);
                }
                this.Add(new RecentNavigation(navigationID, DateTime.Now));
                this.TrimExcessItems();
            }
            catch (Exception ex)
            {
                throw ViewModelPelneRexException.FailedRecentNavigation(ex);
            }
        }

        private void TrimExcessItems()
        {
            try
            {
                while (this.Count > MaximumItems)
                {
                    this.Remove(this.OrderBy(n => n.DateAdded).First());
                }
            }
            catch (Exception ex)
            {
                throw ViewModelPelneRexException.FailedTrimExcessItemsFromRecentNavigations(ex);
            }
        }
    }
}
