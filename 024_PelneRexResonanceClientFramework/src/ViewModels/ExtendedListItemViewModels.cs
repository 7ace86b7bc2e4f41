using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A bindable list of ExtendedListItemViewModel entries (also declared as a resource in XAML).
    /// </summary>
    public class ExtendedListItemViewModels : ObservableCollection<ExtendedListItemViewModel>
    {
        /// <summary>
        /// The entry with this Name, or null.
        /// </summary>
        public ExtendedListItemViewModel this[string name] => this.FirstOrDefault(item => item.Name == name);
    }
}
