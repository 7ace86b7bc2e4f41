using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Shared.Lists
{
    /// <summary>
    /// The value of a list-type configuration setting: the managed list whose items the setting
    /// offers, and the item chosen as its default.
    /// </summary>
    public class ListConfigurationItem : SerializorBase, IListConfigurationItem
    {
        private IManagedList _list;
        private string _defaultValue;
        private string _defaultName;

        /// <summary>
        /// The managed list the setting's items come from; null when none is chosen.
        /// </summary>
        [SerializorProperty("lst", IsDynamic = true)]
        public IManagedList List
        {
            get { return _list; }
            set
            {
                if (ReferenceEquals(_list, value))
                {
                    return;
                }
                _list = value;
                RaisePropertyChanged("List");
                RaisePropertyChanged("CurrentList");
            }
        }

        /// <summary>
        /// The items of the list as last loaded; empty when no list is chosen or it has not
        /// been loaded.
        /// </summary>
        public List<ListItem> CurrentList
        {
            get { return _list?.LatestList ?? new List<ListItem>(); }
        }

        /// <summary>
        /// Stored form of DefaultItem: its value and name.
        /// </summary>
        [SerializorProperty("dVal")]
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { if (_defaultValue != value) { _defaultValue = value; RaisePropertyChanged("DefaultValue"); RaisePropertyChanged("DefaultItem"); } }
        }

        [SerializorProperty("dNm")]
        public string DefaultName
        {
            get { return _defaultName; }
            set { if (_defaultName != value) { _defaultName = value; RaisePropertyChanged("DefaultName"); RaisePropertyChanged("DefaultItem"); } }
        }

        /// <summary>
        /// The default item: the list's item with the stored value when the list holds one (so it
        /// shows the list's current name), else an item of the stored value and name; null when no
        /// default is set.
        /// </summary>
        public ListItem DefaultItem
        {
            get
            {
                if (_defaultValue == null)
                {
                    return null;
                }
                return CurrentList.FirstOrDefault(i => i != null && i.Value == _defaultValue)
                    ?? new ListItem { Value = _defaultValue, Name = _defaultName ?? string.Empty };
            }
            set
            {
                DefaultValue = value?.Value;
                DefaultName = value?.Name;
            }
        }

        /// <summary>
        /// Whether the setting offers no default item (its editor shows the list only).
        /// </summary>
        [SerializorProperty("hDef")]
        public bool HideDefaultValue { get; set; }

        public ISerializationCollectionItem GetCurrentListCollection()
        {
            return _list;
        }

        /// <summary>
        /// Replaces the list with the given one when it is a managed list; anything else clears it.
        /// </summary>
        public void SetListCollection(ISerializationCollectionItem newList)
        {
            List = newList as IManagedList;
        }
    }
}
