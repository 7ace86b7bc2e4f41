/*
 * Keeps a data-contract collection of EventType items and reports edits to it through the base
 * class's edit status. The Events setter and the collection-changed handler keep each current
 * item's PropertyChanged subscribed to item_PropertyChanged, tracking those items in a list. Any
 * change to the collection's membership propagates edit status at once, while an item's state
 * change propagates only when it is the first edit seen.
 */
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PelneRex.Shared.Events
{
    [DataContract]
    public class EventTypes : PersistanceObjectBase
    {
        private ObservableCollection<EventType> _events;
        /// <summary>
        /// Records every item currently subscribed, because a Reset notification supplies no
        /// OldItems and this list is then the only way to unsubscribe them.
        /// </summary>
        private readonly List<IPersistanceObject> _hookedItems = new List<IPersistanceObject>();

        [DataMember(Order = 1)]
        public ObservableCollection<EventType> Events
        {
            get
            {
                return _events;
            }
            set
            {
                if (_events == value)
                {
                    return;
                }

                if (_events != null)
                {
                    _events.CollectionChanged -= _Events_CollectionChanged;
                    // Each item must be castable to IPersistanceObject, or Cast throws
                    // InvalidCastException while enumerating.
                    foreach (var item in _events.Cast<IPersistanceObject>())
                    {
                        item.PropertyChanged -= item_PropertyChanged;
                    }
                    _hookedItems.Clear();
                }
                _events = value;
                if (_events != null)
                {
                    _events.CollectionChanged += _Events_CollectionChanged;
                    foreach (var item in _events.Cast<IPersistanceObject>())
                    {
                        item.PropertyChanged += item_PropertyChanged;
                        _hookedItems.Add(item);
                    }
                }
                RaisePropertyChanged(nameof(Events));
            }
        }

        [DataMember(Order = 2)]
        public ePersistanceState SerializedPersistanceState
        {
            get { return base.PersistanceState; }
            set { base.PersistanceState = value; }
        }

        public EventTypes()
            : base()
        {
            // Going through the property rather than the field hooks CollectionChanged on the new
            // collection.
            this.Events = new ObservableCollection<EventType>();
        }

        private void _Events_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Called for every action, including Move, so reordering alone also marks the set as
            // edited.
            PropogateEditStatus();
            // Old items are unhooked and new items hooked; Reset rehooks the current contents.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                foreach (var item in _hookedItems)
                {
                    item.PropertyChanged -= item_PropertyChanged;
                }
                _hookedItems.Clear();
                foreach (var item in _events.Cast<IPersistanceObject>())
                {
                    item.PropertyChanged += item_PropertyChanged;
                    _hookedItems.Add(item);
                }
                return;
            }
            // Replace supplies both lists, so the outgoing item is unhooked and the incoming one
            // hooked; a Move lists the same item in each and ends up subscribed once.
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems.Cast<IPersistanceObject>())
                {
                    item.PropertyChanged -= item_PropertyChanged;
                    _hookedItems.Remove(item);
                }
            }
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems.Cast<IPersistanceObject>())
                {
                    item.PropertyChanged += item_PropertyChanged;
                    _hookedItems.Add(item);
                }
            }
        }

        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Propagate only the first edit: a child leaving Unchanged while this set is still
            // Unchanged.
            if (e.PropertyName == "PersistanceState" &&
                sender is IPersistanceObject &&
                (sender as IPersistanceObject).PersistanceState != ePersistanceState.Unchanged &&
                PersistanceState == ePersistanceState.Unchanged)
            {
                PropogateEditStatus();
            }
        }
    }
}
