using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// An entry of a category list (a labelled value, possibly a link, with entries of its own).
    /// </summary>
    public interface ICategoryItemViewModel : INotifyPropertyChanged
    {
        bool IsSelected { get; set; }

        string Label { get; set; }

        object Value { get; set; }

        object Tag { get; set; }

        ObservableCollection<ICategoryItemViewModel> Items { get; set; }
    }
}
