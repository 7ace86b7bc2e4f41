/*
 * Holds two observable lists and keeps every entry pointing back at these settings. Each setter
 * swaps its list through Attach, which unhooks the old list, sets the Parent of every entry in the
 * new one and subscribes to its changes. From then on, any change to either list sets the Parent
 * of newly added entries. It also passes the edit mark up through PropogateEditStatus to the
 * owning database.
 */
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Collections.Specialized;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// The settings of an anonymous auxiliary database: the keys that may be exported from it and
    /// the tables that hold its suppressions. Each entry knows these settings as its Parent, and
    /// adding or removing one marks the database edited.
    /// </summary>
    [DataContract]
    public class AnonymousDatabaseSettings : PersistanceObjectBase
    {
        private ObservableCollection<AnonymousDBStringParam> _exportableKeys;
        private ObservableCollection<AnonymousDBStringParam> _suppressionTables;

        public AnonymousDatabaseSettings()
        {
            // The lists are assigned through the setters, not the fields, so both are hooked up
            // from the start.
            ExportableKeys = new ObservableCollection<AnonymousDBStringParam>();
            SuppressionTables = new ObservableCollection<AnonymousDBStringParam>();
        }

        /// <summary>The database the settings belong to.</summary>
        public IPersistanceObject Parent { get; set; }

        [DataMember]
        public ObservableCollection<AnonymousDBStringParam> ExportableKeys
        {
            get { return _exportableKeys; }
            // Attach accepts a null old list and turns a null value into an empty list, so the
            // getter returns a list after any assignment.
            set { _exportableKeys = Attach(_exportableKeys, value); RaisePropertyChanged(nameof(ExportableKeys)); }
        }

        [DataMember]
        public ObservableCollection<AnonymousDBStringParam> SuppressionTables
        {
            get { return _suppressionTables; }
            set { _suppressionTables = Attach(_suppressionTables, value); RaisePropertyChanged(nameof(SuppressionTables)); }
        }

        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
            // Parent is optional; when it is null, the edit mark stops at these settings.
            Parent?.PropogateEditStatus();
        }

        private ObservableCollection<AnonymousDBStringParam> Attach(ObservableCollection<AnonymousDBStringParam> oldList, ObservableCollection<AnonymousDBStringParam> newList)
        {
            if (oldList != null)
            {
                oldList.CollectionChanged -= Entries_CollectionChanged;
            }
            newList ??= new ObservableCollection<AnonymousDBStringParam>();
            foreach (var entry in newList)
            {
                // Entries already in the list get their Parent here, because CollectionChanged
                // reports only later additions.
                entry.Parent = this;
            }
            newList.CollectionChanged += Entries_CollectionChanged;
            return newList;
        }

        private void Entries_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (AnonymousDBStringParam entry in e.NewItems)
                {
                    entry.Parent = this;
                }
            }
            // Every change, removals included, marks the settings edited; removed entries keep
            // their Parent.
            PropogateEditStatus();
        }
    }
}
