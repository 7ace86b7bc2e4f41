using PelneRex.Client.Exceptions;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// This class contains the methods and properties to manage the favorite items related
    /// </summary>
    public class FavouriteItems : ObservableCollection<FavouriteItem>
    {
        #region Fields
        /// <summary>
        /// Captured at construction so changes from other threads can be marshalled back to the UI
        /// thread; construction therefore needs a running WPF application.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        private int _capacity;
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes an instance of FavouriteItems
        /// </summary>
        public FavouriteItems()
        {
            _dispatcher = Application.Current.Dispatcher;
            // Setting Capacity trims at once, so lowering it later drops the oldest items straight
            // away.
            Capacity = 50;
            AllowedTypes = null;
        }

        /// <summary>
        /// Initializes an instance of FavouriteItems
        /// </summary>
        /// <param name="allowedTypes"></param>
        public FavouriteItems(List<string> allowedTypes)
            : this()
        {
            AllowedTypes = allowedTypes;
        }
        #endregion
        #region Properties
        /// <summary>
        /// A list of allowed favourite item types
        /// </summary>
        public List<string> AllowedTypes { get; }

        /// <summary>
        /// Gets or sets the maximum amount of favourite items to store
        /// </summary>
        public int Capacity
        {
            get { return _capacity; }
            set
            {
                // Only a real change trims; setting the same value leaves the list untouched.
                if (_capacity != value)
                {
                    _capacity = value;
                    TrimExcess();
                }
            }
        }

        /// <summary>
        /// Retrieves the ids of all the folders that are added to the favourite items list
        /// </summary>
        /// <returns>Returns the ids of all the folder that are added to the favourite items list</returns>
        public List<Guid> GetFolderIDs()
        {
            try
            {
                var folders = from file in this where file is FolderFavouriteItem select (FolderFavouriteItem)file;
                var fileIDs = new List<Guid>();
                foreach (var folder in folders)
                {
                    fileIDs.Add(folder.FolderID);
                }

                return fileIDs;
            }
            catch (Exception e)
            {
                throw ViewModelPelneRexException.FailedToRetrieveFileIDsFrom(e);
            }
        }

        public IEnumerable<FolderFavouriteItem> FolderFavouriteItems => from favouriteItem in this where favouriteItem is FolderFavouriteItem select favouriteItem as FolderFavouriteItem;

        public IEnumerable<DatabaseFavouriteItem> DatabaseFavouriteItems => from favouriteItem in this where favouriteItem is DatabaseFavouriteItem select favouriteItem as DatabaseFavouriteItem;

        #endregion

        #region Methods
        /// <summary>
        /// Indicates whether the given item is an allowed type of favourite item
        /// </summary>
        /// <param name="item">The favourite item to check</param>
        /// <returns>If the item is of an allowed type, returns true; otherwise, false</returns>
        private bool IsItemAllowed(FavouriteItem item)
        {
            try
            {
                return item.CanAdd();
            }
            catch (Exception e)
            {
                throw new UserException("Failed to determine if item is allowed into the favourite items list", e);
            }
        }

        /// <summary>
        /// Removes any excess favourite items that are greater than the maximum capacity of the favourite item list
        /// </summary>
        private void TrimExcess()
        {
            try
            {
                if (Count > Capacity)
                {
                    // Keeps the newest Capacity items by DateAdded; with 52 items and a capacity
                    // of 50 the two oldest are removed. Items with equal dates are ordered as they
                    // stand in the list.
                    List<FavouriteItem> excessFavouriteItems = (from item in this orderby item.DateAdded descending select item).Skip(Capacity).ToList();
                    foreach (FavouriteItem favouriteItem in excessFavouriteItems)
                    {
                        // base.Remove is used so removals bypass the dispatcher checks in this
                        // class.
                        base.Remove(favouriteItem);
                    }
                }
            }
            catch (Exception e)
            {
                throw new UserException("Failed to trim any excess favourite items from the collection", e);
            }
        }

        /// <summary>
        /// Indicates whether a given folder already exists in the favourite items list
        /// </summary>
        /// <param name="folderID">The unique id of the folder</param>
        /// <returns>If the folder already exists, a true value is returned; otherwise, false</returns>
        public bool FolderExists(Guid folderID)
        {
            // Compares against the favourite's ID, so any item type with that ID counts, not only
            // folders.
            bool folderExists = (from existingFolder in this where existingFolder.ID == folderID select existingFolder).Any();
            return folderExists;
        }

        /// <summary>
        /// Adds the given folder to the favourite items list
        /// </summary>
        /// <param name="folder">The folder storage item to add</param>
        public void Add(IStorageItem folder)
        {
            if (folder != null)
            {
                Add(new FolderFavouriteItem(this, folder as FolderStorageItem));
            }
        }

        public void Add(IDatabaseCatalogItem databaseCatalogItem)
        {
            if (databaseCatalogItem != null)
            {
                Add(new DatabaseFavouriteItem(this, databaseCatalogItem));
            }
        }

        /// <summary>
        /// Adds the given favourite item to the favourite items list
        /// </summary>
        /// <param name="item">The favourite item to add</param>
        public void Add(FavouriteItem item)
        {
            if (item != null)
            {
                // Off the UI thread the add is queued and runs later, so the item is not in the
                // list when this call returns.
                if (_dispatcher.CheckAccess())
                {
                    InternalAdd(item);
                }
                else
                {
                    _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { InternalAdd(item); }));
                }
            }
        }

        private void InternalAdd(FavouriteItem item)
        {
            try
            {
                if (IsItemAllowed(item))
                {
                    // Removing equal entries first and adding the new one last keeps one copy,
                    // with the new DateAdded, so re-adding a favourite counts as the newest.
                    List<FavouriteItem> existingItems = (from existingItem in this where existingItem.Equals(item) select existingItem).ToList();
                    foreach (FavouriteItem existingItem in existingItems)
                    {
                        base.Remove(existingItem);
                    }

                    item.ParentItems = this;
                    base.Add(item);

                    // Trims after adding, so the list may briefly hold Capacity plus one items.
                    TrimExcess();
                }
            }
            catch (Exception e)
            {
                throw new UserException("Failed to add new favourite item", e);
            }
        }

        /// <summary>
        /// Removes the given folder from the favourite items list
        /// </summary>
        /// <param name="folder">The folder storage item to remove</param>
        public void Remove(IStorageItem folder)
        {
            if (folder != null)
            {
                // Builds a temporary favourite only to carry the folder's ID; removal matches by
                // ID.
                RemoveItem(new FolderFavouriteItem(this, folder as FolderStorageItem));
            }
        }

        /// <summary>
        /// Removes the given favourite item from the favourite items list
        /// </summary>
        /// <param name="item">The favourite item to remove</param>
        public void RemoveItem(FavouriteItem item)
        {
            if (item != null)
            {
                if (_dispatcher.CheckAccess())
                {
                    InternalRemove(item);
                }
                else
                {
                    _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { InternalRemove(item); }));
                }
            }
        }

        private void InternalRemove(FavouriteItem item)
        {
            try
            {
                // Removes every entry with that ID, including duplicates.
                List<FavouriteItem> existingItems = (from existingItem in this where existingItem.ID == item.ID select existingItem).ToList();
                foreach (FavouriteItem existingItem in existingItems)
                {
                    base.Remove(existingItem);
                }

                TrimExcess();
            }
            catch (Exception e)
            {
                throw new UserException("Failed to remove favourite item", e);
            }
        }

        public void LoadXML(string xml, ClientSession session)
        {
            try
            {
                // Clears without the dispatcher, so LoadXML is expected to run on the UI thread;
                // later Add calls then apply straight away.
                base.ClearItems();

                var doc = XElement.Parse(xml);

                // Folder items come from "FavouriteItem" elements and database items from
                // "DatabaseFavouriteItem" elements, anywhere in the document.
                var favouriteItems = from item in doc.Descendants("FavouriteItem")
                                     select new FolderFavouriteItem(this, item);

                foreach (FolderFavouriteItem favouriteItem in favouriteItems)
                {
                    favouriteItem.CanOpenFromFileSystemDialog = ClientPlugins.CanBeOpenedFromFileSystemDialog(favouriteItem.TypeName);

                    Add(favouriteItem);
                }

                var databaseItems = from item in doc.Descendants("DatabaseFavouriteItem")
                                     select new DatabaseFavouriteItem(this, item, session);
                // One bad database element throws and stops the load, leaving folders loaded but
                // database items partial.
                foreach (var databaseItem in databaseItems)
                {
                    Add(databaseItem);
                }

            }
            catch (Exception e)
            {
                throw new UserException("Failed to load favourite items from XML", e);
            }
        }

        public string GetXML()
        {
            try
            {
                var doc = new XElement("FavouriteItems");

                foreach (FavouriteItem favouriteItem in this)
                {
                    XElement favouriteItemElement = favouriteItem.GetXML();
                    doc.Add(favouriteItemElement);
                }

                // Written unformatted; LoadXML reads it back with XElement.Parse.
                return doc.ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception e)
            {
                throw new UserException("Failed to retrieve XML for the favourite items", e);
            }
        }
        #endregion
    }
}
