/*
 * Holds the recent-items list and its XML form. The Add overloads wrap storage items and catalog
 * items into RecentItem entries. Add(RecentItem) then runs InternalAdd on the dispatcher captured
 * at construction. InternalAdd removes equal entries, inserts the new one at the top and trims the
 * list to Capacity by DateAdded. LoadXML rebuilds the list from saved text without going through
 * the dispatcher, and GetXML writes it back. Failures are rethrown wrapped in
 * ViewModelPelneRexException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Linq;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// The user's recently used files and database items, newest first in use, kept to Capacity
    /// entries (the oldest are dropped). An item that is already listed is replaced by the new
    /// entry. Only the types in AllowedTypes enter the list (null: every type). Additions made off
    /// the UI thread are queued to it.
    /// </summary>
    public class RecentItems : ObservableCollection<RecentItem>
    {
        private readonly Dispatcher _dispatcher;
        private int _capacity;

        public RecentItems()
        {
            // Uses the application dispatcher when an Application exists, otherwise the dispatcher
            // of the constructing thread. Capacity starts at 50.
            _dispatcher = Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
            _capacity = 50;
        }

        public RecentItems(List<string> allowedTypes)
            : this()
        {
            // The parameterless constructor leaves AllowedTypes null.
            AllowedTypes = allowedTypes;
        }

        public List<string> AllowedTypes { get; }

        public int Capacity
        {
            get => _capacity;
            set
            {
                if (_capacity != value)
                {
                    _capacity = value;
                    // Lowering Capacity trims at once, and raising it brings nothing back. A zero
                    // or negative Capacity empties the list.
                    TrimExcess();
                }
            }
        }

        public IEnumerable<FileRecentItem> FileRecentItems => this.OfType<FileRecentItem>();

        public IEnumerable<DatabaseRecentItem> DatabaseRecentItems => this.OfType<DatabaseRecentItem>();

        /// <summary>
        /// The file IDs of the listed files, newest first; with filters, only files of those types.
        /// </summary>
        public List<Guid> GetFileIDs(List<string> fileTypeFilters = null)
        {
            try
            {
                // A null or empty filter list returns every file. Type names compare
                // case-insensitively, and the order comes from DateAdded, not from list position.
                return FileRecentItems
                    .Where(file => fileTypeFilters == null || fileTypeFilters.Count == 0
                        || fileTypeFilters.Any(type => string.Equals(type, file.TypeName, StringComparison.InvariantCultureIgnoreCase)))
                    .OrderByDescending(file => file.DateAdded)
                    .Select(file => file.FileID)
                    .ToList();
            }
            catch (Exception e)
            {
                throw ViewModelPelneRexException.FailedToRetrieveFileIDsFrom(e);
            }
        }

        /// <summary>
        /// The listed files of one type, newest first.
        /// </summary>
        public List<FileRecentItem> GetItemsForType(string typeName)
        {
            try
            {
                return FileRecentItems
                    .Where(file => string.Equals(file.TypeName, typeName, StringComparison.InvariantCultureIgnoreCase))
                    .OrderByDescending(file => file.DateAdded)
                    .ToList();
            }
            catch (Exception e)
            {
                throw ViewModelPelneRexException.FailedToRetrieveListOfRecentItemsForTheProvidedTypename(e, typeName);
            }
        }

        public void Add(IStorageItem storageItem)
        {
            // Only file storage items are listed; any other item, or null, is ignored without
            // error.
            if (storageItem is FileStorageItem file)
            {
                Add(new FileRecentItem(this, file));
            }
        }

        public void Add(IDatabaseCatalogItem databaseCatalogItem)
        {
            if (databaseCatalogItem != null)
            {
                Add(new DatabaseRecentItem(this, databaseCatalogItem));
            }
        }

        /// <summary>
        /// This hides Collection.Add instead of overriding it. A call made through a base-class
        /// reference therefore goes straight to Collection.Add and skips the dispatching, the
        /// duplicate removal and the trimming.
        /// </summary>
        public new void Add(RecentItem item)
        {
            if (item == null)
            {
                return;
            }

            if (_dispatcher.CheckAccess())
            {
                InternalAdd(item);
            }
            else
            {
                // BeginInvoke only queues the work, so the item may not be listed yet when Add
                // returns, and an exception from InternalAdd surfaces on the UI thread.
                _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => InternalAdd(item)));
            }
        }

        private void InternalAdd(RecentItem item)
        {
            try
            {
                if (item.CanAdd())
                {
                    // Equality comes from RecentItem.Equals. ToList takes a copy first, because
                    // removing items while enumerating the collection itself would throw.
                    foreach (var existing in this.Where(existing => existing.Equals(item)).ToList())
                    {
                        base.Remove(existing);
                    }
                    item.ParentItems = this;
                    // Inserting at index 0 puts the newest entry at the top and raises
                    // CollectionChanged.
                    base.InsertItem(0, item);
                    TrimExcess();
                }
            }
            catch (Exception e)
            {
                throw ViewModelPelneRexException.FailedToAddNewRecentItemToCollection(e);
            }
        }

        private void TrimExcess()
        {
            try
            {
                if (Count > Capacity)
                {
                    // Keeps the Capacity items with the latest DateAdded, whatever their position.
                    // With Capacity 2 and items dated 1, 2 and 3, the item dated 1 is removed.
                    foreach (var excess in this.OrderByDescending(item => item.DateAdded).Skip(Capacity).ToList())
                    {
                        base.Remove(excess);
                    }
                }
            }
            catch (Exception e)
            {
                throw ViewModelPelneRexException.FailedToTrimAnyExcessRecentItemsFromTheCollection(e);
            }
        }

        /// <summary>
        /// Replaces the list with the items saved by GetXML.
        /// </summary>
        public void LoadXML(string xml, ClientSession session)
        {
            try
            {
                // The list is cleared before parsing, so a parse failure leaves it empty.
                ClearItems();
                var doc = XElement.Parse(xml);
                var items = new List<RecentItem>();
                // Descendants finds elements at any depth. Database items are read only when a
                // session is given; otherwise they are skipped and are missing from the next
                // GetXML.
                items.AddRange(doc.Descendants("RecentItem").Select(element => new FileRecentItem(this, element)));
                if (session != null)
                {
                    items.AddRange(doc.Descendants("DatabaseRecentItem").Select(element => new DatabaseRecentItem(this, element, session)));
                }
                foreach (var item in items.OrderByDescending(item => item.DateAdded))
                {
                    // Items are added newest first and appended at Count, so of two equal items
                    // the newer is kept, and the list ends up ordered by DateAdded.
                    if (item.CanAdd() && !this.Contains(item))
                    {
                        base.InsertItem(Count, item);
                    }
                }
                TrimExcess();
            }
            catch (Exception e)
            {
                throw ViewModelPelneRexException.FailedToLoadRecentItemsFromXML(e);
            }
        }

        public string GetXML()
        {
            try
            {
                var doc = new XElement("RecentItems");
                foreach (var item in this)
                {
                    // An item whose GetXML returns null is left out of the saved text.
                    var element = item.GetXML();
                    if (element != null)
                    {
                        doc.Add(element);
                    }
                }
                return doc.ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception e)
            {
                throw ViewModelPelneRexException.FailedToRetrieveXMLForTheRecentItems(e);
            }
        }
    }
}
