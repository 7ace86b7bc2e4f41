using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    /// <summary>
    /// The client's file and folder operations over the session: folders and files come from the
    /// session's store when it holds them, otherwise from the server (StorageItemService), and what is
    /// fetched is kept in the session. Objects are built from a file and the dependent files the server
    /// sends with it; the open and save dialogs are the StorageItemDialog.
    /// </summary>
    public static class StorageItemHelper
    {
        #region Folders

        /// <summary>
        /// The user's root folders; fetched from the server the first time, then from the session.
        /// </summary>
        public static ObservableCollection<FolderStorageItem> GetRootFolders(ClientSession session)
        {
            if (!session.SessionObjects.HasAllRootFolders)
            {
                RefreshRootFolders(session);
            }
            return new ObservableCollection<FolderStorageItem>(
                session.SessionObjects.StorageObjects.Where(folder => folder.ParentFolder == null));
        }

        /// <summary>
        /// Fetches the root folders from the server again and updates the session's copies.
        /// </summary>
        public static void RefreshRootFolders(ClientSession session)
        {
            var rootFolders = StorageItemService.GetAllRootFolders().ToList();
            lock (session.SessionObjects)
            {
                foreach (var folder in rootFolders)
                {
                    session.SessionObjects.AddStorageItem(folder);
                }
                session.SessionObjects.HasAllRootFolders = true;
            }
        }

        /// <summary>
        /// A folder by its ID, from the session or else the server (its parents are added too). Null
        /// when the server knows no such folder.
        /// </summary>
        public static FolderStorageItem? GetFolder(ClientSession session, Guid folderID)
        {
            if (session.SessionObjects.GetSpecificStorageItem(folderID) is FolderStorageItem folder)
            {
                return folder;
            }
            var serverFolder = StorageItemService.GetFolderOnID(folderID);
            if (serverFolder == null)
            {
                return null;
            }
            AddParentFolders(session, folderID);
            lock (session.SessionObjects)
            {
                return session.SessionObjects.AddStorageItem(serverFolder) as FolderStorageItem;
            }
        }

        /// <summary>
        /// Adds the folder's parent folders (from the server) to the session's folder tree; returns the
        /// lowest of them (the folder's own parent), or null for a root folder.
        /// </summary>
        public static FolderStorageItem? AddParentFolders(ClientSession session, Guid folderID)
        {
            var parents = StorageItemService.GetParentFolders(folderID);
            FolderStorageItem? lowest = null;
            lock (session.SessionObjects)
            {
                foreach (var parent in parents)
                {
                    lowest = session.SessionObjects.AddStorageItem(parent) as FolderStorageItem ?? lowest;
                }
            }
            return lowest;
        }

        /// <summary>
        /// The folder's contents from the server, kept in the session.
        /// </summary>
        public static IEnumerable<IStorageItem> GetFolderContents(ClientSession session, FolderStorageItem folder, bool includeFiles, List<string>? typeFilters)
        {
            var contents = StorageItemService.GetFolderContents(folder.ID, includeFiles, new ObservableCollection<string>(typeFilters ?? new List<string>())).ToList();
            lock (session.SessionObjects)
            {
                return contents.Select(item => session.SessionObjects.AddStorageItem(item)).ToList();
            }
        }

        /// <summary>
        /// Fetches the folder's contents again (its sub folders too with searchSubItems) into the session.
        /// </summary>
        public static void RefreshFolderContents(ClientSession session, FolderStorageItem folder, bool searchSubItems, List<string>? typeFilters)
        {
            if (folder == null) return;
            var contents = GetFolderContents(session, folder, true, typeFilters);
            if (searchSubItems)
            {
                foreach (var subFolder in contents.OfType<FolderStorageItem>().ToList())
                {
                    RefreshFolderContents(session, subFolder, true, typeFilters);
                }
            }
        }

        public static void RenameFolder(ClientSession session, FolderStorageItem folder, string newName)
        {
            folder.Name = newName;
            var saved = StorageItemService.ModifyFolder(folder);
            lock (session.SessionObjects)
            {
                session.SessionObjects.AddStorageItem(saved);
            }
        }

        /// <summary>
        /// Creates a folder in a content management (external) folder; the new folder is kept in the session.
        /// </summary>
        public static ContentManagementFolderItem? CreateExternalContentFolder(ClientSession session, ContentManagementFolderItem parentFolder, string folderName)
        {
            var created = StorageItemService.CreateExternalFolder(parentFolder, folderName);
            if (created != null)
            {
                lock (session.SessionObjects)
                {
                    session.SessionObjects.AddStorageItem(created);
                }
            }
            return created;
        }

        #endregion

        #region Files

        /// <summary>
        /// A file's details (without its content), from the session or else the server.
        /// </summary>
        public static FileStorageItem GetFileStorageItem(ClientSession session, Guid fileID)
        {
            if (session.SessionObjects.GetSpecificStorageItem(fileID) is FileStorageItem file)
            {
                return file;
            }
            var serverFile = StorageItemService.GetStorageDetails(fileID, false);
            lock (session.SessionObjects)
            {
                return (FileStorageItem)session.SessionObjects.AddStorageItem(serverFile);
            }
        }

        /// <summary>
        /// A file with its content (the latest version), from the server.
        /// </summary>
        public static FileStorageItem LoadFileStorageItem(ClientSession session, Guid fileID)
        {
            var fileItemDep = StorageItemService.GetFile(fileID, true);
            if (fileItemDep?.FileItem == null)
            {
                throw PelneRexException.WithMessage(string.Format("The file {0} could not be found.", fileID));
            }
            return fileItemDep.FileItem;
        }

        public static List<FileStorageItem> GetFiles(ClientSession session, List<Guid> fileIDs)
        {
            if (fileIDs == null || fileIDs.Count == 0) return new List<FileStorageItem>();
            return StorageItemService.GetFiles(new ObservableCollection<Guid>(fileIDs)).ToList();
        }

        public static ObservableCollection<FileStorageItem> GetDeletedFiles(ClientSession session, DeletedFileSearchArgs args)
        {
            return StorageItemService.GetDeletedFiles(args);
        }

        public static void RenameFile(ClientSession session, Guid fileID, string newName)
        {
            var renamed = StorageItemService.RenameFile(fileID, newName);
            lock (session.SessionObjects)
            {
                session.SessionObjects.AddStorageItem(renamed);
            }
        }

        /// <summary>
        /// Restores a deleted file; the issues the server reports are shown to the user.
        /// </summary>
        public static ObservableCollection<FileStorageItem> RestoreFile(ClientSession session, Guid fileID)
        {
            var restored = StorageItemService.RestoreFile(fileID, out var issues);
            if (issues != null && issues.Count > 0)
            {
                HandleFileLoadErrors(PelneRex.Client.Globalization.Shared.Error, string.Empty, null, issues.ToList());
            }
            lock (session.SessionObjects)
            {
                foreach (var file in restored ?? new ObservableCollection<FileStorageItem>())
                {
                    session.SessionObjects.AddStorageItem(file);
                }
            }
            return restored ?? new ObservableCollection<FileStorageItem>();
        }

        /// <summary>
        /// Moves files and folders into a folder; returns how many were moved. With
        /// throwIfAllFilesAlreadyExist, a move where nothing could be moved throws the server's first error.
        /// </summary>
        public static int MoveMultipleItems(ClientSession session, IEnumerable<Guid> itemIDs, Guid destinationFolderID, bool unhideItems, bool unclassifyItems, bool throwIfAllFilesAlreadyExist, bool unpinItems)
        {
            var results = StorageItemService.MoveMultipleItems(new ObservableCollection<Guid>(itemIDs), destinationFolderID, false, false);
            var moved = results.Where(r => r.Error == null && r.StorageItem != null).ToList();
            lock (session.SessionObjects)
            {
                foreach (var result in moved)
                {
                    session.SessionObjects.AddStorageItem(result.StorageItem);
                }
            }
            if (throwIfAllFilesAlreadyExist && moved.Count == 0 && results.Count > 0)
            {
                throw PelneRexException.WithMessage(results.First(r => r.Error != null).Error.ToString() ?? string.Empty);
            }
            return moved.Count;
        }

        public static void SaveWikiPageID(ClientSession session, Guid fileID, Guid? wikiPageID, string? externalURL)
        {
            StorageItemService.SaveWikiPageID(fileID, wikiPageID, externalURL);
            if (session.SessionObjects.GetSpecificStorageItem(fileID) is FileStorageItem file)
            {
                file.WikiPageID = wikiPageID;
                file.ExternalURL = externalURL!;
            }
        }

        public static bool IsFollowingFile(ClientSession session, FileStorageItem file)
        {
            if (file.IsFollowing == null)
            {
                file.IsFollowing = StorageItemService.IsFollowingFile(file.VersionControlID);
            }
            return file.IsFollowing.Value;
        }

        public static void ToggleIsFollowingFile(ClientSession session, FileStorageItem file)
        {
            var isFollowing = !IsFollowingFile(session, file);
            StorageItemService.UpdateIsFollowing(file.VersionControlID, isFollowing);
            file.IsFollowing = isFollowing;
        }

        /// <summary>
        /// Fetches the file's approval details again (its latest storage details) into the session.
        /// </summary>
        public static void RefreshFileApprovalDetails(ClientSession session, FileStorageItem file)
        {
            var latest = StorageItemService.GetStorageDetails(file.ID, false);
            if (latest != null)
            {
                file.ApprovalState = latest.ApprovalState;
                lock (session.SessionObjects)
                {
                    session.SessionObjects.AddStorageItem(latest);
                }
            }
        }

        /// <summary>
        /// Loads the attachment (binary content) of a file's object.
        /// </summary>
        public static void LoadFileAttachment(ClientSession session, ISerializor item, bool getLatest = true)
        {
            if (item == null) return;
            var fileID = item.StorageItem?.ID ?? item.ID;
            item.Attachment = FileStreamAPIService.GetFileAttachment(fileID, getLatest);
            item.AttachmentState = AttachmentLoadState.AttachmentLoaded;
        }

        /// <summary>
        /// Whether files of this type belong to one database (and are filtered by the chosen database).
        /// </summary>
        public static bool IsDatabaseAwareFileType(string fileTypeName)
        {
            return !string.IsNullOrEmpty(fileTypeName) && _databaseAwareFileTypes.Value.Contains(fileTypeName);
        }

        /// <summary>
        /// The type names of the loaded file types whose objects belong to a database (IDatabaseObject).
        /// </summary>
        private static readonly Lazy<HashSet<string>> _databaseAwareFileTypes = new Lazy<HashSet<string>>(() =>
        {
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray()!;
                }
                foreach (var type in types)
                {
                    if (type.IsClass && !type.IsAbstract && typeof(ISerializor).IsAssignableFrom(type) && typeof(IDatabaseObject).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                    {
                        try
                        {
                            names.Add(((ISerializor)Activator.CreateInstance(type)!).TypeName);
                        }
                        catch (Exception)
                        {
                            // A type that cannot be created without its context is not listed.
                        }
                    }
                }
            }
            return names;
        });

        /// <summary>
        /// The image size choices of the file search: any size, small (under 640 pixels wide), medium
        /// (640 to 1279), large (1280 or more) and an exact size the user enters.
        /// </summary>
        public static List<ImageSizeSearchOption> GetImageSizeSearchOptions()
        {
            return new List<ImageSizeSearchOption>
            {
                new ImageSizeSearchOption { Name = "Any", Description = PelneRex.Client.Globalization.Shared.AnySize, OptionType = ImageSizeOptionType.None },
                new ImageSizeSearchOption { Name = "Small", Description = PelneRex.Client.Globalization.Shared.Small, OptionType = ImageSizeOptionType.PrebuiltRange, SearchCriteriaList = WidthRange(null, 640) },
                new ImageSizeSearchOption { Name = "Medium", Description = PelneRex.Client.Globalization.Shared.Medium, OptionType = ImageSizeOptionType.PrebuiltRange, SearchCriteriaList = WidthRange(640, 1280) },
                new ImageSizeSearchOption { Name = "Large", Description = PelneRex.Client.Globalization.Shared.Large, OptionType = ImageSizeOptionType.PrebuiltRange, SearchCriteriaList = WidthRange(1280, null) },
                new ImageSizeSearchOption { Name = "Exact", Description = PelneRex.Client.Globalization.Shared.ExactSize, OptionType = ImageSizeOptionType.CustomExact }
            };
        }

        private static List<SearchCriteria> WidthRange(int? fromWidth, int? belowWidth)
        {
            var criteria = new List<SearchCriteria>();
            if (fromWidth != null)
            {
                criteria.Add(new SearchCriteria { Field = new SearchField { FieldName = "width", FieldDataType = FieldDataType.Integer }, Operator = ExpressionOperator.MoreThanOrEqualTo, Value = fromWidth.Value });
            }
            if (belowWidth != null)
            {
                criteria.Add(new SearchCriteria { Field = new SearchField { FieldName = "width", FieldDataType = FieldDataType.Integer }, Operator = ExpressionOperator.LessThan, Value = belowWidth.Value });
            }
            return criteria;
        }

        #endregion

        #region Objects

        /// <summary>
        /// The object of a file (by file ID or version control ID) from the session, or else loaded
        /// from the server with its dependent files and kept in the session. Dependent files that are
        /// missing are shown to the user.
        /// </summary>
        public static ISerializor LoadSerializorObject(ClientSession session, Guid fileID)
        {
            return LoadSerializorObject(session, fileID, true);
        }

        /// <summary>
        /// The object of a file: getLatest loads the file's latest version; useSessionIfAvailable takes
        /// the session's copy when it holds one; isPartialLoad leaves load-on-demand parts unloaded;
        /// addToSession keeps the loaded object (and its dependents) in the session; showLoadErrors shows
        /// missing dependent files to the user (otherwise they are ignored); getLatestDependencies asks
        /// the server for the dependents' latest versions too.
        /// </summary>
        public static ISerializor LoadSerializorObject(ClientSession session, Guid fileID, bool getLatest, bool useSessionIfAvailable = true, bool isPartialLoad = false, bool addToSession = true, bool showLoadErrors = true, bool getLatestDependencies = true)
        {
            if (useSessionIfAvailable)
            {
                var inSession = session.SessionObjects.GetObjectOnAnyID(fileID);
                if (inSession != null)
                {
                    return inSession;
                }
            }
            var fileItemDep = StorageItemService.GetFile(fileID, getLatest && getLatestDependencies);
            if (fileItemDep?.FileItem == null)
            {
                throw PelneRexException.WithMessage(string.Format("The file {0} could not be found.", fileID));
            }
            return LoadFileIntoSession(addToSession ? session : null, fileItemDep, isPartialLoad, showLoadErrors);
        }

        /// <summary>
        /// Loads a file's object from the server off the UI thread. With disconnectChildSerializorObjects
        /// the object is not kept in the session (a private copy).
        /// </summary>
        public static async Task<ISerializor> LoadSerializorObjectAsync(Guid fileID, bool shallowLoad, bool allVersions, bool disconnectChildSerializorObjects)
        {
            var fileItemDep = await StorageItemService.GetFileAsync(fileID, !allVersions);
            if (fileItemDep?.FileItem == null)
            {
                throw PelneRexException.WithMessage(string.Format("The file {0} could not be found.", fileID));
            }
            if (disconnectChildSerializorObjects)
            {
                var loadIssues = new List<string>();
                var dependents = GetDependentObjects(null, fileItemDep.FileItem, fileItemDep, loadIssues, shallowLoad);
                return FileStorageItem.GetFileObject(fileItemDep.FileItem, dependents, shallowLoad);
            }
            return LoadFileIntoSession(ClientSessionHelper.CurrentSession, fileItemDep);
        }

        /// <summary>
        /// Builds the configuration collection of the given type from its file on the server.
        /// </summary>
        public static ISerializationCollection LoadConfigurationCollection(ClientSession session, Type collectionType)
        {
            try
            {
                var fileItemDep = ConfigurationService.GetConfigurationCollectionFile(collectionType.AssemblyQualifiedName!);
                if (fileItemDep?.FileItem == null)
                {
                    // No collection was ever saved: an empty one.
                    return (ISerializationCollection)Activator.CreateInstance(collectionType)!;
                }
                var loadIssues = new List<string>();
                var dependents = GetDependentObjects(session, fileItemDep.FileItem, fileItemDep, loadIssues, false);
                var collection = (ISerializationCollection)FileStorageItem.GetFileObject(fileItemDep.FileItem, dependents);
                collection.LastUpdated = fileItemDep.FileItem.DateModified.ToUniversalTime();
                collection.PropogateSaveStatus();
                return collection;
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ConfigurationClientException.FailedToLoadTheCollection(ex);
            }
        }

        /// <summary>
        /// Saves a configuration collection as its file on the server and returns the saved collection.
        /// </summary>
        public static ISerializationCollection SaveConfigurationCollection(ClientSession session, ISerializationCollection collection)
        {
            var file = collection.StorageItem ?? new FileStorageItem(collection);
            file.Reset(collection);
            var saved = StorageItemService.SaveFile(file, true, true, true, true);
            collection.StorageItem = saved;
            collection.LastUpdated = saved.DateModified.ToUniversalTime();
            collection.PropogateSaveStatus();
            return collection;
        }

        /// <summary>
        /// A copy of the object to edit, kept in the session's edit store (the same copy while the edit lasts).
        /// </summary>
        public static ISerializor GetObjectWithEdit(ClientSession session, ISerializor item)
        {
            if (session.SessionObjects.IsObjectInEditStore(item))
            {
                return session.SessionObjects.GetEditObject(item.VersionControlID!.Value);
            }
            var file = new FileStorageItem(item);
            var copy = FileStorageItem.GetFileObject(file, new List<DependentObject>());
            copy.StorageItem = item.StorageItem;
            copy.VersionControlID = item.VersionControlID;
            session.SessionObjects.AddEditObject(copy);
            return copy;
        }

        /// <summary>
        /// Saves an edited copy: its changes go to the session's object once the save succeeded.
        /// </summary>
        public static bool SaveItemFromEditStore(ClientSession session, ISerializor editItem, ref bool forceSaveAs, out ISerializor? savedObject)
        {
            if (!SaveSerializorObject(session, editItem, ref forceSaveAs, out savedObject))
            {
                return false;
            }
            lock (session.SessionObjects)
            {
                session.SessionObjects.UpdateEditObject(savedObject!);
                savedObject = session.SessionObjects.UpdateObject(savedObject!);
            }
            return true;
        }

        /// <summary>
        /// Saves the object's file. A new object, or forceSaveAs, goes through the save dialog
        /// (forceSaveAs is then true on return); false when the user cancels.
        /// </summary>
        public static bool SaveSerializorObject(ClientSession session, ISerializor obj, ref bool forceSaveAs, out ISerializor? savedObject)
        {
            if (forceSaveAs || obj.StorageItem == null || obj.StorageItem.ParentFolder == null)
            {
                var title = string.Format(PelneRex.Client.Globalization.Shared.SaveAsInWithFormat, obj.Name);
                forceSaveAs = true;
                return SaveSerializorObjectAs(session, obj, title, null, out savedObject, false);
            }
            savedObject = SaveFile(session, obj, obj.StorageItem);
            return true;
        }

        /// <summary>
        /// Asks the user for the folder and name of the object's file, then saves it there. False when
        /// the user cancels.
        /// </summary>
        public static bool SaveSerializorObjectAs(ClientSession session, ISerializor obj, string title, FolderStorageItem? startFolder, out ISerializor? savedObject, bool isFileTemplate)
        {
            savedObject = null;
            var dialog = new StorageItemDialog(session, StorageItemDialog.StorageItemDialogMode.SaveAs, obj.TypeName)
            {
                Title = title,
                InitialFileName = obj.Name,
                Owner = Application.Current?.MainWindow
            };
            if (dialog.ShowDialog() != true || dialog.ChosenFolder == null)
            {
                return false;
            }
            obj.Name = dialog.ChosenFilename;
            obj.IsFileTemplate = isFileTemplate || obj.IsFileTemplate;
            var file = new FileStorageItem(obj) { ParentFolder = dialog.ChosenFolder };
            savedObject = SaveFile(session, obj, file);
            return true;
        }

        /// <summary>
        /// Keeps an unsaved object in the server's recovery storage (restored after a crash).
        /// </summary>
        public static void SaveRecoveryFile(ClientSession session, ISerializor obj)
        {
            if (obj == null) return;
            var file = new FileStorageItem(obj) { ParentFolder = obj.StorageItem?.ParentFolder };
            StorageItemService.SaveRecoveryFiles(new List<FileStorageItem> { file });
        }

        /// <summary>
        /// Lets the user choose one file of the given types and loads its object. Null when cancelled.
        /// </summary>
        public static ISerializor? LoadSerializorObjectUsingDialog(ClientSession session, string title, string typeName)
        {
            return LoadSerializorObjectUsingDialog(session, title, new List<string> { typeName }, false, false, false, null, false);
        }

        public static ISerializor? LoadSerializorObjectUsingDialog(ClientSession session, string title, string typeName, bool allowExternalFiles, bool showRecycleBin, bool showUserFolder, FolderStorageItem? startFolder, bool useRecoveryStorage)
        {
            return LoadSerializorObjectUsingDialog(session, title, new List<string> { typeName }, allowExternalFiles, showRecycleBin, showUserFolder, startFolder, useRecoveryStorage);
        }

        /// <summary>
        /// As above, starting in the folder of the given file (the current choice) when one is given.
        /// </summary>
        public static ISerializor? LoadSerializorObjectUsingDialog(ClientSession session, string title, string typeName, bool allowExternalFiles, bool showRecycleBin, bool showUserFolder, StorageItemBase? start, bool useRecoveryStorage)
        {
            var startFolder = start as FolderStorageItem ?? start?.ParentFolder;
            return LoadSerializorObjectUsingDialog(session, title, new List<string> { typeName }, allowExternalFiles, showRecycleBin, showUserFolder, startFolder, useRecoveryStorage);
        }

        public static ISerializor? LoadSerializorObjectUsingDialog(ClientSession session, string title, List<string> typeNames, bool allowExternalFiles, bool showRecycleBin, bool showUserFolder, FolderStorageItem? startFolder, bool useRecoveryStorage)
        {
            var file = LoadFileUsingDialog(session, title, typeNames, allowExternalFiles, showRecycleBin, showUserFolder, startFolder, useRecoveryStorage);
            return file == null ? null : LoadSerializorObject(session, file.ID);
        }

        /// <summary>
        /// Lets the user choose one file of the given type. Null when cancelled.
        /// </summary>
        public static FileStorageItem? LoadFileUsingDialog(ClientSession session, string title, string typeName, bool allowExternalFiles = false, bool showRecycleBin = false, bool showUserFolder = false, FolderStorageItem? startFolder = null, bool useRecoveryStorage = false)
        {
            return LoadFileUsingDialog(session, title, new List<string> { typeName }, allowExternalFiles, showRecycleBin, showUserFolder, startFolder, useRecoveryStorage);
        }

        public static FileStorageItem? LoadFileUsingDialog(ClientSession session, string title, List<string> typeNames, bool allowExternalFiles, bool showRecycleBin, bool showUserFolder, FolderStorageItem? startFolder, bool useRecoveryStorage)
        {
            var dialog = new StorageItemDialog(session, StorageItemDialog.StorageItemDialogMode.Open, typeNames)
            {
                Title = title,
                AllowExternalFiles = allowExternalFiles,
                IsRecycleBinVisible = showRecycleBin,
                IsUserFolderVisible = showUserFolder,
                Owner = Application.Current?.MainWindow
            };
            if (startFolder != null)
            {
                ClientSession.AddFolderHistory(startFolder);
            }
            return dialog.ShowDialog() == true ? dialog.ChosenFile : null;
        }

        /// <summary>
        /// Lets the user choose several files (of any type). Null when cancelled.
        /// </summary>
        public static List<FileStorageItem>? LoadFilesUsingDialog(ClientSession session, string title)
        {
            var dialog = new StorageItemDialog(session, StorageItemDialog.StorageItemDialogMode.Open)
            {
                Title = title,
                AllowMultipleFiles = true,
                Owner = Application.Current?.MainWindow
            };
            if (dialog.ShowDialog() != true) return null;
            return dialog.ChosenFiles ?? (dialog.ChosenFile == null ? new List<FileStorageItem>() : new List<FileStorageItem> { dialog.ChosenFile });
        }

        /// <summary>
        /// Hands the saved object back to the chooser the page was opened from (the "chooser" parameter).
        /// </summary>
        public static void UpdateChooser(ClientSession session, Dictionary<string, object>? parameters, ISerializor? item)
        {
            if (parameters != null && item != null && parameters.TryGetValue("chooser", out var chooser) && chooser is DependencyObject target)
            {
                var property = target.GetType().GetProperty("ChosenItem");
                if (property != null && property.CanWrite && property.PropertyType.IsInstanceOfType(item))
                {
                    property.SetValue(target, item);
                }
            }
        }

        /// <summary>
        /// Queues the load-on-demand parts of a loaded object for loading after it is shown.
        /// </summary>
        public static void AddBackgroundLoadListToSession(ClientSession session, List<ISerializor> objects)
        {
            foreach (var surrogate in objects.OfType<LoadOnDemandSurrogate>())
            {
                surrogate.AddToSession = true;
            }
        }

        /// <summary>
        /// Shows the issues met while loading a file (missing dependent files and the like).
        /// </summary>
        public static void HandleFileLoadErrors(string title, string header, Window? owner, List<string> loadIssues)
        {
            if (loadIssues == null || loadIssues.Count == 0) return;
            var text = new StringBuilder();
            if (!string.IsNullOrEmpty(header)) text.AppendLine(header);
            foreach (var issue in loadIssues)
            {
                text.AppendLine(issue);
            }
            if (owner != null)
            {
                MessageBox.Show(owner, text.ToString(), title, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                MessageBox.Show(text.ToString(), title, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        #endregion

        #region Private

        private static ISerializor SaveFile(ClientSession session, ISerializor obj, FileStorageItem file)
        {
            file.Reset(obj);
            var saved = StorageItemService.SaveFile(file);
            obj.StorageItem = saved;
            obj.ID = saved.ID;
            obj.VersionControlID = saved.VersionControlID;
            ISerializor result;
            lock (session.SessionObjects)
            {
                session.SessionObjects.AddStorageItem(saved);
                result = session.SessionObjects.UpdateObject(obj);
            }
            result.SetSavePoint();
            session.RecentItems.Add(saved);
            return result;
        }

        private static ISerializor LoadFileIntoSession(ClientSession? session, FileStorageItemWithDependencies fileItemDep, bool isPartialLoad = false, bool showLoadErrors = true)
        {
            var loadIssues = new List<string>();
            var dependents = GetDependentObjects(session, fileItemDep.FileItem, fileItemDep, loadIssues, isPartialLoad);
            var fileObject = FileStorageItem.GetFileObject(fileItemDep.FileItem, dependents, isPartialLoad);
            if (session != null)
            {
                lock (session.SessionObjects)
                {
                    fileObject = session.SessionObjects.UpdateObject(fileObject);
                }
                AddBackgroundLoadListToSession(session, dependents.Select(d => d.DynamicObject).ToList());
            }
            fileObject.SetSavePoint();
            if (showLoadErrors && loadIssues.Count > 0)
            {
                HandleFileLoadErrors(fileItemDep.FileItem.Name, PelneRex.Client.Globalization.Shared.FollowingErrorsWereEncounteredOnLoadingThisFileWithColon, null, loadIssues);
            }
            return fileObject;
        }

        /// <summary>
        /// The objects of a file's dependent files (from those sent with it); with a session each is
        /// kept in the session. Load-on-demand dependents without content stay surrogates.
        /// </summary>
        private static List<DependentObject> GetDependentObjects(ClientSession? session, FileStorageItem file, FileStorageItemWithDependencies fileItemDep, List<string> loadIssues, bool shallowLoad)
        {
            var dependents = new List<DependentObject>();
            foreach (DynamicObject dependency in FileStorageItem.GetDependantObjectsIDs(file))
            {
                var dependentFile = fileItemDep.GetDependentFile(dependency.ID);
                if (dependentFile == null)
                {
                    if (!dependency.IsLoose)
                    {
                        loadIssues.Add(string.IsNullOrEmpty(dependency.Name)
                            ? string.Format(PelneRex.Client.Globalization.Shared.DependentFileNotFoundUid, dependency.ID)
                            : string.Format(PelneRex.Client.Globalization.Shared.DependentFileNotFound, dependency.Name, dependency.Type));
                    }
                }
                else if ((dependency.IsLoadOnDemand || shallowLoad) && dependentFile.Details == null)
                {
                    dependents.Add(new DependentObject { DynamicObject = new LoadOnDemandSurrogate(dependentFile), OriginalID = dependency.ID });
                }
                else
                {
                    var subDependents = GetDependentObjects(session, dependentFile, fileItemDep, loadIssues, shallowLoad);
                    var dependentObject = FileStorageItem.GetFileObject(dependentFile, subDependents);
                    if (session != null)
                    {
                        lock (session.SessionObjects)
                        {
                            dependentObject = session.SessionObjects.UpdateObject(dependentObject);
                        }
                    }
                    dependentObject.IsDynamic = true;
                    dependents.Add(new DependentObject { DynamicObject = dependentObject, OriginalID = dependency.ID });
                }
            }
            return dependents;
        }

        #endregion
    }
}
