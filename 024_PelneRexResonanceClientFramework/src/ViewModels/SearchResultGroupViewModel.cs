/*
 * Holds one group of search results for display. Only IsExpanded and IsSelected raise
 * PropertyChanged, and only when their value changes. Name, Description, TypeName, FullPath,
 * IsFolder, Tag and ToolTip are plain properties that raise nothing.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A group of search results: the folder they were found in, with its found items.
    /// </summary>
    public class SearchResultGroupViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Groups start collapsed and unselected.
        /// </summary>
        private bool _isExpanded;
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }

        public string Description { get; set; }

        public string TypeName { get; set; }

        public string FullPath { get; set; }

        public bool IsFolder { get; set; }

        public object Tag { get; set; }

        public object ToolTip { get; set; }

        /// <summary>
        /// Created once and get-only, so results are added to and removed from this same
        /// collection, which raises its own change events.
        /// </summary>
        public ObservableCollection<SearchResultItemViewModel> Items { get; } = new ObservableCollection<SearchResultItemViewModel>();

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (_isExpanded != value)
                {
                    _isExpanded = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsExpanded)));
                }
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                }
            }
        }

        public override string ToString()
        {
            // Returns null when Name was never set.
            return Name;
        }
    }
}
