using System.Collections.ObjectModel;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Configuration
{
    /// <summary>
    /// A configuration value that holds a list of strings (e-mail addresses, scopes, script URLs).
    /// It is stored in the value's SystemInfo as a serialized object (ConfigParameter's "iser").
    /// </summary>
    public class ConfigurationList : SerializorBase
    {
        private ObservableCollection<ConfigurationListItem> _items = new ObservableCollection<ConfigurationListItem>();

        [SerializorProperty("i", PropogateSaveStatus = true)]
        public ObservableCollection<ConfigurationListItem> Items
        {
            get
            {
                return _items;
            }
            set
            {
                if (_items == value)
                {
                    return;
                }
                _items = value;
                RaisePropertyChanged("Items");
            }
        }
    }
}
