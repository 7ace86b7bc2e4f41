/*
 * Stores typed configuration collections as XML files in a fixed administration folder of the
 * client operations database, one file per collection type, keyed by the type's short name. The
 * read paths first ask the storage context for the collection and fall back to its file, creating
 * the folder and a default file on first use. UpdateObjects writes a collection back;
 * IsUpdateAvailable, AreDependenciesUpdated and GetLastUpdateDate let callers check for newer
 * stored copies. Folder and file creation set fixed folder IDs and reset folder permissions, and
 * AuditChanges records item-level changes as audit entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Security;
using PelneRex.Shared.DataModels;
using System.Xml.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Globalization;
using File = PelneRex.Shared.DataModels.Client.File;

namespace PelneRex.Shared.SessionStorage
{
    /// <summary>
    /// Stateless static helpers. Every public operation either takes an open context, or takes a
    /// connection string and opens and disposes its own context, so nothing is shared between
    /// calls. Most catch blocks log through LoggerHelper and rethrow with throw;, which keeps the
    /// original stack trace.
    /// </summary>
    public static class CollectionPersistence
    {
        /// <summary>
        /// Each get builds a new Guid from the same literal, so repeated reads compare equal. Used
        /// as the folder ID for all collection files and as the parent of the hidden folder.
        /// </summary>
        public static Guid AdministrationFolderID
        {
            get
            {
                return new Guid("10000000-0000-0000-0000-200000000101");
            }
        }

        /// <summary>
        /// Fixed ID of the hidden-file folder, which GetHiddenFileFolder creates under the
        /// administration folder.
        /// </summary>
        public static Guid HiddenFolderID
        {
            get
            {
                return new Guid("10000000-0000-0000-0000-300000000101");
            }
        }

        /// <summary>
        /// Fixed ID that IsSystemLockedFolder treats as locked. No other code here creates or reads
        /// this folder.
        /// </summary>
        public static Guid ResourcesFolderID
        {
            get { return new Guid("C1DC6BF6-CDAA-4697-960F-F836F059AAB4"); }
        }

        /// <summary>
        /// Second ID in the system-locked set, alongside ResourcesFolderID.
        /// </summary>
        public static Guid BackgroundsAssetFolderID
        {
            get
            {
                return new Guid("88636911-42C7-4851-982D-174F127E995A");
            }
        }

        /// <summary>
        /// True for both the administration folder and the hidden folder. Any other ID, including
        /// Guid.Empty, gives false.
        /// </summary>
        public static bool IsHiddenFolder(Guid folderID)
        {
            // A new list is built on each call. With only two entries, the lookup is a linear
            // comparison.
            List<Guid> listOfFolderIds = new List<Guid>() { AdministrationFolderID, HiddenFolderID };
            return listOfFolderIds.Contains(folderID);
        }

        /// <summary>
        /// True only for ResourcesFolderID and BackgroundsAssetFolderID. Neither of these is
        /// treated as hidden by IsHiddenFolder.
        /// </summary>
        public static bool IsSystemLockedFolder(Guid folderID)
        {
            List<Guid> listOfFolderIds = new List<Guid>() { ResourcesFolderID, BackgroundsAssetFolderID };
            return listOfFolderIds.Contains(folderID);
        }

        /// <summary>
        /// Despite the parameter name, this takes a folder ID and matches the hidden folder only.
        /// The administration folder gives false here, unlike IsHiddenFolder.
        /// </summary>
        public static bool IsHiddenFile(Guid folderID)
        {
            return folderID == HiddenFolderID;
        }

        /// <summary>
        /// Matches only the administration folder, where collection files live.
        /// </summary>
        public static bool IsConfigurationObject(Guid folderID)
        {
            return folderID == AdministrationFolderID;
        }

        /// <summary>
        /// The administration folder of an operational (client) database: not a cluster collection,
        /// so its permissions are brought in line with the administration groups.
        /// </summary>
        public static Folder GetAdministrationFolder(StorageDataContext dataContext)
        {
            // Passes false, so permission reconciliation in CheckAdminFolderPermissions always
            // runs on this path.
            return GetAdministrationFolder(dataContext, false);
        }

        /// <summary>
        /// Get-or-create. A missing folder is inserted and submitted at once, so its ID exists
        /// before any file row points at it. With isClusterCollection true, permissions are left as
        /// they are.
        /// </summary>
        public static Folder GetAdministrationFolder(StorageDataContext dataContext, bool isClusterCollection)
        {
            try
            {
                Folder adminFolder = dataContext.GetFolder(AdministrationFolderID);
                // Null means there is no row yet. The fixed ID ensures every database gets the
                // same folder identity.
                if (adminFolder == null)
                {
                    // Both timestamps are stored as UTC. Readers later mark DateModified as UTC
                    // with DateTime.SpecifyKind and do not convert it.
                    adminFolder = new Folder
                    {
                        ID = AdministrationFolderID,
                        Name = Globalization.Shared.ConfigurationCollections,
                        CreatedBy = "System",
                        DateCreated = DateTime.Now.ToUniversalTime(),
                        DateModified = DateTime.Now.ToUniversalTime(),
                        Description = Globalization.Shared.RootConfigurationFolder,
                        IsDeleted = false,
                        ModifiedBy = "System",
                    };
                    // Submitted here, before permissions are touched, so the folder is persisted
                    // even if the permission step throws.
                    dataContext.Folders.Add(adminFolder);
                    dataContext.SubmitChanges();
                }

                if (!isClusterCollection)
                {
                    // Permission edits made there are not submitted by this method. They persist
                    // only when a later SubmitChanges runs on the same context, as UpdateObjects
                    // does after saving.
                    CheckAdminFolderPermissions(dataContext, adminFolder);
                }

                return adminFolder;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Makes the folder's permission set match exactly the groups that hold an administration
        /// permission. Rows for any other group are deleted and missing admin groups are added, all
        /// as pending changes in dataContext for the caller to submit.
        /// </summary>
        private static void CheckAdminFolderPermissions(StorageDataContext dataContext, Folder folder)
        {
            try
            {
                // Prefix match, so every permission name starting with the Administration value
                // counts. A group holding several such permissions appears once per permission.
                // The read uses AsNoTracking because these rows are only read.
                List<Guid> adminGroups = dataContext.Context.UserPermissionsInGroups.AsNoTracking().Where(pg => pg.PermissionName.StartsWith(PulsePermissions.Administration)).Select(pg => pg.GroupID).ToList();

                // An empty collection may just be unloaded, so the permissions are loaded
                // explicitly from the database before being compared.
                if (folder.Permissions == null || !folder.Permissions.Any())
                {
                    dataContext.Context.Entry(folder).Collection(f => f.Permissions).Load();
                }

                // Removal is done through the Permissions set. The loop itself only reads
                // folder.Permissions.
                foreach (var perm in folder.Permissions)
                {
                    if (!adminGroups.Contains(perm.GroupID))
                    {
                        dataContext.Permissions.Remove(perm);
                    }
                }

                // Duplicate group IDs from the query are harmless. After the first Add, the Where
                // check finds that group's entry and skips it.
                foreach (Guid gID in adminGroups)
                {
                    if (folder.Permissions.Where(fp => fp.GroupID == gID).FirstOrDefault() == null)
                    {
                        // The access value 7 is used as given for each admin group. It matches
                        // what CheckHiddenFolderPermissions grants to the Everyone group.
                        folder.Permissions.Add(new FolderPermission() { Access = 7, GroupID = gID });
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
        /// Get-or-create for the hidden folder, followed by a check that the Everyone group has
        /// access. The folder is created as a child of AdministrationFolderID but shares its
        /// display name, differing only in Description.
        /// </summary>
        public static Folder GetHiddenFileFolder(StorageDataContext dataContext)
        {
            try
            {
                Folder hiddenFileFolder = dataContext.GetFolder(HiddenFolderID);

                if (hiddenFileFolder == null)
                {
                    // The parent link is set by ID only. This method does not itself create the
                    // administration folder.
                    hiddenFileFolder = new Folder
                    {
                        ID = HiddenFolderID,
                        Name = Globalization.Shared.ConfigurationCollections,
                        CreatedBy = "System",
                        DateCreated = DateTime.Now.ToUniversalTime(),
                        DateModified = DateTime.Now.ToUniversalTime(),
                        Description = Globalization.Shared.HiddenFileFolder,
                        IsDeleted = false,
                        ModifiedBy = "System",
                        ParentFolderID = AdministrationFolderID,
                    };
                    // Submitted immediately, so CheckHiddenFolderPermissions works on a persisted
                    // row.
                    dataContext.Folders.Add(hiddenFileFolder);
                    dataContext.SubmitChanges();
                }

                // Unlike GetAdministrationFolder, this runs on every call and has no cluster
                // switch.
                CheckHiddenFolderPermissions(dataContext, hiddenFileFolder);

                return hiddenFileFolder;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds, and never removes. If the Everyone group has no entry, one is added with access 7
        /// and submitted here. Other groups' permissions are left as they are. Calling it again
        /// does nothing once the entry exists.
        /// </summary>
        public static void CheckHiddenFolderPermissions(StorageDataContext dataContext, Folder folder)
        {
            try
            {
                // Same explicit-load step as the admin check: an empty collection is reloaded
                // before being tested.
                if (folder.Permissions == null || !folder.Permissions.Any())
                {
                    dataContext.Context.Entry(folder).Collection(f => f.Permissions).Load();
                }

                var permission = folder.Permissions.Where(perm => perm.GroupID == PulsePermissions.EveryoneGroupID);
                if (!permission.Any())
                {
                    folder.Permissions.Add(new FolderPermission() { Access = 7, GroupID = PulsePermissions.EveryoneGroupID });
                    // Unlike CheckAdminFolderPermissions, this commits its own change.
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Opens a short-lived client context from the connection string. It is disposed when the
        /// save returns or throws.
        /// </summary>
        public static void UpdateObjects(string connection, ISerializationCollection objectCollection, bool isClusterCollection = false, string comment = null)
        {
            using (var context = ContextHelper.GetClientOpsContext(connection, false, false))
            {
                UpdateObjects(new StorageDataContext(context), objectCollection, isClusterCollection, comment);
            }
        }

        /// <summary>
        /// Has no comment parameter, so the stored comment is null on this path.
        /// </summary>
        public static void UpdateObjects(ClientOpsContext context, ISerializationCollection objectCollection, bool isClusterCollection = false)
        {
            UpdateObjects(new StorageDataContext(context), objectCollection, isClusterCollection);
        }

        /// <summary>
        /// Saves a collection as the file named after its runtime type's short name in the
        /// administration folder. It inserts a new file the first time and otherwise hands off to
        /// SaveExistingFile. A single SubmitChanges at the end commits the file together with any
        /// pending folder-permission edits.
        /// </summary>
        public static void UpdateObjects(StorageDataContext dataContext, ISerializationCollection objectCollection, bool isClusterCollection = false, string comment = null)
        {
            try
            {
                // Lookup uses GetType().Name without the namespace. Two collection types with the
                // same short name in different namespaces would resolve to the same file.
                File fileObj = dataContext.GetFile(AdministrationFolderID, objectCollection.GetType().Name);
                if (fileObj == null)
                {
                    // The FileStorageItem supplies the new file's ID, version numbers,
                    // version-control ID and serialized Details. These are copied into the row
                    // below.
                    var adminFile = new FileStorageItem(objectCollection);
                    // GetAdministrationFolder inside this initializer may create and submit the
                    // folder before this file is added.
                    fileObj = new File
                    {
                        CreatedBy = "System",
                        DateCreated = DateTime.Now.ToUniversalTime(),
                        Description = objectCollection.GetType().Name,
                        FolderID = GetAdministrationFolder(dataContext, isClusterCollection).ID,
                        IsCheckedOut = false,
                        IsDeleted = false,
                        IsEditRow = false,
                        IsLatest = true,
                        ID = adminFile.ID,
                        Name = objectCollection.GetType().Name,
                        Type = objectCollection.GetType().Name,
                        SubType = "",
                        VersionMajor = adminFile.VersionMajor,
                        VersionMinor = adminFile.VersionMinor,
                        VersionControlID = adminFile.VersionControlID,
                        CurrentModifier = "",
                        Details = ContextHelper.ConvertXMLtoString(adminFile.Details),
                        DateModified = DateTime.Now.ToUniversalTime(),
                        ModifiedBy = "System",
                        Comment = comment,
                    };
                    dataContext.Files.Add(fileObj);
                }
                else
                {
                    // On this path, versioning and serialization of the changed collection are
                    // handled by SaveExistingFile, with "System" recorded as the modifier.
                    dataContext.SaveExistingFile(fileObj, objectCollection, "System", comment);
                }
                // Commits both branches. For a new file, this is also where admin permission
                // changes made during GetAdministrationFolder are saved.
                dataContext.SubmitChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Resolves the type from its assembly-qualified name and returns the stored file, creating
        /// a default file when none exists. The context it opens is disposed before returning.
        /// </summary>
        public static FileStorageItem GetObjectCollectionFile(string connection, string assemblyQualifiedTypeName, bool isClusterCollection = false)
        {
            try
            {
                using (var context = ContextHelper.GetClientOpsContext(connection, false, false))
                {
                    return GetObjectCollectionFile(new StorageDataContext(context), assemblyQualifiedTypeName, isClusterCollection);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static FileStorageItem GetObjectCollectionFile(ClientOpsContext context, string assemblyQualifiedTypeName, bool isClusterCollection = false)
        {
            return GetObjectCollectionFile(new StorageDataContext(context), assemblyQualifiedTypeName, isClusterCollection);
        }

        /// <summary>
        /// Read-or-create for a collection file. When no file exists, a fresh instance of the type
        /// is named and initialized, serialized, saved and returned. That means callers always
        /// receive a file item, never null.
        /// </summary>
        public static FileStorageItem GetObjectCollectionFile(StorageDataContext dataContext, string assemblyQualifiedTypeName, bool isClusterCollection = false)
        {
            try
            {
                // Type.GetType returns null for a name it cannot resolve. The next line then
                // throws on collectionType.Name, and the catch block logs and rethrows it.
                Type collectionType = Type.GetType(assemblyQualifiedTypeName);
                File fileObj = dataContext.GetFile(AdministrationFolderID, collectionType.Name);
                if (fileObj == null)
                {
                    // CreateInstance needs a public parameterless constructor on the type, and the
                    // result must implement ISerializationCollection or the cast throws.
                    ISerializationCollection collection = (ISerializationCollection)collectionType.Assembly.CreateInstance(collectionType.FullName);
                    // Name is set and Intialize is run before serialization, so the stored Details
                    // hold the initialized default state.
                    collection.Name = collectionType.Name;
                    collection.Intialize();

                    FileStorageItem adminFile = new FileStorageItem(collection);
                    fileObj = new File
                    {
                        CreatedBy = "System",
                        DateCreated = DateTime.Now.ToUniversalTime(),
                        DateModified = DateTime.Now.ToUniversalTime(),
                        Description = collectionType.Name,
                        Details = ContextHelper.ConvertXMLtoString(adminFile.Details),
                        FolderID = GetAdministrationFolder(dataContext, isClusterCollection).ID,
                        IsCheckedOut = false,
                        IsDeleted = false,
                        IsEditRow = false,
                        IsLatest = true,
                        ID = adminFile.ID,
                        ModifiedBy = "System",
                        Name = collectionType.Name,
                        Type = collectionType.Name,
                        SubType = string.Empty,
                        VersionMajor = adminFile.VersionMajor,
                        VersionMinor = adminFile.VersionMinor,
                        VersionControlID = adminFile.VersionControlID,
                        CurrentModifier = string.Empty,
                    };
                    dataContext.Files.Add(fileObj);
                    // Submitted here because the new row must exist before GetFileItem builds the
                    // returned item.
                    dataContext.SubmitChanges();
                }
                else if (fileObj.Details != null)
                {
                    // The XML is parsed into a separate element and the file's ID is set on it as
                    // the "id" attribute.
                    XElement fileDetails = ContextHelper.ConvertStringtoXML(fileObj.Details);
                    fileDetails.SetAttributeValue("id", fileObj.ID.ToString());
                }

                // Both branches end here, so the result is always built from the File row by the
                // context.
                return dataContext.GetFileItem(fileObj);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Async twin of the synchronous read-or-create. The lookup and the final submit are
        /// awaited, but GetAdministrationFolder inside the initializer still runs synchronously.
        /// </summary>
        public static async Task<FileStorageItem> GetObjectCollectionFileAsync(StorageDataContext dataContext, string assemblyQualifiedTypeName, bool isClusterCollection = false)
        {
            try
            {
                Type collectionType = Type.GetType(assemblyQualifiedTypeName);
                File fileObj = await dataContext.GetFileAsync(AdministrationFolderID, collectionType.Name);
                if (fileObj == null)
                {
                    ISerializationCollection collection = (ISerializationCollection)collectionType.Assembly.CreateInstance(collectionType.FullName);
                    collection.Name = collectionType.Name;
                    collection.Intialize();

                    FileStorageItem adminFile = new FileStorageItem(collection);
                    fileObj = new File
                    {
                        CreatedBy = "System",
                        DateCreated = DateTime.Now.ToUniversalTime(),
                        DateModified = DateTime.Now.ToUniversalTime(),
                        Description = collectionType.Name,
                        Details = ContextHelper.ConvertXMLtoString(adminFile.Details),
                        FolderID = GetAdministrationFolder(dataContext, isClusterCollection).ID,
                        IsCheckedOut = false,
                        IsDeleted = false,
                        IsEditRow = false,
                        IsLatest = true,
                        ID = adminFile.ID,
                        ModifiedBy = "System",
                        Name = collectionType.Name,
                        Type = collectionType.Name,
                        SubType = "",
                        VersionMajor = adminFile.VersionMajor,
                        VersionMinor = adminFile.VersionMinor,
                        VersionControlID = adminFile.VersionControlID,
                        CurrentModifier = "",
                    };
                    dataContext.Files.Add(fileObj);
                    // The new row is committed before the item is built from it, matching the
                    // synchronous path.
                    await dataContext.SubmitChangesAsync();
                }
                else if (fileObj.Details != null)
                {
                    XElement fileDetails = ContextHelper.ConvertStringtoXML(fileObj.Details);
                    fileDetails.SetAttributeValue("id", fileObj.ID.ToString());
                }

                return dataContext.GetFileItem(fileObj);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Read-or-create that also returns the file's dependencies, optionally filtered for one
        /// user. An unresolvable type name raises an explicit exception instead of a null
        /// reference. The method owns its context and disposes it in finally.
        /// </summary>
        public static FileStorageItemWithDependencies GetObjectCollectionFileWithDependencies(string connection, string assemblyQualifiedTypeName, string userName, bool applyPermissions, bool getAttributeLoadState = false, bool isClusterCollection = false)
        {
            StorageDataContext dataContext = null;
            try
            {
                var collectionType = Type.GetType(assemblyQualifiedTypeName);
                // Checked before any context is opened, so a bad name costs no database
                // connection.
                if (collectionType == null)
                {
                    throw new Exception("Unable to load collection type " + assemblyQualifiedTypeName);
                }

                // With applyPermissions the context is opened for userName, so the lookup may
                // filter by that user's access. The context is disposed when the method exits.
                if (!applyPermissions)
                {
                    dataContext = new StorageDataContext(connection);
                }
                else
                {
                    dataContext = new StorageDataContext(connection, userName);
                }

                // getAttributeLoadState is passed through unchanged.
                FileStorageItemWithDependencies adminFile = dataContext.GetFileWithDependencies(AdministrationFolderID, collectionType.Name, userName, applyPermissions, getAttributeLoadState);
                if (adminFile == null)
                {
                    // Unlike GetObjectCollectionFile, Name is not set on the new instance before
                    // Intialize.
                    ISerializationCollection collection = (ISerializationCollection)collectionType.Assembly.CreateInstance(collectionType.FullName);
                    collection.Intialize();

                    var fileObj = new FileStorageItem(collection);
                    File adminFileObj = new File
                    {
                        CreatedBy = "System",
                        DateCreated = DateTime.Now.ToUniversalTime(),
                        DateModified = DateTime.Now.ToUniversalTime(),
                        Description = collectionType.Name,
                        Details = ContextHelper.ConvertXMLtoString(fileObj.Details),
                        FolderID = GetAdministrationFolder(dataContext, isClusterCollection).ID,
                        IsCheckedOut = false,
                        IsDeleted = false,
                        IsEditRow = false,
                        IsLatest = true,
                        ID = fileObj.ID,
                        ModifiedBy = "System",
                        Name = collectionType.Name,
                        Type = collectionType.Name,
                        SubType = string.Empty,
                        VersionMajor = fileObj.VersionMajor,
                        VersionMinor = fileObj.VersionMinor,
                        VersionControlID = fileObj.VersionControlID,
                        CurrentModifier = string.Empty,
                    };
                    dataContext.Files.Add(adminFileObj);
                    dataContext.SubmitChanges();
                    // A newly created file is returned with only FileItem set, because a default
                    // collection has no stored dependencies yet.
                    adminFile = new FileStorageItemWithDependencies()
                    {
                        FileItem = dataContext.GetFileItem(adminFileObj)
                    };
                }
                else if (adminFile.FileItem.Details != null)
                {
                    // XElement is a reference type, so setting the attribute changes the Details
                    // of the item being returned.
                    XElement fileDetails = adminFile.FileItem.Details;
                    fileDetails.SetAttributeValue("id", adminFile.FileItem.ID.ToString());
                }
                return adminFile;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Runs after the return value is built, on success or failure. The null check
                // covers a throw before the context is assigned.
                dataContext?.Dispose();
            }
        }

        /// <summary>
        /// Resolves the type outside the using block. The collection is then fully built before the
        /// context is disposed.
        /// </summary>
        public static ISerializationCollection GetObjectCollection(string connection, string assemblyQualifiedTypeName, bool isClusterCollection = false)
        {
            try
            {
                Type collectionType = Type.GetType(assemblyQualifiedTypeName);
                using (var context = ContextHelper.GetClientOpsContext(connection, false, false))
                {
                    return GetObjectCollection(new StorageDataContext(context), collectionType, isClusterCollection);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static ISerializationCollection GetObjectCollection(ClientOpsContext context, Type collectionType, bool isClusterCollection)
        {
            return GetObjectCollection(new StorageDataContext(context), collectionType, isClusterCollection);
        }

        /// <summary>
        /// Central read path. It first asks the context for the collection, then falls back to
        /// deserializing the administration file, which GetObjectCollectionFile creates with
        /// defaults if it is missing. Every other overload and the generic wrappers end here.
        /// </summary>
        public static ISerializationCollection GetObjectCollection(StorageDataContext dataContext, Type collectionType, bool isClusterCollection)
        {
            try
            {
                ISerializationCollection objectCollection = (ISerializationCollection)dataContext.GetObjectCollection(collectionType);
                if (objectCollection == null)
                {
                    // The type's assembly-qualified name is passed so the file path can resolve
                    // and, if needed, create the instance.
                    FileStorageItem fileObj = GetObjectCollectionFile(dataContext, collectionType.AssemblyQualifiedName, isClusterCollection);
                    // Deserialized with an empty dependency list, so only the collection's own
                    // file is read.
                    objectCollection = (ISerializationCollection)fileObj.GetFileObject(new List<DependentObject>(), false, true);
                    // SpecifyKind only labels the stored value as UTC without shifting it. For
                    // example, a DateModified of 10:05 stays 10:05, now with Kind Utc.
                    // IsUpdateAvailable compares against these same ticks.
                    objectCollection.LastUpdated = DateTime.SpecifyKind(fileObj.DateModified, DateTimeKind.Utc);
                }

                // Applied on both paths, whether the collection came from the context or from its
                // file.
                objectCollection.PropogateSaveStatus();

                return objectCollection;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Async version of the central read, with the same fallback to the file and the same final
        /// PropogateSaveStatus call.
        /// </summary>
        public static async Task<ISerializationCollection> GetObjectCollectionAsync(StorageDataContext dataContext, Type collectionType, bool isClusterCollection)
        {
            try
            {
                // If the context returns an object that does not implement
                // ISerializationCollection, the cast throws InvalidCastException.
                ISerializationCollection objectCollection = (ISerializationCollection)await dataContext.GetObjectCollectionAsync(collectionType).ConfigureAwait(false);
                if (objectCollection == null)
                {
                    FileStorageItem fileObj = await GetObjectCollectionFileAsync(dataContext, collectionType.AssemblyQualifiedName, isClusterCollection);
                    objectCollection = (ISerializationCollection)fileObj.GetFileObject(new List<DependentObject>(), false, true);
                    objectCollection.LastUpdated = DateTime.SpecifyKind(fileObj.DateModified, DateTimeKind.Utc);
                }

                objectCollection.PropogateSaveStatus();

                return objectCollection;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads the collection whole; isLoadAll: false (the Pinpoint helper's word) asks for no more than that.
        /// The collection is read from its own file without the objects it depends on (an empty
        /// dependency list), which linked: false asks for.
        /// </summary>
        public static T GetObjectCollection<T>(this string connection, bool isClusterCollection = false, bool isLoadAll = true, bool linked = false) where T : ISerializationCollection
        {
            try
            {
                using (var context = ContextHelper.GetClientOpsContext(connection, false, false))
                {
                    // The (T) cast throws InvalidCastException if the stored object is not a T.
                    return (T)GetObjectCollection(new StorageDataContext(context), typeof(T), isClusterCollection);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static async Task<T> GetObjectCollectionAsync<T>(string connection, bool isClusterCollection = false) where T : ISerializationCollection
        {
            try
            {
                using (var context = ContextHelper.GetClientOpsContext(connection, false, false))
                {
                    // The await sits inside the using block, so the context is disposed only after
                    // the read completes.
                    var collection = await GetObjectCollectionAsync(new StorageDataContext(context), typeof(T), isClusterCollection).ConfigureAwait(false);
                    return (T)collection;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Extension entry point for an existing context. The context is wrapped but not disposed
        /// here, so the caller keeps ownership.
        /// </summary>
        public static T GetObjectCollection<T>(this ClientOpsContext context, bool isClusterCollection = false) where T : ISerializationCollection
        {
            // The argument is a StorageDataContext, so this resolves to the generic overload
            // below, not to itself.
            return GetObjectCollection<T>(new StorageDataContext(context), isClusterCollection);
        }

        public static T GetObjectCollection<T>(StorageDataContext dataContext, bool isClusterCollection = false) where T : ISerializationCollection
        {
            try
            {
                return (T)GetObjectCollection(dataContext, typeof(T), isClusterCollection);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Tells a caller whether its cached copy is stale. It gives false when no file exists,
        /// true when the caller has no timestamp, false on an exact match, and true for any other
        /// difference.
        /// </summary>
        public static bool IsUpdateAvailable(string connection, Type collectionType, DateTime? currentUpdateTime)
        {
            try
            {
                using (var dataContext = new StorageDataContext(connection))
                {
                    // Looks up the administration file by the type's short name, as UpdateObjects
                    // stores it.
                    File fileObj = dataContext.GetFile(AdministrationFolderID, collectionType.Name);
                    if (fileObj == null)
                    {
                        return false;
                    }
                    else if (!currentUpdateTime.HasValue)
                    {
                        // A null timestamp means the caller has never loaded the collection, so
                        // any stored file counts as newer.
                        return true;
                    }
                    else if (currentUpdateTime == fileObj.DateModified)
                    {
                        // DateTime equality compares ticks and ignores Kind. A cached LastUpdated
                        // of 10:05 (Utc) equals a stored 10:05, giving false. A stored 10:07 gives
                        // true.
                        return false;
                    }
                    // Reached for an older or a newer stored time alike. Only equality counts as
                    // up to date.
                    return true;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Asks whether any of the given dependency files has a newer version in storage, comparing
        /// by file ID only.
        /// </summary>
        public static bool AreDependenciesUpdated(string connection, List<FileStorageItem> dependencies)
        {
            try
            {
                // Null or empty input returns false without opening a connection.
                if (dependencies == null || dependencies.Count == 0)
                {
                    return false;
                }

                using (StorageDataContext dataContext = new StorageDataContext(connection))
                {
                    return dataContext.HasNewerFileVersions(dependencies.Select(d => d.ID).ToList());
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, a failure is logged and reported as false ("not
                // updated") rather than rethrown.
                LoggerHelper.HandleException(ex, "Business Error");
                return false;
            }
        }

        /// <summary>
        /// Returns the stored modification time of the type's administration file.
        /// </summary>
        public static DateTime GetLastUpdateDate(string connection, Type collectionType)
        {
            try
            {
                using (StorageDataContext dataContext = new StorageDataContext(connection))
                {
                    File fileObj = dataContext.GetFile(AdministrationFolderID, collectionType.Name);
                    if (fileObj == null)
                    {
                        // With no file, the current local time is returned, not a UTC value.
                        return DateTime.Now;
                    }

                    // Returned as stored, without the SpecifyKind relabelling that the read path
                    // applies.
                    return fileObj.DateModified;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds one audit entry per item whose state is Added, Deleted or Edited, and writes them
        /// all in a single call. There is no try/catch here, so failures reach the caller without
        /// the usual logging.
        /// </summary>
        public static void AuditChanges(ConnectionStrings connectionStrings, string userName, string clientIP, string clientComputer, ISerializationCollection colln)
        {
            List<IAuditItem> auditItems = new List<IAuditItem>();

            // Items in any other persistence state produce no entry.
            foreach (ISerializationCollectionItem item in colln.Objects)
            {
                AuditItemGeneral audit = null;

                // Action labels differ in tense: "Add" for added items, but "Deleted" and "Edited"
                // for the other two.
                switch (item.PersistanceState)
                {
                    case ePersistanceState.Added:
                        audit = new AuditItemGeneral("Object Administration", "Add");
                        break;

                    case ePersistanceState.Deleted:
                        audit = new AuditItemGeneral("Object Administration", "Deleted");
                        break;

                    case ePersistanceState.Edited:
                        audit = new AuditItemGeneral("Object Administration", "Edited");
                        break;
                }

                if (audit != null)
                {
                    audit.ComputerIP = clientIP;
                    audit.ComputerName = clientComputer;
                    audit.UserName = userName;
                    // The name of the machine running this code, which may differ from the
                    // client's computer name passed in.
                    audit.ServerName = Environment.MachineName;
                    audit.SetTimeStamp();
                    audit.ObjectName = item.Name;
                    audit.ObjectID = item.ID;
                    // The collection's TypeName is recorded as the object's folder.
                    audit.ObjectFolder = colln.TypeName;
                    auditItems.Add(audit);
                }
            }

            // Called even when no items changed, in which case it receives an empty list.
            AuditItemHelper.AddMultipleItems(connectionStrings, auditItems);
        }
    }
}
