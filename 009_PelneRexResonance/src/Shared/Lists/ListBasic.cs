using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Shared.Lists
{
    /// <summary>
    /// A local managed list: its name/value pairs are entered by hand and kept with the list, so
    /// it has no database behind it. These are the lists that configuration settings offer.
    /// </summary>
    public class ListBasic : ManagedListBase
    {
        private List<ListItem> _items = new List<ListItem>();

        [SerializorProperty("itms")]
        public List<ListItem> Items
        {
            get { return _items; }
            set
            {
                if (_items == value)
                    return;
                _items = value ?? new List<ListItem>();
                RaisePropertyChanged("Items");
            }
        }

        public override Guid? DatabaseID => null;

        /// <summary>
        /// The list's own items, copied so that the loaded list does not change with edits.
        /// </summary>
        public override List<ListItem> GetLatestList(DatabaseConnectionDetails connectionDetails)
        {
            return _items.Select(i => new ListItem { Value = i.Value, Name = i.Name }).ToList();
        }
    }
}
