/*
 * A bindable list item for the configuration pages. Title, Destination, Icon and Category are
 * plain properties that raise no notification. InnerCollection and IsSelected raise
 * PropertyChanged so bound views update, and ToString gives Title for any control that shows the
 * item without a template.
 */
using PelneRex.Shared.Serialization;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    /// <summary>
    /// One entry of the configuration page list: the page (Destination, its XAML) and the collection it edits,
    /// kept here so unsaved changes survive moving between pages.
    /// </summary>
    public class AdminTreeViewItem : INotifyPropertyChanged
    {
        private bool _isSelected;
        private ISerializationCollection _innerCollection;

        public string Title { get; set; }

        public string Destination { get; set; }

        public string Icon { get; set; }

        public string Category { get; set; }

        public ISerializationCollection InnerCollection
        {
            get
            {
                return _innerCollection;
            }
            set
            {
                // Raises a notification on every set, even when the same collection is assigned
                // again, unlike IsSelected below.
                _innerCollection = value;
                RaisePropertyChanged(nameof(InnerCollection));
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Setting the same value again raises nothing, so selection bindings do not loop.
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public override string ToString()
        {
            // Returns null when Title was never set.
            return this.Title;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
