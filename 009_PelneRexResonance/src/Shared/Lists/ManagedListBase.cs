/*
 * Holds what every managed list shares: the items last loaded, a load status and error message,
 * and the expected value type and length that are serialized with the list. Derived lists do the
 * loading through GetLatestList and name their database through DatabaseID. A new item list or
 * load status is announced through OnListChanged. It first raises a property change, then calls
 * every registered load listener. Each list belongs to the ManagedLists collection, and no other
 * item depends on it.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Shared.Lists
{
    /// <summary>
    /// What the managed lists (ListBasic, ListDatabase) share: the values last loaded (LatestList),
    /// the load state, and the listeners told when either changes. Lists are kept in ManagedLists.
    /// </summary>
    public abstract class ManagedListBase : SerializationCollectionItem, IManagedList
    {
        /// <summary>
        /// Holds each listener once, because AddLoadListener skips duplicates. The listeners stay
        /// referenced until RemoveLoadListener is called.
        /// </summary>
        private readonly List<IManagedListLoadListener> _loadListeners = new List<IManagedListLoadListener>();
        /// <summary>
        /// Never null, because SetLatestList puts an empty list in place of null.
        /// </summary>
        private List<ListItem> _latestList = new List<ListItem>();
        private ListState _loadStatus = ListState.NotLoaded;
        private string _loadErrorMessage;
        private ColumnDataType _dataType = ColumnDataType.String;
        /// <summary>
        /// Starts at 100 until it is set or deserialized.
        /// </summary>
        private int _length = 100;

        /// <summary>
        /// The values of the list, as read by GetLatestList.
        /// </summary>
        public abstract List<ListItem> GetLatestList(DatabaseConnectionDetails connectionDetails);

        public abstract Guid? DatabaseID { get; }

        public virtual bool IsFilterValuesSupported => false;

        /// <summary>
        /// The type of the values, which a metadata item on this list takes.
        /// </summary>
        [SerializorProperty("dT")]
        public ColumnDataType ExpectedDataType
        {
            get { return _dataType; }
            set
            {
                // A set to the same value returns here, so it raises no change notification.
                if (_dataType == value)
                    return;
                _dataType = value;
                RaisePropertyChanged("ExpectedDataType");
            }
        }

        [SerializorProperty("len")]
        public int ExpectedLength
        {
            get { return _length; }
            set
            {
                // As with the data type, setting an equal length raises nothing.
                if (_length == value)
                    return;
                _length = value;
                RaisePropertyChanged("ExpectedLength");
            }
        }

        /// <summary>
        /// Returns the stored list itself. Changes made to it through this property announce
        /// nothing, so use SetLatestList to notify.
        /// </summary>
        public List<ListItem> LatestList => _latestList;

        public void SetLatestList(List<ListItem> latestList)
        {
            // Always notifies, even when the same list is passed again, because no equality check
            // is made.
            _latestList = latestList ?? new List<ListItem>();
            OnListChanged("LatestList");
        }

        public ListState LoadStatus
        {
            get { return _loadStatus; }
            set
            {
                // Only a real change of state reaches the listeners.
                if (_loadStatus == value)
                    return;
                _loadStatus = value;
                OnListChanged("LoadStatus");
            }
        }

        public string LoadErrorMessage
        {
            get { return _loadErrorMessage; }
            // Setting the message raises no notification. Listeners see it only when a later
            // status or list change fires.
            set { _loadErrorMessage = value; }
        }

        public void AddLoadListener(IManagedListLoadListener listener)
        {
            // Contains uses the listener's equality, so registering the same listener twice adds
            // it once.
            if (!_loadListeners.Contains(listener))
                _loadListeners.Add(listener);
        }

        public void RemoveLoadListener(IManagedListLoadListener listener)
        {
            // Removing a listener that is not registered does nothing.
            _loadListeners.Remove(listener);
        }

        private void OnListChanged(string propertyName)
        {
            RaisePropertyChanged(this, propertyName, false);
            // Calls listeners over a copy of the list, so a listener may add or remove listeners
            // during its callback without breaking the loop.
            foreach (var listener in _loadListeners.ToArray())
            {
                listener.OnManagedListChanged(this, propertyName);
            }
        }

        /// <summary>
        /// Serialization keeps every list under the ManagedLists collection.
        /// </summary>
        public override Type GetParentCollectionType()
        {
            return typeof(ManagedLists);
        }

        /// <summary>
        /// No item is ever reported as depending on a list, whatever is passed.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }
    }
}
