using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Services;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Shared.SessionStorage
{
    /// <summary>
    /// Holds the objects, collections, folders and settings loaded during a session.
    /// </summary>
    public class SessionObjects
    {
        #region Declarations

        /// <summary>
        /// Guarded by lock(_collections), and at most one per TypeName.
        /// </summary>
        private readonly List<ISerializationCollection> _collections = new List<ISerializationCollection>();
        /// <summary>
        /// Copies used for editing, kept apart from Objects and matched by VersionControlID.
        /// </summary>
        private readonly ObservableCollection<ISerializor> _editObjects = new ObservableCollection<ISerializor>();


        /// <summary>
        /// List of all storage items which aren't contained in the official folder hierarchy. These calls to AddStorageItem() will
        /// probably be followed in quick succession by a call to AddNewFolder() for the items' parent folders, which will then
        /// promote the orphaned items to be in the folder hierarchy.
        /// </summary>
        private readonly ObservableCollection<IStorageItem> _orphanedStorageItems = new ObservableCollection<IStorageItem>();

        /// <summary>
        /// Dictionary of the current config parameters.
        /// </summary>
        private readonly ConcurrentDictionary<string, ConfigParameter> _configParameters = new ConcurrentDictionary<string, ConfigParameter>();
        #endregion

        /// <summary>
        /// List of the loaded objects.
        /// </summary>
        public ObservableCollection<ISerializor> Objects { get; } = new ObservableCollection<ISerializor>();

        /// <summary>
        /// List of loaded folders(always folders)
        /// </summary>	
        public ObservableCollection<FolderStorageItem> StorageObjects { get; } = new ObservableCollection<FolderStorageItem>();
        /// <summary>
        /// Runtime type names of collections currently being added, used to stop re-entrant adds.
        /// </summary>
        private readonly List<string> currentlyLoadingCollections = new List<string>();
        /// <summary>
        /// Plug in info
        /// </summary>
        public List<PluginInfo> PlugIns { get; set; } = new List<PluginInfo>();

        /// <summary>
        /// Setting a key overwrites what was stored under it.
        /// </summary>
        private readonly Dictionary<string, ISerializor> _clipboard = new Dictionary<string, ISerializor>();

        public SessionObjects()
        {
            ClientCollectionFileCache = new ClientCollectionCache();
            _clipboard = new Dictionary<string, ISerializor>();
            // Defaults to false on every new session.
            IsClientSession = false;
        }

        #region Properties
        /// <summary>
        /// File cache to pull collections from. This isn't actually a file cache - it was a decent
        /// idea but hasn't been used in years.
        /// </summary>
        public ClientCollectionCache ClientCollectionFileCache { get; set; }

        /// <summary>
        /// List of the plugin assemblies available to clients to pull for supporting plugin functionality. When API clients connect,
        /// they set this value through extrapolation of their Plugin folder - so this is only actually useful on the API server.
        /// </summary>
        public List<LocalPlugInAssembly> CurrentAssemblies { get; set; }

        /// <summary>
        /// Set with the logged in user details
        /// </summary>
        public User CurrentUser { get; set; }

        /// <summary>
        /// Whether the current session connection was made by a client program.
        /// </summary>
        public bool IsClientSession { get; set; }

        /// <summary>
        /// Specific details about realtime notifications and subscriptions
        /// </summary>
        public RealtimeSettings RealtimeDetails { get; set; }

        /// <summary>
        /// Checks to see if a config value with the specified name exists.
        /// </summary>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public bool ConfigValueExists(string parameterName)
        {
            return _configParameters.ContainsKey(parameterName);
        }

        /// <summary>
        /// Gets a single current config value.
        /// </summary>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public object GetConfigValue(string parameterName)
        {
            ConfigParameter param;
            // A missing name throws instead of returning null; use ConfigValueExists to test
            // first.
            if (!_configParameters.TryGetValue(parameterName, out param))
            {
                throw ConfigurationUserException.ConfigParameterNotFound(parameterName);
            }
            return param.Value;
        }

        /// <summary>
        /// Retrieves raw encrypted config value from config param
        /// </summary>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public object GetConfigRawValue(string parameterName)
        {
            ConfigParameter param;
            // Same lookup rules as GetConfigValue, but returns RawValue.
            if (!_configParameters.TryGetValue(parameterName, out param))
            {
                throw ConfigurationUserException.ConfigParameterNotFound(parameterName);
            }
            return param.RawValue;
        }

        /// <summary>
        /// Sets a single config value.
        /// </summary>
        /// <param name="parameter"></param>
        public void SetConfigValue(ConfigParameter parameter)
        {
            // TryAdd keeps the first value stored under a name; later values for the same name are
            // silently ignored until ClearConfigValues. Names are compared case-sensitively, and a
            // null name throws.
            _ = _configParameters.TryAdd(parameter.Name, parameter);
        }

        /// <summary>
        /// Removes all config values.
        /// </summary>
        public void ClearConfigValues()
        {
            _configParameters.Clear();
        }

        /// <summary>
        /// Determines if we've loaded all current root folders on this user's account. Once we've loaded the entire root folder once,
        /// we just update existing entries and add new ones rather than loading the entire root folder again.
        /// </summary>
        public bool HasAllRootFolders { get; set; } = false;

        #endregion

        #region Object Methods

        /// <summary>
        /// Adds a serializable object to our store.
        /// </summary>
        /// <param name="obj"></param>
        public void AddObject(ISerializor obj)
        {
            _ = UpdateObject(obj);
        }

        /// <summary>
        /// Adds or updates a folder/file in the virtual folder hierarchy in memory. It may be a first time add, moving an object
        /// from one folder to another, updating properties, or updating security metadata. If the ID can't be found in the tree,
        /// the item is added as orphaned, to be promoted into the hierarchy later.
        /// </summary>
        /// <param name="storageObj"></param>
        /// <returns>If the item already exists currently, will return the existing item. If the item is new, returns the new item inserted.</returns>
        public IStorageItem AddStorageItem(IStorageItem storageObj)
        {
            try
            {
                // Folders are matched by ID. Files are matched by VersionControlID, so any version
                // of a file resolves to the item already tracked for it. The tree is searched
                // before the orphan list.
                IStorageItem storageObjLatest = GetLatestStorageItem(storageObj);

                if (storageObjLatest != null)
                {
                    // Update the values on the object as it already exists
                    storageObjLatest.UpdateItem(storageObj);

                    // Check the user has permission to retain this item, and if not remove it.
                    // This happens if a folder has read/index flags removed.
                    if (!storageObj.IsReadAllowed)
                    {
                        // UpdateItem has already run, so the returned instance carries the new
                        // values. It is no longer reachable through this session, and the parent
                        // handling below is skipped.
                        RemoveStorageItem(storageObjLatest.ID);
                        return storageObjLatest;
                    }
                    else
                    {
                        // Move the existing object to the new location if the parent folder changes AND the parent folder of the object isn't already set.
                        if (storageObj.ParentFolder != null && storageObjLatest.ParentFolder != null && storageObj.ParentFolder.FullPath != storageObjLatest.ParentFolder.FullPath)
                        {
                            // Move the item, but don't switch it's full path if it already has one (ie. content management files have direct saved full paths)
                            if (string.IsNullOrEmpty(storageObj.ParentFolder.FullPath) == false &&
                                (storageObjLatest.ParentFolder.FullPath == null || storageObjLatest.ParentFolder.FullPath.Contains('\\') == false))
                            {
                                // Only the tracked parent's FullPath is rewritten; the item stays
                                // in the Contents list it already sits in. An empty incoming path
                                // never overwrites, nor is a tracked path containing a backslash
                                // replaced. A tracked "Reports" with an incoming "Archive\Reports"
                                // becomes "Archive\Reports", while a tracked "Archive\Reports" is
                                // kept.
                                storageObjLatest.ParentFolder.FullPath = storageObj.ParentFolder.FullPath;
                            }
                        }


                        // From here on the tracked instance is used, and it is what the caller
                        // gets back.
                        storageObj = storageObjLatest;
                    }
                }
                else if (storageObj is FolderStorageItem folderStorageObj)
                {
                    // This is a *FOLDER* storage item.  Mark that we *don't* have it's full set of sub-contents until we've loaeded them.
                    folderStorageObj.HasAllContent = false;
                }

                // If this object is nested in a folder, ensure the folder is loaded and the object is underneath it.
                if (storageObj.ParentFolder != null)
                {
                    // Recurses up the parent chain, so every ancestor is added or merged before
                    // the child. The reference is then replaced with the tracked folder, so the
                    // child hangs off the instance held in the tree and not off the copy it
                    // arrived with. Recursion depth equals nesting depth.
                    storageObj.ParentFolder = (FolderStorageItem)AddStorageItem(storageObj.ParentFolder);
                    // Guards against adding the same ID to the parent's contents twice when the
                    // item is already attached.
                    if (storageObj.ParentFolder.GetStorageItem(storageObj.ID) == null)
                    {
                        storageObj.ParentFolder.AddItem(storageObj);
                    }
                }
                else
                {
                    // An item already tracked without a parent stays where it is. Only first-time
                    // parentless items go to the root list or the orphan list.
                    if (storageObjLatest == null)
                    {
                        // Only folders flagged IsRootFolder become roots. Every other parentless
                        // file or folder is parked as orphaned until a folder refresh or a root
                        // refresh claims it from the orphan list.
                        if (storageObj is FolderStorageItem item && item.IsRootFolder)
                        {
                            // This folder has no parent, but it's flagged as a root folder, so we should add it in our
                            // list of root folders.
                            lock (StorageObjects)
                            {
                                StorageObjects.Add(item);
                            }
                        }
                        else
                        {
                            // This folder has no parent, so we don't know where to put it yet. Put it up in a list of orphaned folders.
                            storageObj.IsOrphaned = true;
                            lock (_orphanedStorageItems)
                            {
                                _orphanedStorageItems.Add(storageObj);
                            }
                        }

                    }
                }

                // True when an object for any version of this file is loaded, matched by
                // VersionControlID and then by ID. Otherwise HasLoaded keeps the value the item
                // came with.
                if (storageObj is FileStorageItem storageFileObj && AnyVersionExist(storageFileObj))
                {
                    storageFileObj.HasLoaded = true;
                }

                return storageObj;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds a new virtual folder in memory with a known destination location.
        /// </summary>
        /// <param name="folderNew"></param>
        public void AddNewFolder(FolderStorageItem folderNew)
        {
            try
            {
                // The ID is looked up across the tree and the orphan list, and any match throws.
                // Unlike AddStorageItem, this never merges.
                if (SpecificStorageItemExists(folderNew))
                {
                    throw SessionObjectsUserException.FolderAlreadyExists();
                }

                // If there is a parent folder to add this to, ensure that parent
                // folder exists first.
                if (folderNew.ParentFolder != null)
                {
                    folderNew.ParentFolder = (FolderStorageItem)AddStorageItem(folderNew.ParentFolder);

                    // This is the actual folder in the parent's contents that we should be using (if not already existing)
                    if (folderNew.ParentFolder.GetStorageItem(folderNew.ID) == null)
                    {
                        folderNew.ParentFolder.Contents.Add(folderNew);
                    }
                }
                else
                {
                    // If the folder doesn't have a parent folder, it is the top level.
                    lock (StorageObjects)
                    {
                        // Here a parentless folder always becomes a root, whether or not it is
                        // flagged IsRootFolder.
                        StorageObjects.Add(folderNew);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Removes a folder or file from the current list of session objects.
        /// </summary>
        /// <param name="iD"></param>
        public void RemoveStorageItem(Guid iD)
        {
            // If the item being removed is in the root folder collection, search there for the ID
            // otherwise if it was orphaned, search there for the ID instead.
            if (!RemoveStorageItem(StorageObjects, iD))
            {
                // The orphan list is searched only when the tree had no match, so an ID present in
                // both is removed from the tree alone.
                _ = RemoveStorageItem(_orphanedStorageItems, iD);
            }
        }

        /// <summary>
        /// Removes the specified item by ID from the specified collection.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="contents"></param>
        /// <param name="iD"></param>
        private bool RemoveStorageItem<T>(ObservableCollection<T> contents, Guid iD) where T : IStorageItem
        {
            T toRemove = default;
            bool folderFound = false;

            lock (contents)
            {
                // Stops at the first match. A top-level match is removed after the loop; a match
                // nested inside a folder is removed by that folder during the search. Either way
                // true is returned.
                for (int count = 0; count < contents.Count; count++)
                {
                    // Search for a root item to delete at this level.						
                    if (contents[count].ID == iD)
                    {
                        toRemove = contents[count];
                        folderFound = true;
                        break;
                    }
                    else if (contents[count] is FolderStorageItem item)
                    {
                        // Search through the contents of this root folder for the item.
                        // Only searches root folders, as non-root folders should always exist
                        // within the hierarchy.
                        bool isFound = item.RemoveStorageItem(iD);
                        if (isFound)
                        {
                            folderFound = true;
                            break;
                        }
                    }
                }
            }

            // If the item to remove is a root item in this collection, remove it.
            if (toRemove != null)
            {
                lock (contents)
                {
                    _ = contents.Remove(toRemove);
                }
            }

            return folderFound;
        }

        /// <summary>
        ///  Clears the objects list.
        /// </summary>
        public void Clear()
        {
            lock (_collections)
            {
                // Only collections and loaded objects are cleared. Edit copies, the folder tree,
                // the orphan list, config values and the clipboard are kept.
                _collections.Clear();
            }
            Objects.Clear();
        }

        /// <summary>
        /// Update the actual object in memory to match the object passed in, or add it.
        /// </summary>
        /// <param name="obj"></param>
        public ISerializor UpdateObject(ISerializor obj)
        {
            try
            {
                ISerializor objLatest = GetLatestObject(obj);
                if (objLatest != null && obj.StorageItem != null && objLatest.StorageItem != null)
                {
                    // An incoming copy older than the stored one is ignored, and the stored
                    // instance is returned unchanged. Major is compared first and minor only on
                    // equal major. Incoming 2.3 against stored 2.5 returns the stored object,
                    // incoming 3.0 against 2.5 goes on to merge, and equal versions also merge.
                    // The check is skipped when either side has no StorageItem.
                    if (obj.StorageItem.VersionMajor < objLatest.StorageItem.VersionMajor ||
                             obj.StorageItem.VersionMajor == objLatest.StorageItem.VersionMajor && obj.StorageItem.VersionMinor < objLatest.StorageItem.VersionMinor)
                    {
                        return objLatest;
                    }
                }
                if (objLatest != null && objLatest == obj)
                {
                    return objLatest;
                }

                // Captured before UpdateFromSessionObjects, so the checks below test the state the
                // caller passed in, not the state the refresh leaves behind.
                ePersistanceState preUpdateState = obj.PersistanceState;
                obj.UpdateFromSessionObjects(this);

                // Propagate save status only if it already was persisted, to cascade the new status.  Otherwise we should add updated to 
                // it first (done later)
                if (preUpdateState == ePersistanceState.Unchanged)
                {
                    // For a persisted object this runs once before the storage item is resolved
                    // and the object is stored. New objects get a second pass after being added.
                    obj.PropogateSaveStatus();
                }

                if (objLatest == null)
                {
                    if (obj.StorageItem != null)
                    {
                        // If we already have a history for this item, update the IsLatest flag for it.
                        if (GetLatestStorageItem(obj.StorageItem) is FileStorageItem otherVersion)
                        {
                            otherVersion.ObjectLoadedInFull(obj);
                        }

                        // AddStorageItem returns the tracked instance when one exists, so the
                        // object ends up sharing the storage item held in the tree.
                        obj.StorageItem = (FileStorageItem)AddStorageItem(obj.StorageItem);
                    }
                    else
                    {
                        // Fall back on locating the item in the storage tree for persistence.
                        obj.StorageItem = (FileStorageItem)GetSpecificStorageItem(obj.ID);
                    }

                    if (obj.StorageItem != null)
                    {
                        obj.StorageItem.HasLoaded = true;
                    }
                    lock (Objects)
                    {
                        // OnNewObjectAdded fires only on this path. Replacements and merges below
                        // do not raise it.
                        Objects.Add(obj);
                    }

                    // Dispatch OnNewObjectAdded...
                    OnNewObjectAdded?.Invoke(this, new OnNewObjectAddedEventArgs
                    {
                        Object = obj,
                    });

                    // Propagate save status post-edit.
                    if (preUpdateState == ePersistanceState.Unchanged)
                    {
                        obj.PropogateSaveStatus();
                    }

                    return obj;
                }
                else
                {
                    // A different runtime type replaces the stored instance instead of merging
                    // into it. The replacement happens only when an entry with that ID is in
                    // Objects, and the new instance goes at the end of the list, not the old
                    // position.
                    if (objLatest.GetType() != obj.GetType())
                    {
                        lock (Objects)
                        {
                            var shouldBeRemoved = Objects.FirstOrDefault(o => o.ID == objLatest.ID);

                            if (shouldBeRemoved != null)
                            {
                                _ = Objects.Remove(shouldBeRemoved);

                                Objects.Add(obj);
                            }
                        }

                        if (obj.StorageItem != null)
                        {
                            obj.StorageItem = (FileStorageItem)AddStorageItem(obj.StorageItem);

                            obj.StorageItem.HasLoaded = true;
                        }

                        // Propagate save status post-edit.
                        if (preUpdateState == ePersistanceState.Unchanged)
                        {
                            obj.PropogateSaveStatus();
                        }

                        return obj;
                    }
                    else
                    {
                        // Same type: the incoming values are merged into the stored instance, and
                        // that instance is returned, so references held elsewhere stay valid.
                        objLatest.UpdateObject(obj, this);

                        if (obj.StorageItem != null)
                        {
                            objLatest.StorageItem = (FileStorageItem)AddStorageItem(obj.StorageItem);

                            obj.StorageItem.HasLoaded = true;
                        }

                        // Propagate save status post-edit.
                        if (preUpdateState == ePersistanceState.Unchanged)
                        {
                            objLatest.PropogateSaveStatus();
                        }

                        return objLatest;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Raised synchronously, outside the Objects lock, after a new object is added by
        /// UpdateObject and before its second save-status pass.
        /// </summary>
        public event EventHandler<OnNewObjectAddedEventArgs> OnNewObjectAdded;

        #endregion

        #region Edit Objects

        /// <summary>
        /// Checks if an object is in the edit object store.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool IsObjectInEditStore(ISerializor obj)
        {
            // Compares by reference, so an equal but separate instance is not found.
            return _editObjects.Where(objVC => objVC == obj).Any();
        }

        /// <summary>
        /// Adds an edit object to the store
        /// </summary>
        /// <param name="obj"></param>
        public void AddEditObject(ISerializor obj)
        {
            _editObjects.Add(obj);
        }

        public ISerializor GetEditObject(Guid versionControlID)
        {
            // The first copy with a matching VersionControlID wins; copies without a storage item
            // never match.
            return _editObjects.Where(objVC => objVC.StorageItem != null && objVC.StorageItem.VersionControlID == versionControlID).FirstOrDefault();
        }

        public ISerializor UpdateEditObject(ISerializor obj)
        {
            try
            {
                // obj.StorageItem must not be null, since it is dereferenced below on both paths.
                var ObjVC = _editObjects.Where(objVC => objVC.StorageItem != null && objVC.StorageItem.VersionControlID == obj.StorageItem.VersionControlID).FirstOrDefault();

                ePersistanceState preUpdateState = obj.PersistanceState;
                obj.UpdateFromSessionObjects(this);

                if (ObjVC == null)
                {
                    // The edit store holds a separate copy, so edits do not change the instance in
                    // Objects. The copy is given StorageItem.Copy() rather than the tree's shared
                    // storage item.
                    var copyObj = obj.CopySerializorObject(false, true, false);

                    copyObj.StorageItem = obj.StorageItem.Copy();
                    copyObj.VersionControlID = obj.VersionControlID;
                    copyObj.IsDynamic = obj.IsDynamic;

                    _editObjects.Add(copyObj);
                    // Resolved against the session only after the copy is in the edit store.
                    copyObj.UpdateFromSessionObjects(this);

                    // Propagate save status post-edit.
                    if (preUpdateState == ePersistanceState.Unchanged)
                    {
                        copyObj.PropogateSaveStatus();
                    }

                    return copyObj;
                }
                else
                {
                    ObjVC.UpdateObject(obj, this);
                    // The existing copy takes a fresh copy of the incoming storage item, not the
                    // shared instance.
                    ObjVC.StorageItem = obj.StorageItem.Copy();

                    // Propagate save status post-edit.
                    if (preUpdateState == ePersistanceState.Unchanged)
                    {
                        ObjVC.PropogateSaveStatus();
                    }

                    return ObjVC;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region Collection Methods

        /// <summary>
        /// Adds a serialization collection to the list of available serialization collections.
        /// </summary>
        /// <param name="obj"></param>
        public void AddSerializationCollection(ISerializationCollection obj)
        {
            try
            {
                // Runs before the duplicate check, so the passed collection is resolved against
                // the session even when it is then discarded.
                obj.UpdateFromSessionObjects(this);

                ISerializationCollection colnFound = null;
                lock (_collections)
                {
                    colnFound = _collections.Where(colnFound => colnFound.TypeName == obj.TypeName).FirstOrDefault();
                }

                // A collection whose TypeName is already registered is dropped without merging;
                // UpdateSerializationCollection merges instead.
                if (colnFound == null)
                {
                    // Fix for infinite recursion - if a serialization collection load takes a while to complete, subsequent requests 
                    // for the same item will just re-request the item from the webservice, causing it to eventually stack overflow the
                    // .net core engine.
                    if (currentlyLoadingCollections.Contains(obj.GetType().ToString()))
                    {
                        return;
                    }
                    currentlyLoadingCollections.Add(obj.GetType().ToString());

                    // ready to save the object if needed
                    try
                    {
                        lock (_collections)
                        {
                            _collections.Add(obj);
                        }

                        // If we have a post session process, update any in memory objects that were created before it
                        // was loaded into memory.
                        currentlyLoadingCollections.Remove(obj.GetType().ToString());
                        if (obj.PostSessionUpdateTypes != null)
                        {
                            foreach (Type objType in obj.PostSessionUpdateTypes)
                            {
                                // Only loaded objects are refreshed here; edit copies are not,
                                // unlike in UpdateSerializationCollection.
                                List<ISerializor> refreshList = GetObjects(objType);

                                foreach (ISerializor refreshObj in refreshList)
                                {
                                    ePersistanceState preUpdateState = refreshObj.PersistanceState;

                                    refreshObj.UpdateFromSessionObjects(this);

                                    // Propagate save status post-edit.
                                    if (preUpdateState == ePersistanceState.Unchanged && refreshObj.PersistanceState != preUpdateState)
                                    {
                                        refreshObj.PropogateSaveStatus();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // The marker is cleared on failure so a later call can try again. The
                        // collection may already be in _collections at this point.
                        currentlyLoadingCollections.Remove(obj.GetType().ToString());
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Retrieves the collection for a specified type, if it exists.
        /// </summary>
        /// <param name="collectionType"></param>
        /// <returns></returns>
        public ISerializationCollection GetSerializationCollection(Type collectionType)
        {
            lock (_collections)
            {
                return _collections.FirstOrDefault(c => c.GetType() == collectionType);
            }
        }

        /// <summary>
        /// Retrieves the collection for a specified type, if it exists.
        /// </summary>
        /// <param name="collectionName"></param>
        /// <returns></returns>
        public ISerializationCollection GetSerializationCollection(string collectionName)
        {
            lock (_collections)
            {
                return _collections.FirstOrDefault(c => c.Name != null && c.Name.Equals(collectionName, StringComparison.InvariantCultureIgnoreCase));
            }
        }

        public List<string> CollectionValidationIssues(ISerializationCollection updateColn)
        {
            // The returned list is the one ValidationIssues gave back, with dependency messages
            // appended.
            List<string> messages = updateColn.ValidationIssues;
            // Inserted as part of CLD-2615.  When deleting Monitoring Groups it wasn't warning that 
            // monitoring group entries needed to be deleted first.
            messages.AddRange(GetDeletedObjectsDependantObjects(updateColn));

            return messages;
        }

        private List<string> GetDeletedObjectsDependantObjects(ISerializationCollection updateColn)
        {
            List<string> failedDependantLookups = new List<string>();

            foreach (ISerializationCollectionItem serializingDependency in updateColn.Objects)
            {
                // Only items marked Deleted are checked, and each one is checked against every
                // other collection.
                if (serializingDependency.PersistanceState == ePersistanceState.Deleted)
                {
                    lock (_collections)
                    {
                        foreach (ISerializationCollection collection in _collections)
                        {
                            // Collections are compared by class name, so the updated collection
                            // itself is never asked about its own items.
                            if (collection.GetType().Name != updateColn.GetType().Name)
                            {
                                failedDependantLookups.AddRange(collection.GetListDependantObjects(serializingDependency));
                            }
                        }
                    }
                }
            }
            return failedDependantLookups;
        }

        /// <summary>
        /// Loads the stored collection of type <typeparamref name="T"/> from the database into this session (merged
        /// into the one held, as UpdateSerializationCollection does) and returns the session's collection.
        /// </summary>
        public T Load<T>(string connection, bool isClusterCollection = false) where T : ISerializationCollection
        {
            T collection = CollectionPersistence.GetObjectCollection<T>(connection, isClusterCollection);
            return (T)UpdateSerializationCollection(collection);
        }

        public ISerializationCollection UpdateSerializationCollection(ISerializationCollection obj)
        {
            return UpdateSerializationCollection(obj, false);
        }

        public ISerializationCollection UpdateSerializationCollection(ISerializationCollection obj, bool refreshExistingOnly)
        {
            if (obj == null)
            {
                return null;
            }

            ISerializationCollection colnFound = null;
            lock (_collections)
            {
                colnFound = _collections.Where(colnFound => colnFound.TypeName == obj.TypeName).FirstOrDefault();
            }

            if (colnFound == null)
            {
                // refreshExistingOnly Added to alleviate repeated getting all collections when doing realtime updates.
                if (refreshExistingOnly == false)
                {
                    // Returns obj even when AddSerializationCollection skipped it because the same
                    // type was still being added.
                    AddSerializationCollection(obj);
                    return obj;
                }
                else
                {
                    // With refreshExistingOnly the collection is resolved against the session but
                    // never stored. Null tells the caller that nothing was registered.
                    ePersistanceState preUpdateState = obj.PersistanceState;

                    obj.UpdateFromSessionObjects(this);

                    // Propagate save status post-edit.
                    if (preUpdateState == ePersistanceState.Unchanged && obj.PersistanceState != preUpdateState)
                    {
                        obj.PropogateSaveStatus();
                    }
                }

                return null;
            }
            else
            {
                ePersistanceState preUpdateState = obj.PersistanceState;

                obj.UpdateFromSessionObjects(this);

                // Propagate save status pre-edit, only if already persisted, so we can cascade down the new status.
                if (preUpdateState == ePersistanceState.Unchanged && obj.PersistanceState != preUpdateState)
                {
                    obj.PropogateSaveStatus();
                }

                // The registered instance absorbs the incoming values and takes the incoming
                // StorageItem, and it is the one returned, so references to it stay valid.
                colnFound.UpdateCollection(obj, this);
                colnFound.StorageItem = obj.StorageItem;

                // If we have a post session process, update any in memory objects that were created before it
                // was loaded into memory.
                if (obj.PostSessionUpdateTypes != null)
                {
                    foreach (Type objType in obj.PostSessionUpdateTypes)
                    {
                        List<ISerializor> refreshList = GetObjects(objType);
                        // Edit copies are refreshed as well, so they resolve against the updated
                        // collection.
                        refreshList.AddRange(GetEditObjects(objType));

                        foreach (ISerializor refreshObj in refreshList)
                        {
                            preUpdateState = refreshObj.PersistanceState;

                            refreshObj.UpdateFromSessionObjects(this);

                            // Propagate save status post-edit.
                            if (preUpdateState == ePersistanceState.Unchanged && refreshObj.PersistanceState != preUpdateState)
                            {
                                refreshObj.PropogateSaveStatus();
                            }
                        }
                    }
                }

                return colnFound;
            }
        }

        /// <summary>
        /// Updates a list of items due to a changed object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public ISerializor GetUpdate(ISerializor obj)
        {
            return GetUpdate(obj, null);
        }

        /// <summary>
        /// Updates a list of items due to a changed object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public ISerializor GetUpdate(ISerializor obj, Guid? databaseID)
        {
            if (obj == null)
            {
                return null;
            }

            ISerializor objFound = null;

            if (obj.StorageItem != null)
            {
                lock (Objects)
                {
                    // Lookup order: the highest Version with the same VersionControlID among
                    // loaded objects, then the ID across objects and collections, then Name and
                    // exact type in the given database. Only when all three miss is obj itself
                    // refreshed and returned, and it is not stored.
                    objFound = Objects.Where(objVC => objVC.StorageItem != null && objVC.StorageItem.VersionControlID == obj.StorageItem.VersionControlID)
                        .OrderByDescending(objVC => objVC.StorageItem.Version)
                        .FirstOrDefault();
                }
            }

            if (objFound != null)
            {
                return objFound;
            }

            objFound = GetSpecificObject(obj.ID);

            if (objFound != null)
            {
                return objFound;
            }

            if (!databaseID.HasValue && obj is IDatabaseCatalogItem)
            {
                // Without an explicit database ID, a catalog item's own DatabaseID scopes the name
                // lookup.
                databaseID = (obj as IDatabaseCatalogItem).DatabaseID;
            }

            objFound = GetObject(obj.Name, obj.GetType(), databaseID);

            if (objFound != null)
            {
                return objFound;
            }

            obj.UpdateFromSessionObjects(this);

            return obj;
        }

        /// <summary>
        /// Gets a single object using the specified Name and Type.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>Null if object not found.</returns>
        public ISerializor GetObject(string name, Type type)
        {
            return GetObject(name, type, null);
        }

        /// <summary>
        /// Gets a single object using the specified Name and Type.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>Null if object not found.</returns>
        public ISerializor GetObject(string name, Type type, Guid? databaseID)
        {
            lock (_collections)
            {
                foreach (ISerializationCollection colnFound in _collections)
                {
                    ISerializor objFound = null;
                    if (databaseID.HasValue)
                    {
                        // Only collections are searched, and only an exact runtime type match
                        // counts. The first collection with a match wins.
                        objFound = colnFound.GetSerializationCollectionItem(databaseID.Value, name, type);
                    }
                    else
                    {
                        objFound = colnFound.GetSerializationCollectionItem(Guid.Empty, name, type);
                    }
                    if (objFound != null && objFound.GetType() == type)
                    {
                        return objFound;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets a list of objects using the specified Name and Type.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>Empty list if no objects are found.</returns>
        public List<ISerializor> GetObjects(string name, Type type)
        {
            List<ISerializor> results = new List<ISerializor>();

            lock (Objects)
            {
                // Returns every match from loaded objects plus at most one from collections. An
                // instance present in both is listed twice.
                var foundObjects = Objects.Where(obj => obj.Name == name && obj.GetType() == type);

                results.AddRange(foundObjects);
            }

            lock (_collections)
            {
                foreach (ISerializationCollection colnFound in _collections)
                {
                    ISerializor objFound = colnFound.GetSerializationCollectionItem(name, type);
                    if (objFound != null && objFound.GetType() == type)
                    {
                        results.Add(objFound);
                        break;
                    }
                }
            }

            return results;

        }

        public List<ISerializor> GetObjects(Type type)
        {
            // An interface shouldn't be instantiated, so lets check all the serializable objects and see if any match that interface
            lock (Objects)
            {
                if (type.IsInterface)
                {
                    // GetInterface matches on the simple interface name, so a same-named interface
                    // from another namespace also matches. Class types match exactly; subclasses
                    // are not included.
                    return Objects.Where(obj => obj.GetType().GetInterface(type.Name) != null).ToList();
                }

                // Get any objects of a specific type from the current objects list.
                return Objects.Where(obj => obj.GetType() == type).ToList();
            }
        }
        public List<ISerializor> GetEditObjects(Type type)
        {
            // An interface shouldn't be instantiated, so lets check all the serializable objects and see if any match that interface
            if (type.IsInterface)
            {
                // Same matching rules as GetObjects(Type), applied to the edit copies.
                return _editObjects.Where(obj => obj.GetType().GetInterface(type.Name) != null).ToList();
            }

            // Get any objects of a specific type from the current objects list.
            return _editObjects.Where(obj => obj.GetType() == type).ToList();
        }

        /// <summary>
        /// Checks to determine if a serialization collection of type exists or not.
        /// </summary>
        /// <param name="collectionType"></param>
        /// <returns></returns>
        public bool ContainsSerializationCollection(Type collectionType)
        {
            if (GetSerializationCollection(collectionType) == null)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Storage Object Methods

        /// <summary>
        /// Gets the latest version of an item from the folder tree, or in orphaned files.
        /// </summary>
        /// <param name="fileItem"></param>
        /// <returns></returns>
        public ISerializor GetLatestObject(FileStorageItem fileItem)
        {
            ISerializor objFound = null;

            lock (Objects)
            {
                // Among loaded objects sharing the VersionControlID, the highest Version wins.
                // Failing that, the file's ID is looked up in objects and then in collections.
                objFound = Objects.Where(objVC => objVC.StorageItem != null && objVC.StorageItem.VersionControlID == fileItem.VersionControlID)
                    .OrderByDescending(objVC => objVC.StorageItem.Version)
                    .FirstOrDefault();
            }

            if (objFound != null)
            {
                return objFound;
            }

            objFound = GetSpecificObject(fileItem.ID);

            return objFound;
        }

        /// <summary>
        /// Gets the latest version of an item from the folder tree, or in orphaned files.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public ISerializor GetLatestObject(ISerializor obj)
        {
            if (obj.StorageItem != null)
            {
                return GetLatestObject(obj.StorageItem);
            }
            else
            {
                // Without a storage item, only the ID lookup is possible.
                return GetSpecificObject(obj.ID);
            }
        }

        public bool AnyVersionExist(FileStorageItem fileItem)
        {
            // True when an object for any version is loaded, not only the version this item
            // describes.
            if (GetLatestObject(fileItem) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks to determine if a specific object exists.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool SpecificObjectExists(Guid ID)
        {
            if (GetSpecificObject(ID) == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks to determine if a specific object exists.
        /// </summary>
        /// <param name="storageItem"></param>
        /// <returns></returns>
        public bool SpecificStorageItemExists(IStorageItem storageItem)
        {
            if (GetSpecificStorageItem(storageItem) == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Retrieves a specific object by ID. 
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public ISerializor GetSpecificObject(Guid ID)
        {
            try
            {
                ISerializor objFound = null;
                lock (Objects)
                {
                    // Loaded objects are searched before collections, and the first match wins.
                    objFound = Objects.Where(obj => obj.ID == ID).FirstOrDefault();
                }

                if (objFound != null)
                {
                    return objFound;
                }

                lock (_collections)
                {
                    foreach (ISerializationCollection colnFound in _collections)
                    {
                        ISerializor colnObj = colnFound.GetSerializationCollectionItem(ID);

                        if (colnObj != null)
                        {
                            return colnObj;
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Retrieves a specific object by ID - either by ID or by Version Control ID. 
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public ISerializor GetObjectOnAnyID(Guid ID)
        {
            try
            {
                ISerializor objFound = null;
                lock (Objects)
                {
                    // Loaded objects only. An ID match takes precedence over a VersionControlID
                    // match.
                    objFound = Objects.Where(obj => obj.ID == ID).FirstOrDefault();

                    if (objFound == null)
                    {
                        objFound = Objects.Where(obj => obj.VersionControlID == ID).FirstOrDefault();
                    }
                }

                return objFound;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets a storage item (file or folder) based on the specified ID. This searches the entire folder tree, root folders and
        /// orphaned objects to find a match.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IStorageItem GetSpecificStorageItem(Guid id)
        {
            return GetSpecifcStorageItemFromTree(id) ?? GetSpecificStorageItemFromOrphanedList(id);
        }

        /// <summary>
        /// Gets a storage item (file or folder) based on the specified ID. This searches the entire folder tree, root folders and
        /// orphaned objects to find a match.
        /// </summary>
        /// <param name="storageItem"></param>
        /// <returns></returns>
        public IStorageItem GetSpecificStorageItem(IStorageItem storageItem)
        {
            // The tree search also matches content management items by connector and full path
            // before falling back to the orphan list by ID.
            return GetSpecifcStorageItemFromTree(storageItem) ?? GetSpecificStorageItemFromOrphanedList(storageItem.ID);
        }

        /// <summary>
        /// Gets the latest version id of a given file (derrived from the file storage, not passed in)
        /// </summary>
        /// <param name="storageItem"></param>
        /// <returns></returns>
        public IStorageItem GetLatestStorageItem(IStorageItem storageItem)
        {
            if (storageItem is FolderStorageItem)
            {
                return GetSpecificStorageItem(storageItem);
            }
            // Any item that is not a folder must be a FileStorageItem; the cast throws otherwise.
            return GetLatestFileItem(((FileStorageItem)storageItem).VersionControlID);
        }

        /// <summary>
        /// Gets the latest file storage item that we have loaded in memory (search the tree only)
        /// </summary>
        /// <param name="versionControlID"></param>
        /// <returns></returns>
        public FileStorageItem GetLatestFileItem(Guid versionControlID)
        {
            FileStorageItem fileFound = GetLatestFileItemFromTree(versionControlID);

            if (fileFound != null)
            {
                return fileFound;
            }
            else
            {
                var orphanedFileFound = GetLatestFileFromOrphanedList(versionControlID);
                // The orphan search can return any IStorageItem; only a file counts as a result
                // here.
                if (orphanedFileFound is FileStorageItem returnItem)
                {
                    return returnItem;
                }
            }

            return null;
        }
        public FileStorageItem GetLatestFileItemFromTree(Guid VersionControlID)
        {
            try
            {
                lock (StorageObjects)
                {
                    // The first root folder whose contents have an item for the VersionControlID
                    // wins. The root lock is held for the whole traversal.
                    foreach (FolderStorageItem folder in StorageObjects)
                    {
                        FileStorageItem fileFound = folder.GetStorageItemByVersionControlID(VersionControlID);

                        if (fileFound != null)
                        {
                            return fileFound;
                        }
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets a specific storage item from the hierarchical tree. The ID requested can be for any store item - a new folder, file, or current
        /// version control id.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public IStorageItem GetSpecifcStorageItemFromTree(Guid iD)
        {
            try
            {
                lock (StorageObjects)
                {
                    foreach (FolderStorageItem item in StorageObjects)
                    {
                        // See if we're searching for one of the root folder items.
                        if (item.ID == iD)
                        {
                            return item;
                        }

                        // Search through the contents of this root folder for the item.
                        IStorageItem root = item.GetStorageItem(iD);
                        if (root != null)
                        {
                            return root;
                        }
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets a specific storage item from the hierarchical tree. Finds matching nodes based on the ID of the item.
        /// </summary>
        /// <param name="storageItem"></param>
        /// <returns></returns>
        public IStorageItem GetSpecifcStorageItemFromTree(IStorageItem storageItem)
        {
            if (storageItem is ContentManagementFolderItem || storageItem is ContentManagementFileItem)
            {
                // Content management items are first resolved through their connector by full
                // path. When that fails, the plain ID search below still runs.
                var sessionContentManagementItem = GetSessionContentManagementItem(storageItem);

                if (sessionContentManagementItem != null)
                {
                    return sessionContentManagementItem;
                }
            }

            List<FolderStorageItem> rootStorageObjects = null;

            lock (StorageObjects)
            {
                // The root list is copied so the traversal below runs without holding the root
                // lock.
                rootStorageObjects = StorageObjects.ToList();
            }

            for (int rootCount = 0; rootCount < rootStorageObjects.Count; rootCount++)
            {
                FolderStorageItem item = rootStorageObjects[rootCount];

                // See if we're searching for one of the root folder items.
                if (item.ID == storageItem.ID)
                {
                    return item;
                }

                // Search through the contents of this root folder for the item.
                IStorageItem root = item.GetStorageItem(storageItem.ID);
                if (root != null)
                {
                    return root;
                }
            }
            return null;
        }

        public IStorageItem GetSessionContentManagementItem(IStorageItem storageItem)
        {
            Guid connectorID = Guid.Empty;

            if (storageItem is ContentManagementFolderItem folderItem)
            {
                connectorID = folderItem.ConnectorID;
            }
            else if (storageItem is ContentManagementFileItem fileItem)
            {
                connectorID = fileItem.ConnectorID;
            }
            else
            {
                return null;
            }

            ContentManagementConnectorRoot connector = null;

            lock (StorageObjects)
            {
                // The connector must be a root folder whose ID equals the item's ConnectorID;
                // otherwise there is no match.
                connector = StorageObjects.Where(item => item is ContentManagementConnectorRoot && item.ID == connectorID).Select(item => (ContentManagementConnectorRoot)item).FirstOrDefault();
            }

            if (connector == null)
            {
                return null;
            }

            return connector.GetItemOnFullPath(storageItem.FullPath);
        }

        /// <summary>
        /// Gets the latest files from the orphaned list.
        /// </summary>
        /// <param name="VersionControlID"></param>
        /// <returns></returns>
        public IStorageItem GetLatestFileFromOrphanedList(Guid VersionControlID)
        {
            lock (_orphanedStorageItems)
            {
                foreach (IStorageItem item in _orphanedStorageItems)
                {
                    // Orphaned files match directly on VersionControlID, and orphaned folders are
                    // searched through their contents. The first hit in list order wins.
                    if (item is FileStorageItem fileItem)
                    {
                        if (fileItem.VersionControlID == VersionControlID)
                        {
                            return item;
                        }
                    }
                    else if (item is FolderStorageItem folderItem && folderItem.GetStorageItemByVersionControlID(VersionControlID) is IStorageItem orphanedFolderStorageItem)
                    {
                        return orphanedFolderStorageItem;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the specified storage item from the orphanded storage item list
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public IStorageItem GetSpecificStorageItemFromOrphanedList(Guid iD)
        {
            lock (_orphanedStorageItems)
            {
                foreach (IStorageItem item in _orphanedStorageItems)
                {
                    // Note that if the search item is an orphaned folder item itself, it should be returned
                    if (item.ID == iD)
                    {
                        return item;
                    }

                    if (item is FolderStorageItem folderItem)
                    {
                        IStorageItem orphanedFolderStorageItem = folderItem.GetStorageItem(iD);
                        if (orphanedFolderStorageItem != null)
                        {
                            return orphanedFolderStorageItem;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Refreshes the list of root folders with all current objects. Updates existing folders with new values, or adds new folders. Removes missing folders.
        /// </summary>
        /// <param name="rootFolders"></param>
        public void RefreshRootFolder(ObservableCollection<object> rootFolders)
        {
            try
            {
                List<IStorageItem> removalList = new List<IStorageItem>();

                // Remove root folders that no longer exist.
                lock (StorageObjects)
                {
                    // rootFolders must hold only FolderStorageItem instances; the casts here and
                    // below throw otherwise. A root whose ID is absent from the list is queued for
                    // removal.
                    foreach (IStorageItem item in StorageObjects)
                    {
                        var found = rootFolders.Cast<IStorageItem>().Where(found => item.ID == found.ID);

                        if (!found.Any())
                        {
                            removalList.Add(item);
                        }
                    }
                }

                // Removal happens after the loop because it changes StorageObjects, which cannot
                // be changed while it is being enumerated.
                foreach (IStorageItem item in removalList)
                {
                    RemoveStorageItem(item.ID);
                }

                // Add any new root folders, or update existing ones.
                foreach (FolderStorageItem newItem in rootFolders)
                {
                    // The tree search also finds folders nested below a root.
                    FolderStorageItem existingItem = (FolderStorageItem)GetSpecifcStorageItemFromTree(newItem);
                    if (existingItem != null)
                    {
                        // If this folder already exists, but the reference object from RefreshRootFolders didn't know the details about it's parent
                        // because it doesn't currently exist (because it was orphaned), then we need to update this folder instance to allow property
                        // propagation.

                        existingItem.UpdateItem(newItem);

                        if (existingItem.ParentFolder != null)
                        {
                            // Since our new item is now a backing instance tracked in the root folders list, we should remove it from the parent folder's contents list.
                            _ = existingItem.ParentFolder.RemoveStorageItem(newItem.ID);
                            // A nested match is detached from its parent and stops being orphaned.
                            existingItem.ParentFolder = null;
                            existingItem.IsOrphaned = false;
                            lock (StorageObjects)
                            {
                                StorageObjects.Add(existingItem);
                            }
                        }
                    }
                    else
                    {
                        FolderStorageItem orphanedItem = (FolderStorageItem)GetSpecificStorageItemFromOrphanedList(newItem.ID);
                        if (orphanedItem != null)
                        {
                            // If this folder already exists in the orphan list, keep our backing instance.
                            orphanedItem.UpdateItem(newItem);

                            // Drops the orphan-list entry before the same instance is added as a
                            // root, so it is held in one place only.
                            RemoveStorageItem(newItem.ID);

                            orphanedItem.IsOrphaned = false;
                            if (orphanedItem.ParentFolder != null)
                            {
                                _ = orphanedItem.ParentFolder.RemoveStorageItem(newItem.ID);
                                orphanedItem.ParentFolder = null;
                            }

                            lock (StorageObjects)
                            {
                                StorageObjects.Add(orphanedItem);
                            }
                        }
                        else
                        {
                            // Add a new storage item.
                            newItem.ParentFolder = null;
                            newItem.IsOrphaned = false;
                            lock (StorageObjects)
                            {
                                StorageObjects.Add(newItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Refreshes the contents of a given folder - if some exist already, update them. If not, mark it as needing a refresh.
        /// </summary>
        /// <param name="contents"></param>
        /// <param name="parentFolder"></param>
        public void RefreshContents(ObservableCollection<object> contents, FolderStorageItem parentFolder, bool includesFiles, List<string> typeFilters)
        {
            try
            {
                /// Determine which distinct types exist, and send them through individually.					
                Dictionary<string, ObservableCollection<object>> subcategories =
                    new Dictionary<string, ObservableCollection<object>>() {
                        { "Folder", new ObservableCollection<object>() }
                    };
                // Every category seeded here is refreshed even if no incoming item falls into it,
                // and an empty category removes the existing items of that type. Example: the
                // folder holds files of types A and B, typeFilters is empty, ContainsContent
                // returns true for both, and the incoming list has only A items. B is then
                // refreshed with an empty list, and every B file is removed from the folder.
                // "Folder" is always seeded, so a call with no folders in it removes all
                // subfolders.
                if (includesFiles)
                {
                    List<string> registeredFilters = new List<string>();

                    /// If we have type filters and type counts, use those instead.
                    if (typeFilters.Any())
                    {
                        foreach (var typeFilter in typeFilters)
                        {
                            subcategories.Add(typeFilter, new ObservableCollection<object>());
                        }
                    }
                    else
                    {
                        var distinctContent = parentFolder.Contents.Where(item => !(item is FolderStorageItem)).Select(item => item.TypeName).Distinct().ToList();

                        foreach (string type in distinctContent)
                        {
                            if (parentFolder.ContainsContent([type], out _))
                            {
                                subcategories.Add(type, new ObservableCollection<object>());
                            }
                        }
                    }
                }

                // Each incoming item is grouped by TypeName, or by "Folder" for folders, so
                // removals in RefreshFolderContents apply only within one type. Every element of
                // contents must be an IStorageItem; anything else makes the TypeName access throw.
                foreach (object obj in contents)
                {
                    string type = "";
                    ObservableCollection<object> objectCategory = null;

                    if (obj is FolderStorageItem)
                    {
                        type = "Folder";
                    }
                    else
                    {
                        type = (obj as IStorageItem).TypeName;
                    }

                    if (subcategories.ContainsKey(type))
                    {
                        objectCategory = subcategories[type];
                    }
                    else
                    {
                        objectCategory = new ObservableCollection<object>();
                        subcategories.Add(type, objectCategory);
                    }

                    objectCategory.Add(obj);
                }

                /// Refresh each folder with the appropriate file types... 
                foreach (KeyValuePair<string, ObservableCollection<object>> kvp in subcategories)
                {
                    if (kvp.Key == "Folder")
                    {
                        RefreshFolderContents(kvp.Value, parentFolder, false, true, null);
                    }
                    else
                    {
                        // File groups pass includesFiles through. When it is false, their items
                        // are still added or updated, but none are removed and no content type is
                        // registered as loaded.
                        RefreshFolderContents(kvp.Value, parentFolder, includesFiles, false, [kvp.Key]);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Refreshes the contents of a folder to match hateoas representation. Creates and removes folders automatically as required.
        /// </summary>
        /// <param name="contents"></param>
        /// <param name="parentFolder"></param>
        public void RefreshFolderContents(ObservableCollection<object> contents, FolderStorageItem parentFolder, bool includesFiles, List<string> contentTypes)
        {
            // The public form always includes folders in the removal pass.
            RefreshFolderContents(contents, parentFolder, includesFiles, true, contentTypes);
        }

        public void MarkFolderAsRefreshPending(FolderStorageItem folder)
        {
            try
            {
                // Searches the tree only; a folder that is orphaned or not tracked is left
                // untouched.
                FolderStorageItem folderStorageItem = (FolderStorageItem)GetSpecifcStorageItemFromTree(folder);
                folderStorageItem?.MarkAsRefreshPending();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private void RefreshFolderContents(ObservableCollection<object> contents, FolderStorageItem parentFolder, bool includesFiles, bool includeFolders, List<string> contentTypes)
        {
            /// We should only be refreshing folders registered on the root folder list.
            /// When adding new contents beneath, we also add the parent folders.
            /// Also since there's only one backing representation for folders, we don't
            /// need to worry about passing in a new folder with contents to replace
            /// the existing (empty) representation of that parent folder - that folder
            /// maintains it's state of everything beneath it as it is referenced.

            try
            {
                // The parent must already be tracked, either in the tree or in the orphan list;
                // otherwise this throws. The lookup returns the single tracked instance, so the
                // passed-in parentFolder is only used for its ID.
                FolderStorageItem storageItemFound = (FolderStorageItem)GetSpecificStorageItem(parentFolder);

                if (storageItemFound == null)
                {
                    throw SessionObjectsUserException.FolderNotFoundInSessionObjects();
                }

                // Serializes refreshes of the same folder; the contents are then copied under
                // their own lock, so the loop below reads a stable list while items are removed
                // and added.
                lock (storageItemFound.refreshLock)
                {
                    List<IStorageItem> removalList = new List<IStorageItem>();
                    List<IStorageItem> folderContents = null;

                    lock (storageItemFound.Contents)
                    {
                        folderContents = storageItemFound.Contents.ToList();
                    }


                    foreach (IStorageItem item in folderContents)
                    {
                        // An existing item is only a removal candidate when it belongs to this
                        // pass. A folder needs includeFolders. A file needs includesFiles, and its
                        // TypeName must be in contentTypes unless contentTypes is null. Anything
                        // outside the pass is left alone even if it is missing from contents.
                        if (contentTypes == null || contentTypes.Contains(item.TypeName) || item is FolderStorageItem)
                        {
                            if (item is FolderStorageItem || includesFiles)
                            {
                                if (item is not FolderStorageItem || includeFolders)
                                {
                                    // Content management files and folders also count as present
                                    // when an incoming item has the same FullPath, even if the ID
                                    // differs.
                                    var found = contents.Cast<IStorageItem>().Where(found => item.ID == found.ID || ((item is ContentManagementFileItem || item is ContentManagementFolderItem) && item.FullPath == found.FullPath));

                                    if (!found.Any())
                                    {
                                        removalList.Add(item);
                                    }
                                }
                            }
                        }
                    }

                    // Remove (and move to orphaned list) any deleted items.
                    foreach (IStorageItem item in removalList)
                    {
                        RemoveStorageItem(item.ID);
                    }

                    // Register what content types we have getTheContents for - note that we need to explicitly take a note of
                    // sub-nodes that are folders, otherwise they might get erroneously filtered off.
                    if (includesFiles)
                    {
                        // A null or empty type list marks the whole folder as loaded. Otherwise
                        // only the listed types are registered, so later partial loads can tell
                        // which types are still missing.
                        if (contentTypes == null || contentTypes.Count == 0)
                        {
                            storageItemFound.HasAllContent = true;
                        }
                        else
                        {
                            storageItemFound.RegisterContentLoaded(contentTypes);
                        }
                    }

                    // Set on every pass, including file-only groups.
                    storageItemFound.HasFolderContent = true;

                    // Add/update any items.
                    foreach (IStorageItem item in contents)
                    {
                        IStorageItem storageItem = null;

                        // Try to retrieve the item from the current storage tree.
                        if (item is FolderStorageItem || item is ContentManagementFileItem)
                        {
                            storageItem = GetSpecifcStorageItemFromTree(item);
                        }
                        else if (item is FileStorageItem fileItem)
                        {
                            storageItem = GetLatestFileItemFromTree(fileItem.VersionControlID);
                        }

                        // It exists, so update item's details and insert the branch into the tree if required.
                        if (storageItem != null)
                        {
                            // Update item details.
                            storageItem.UpdateItem(item);

                            // If the item didn't know where it was stored, tell it now.
                            if (storageItem.ParentFolder == null || storageItem.ParentFolder.ID != storageItemFound.ID)
                            {
                                if (storageItem.ParentFolder != null)
                                {
                                    _ = storageItem.ParentFolder.RemoveStorageItem(item.ID);
                                }

                                storageItem.ParentFolder = storageItemFound;

                                storageItem.IsOrphaned = false;

                                storageItemFound.AddItem(storageItem);
                            }
                        }
                        else
                        {
                            // The item isn't registered a location in the folder tree, so either
                            // 1. Pick it up from the orphan list
                            // 2. Register it and insert in place (note inserting in place will automatically remove it from orphan list, if required)

                            // Check the orphan list...
                            IStorageItem orphanedItem = null;

                            if (item is FolderStorageItem)
                            {
                                orphanedItem = GetSpecificStorageItemFromOrphanedList(item.ID);
                            }
                            else if (item is FileStorageItem fileItem)
                            {
                                orphanedItem = GetLatestFileFromOrphanedList(fileItem.VersionControlID);
                            }

                            if (orphanedItem != null)
                            {
                                // It's already being tracked, but as an orphan, so we need to promote it. Update
                                // the currently untracked item's properties with whatever the orphan was, and replace it
                                // in the list.
                                orphanedItem.UpdateItem(item);

                                // The orphan is taken off the orphan list before being attached,
                                // so it is never listed in both places.
                                RemoveStorageItem(item.ID);

                                orphanedItem.IsOrphaned = false;
                                orphanedItem.ParentFolder = storageItemFound;

                                storageItemFound.AddItem(orphanedItem);
                            }
                            else
                            {
                                // Seems we haven't seen this item before	
                                if (item is FileStorageItem fileItem && SpecificObjectExists(item.ID))
                                {
                                    // Couldn't find the item to update, but the object that the item refers to is already loaded into
                                    // the session objects. This indicates that even though we've told it's parent folder not to
                                    // load all files, we still *know* the contents of it, and we should load it for use as we *do* have an object to back it.
                                    fileItem.HasLoaded = true;
                                }

                                // Couldn't find the item to update - add a new backing storage item.
                                item.ParentFolder = storageItemFound;
                                item.IsOrphaned = false;

                                storageItemFound.AddItem(item);
                            }
                        }
                    }
                    // A single change notification is raised after all removals and additions,
                    // rather than one per item.
                    storageItemFound.ForcePropertyChange("Contents");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Remove a given object from the serializable objects list.
        /// </summary>
        /// <param name="ID"></param>
        public void RemoveObject(Guid ID)
        {
            lock (Objects)
            {
                var objToRemove = Objects.Where(obj => obj.ID == ID);
                ISerializor removalObj = null;
                if (objToRemove.Count() > 0)
                {
                    removalObj = objToRemove.First();
                }
                // Removing a null entry when no object matched is a no-op.
                _ = Objects.Remove(removalObj);
            }

            IStorageItem storageItem = GetSpecificStorageItem(ID);

            if (storageItem != null)
            {
                if (storageItem is FileStorageItem item)
                {
                    // The storage item stays in the tree; only its loaded flag is cleared, so the
                    // tree shows that no object backs it. Edit copies are not touched.
                    _ = (item.HasLoaded = false);
                }
            }
        }
        #endregion

        #region Helper Methods

        public List<PluginInfo> GetPlugins(List<string> pluginTypes)
        {
            try
            {
                // Matches plugin Type by exact string. Any failure, including a null list, is
                // rethrown wrapped as FailedToGetTheSpecifiedPlugins.
                return PlugIns.Where(pi => pluginTypes.Contains(pi.Type)).ToList();
            }
            catch (Exception ex)
            {
                throw PelneRexMiscellaneousException.FailedToGetTheSpecifiedPlugins(ex);
            }
        }

        #endregion

        #region Clipboard

        public void AddToClipboard(string key, ISerializor obj)
        {
            //Overwrite it with the new object to handle selecting someting to copy when something else is already copied
            _clipboard[key] = obj;
        }

        public void RemoveFromClipboard(string key)
        {
            // A missing key is ignored.
            if (_clipboard.ContainsKey(key))
            {
                _ = _clipboard.Remove(key);
            }
        }

        public bool IsCopiedToClipboard(string key)
        {
            // Null keys throw, as for every Dictionary lookup.
            return _clipboard.ContainsKey(key);
        }

        public T RetreiveFromClipboard<T>(string key) where T : ISerializor
        {
            if (_clipboard.ContainsKey(key))
            {
                // Throws InvalidCastException when the stored object is not a T. A missing key
                // gives default(T).
                return (T)_clipboard[key];
            }
            return default(T);
        }

        #endregion
    }

}
