/*
 * Shows a recently loaded item as an entry in a category. It keeps the RecentItem and its parent
 * category, and takes its label from the item's name.
 */
namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    using PelneRex.Shared.Storage;

    /// <summary>
    /// A CategoryItemViewModel that contains a recently loaded RecentItem.
    /// </summary>
    public class CategoryItemRecentItemViewModel : CategoryItemViewModel
    {
        private RecentItem _recentItem;

        public CategoryItemRecentItemViewModel(CategoryViewModel parentViewModel, RecentItem recentItem)
        {
            this.ParentViewModel = parentViewModel;
            this.RecentItem = recentItem;
            // The label is taken once here, so assigning a different RecentItem afterwards does
            // not update it.
            this.Label = recentItem.Name;
        }

        /// <summary>
        /// A recently loaded item.
        /// </summary>
        public RecentItem RecentItem
        {
            get
            {
                return _recentItem;
            }
            set
            {
                // Re-assigning the same item returns early and raises no notification.
                if (_recentItem == value)
                    return;

                _recentItem = value;
                RaisePropertyChanged(nameof(RecentItem));
            }
        }
    }
}
