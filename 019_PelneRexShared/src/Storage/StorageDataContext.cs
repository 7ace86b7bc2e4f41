using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using File = PelneRex.Shared.DataModels.Client.File;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// The file store of a tenant's operational database: versioned files (op_Files) in a folder
    /// tree (op_Folders) with group permissions (op_FolderPermissions) and binary attachments
    /// (op_FileAttachments), read and written through the ClientOpsContext.
    /// Every version of a file is its own row with its own ID; the versions of one file share the
    /// VersionControlID, and one of them is marked IsLatest.
    /// A context opened for a user (name or ID) limits access to that user's group permissions;
    /// a context opened without a user has full control.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public class StorageDataContext : IDisposable
    {
        public const string FileType_DataConnector = "Data Connector";
        public const string FileType_RealtimeLayout = "Realtime Layout";

        private readonly ClientOpsContext _context;
        private readonly bool _ownsContext;
        private readonly string _userName;
        private readonly Guid? _userID;
        private List<Guid> _userGroupIDs;
        private bool? _hasFullControl;

        public StorageDataContext(string connectionString)
            : this(ContextHelper.GetClientOpsContext(connectionString), true, null, null)
        {
        }

        public StorageDataContext(string connectionString, string userName)
            : this(ContextHelper.GetClientOpsContext(connectionString), true, userName, null)
        {
        }

        public StorageDataContext(string connectionString, Guid userID)
            : this(ContextHelper.GetClientOpsContext(connectionString), true, null, userID)
        {
        }

        /// <summary>
        /// Works on the caller's context, which the caller keeps and disposes.
        /// </summary>
        public StorageDataContext(ClientOpsContext context)
            : this(context, false, null, null)
        {
        }

        public StorageDataContext(ClientOpsContext context, string userName)
            : this(context, false, userName, null)
        {
        }

        private StorageDataContext(ClientOpsContext context, bool ownsContext, string userName, Guid? userID)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _ownsContext = ownsContext;
            _userName = userName;
            _userID = userID;
        }

        public ClientOpsContext Context => _context;

        public DbSet<File> Files => _context.Files;

        public DbSet<Folder> Folders => _context.Folders;

        public DbSet<FolderPermission> Permissions => _context.FolderPermissions;

        public DbSet<Attachment> Attachments => _context.Attachments;

        #region Permissions

        /// <summary>
        /// The groups of the context's user, Everyone included. Empty when the context has no user.
        /// </summary>
        public List<Guid> userGroupIDs
        {
            get
            {
                if (_userGroupIDs == null)
                {
                    var groups = new List<Guid> { PulsePermissions.EveryoneGroupID };
                    if (_userName != null || _userID.HasValue)
                    {
                        var userQuery = _context.UsersInGroups.AsNoTracking();
                        var ids = _userID.HasValue
                            ? userQuery.Where(ug => ug.UserID == _userID.Value).Select(ug => ug.GroupID).ToList()
                            : userQuery.Where(ug => ug.User.UserName == _userName).Select(ug => ug.GroupID).ToList();
                        groups.AddRange(ids.Where(id => !groups.Contains(id)));
                    }
                    _userGroupIDs = groups;
                }
                return _userGroupIDs;
            }
        }

        /// <summary>
        /// True for a context without a user, and for a member of the Administrators group.
        /// </summary>
        public bool HasFullControl
        {
            get
            {
                if (!_hasFullControl.HasValue)
                {
                    _hasFullControl = (_userName == null && !_userID.HasValue) || userGroupIDs.Contains(PulsePermissions.AdministratorsGroupID);
                }
                return _hasFullControl.Value;
            }
        }

        /// <summary>
        /// Files: read with bit 1 (ReadOnly), write with bit 2 (FileWrite).
        /// </summary>
        public static void GetFileStorageItemPermissions(int accessLevel, out bool readAccess, out bool writeAccess)
        {
            readAccess = (accessLevel & (int)FolderPermissionLevel.ReadOnly) != 0;
            writeAccess = (accessLevel & (int)FolderPermissionLevel.FileWrite) != 0;
        }

        /// <summary>
        /// Folders: read with bit 1, folder write with bit 4 (FolderWrite), file write with bit 2.
        /// </summary>
        public static void GetFolderStorageItemPermissions(int accessLevel, out bool readAccess, out bool writeAccess, out bool fileWriteAccess)
        {
            readAccess = (accessLevel & (int)FolderPermissionLevel.ReadOnly) != 0;
            writeAccess = (accessLevel & (int)FolderPermissionLevel.FolderWrite) != 0;
            fileWriteAccess = (accessLevel & (int)FolderPermissionLevel.FileWrite) != 0;
        }

        /// <summary>
        /// The combined access bits the context's user has on a folder (7 with full control).
        /// </summary>
        public int GetFolderAccessLevel(Guid folderID)
        {
            if (HasFullControl)
            {
                return (int)FolderPermissionLevel.FullControl;
            }
            var groups = userGroupIDs;
            return _context.FolderPermissions.AsNoTracking()
                .Where(p => p.FolderID == folderID && groups.Contains(p.GroupID))
                .Select(p => (int)p.Access)
                .ToList()
                .Aggregate(0, (all, access) => all | access);
        }

        public bool FileHasReadAccess(Folder folder)
        {
            return folder != null && (GetFolderAccessLevel(folder.ID) & (int)FolderPermissionLevel.ReadOnly) != 0;
        }

        public bool FileHasWriteAccess(Folder folder)
        {
            return folder != null && (GetFolderAccessLevel(folder.ID) & (int)FolderPermissionLevel.FileWrite) != 0;
        }

        public ObservableCollection<FolderPermission> GetPermissionsForFolder(Guid folderID)
        {
            return new ObservableCollection<FolderPermission>(_context.FolderPermissions.AsNoTracking().Where(p => p.FolderID == folderID));
        }

        #endregion

        #region Saving

        public void SubmitChanges()
        {
            _context.SaveChanges();
        }

        public Task SubmitChangesAsync()
        {
            return _context.SaveChangesAsync();
        }

        public int SaveChanges()
        {
            return _context.SaveChanges();
        }

        public void Dispose()
        {
            if (_ownsContext)
            {
                _context.Dispose();
            }
        }

        #endregion

        #region Folders

        public Folder GetFolder(Guid folderID)
        {
            return _context.Folders.FirstOrDefault(f => f.ID == folderID);
        }

        /// <summary>
        /// True when a folder of that name (ignoring case, not deleted) sits under parentFolderID
        /// (at the top level when it is null); folderID is then its ID.
        /// </summary>
        public bool FolderExists(Guid? parentFolderID, string name, out Guid folderID)
        {
            var lowerName = (name ?? string.Empty).ToLower();
            var folder = _context.Folders.AsNoTracking()
                .Where(f => f.ParentFolderID == parentFolderID && !f.IsDeleted && f.Name.ToLower() == lowerName)
                .Select(f => new { f.ID })
                .FirstOrDefault();
            folderID = folder?.ID ?? Guid.Empty;
            return folder != null;
        }

        /// <summary>
        /// The folder as a storage item, with its full path and the user's access; null for null.
        /// </summary>
        public FolderStorageItem GetFolderItem(Folder folder)
        {
            if (folder == null)
            {
                return null;
            }
            var item = new FolderStorageItem
            {
                ID = folder.ID,
                Name = folder.Name,
                Description = folder.Description,
                DateCreated = folder.DateCreated,
                CreatedBy = folder.CreatedBy,
                DateModified = folder.DateModified,
                ModifiedBy = folder.ModifiedBy,
                IsDeleted = folder.IsDeleted,
                IsRootFolder = !folder.ParentFolderID.HasValue,
                IsHidden = CollectionPersistence.IsHiddenFolder(folder.ID),
                FullPath = GetFolderPath(folder.ID),
            };
            GetFolderStorageItemPermissions(GetFolderAccessLevel(folder.ID), out var read, out var write, out var fileWrite);
            item.IsReadAllowed = read;
            item.IsWriteAllowed = write;
            item.IsFileWriteAllowed = fileWrite;
            return item;
        }

        /// <summary>
        /// Folder names from the top down joined with a backslash, e.g. "Users\Jane".
        /// </summary>
        private string GetFolderPath(Guid folderID)
        {
            var names = new List<string>();
            var visited = new HashSet<Guid>();
            Guid? current = folderID;
            while (current.HasValue && visited.Add(current.Value))
            {
                var id = current.Value;
                var folder = _context.Folders.AsNoTracking().Where(f => f.ID == id).Select(f => new { f.Name, f.ParentFolderID }).FirstOrDefault();
                if (folder == null)
                {
                    break;
                }
                names.Insert(0, folder.Name);
                current = folder.ParentFolderID;
            }
            return string.Join("\\", names);
        }

        public Folder CreateFolder(FolderStorageItem folderItem, string userName, out FolderStorageItem newFolderItem)
        {
            return CreateFolder(folderItem, userName, null, out newFolderItem);
        }

        /// <summary>
        /// Adds and saves a folder from the item (a new ID when it has none). The groups given get
        /// full control; without groups, the folder takes its parent's permissions.
        /// </summary>
        public Folder CreateFolder(FolderStorageItem folderItem, string userName, List<Guid> groupIDs, out FolderStorageItem newFolderItem)
        {
            var now = DateTime.UtcNow;
            var folder = new Folder
            {
                ID = folderItem.ID == Guid.Empty ? Guid.NewGuid() : folderItem.ID,
                Name = folderItem.Name,
                Description = folderItem.Description ?? string.Empty,
                Details = string.Empty,
                ParentFolderID = folderItem.ParentFolder?.ID,
                CreatedBy = userName,
                ModifiedBy = userName,
                DateCreated = now,
                DateModified = now,
                IsDeleted = false,
            };
            if (groupIDs != null)
            {
                foreach (var groupID in groupIDs.Distinct())
                {
                    folder.Permissions.Add(new FolderPermission { GroupID = groupID, Access = (byte)FolderPermissionLevel.FullControl });
                }
            }
            else if (folder.ParentFolderID.HasValue)
            {
                foreach (var permission in GetPermissionsForFolder(folder.ParentFolderID.Value))
                {
                    folder.Permissions.Add(new FolderPermission { GroupID = permission.GroupID, Access = permission.Access });
                }
            }
            _context.Folders.Add(folder);
            SubmitChanges();
            newFolderItem = GetFolderItem(folder);
            return folder;
        }

        #endregion

        #region Files

        private IQueryable<File> FileQuery(bool includeFileContents, bool tracked)
        {
            IQueryable<File> query = _context.Files.Include(f => f.Folder);
            if (includeFileContents)
            {
                query = query.Include(f => f.Attachment);
            }
            return tracked ? query : query.AsNoTracking();
        }

        /// <summary>
        /// The latest, not deleted file of that name and type-free lookup in a folder.
        /// </summary>
        public File GetFile(Guid folderID, string name)
        {
            return _context.Files.FirstOrDefault(f => f.FolderID == folderID && f.Name == name && f.IsLatest && !f.IsDeleted);
        }

        public Task<File> GetFileAsync(Guid folderID, string name)
        {
            return _context.Files.FirstOrDefaultAsync(f => f.FolderID == folderID && f.Name == name && f.IsLatest && !f.IsDeleted);
        }

        /// <summary>
        /// The file row of that ID (any version), with its folder; the attachment is loaded when
        /// includeFileContents is set. The row is read from the database each time, and as a
        /// tracked row it always carries its thumbnail (the rendering).
        /// </summary>
        public File GetFile(Guid fileID, bool includeRendering = true, bool includeFileContents = true, bool tryUseCache = true)
        {
            return FileQuery(includeFileContents, true).FirstOrDefault(f => f.ID == fileID);
        }

        /// <summary>
        /// The latest version of the file that has this ID (or, when no row has it, this
        /// VersionControlID). Deleted files are only returned with includeDeleted.
        /// </summary>
        public File GetLatest(Guid fileID, bool includeDeleted = false, bool excludeBinary = false, bool includeRendering = true, bool tryUseCache = true)
        {
            var versionControlID = _context.Files.AsNoTracking().Where(f => f.ID == fileID).Select(f => (Guid?)f.VersionControlID).FirstOrDefault() ?? fileID;
            return GetLatestOnVersionControlID(versionControlID, includeDeleted, excludeBinary);
        }

        public File GetLatestOnVersionControlID(Guid versionControlID, bool includeDeleted = false, bool excludeBinary = false)
        {
            return FileQuery(!excludeBinary, true)
                .Where(f => f.VersionControlID == versionControlID && f.IsLatest && (includeDeleted || !f.IsDeleted))
                .OrderByDescending(f => f.DateModified)
                .FirstOrDefault();
        }

        /// <summary>
        /// True when a latest, not deleted file of that name (ignoring case) and type is in the
        /// folder; fileID is then its ID.
        /// </summary>
        public bool FileExists(Guid folderID, string name, string typeName, out Guid fileID)
        {
            var lowerName = (name ?? string.Empty).ToLower();
            var file = _context.Files.AsNoTracking()
                .Where(f => f.FolderID == folderID && f.Type == typeName && f.IsLatest && !f.IsDeleted && f.Name.ToLower() == lowerName)
                .Select(f => new { f.ID })
                .FirstOrDefault();
            fileID = file?.ID ?? Guid.Empty;
            return file != null;
        }

        /// <summary>
        /// The first free name of the form "name", "name 1", "name 2", ... for that type in the
        /// folder.
        /// </summary>
        public string GetNextUniqueFileName(Guid folderID, string name, string typeName)
        {
            var candidate = name;
            var index = 0;
            while (FileExists(folderID, candidate, typeName, out _))
            {
                index++;
                candidate = string.Format("{0} {1}", name, index);
            }
            return candidate;
        }

        /// <summary>
        /// True when any of the files has a newer latest version (another row of its
        /// VersionControlID marked latest).
        /// </summary>
        public bool HasNewerFileVersions(List<Guid> fileIDs)
        {
            if (fileIDs == null || fileIDs.Count == 0)
            {
                return false;
            }
            var versionControlIDs = _context.Files.AsNoTracking().Where(f => fileIDs.Contains(f.ID)).Select(f => f.VersionControlID).Distinct().ToList();
            return _context.Files.AsNoTracking().Any(f => versionControlIDs.Contains(f.VersionControlID) && f.IsLatest && !fileIDs.Contains(f.ID));
        }

        /// <summary>
        /// Removes every version of the file and their attachments, and saves.
        /// </summary>
        public void DeleteFilePermanently(File file)
        {
            if (file == null)
            {
                return;
            }
            var versions = _context.Files.Where(f => f.VersionControlID == file.VersionControlID).ToList();
            var ids = versions.Select(v => v.ID).ToList();
            _context.Attachments.RemoveRange(_context.Attachments.Where(a => ids.Contains(a.ID)).ToList());
            _context.Files.RemoveRange(versions);
            SubmitChanges();
        }

        /// <summary>
        /// The users who created or modified any version of the object's file; file is its latest
        /// version (null, with an empty list, when there is none).
        /// </summary>
        public List<string> GetUsersCreatedOrModifiedObject(Guid objectID, out File file)
        {
            file = GetLatest(objectID, false, true);
            if (file == null)
            {
                return new List<string>();
            }
            var versionControlID = file.VersionControlID;
            var users = _context.Files.AsNoTracking().Where(f => f.VersionControlID == versionControlID)
                .Select(f => new { f.CreatedBy, f.ModifiedBy }).ToList();
            return users.SelectMany(u => new[] { u.CreatedBy, u.ModifiedBy })
                .Where(u => !string.IsNullOrWhiteSpace(u))
                .Distinct(StringComparer.InvariantCultureIgnoreCase)
                .ToList();
        }

        #endregion

        #region File items

        public FileStorageItem GetFileItem(File file, bool includeComment = true, bool includeDescription = true, bool includeRelationships = true, bool includeDetails = true, bool includeAccessHistory = true, bool includePermissions = true, bool includeVersions = true)
        {
            return GetFileItem<FileStorageItem>(file, includeComment, includeDescription, includeRelationships, includeDetails, includeAccessHistory, includePermissions, includeVersions);
        }

        /// <summary>
        /// The file row as a storage item: identity, version, approval, metadata, thumbnail,
        /// parent folder (with includeRelationships) and the user's access from the folder
        /// (with includePermissions; otherwise read and write are allowed). Details is parsed
        /// only with includeDetails.
        /// </summary>
        public T GetFileItem<T>(File file, bool includeComment = true, bool includeDescription = true, bool includeRelationships = true, bool includeDetails = true, bool includeAccessHistory = true, bool includePermissions = true, bool includeVersions = true)
            where T : FileStorageItem, new()
        {
            if (file == null)
            {
                return null;
            }
            var item = new T
            {
                ID = file.ID,
                Name = file.Name,
                Description = includeDescription ? file.Description : null,
                TypeName = file.Type,
                SubTypeName = file.SubType,
                DateCreated = file.DateCreated,
                CreatedBy = file.CreatedBy,
                DateModified = file.DateModified,
                ModifiedBy = file.ModifiedBy,
                IsDeleted = file.IsDeleted,
                IsLatest = file.IsLatest,
                IsCheckedOut = file.IsCheckedOut,
                IsEditRow = file.IsEditRow,
                CurrentModifier = file.CurrentModifier,
                VersionControlID = file.VersionControlID,
                WikiPageID = file.WikiPageID,
                ExternalURL = file.ExternalURL,
                IsFileTemplate = file.IsTemplate,
                IsHiddenFile = CollectionPersistence.IsHiddenFile(file.FolderID),
                IsConfigurationObject = CollectionPersistence.IsConfigurationObject(file.FolderID),
            };
            item.SetVersion(file.VersionMajor, file.VersionMinor);
            item.SetApprovalState(file.ApprovalState);
            if (!string.IsNullOrWhiteSpace(file.ApprovalDetails))
            {
                item.ApprovalDetails = ContextHelper.ConvertStringtoXML(file.ApprovalDetails);
            }
            if (includeComment)
            {
                item.Comment = file.Comment;
            }
            if (!string.IsNullOrWhiteSpace(file.FileMeta))
            {
                item.FileMeta = ContextHelper.ConvertStringtoXML(file.FileMeta);
            }
            if (includeDetails && !string.IsNullOrWhiteSpace(file.Details))
            {
                item.Details = ContextHelper.ConvertStringtoXML(file.Details);
            }
            if (file.Thumbnail != null)
            {
                item.ThumbnailStream = file.Thumbnail;
            }
            var fileID = file.ID;
            item.AttachmentState = _context.Attachments.AsNoTracking().Any(a => a.ID == fileID)
                ? AttachmentLoadState.AttachmentNotLoaded
                : AttachmentLoadState.NoAttachment;
            if (includeRelationships)
            {
                item.ParentFolder = GetFolderItem(file.Folder ?? GetFolder(file.FolderID));
                if (item.ParentFolder != null)
                {
                    item.FullPath = string.IsNullOrEmpty(item.ParentFolder.FullPath) ? file.Name : item.ParentFolder.FullPath + "\\" + file.Name;
                }
            }
            if (includePermissions)
            {
                GetFileStorageItemPermissions(GetFolderAccessLevel(file.FolderID), out var read, out var write);
                item.IsReadAllowed = read;
                item.IsWriteAllowed = write;
            }
            else
            {
                item.IsReadAllowed = true;
                item.IsWriteAllowed = true;
            }
            return item;
        }

        /// <summary>
        /// Sets each item's AttachmentState from whether an attachment row exists for its ID.
        /// </summary>
        public void UpdateFileAttachmentStatus(ObservableCollection<FileStorageItem> items)
        {
            if (items == null || items.Count == 0)
            {
                return;
            }
            var ids = items.Select(i => i.ID).ToList();
            var withAttachment = _context.Attachments.AsNoTracking().Where(a => ids.Contains(a.ID)).Select(a => a.ID).ToList();
            foreach (var item in items)
            {
                item.AttachmentState = withAttachment.Contains(item.ID) ? AttachmentLoadState.AttachmentNotLoaded : AttachmentLoadState.NoAttachment;
            }
        }

        /// <summary>
        /// Fills a new File row from a storage item (Details and FileMeta as text).
        /// </summary>
        private static void CopyItemToFile(FileStorageItem item, File file)
        {
            file.Name = item.Name;
            file.Description = item.Description ?? string.Empty;
            file.Type = item.TypeName;
            file.SubType = item.SubTypeName ?? string.Empty;
            file.Details = ContextHelper.ConvertXMLtoString(item.Details);
            file.FileMeta = ContextHelper.ConvertXMLtoString(item.FileMeta);
            file.WikiPageID = item.WikiPageID;
            file.ExternalURL = item.ExternalURL;
            file.IsTemplate = item.IsFileTemplate;
            file.Comment = item.Comment;
            file.ApprovalState = (int)item.ApprovalState;
            file.ApprovalDetails = ContextHelper.ConvertXMLtoString(item.ApprovalDetails);
            file.Thumbnail = item.ThumbnailStream;
        }

        /// <summary>
        /// Stores the item as the first version of a new file in the folder (a new ID when it has
        /// none), saves, and returns the stored item.
        /// </summary>
        public FileStorageItem SaveNewFile(FileStorageItem item, string userName, Guid folderID)
        {
            var now = DateTime.UtcNow;
            var file = new File
            {
                ID = item.ID == Guid.Empty ? Guid.NewGuid() : item.ID,
                FolderID = folderID,
                VersionControlID = item.VersionControlID == Guid.Empty ? Guid.NewGuid() : item.VersionControlID,
                VersionMajor = item.VersionMajor,
                VersionMinor = item.VersionMinor,
                CreatedBy = userName,
                DateCreated = now,
                ModifiedBy = userName,
                DateModified = now,
                CurrentModifier = string.Empty,
                IsLatest = true,
                IsDeleted = false,
                IsCheckedOut = false,
                IsEditRow = false,
            };
            CopyItemToFile(item, file);
            if (item.Details != null)
            {
                item.Details.SetAttributeValue("id", file.ID.ToString());
                file.Details = ContextHelper.ConvertXMLtoString(item.Details);
            }
            _context.Files.Add(file);
            SubmitChanges();
            return GetFileItem(file);
        }

        /// <summary>
        /// Stores the object as the next version of an existing file: the old row stops being
        /// latest and a new row (new ID, same VersionControlID, minor version + 1) takes the
        /// object's content. Saves and returns the new row.
        /// </summary>
        public File SaveExistingFile(File existingFile, ISerializor fileObject, string userName, string comment = null)
        {
            if (existingFile == null)
            {
                throw new ArgumentNullException(nameof(existingFile));
            }
            fileObject.VersionControlID = existingFile.VersionControlID;
            var item = new FileStorageItem(fileObject);
            existingFile.IsLatest = false;
            existingFile.IsCheckedOut = false;
            existingFile.CurrentModifier = null;
            var file = new File
            {
                ID = Guid.NewGuid(),
                FolderID = existingFile.FolderID,
                VersionControlID = existingFile.VersionControlID,
                VersionMajor = existingFile.VersionMajor,
                VersionMinor = existingFile.VersionMinor + 1,
                CreatedBy = existingFile.CreatedBy,
                DateCreated = existingFile.DateCreated,
                ModifiedBy = userName,
                DateModified = DateTime.UtcNow,
                CurrentModifier = string.Empty,
                IsLatest = true,
            };
            CopyItemToFile(item, file);
            item.Details?.SetAttributeValue("id", file.ID.ToString());
            file.Details = ContextHelper.ConvertXMLtoString(item.Details);
            file.Thumbnail ??= existingFile.Thumbnail;
            file.Comment = comment ?? item.Comment;
            _context.Files.Add(file);
            SubmitChanges();
            return file;
        }

        /// <summary>
        /// Saves the item as a new version of the latest file of its VersionControlID, or as a new
        /// file in the folder when there is none; returns the stored item.
        /// </summary>
        public FileStorageItem UpdateExistingFile(FileStorageItem item, string userName, Guid folderID)
        {
            var existing = GetLatestOnVersionControlID(item.VersionControlID, false, true);
            if (existing == null)
            {
                return SaveNewFile(item, userName, folderID);
            }
            existing.IsLatest = false;
            existing.IsCheckedOut = false;
            existing.CurrentModifier = null;
            var file = new File
            {
                ID = Guid.NewGuid(),
                FolderID = existing.FolderID,
                VersionControlID = existing.VersionControlID,
                VersionMajor = existing.VersionMajor,
                VersionMinor = existing.VersionMinor + 1,
                CreatedBy = existing.CreatedBy,
                DateCreated = existing.DateCreated,
                ModifiedBy = userName,
                DateModified = DateTime.UtcNow,
                CurrentModifier = string.Empty,
                IsLatest = true,
            };
            CopyItemToFile(item, file);
            item.Details?.SetAttributeValue("id", file.ID.ToString());
            file.Details = ContextHelper.ConvertXMLtoString(item.Details);
            _context.Files.Add(file);
            SubmitChanges();
            return GetFileItem(file);
        }

        #endregion

        #region Attachments

        public void StoreFileAttachment(Guid fileID, Stream stream, bool submitChanges)
        {
            byte[] content;
            if (stream is MemoryStream memoryStream)
            {
                content = memoryStream.ToArray();
            }
            else
            {
                using (var copy = new MemoryStream())
                {
                    stream.CopyTo(copy);
                    content = copy.ToArray();
                }
            }
            StoreFileAttachment(fileID, content, submitChanges);
        }

        /// <summary>
        /// Adds or replaces the attachment of that ID; saves when submitChanges is set. A null
        /// content stores nothing.
        /// </summary>
        public void StoreFileAttachment(Guid fileID, byte[] content, bool submitChanges)
        {
            if (content == null)
            {
                return;
            }
            var attachment = _context.Attachments.Local.FirstOrDefault(a => a.ID == fileID) ?? _context.Attachments.FirstOrDefault(a => a.ID == fileID);
            if (attachment == null)
            {
                _context.Attachments.Add(new Attachment { ID = fileID, FileAttachment = content });
            }
            else
            {
                attachment.FileAttachment = content;
            }
            if (submitChanges)
            {
                SubmitChanges();
            }
        }

        /// <summary>
        /// The attachment bytes of that ID, or null when there is none.
        /// </summary>
        public byte[] RetreiveFileAttachment(Guid fileID)
        {
            return _context.Attachments.Local.FirstOrDefault(a => a.ID == fileID)?.FileAttachment
                ?? _context.Attachments.AsNoTracking().Where(a => a.ID == fileID).Select(a => a.FileAttachment).FirstOrDefault();
        }

        #endregion

        #region Objects

        /// <summary>
        /// The configuration collection of that type from its file in the administration folder,
        /// or null when the collection was never stored.
        /// </summary>
        public object GetObjectCollection(Type collectionType)
        {
            var file = GetFile(CollectionPersistence.AdministrationFolderID, collectionType.Name);
            return file == null ? null : GetObjectCollectionFromFile(file);
        }

        public async Task<object> GetObjectCollectionAsync(Type collectionType)
        {
            var file = await GetFileAsync(CollectionPersistence.AdministrationFolderID, collectionType.Name).ConfigureAwait(false);
            return file == null ? null : GetObjectCollectionFromFile(file);
        }

        /// <summary>
        /// Deserializes a collection file; LastUpdated is the file's DateModified in UTC.
        /// </summary>
        public ISerializationCollection GetObjectCollectionFromFile(File file)
        {
            var item = GetFileItem(file, includeRelationships: false, includePermissions: false);
            var collection = (ISerializationCollection)item.GetFileObject(new List<DependentObject>(), false, true);
            collection.LastUpdated = DateTime.SpecifyKind(file.DateModified, DateTimeKind.Utc);
            return collection;
        }

        /// <summary>
        /// Loads the object of the latest version of the file. With getReferences, the objects it
        /// depends on (the dynamic objects named in its details) are loaded first, recursively,
        /// and handed to the deserializer. Null when no such file exists.
        /// </summary>
        public ISerializor GetSerializationObject(Guid fileID, bool getReferences = false, SessionObjects sessionObject = null, bool processCache = false, Guid? parentID = null, bool cacheResults = false, bool loadDependantTree = true)
        {
            return LoadSerializationObject(fileID, getReferences && loadDependantTree, new HashSet<Guid>());
        }

        public ISerializor GetSerializationObject(Guid fileID, bool loadFullDependencies, bool loadDependantTree)
        {
            return LoadSerializationObject(fileID, loadFullDependencies && loadDependantTree, new HashSet<Guid>());
        }

        /// <summary>
        /// The object of the file, with its attachment loaded onto the storage item.
        /// </summary>
        public ISerializor GetSerializationObjectWithAttachment(Guid fileID)
        {
            var fileObject = GetSerializationObject(fileID, true);
            if (fileObject?.StorageItem is FileStorageItem item && RetreiveFileAttachment(item.ID) != null)
            {
                item.AttachmentState = AttachmentLoadState.AttachmentLoaded;
            }
            return fileObject;
        }

        /// <summary>
        /// The object of the latest approved version of the file, or null when no version is
        /// approved.
        /// </summary>
        public ISerializor GetLatestApprovedSerializorObject(Guid fileID)
        {
            var latest = GetLatest(fileID, false, true);
            if (latest == null)
            {
                return null;
            }
            var approved = _context.Files.AsNoTracking()
                .Where(f => f.VersionControlID == latest.VersionControlID && f.ApprovalState == (int)ApprovalState.Approved)
                .OrderByDescending(f => f.VersionMajor).ThenByDescending(f => f.VersionMinor)
                .FirstOrDefault();
            if (approved == null)
            {
                return null;
            }
            return GetFileItem(approved, includePermissions: false).GetFileObject(LoadDependencies(approved, new HashSet<Guid> { approved.ID }), false, true);
        }

        private ISerializor LoadSerializationObject(Guid fileID, bool getReferences, HashSet<Guid> loading)
        {
            var file = GetLatest(fileID, false, true);
            if (file == null || !loading.Add(file.ID))
            {
                return null;
            }
            var dependencies = getReferences ? LoadDependencies(file, loading) : new List<DependentObject>();
            return GetFileItem(file, includePermissions: false).GetFileObject(dependencies, false, true);
        }

        private List<DependentObject> LoadDependencies(File file, HashSet<Guid> loading)
        {
            var result = new List<DependentObject>();
            var details = ContextHelper.ConvertStringtoXML(file.Details);
            if (details == null)
            {
                return result;
            }
            foreach (var dynamicObject in Deserializor.GetDynamicObjectIDs(details))
            {
                var dependency = LoadSerializationObject(dynamicObject.ID, true, loading);
                if (dependency != null)
                {
                    result.Add(new DependentObject { DynamicObject = dependency, OriginalID = dynamicObject.ID });
                }
            }
            return result;
        }

        public FileStorageItemWithDependencies GetFileWithDependencies(Guid fileID, string userName)
        {
            return GetFileWithDependencies(fileID, userName, false);
        }

        /// <summary>
        /// The latest version of the file with all the files it depends on, recursively.
        /// VersionLookup maps each referenced ID to the ID of the version loaded.
        /// </summary>
        public FileStorageItemWithDependencies GetFileWithDependencies(Guid fileID, string userName, bool applyPermissions)
        {
            var file = GetLatest(fileID);
            if (file == null)
            {
                return null;
            }
            var result = new FileStorageItemWithDependencies
            {
                FileItem = GetFileItem(file, includePermissions: applyPermissions),
                SearchID = fileID,
            };
            AddDependencies(result, result.FileItem, userName, applyPermissions, new List<File> { file });
            return result;
        }

        /// <summary>
        /// The file of that name in a folder with its dependencies, or null when there is none.
        /// </summary>
        public FileStorageItemWithDependencies GetFileWithDependencies(Guid folderID, string name, string userName, bool applyPermissions, bool getAttributeLoadState = false)
        {
            var file = GetFile(folderID, name);
            return file == null ? null : GetFileWithDependencies(file.ID, userName, applyPermissions);
        }

        /// <summary>
        /// Adds to target the files that item's details reference, and theirs, skipping files in
        /// loadedFiles (which grows as files are added).
        /// </summary>
        public void AddDependencies(FileStorageItemWithDependencies target, FileStorageItem item, string userName, bool applyPermissions, List<File> loadedFiles, bool getAttributeLoadState = false, bool isPartialLoad = false, bool ignoreLoadOnDemand = false, bool ignoreSeperateLoads = false)
        {
            if (item?.Details == null)
            {
                return;
            }
            foreach (var dynamicObject in Deserializor.GetDynamicObjectIDs(item.Details))
            {
                var dependencyFile = GetLatest(dynamicObject.ID);
                if (dependencyFile == null)
                {
                    continue;
                }
                target.VersionLookup[dynamicObject.ID] = dependencyFile.ID;
                if (loadedFiles.Any(f => f.ID == dependencyFile.ID))
                {
                    continue;
                }
                loadedFiles.Add(dependencyFile);
                var dependencyItem = GetFileItem(dependencyFile, includePermissions: applyPermissions);
                target.AddFileDependency(dependencyItem);
                AddDependencies(target, dependencyItem, userName, applyPermissions, loadedFiles, getAttributeLoadState, isPartialLoad, ignoreLoadOnDemand, ignoreSeperateLoads);
            }
        }

        #endregion

        #region Searches

        /// <summary>
        /// The folder and all folders below it that the user (by name) may read.
        /// </summary>
        public List<Guid> op_Folders_SelectSubFolderTable(Guid folderID, string userName)
        {
            var readable = op_Folders_AllUserFoldersTable(userName);
            var all = _context.Folders.AsNoTracking().Where(f => !f.IsDeleted).Select(f => new { f.ID, f.ParentFolderID }).ToList();
            var result = new List<Guid>();
            var pending = new Queue<Guid>();
            pending.Enqueue(folderID);
            while (pending.Count > 0)
            {
                var id = pending.Dequeue();
                if (result.Contains(id))
                {
                    continue;
                }
                if (readable.Contains(id))
                {
                    result.Add(id);
                }
                foreach (var child in all.Where(f => f.ParentFolderID == id))
                {
                    pending.Enqueue(child.ID);
                }
            }
            return result;
        }

        /// <summary>
        /// Every folder the user (by name) may read: all folders for an administrator.
        /// </summary>
        public List<Guid> op_Folders_AllUserFoldersTable(string userName)
        {
            var storage = string.Equals(userName, _userName, StringComparison.InvariantCultureIgnoreCase) || userName == null
                ? this
                : new StorageDataContext(_context, userName);
            if (storage.HasFullControl)
            {
                return _context.Folders.AsNoTracking().Where(f => !f.IsDeleted).Select(f => f.ID).ToList();
            }
            var groups = storage.userGroupIDs;
            var read = (byte)FolderPermissionLevel.ReadOnly;
            return _context.FolderPermissions.AsNoTracking()
                .Where(p => groups.Contains(p.GroupID) && (p.Access & read) != 0 && !p.Folder.IsDeleted)
                .Select(p => p.FolderID).Distinct().ToList();
        }

        /// <summary>
        /// Latest, not deleted files whose name, description or details hold the text (ignoring
        /// case), in the user's readable folders, as search rows with the user's access level.
        /// types and subTypes are comma lists of quoted values ('a','b'); empty means any.
        /// </summary>
        public IQueryable<SearchFile> op_Files_FreeTextSearch(string types, string subTypes, string freeText, Guid? folderID, bool searchFolderTree, string folderName, bool searchSubFolders, string userName, SearchOrderBy order, TemplateFilterEnum templateFilter)
        {
            var storage = userName == null || string.Equals(userName, _userName, StringComparison.InvariantCultureIgnoreCase) ? this : new StorageDataContext(_context, userName);
            var folders = folderID.HasValue
                ? (searchFolderTree ? op_Folders_SelectSubFolderTable(folderID.Value, userName) : new List<Guid> { folderID.Value })
                : op_Folders_AllUserFoldersTable(userName);
            var query = _context.Files.AsNoTracking().Include(f => f.Folder)
                .Where(f => f.IsLatest && !f.IsDeleted && f.Folder != null && !f.Folder.IsDeleted && folders.Contains(f.FolderID));
            var typeList = ParseQuotedList(types);
            if (typeList.Count > 0)
            {
                query = query.Where(f => typeList.Contains(f.Type));
            }
            var subTypeList = ParseQuotedList(subTypes);
            if (subTypeList.Count > 0)
            {
                query = query.Where(f => subTypeList.Contains(f.SubType));
            }
            if (!folderID.HasValue && !string.IsNullOrEmpty(folderName))
            {
                var lowerFolder = folderName.ToLower();
                query = query.Where(f => f.Folder.Name.ToLower().Contains(lowerFolder));
            }
            if (templateFilter == TemplateFilterEnum.TemplatesOnly)
            {
                query = query.Where(f => f.IsTemplate);
            }
            else if (templateFilter == TemplateFilterEnum.NonTemplatesOnly)
            {
                query = query.Where(f => !f.IsTemplate);
            }
            if (!string.IsNullOrEmpty(freeText))
            {
                var lowerText = freeText.ToLower();
                query = query.Where(f => f.Name.ToLower().Contains(lowerText) || f.Description.ToLower().Contains(lowerText) || f.Details.ToLower().Contains(lowerText));
            }
            query = order switch
            {
                SearchOrderBy.FolderName => query.OrderBy(f => f.Folder.Name).ThenBy(f => f.Name),
                SearchOrderBy.DateModified => query.OrderByDescending(f => f.DateModified),
                SearchOrderBy.DateCreated => query.OrderByDescending(f => f.DateCreated),
                SearchOrderBy.FileNameAlphabetical => query.OrderBy(f => f.Name),
                _ => query.OrderBy(f => f.Type).ThenBy(f => f.Name),
            };
            var fullControl = storage.HasFullControl;
            var groups = storage.userGroupIDs;
            return query.Select(f => new SearchFile
            {
                ID = f.ID,
                FolderID = f.FolderID,
                Name = f.Name,
                Description = f.Description,
                Type = f.Type,
                SubType = f.SubType,
                DateCreated = f.DateCreated,
                CreatedBy = f.CreatedBy,
                DateModified = f.DateModified,
                ModifiedBy = f.ModifiedBy,
                VersionMajor = f.VersionMajor,
                VersionMinor = f.VersionMinor,
                VersionControlID = f.VersionControlID,
                WikiPageID = f.WikiPageID,
                ExternalURL = f.ExternalURL,
                FileMeta = f.FileMeta,
                Comment = f.Comment,
                Thumbnail = f.Thumbnail,
                IsTemplate = f.IsTemplate,
                FolderName = f.Folder.Name,
                FolderDescription = f.Folder.Description,
                FolderCreated = f.Folder.DateCreated,
                FolderCreatedBy = f.Folder.CreatedBy,
                FolderModifed = f.Folder.DateModified,
                FolderModifiedBy = f.Folder.ModifiedBy,
                FolderParentFolderID = f.Folder.ParentFolderID,
                AccessLevel = fullControl ? 7 : f.Folder.Permissions.Where(p => groups.Contains(p.GroupID)).Max(p => (int?)p.Access) ?? 0,
            });
        }

        /// <summary>
        /// The message lists the user may read: latest, not deleted outbound lists ("Message List")
        /// and inbound lists (advanced "Smart Asset"s) whose name holds the search text (ignoring
        /// case), each with its folder, the user's access level and the details of the list's
        /// latest activation (null when it was never activated). typeFilter: 1 all, 2 inbound,
        /// 3 outbound. sortColumn: 1 date modified, 2 name; sortDirection: 1 ascending, 2 descending.
        /// </summary>
        public List<SearchMessageListFile> op_Files_MessageListSearch(string nameSearch, string userName, int sortColumn, int sortDirection, int typeFilter)
        {
            var storage = userName == null || string.Equals(userName, _userName, StringComparison.InvariantCultureIgnoreCase) ? this : new StorageDataContext(_context, userName);
            var folders = op_Folders_AllUserFoldersTable(userName);
            var query = _context.Files.AsNoTracking().Include(f => f.Folder)
                .Where(f => f.IsLatest && !f.IsDeleted && f.Folder != null && !f.Folder.IsDeleted && folders.Contains(f.FolderID));
            query = typeFilter switch
            {
                2 => query.Where(f => f.Type == "Smart Asset" && f.SubType == "Advanced"),
                3 => query.Where(f => f.Type == "Message List"),
                _ => query.Where(f => f.Type == "Message List" || (f.Type == "Smart Asset" && f.SubType == "Advanced")),
            };
            if (!string.IsNullOrEmpty(nameSearch))
            {
                var lowerText = nameSearch.ToLower();
                query = query.Where(f => f.Name.ToLower().Contains(lowerText));
            }
            query = (sortColumn, sortDirection) switch
            {
                (2, 2) => query.OrderByDescending(f => f.Name),
                (2, _) => query.OrderBy(f => f.Name),
                (_, 2) => query.OrderByDescending(f => f.DateModified),
                _ => query.OrderBy(f => f.DateModified),
            };
            var fullControl = storage.HasFullControl;
            var groups = storage.userGroupIDs;
            var files = query.Select(f => new SearchMessageListFile
            {
                ID = f.ID,
                FolderID = f.FolderID,
                Name = f.Name,
                Description = f.Description,
                Type = f.Type,
                SubType = f.SubType,
                DateCreated = f.DateCreated,
                CreatedBy = f.CreatedBy,
                DateModified = f.DateModified,
                ModifiedBy = f.ModifiedBy,
                VersionMajor = f.VersionMajor,
                VersionMinor = f.VersionMinor,
                VersionControlID = f.VersionControlID,
                WikiPageID = f.WikiPageID,
                ExternalURL = f.ExternalURL,
                FileMeta = f.FileMeta,
                Comment = f.Comment,
                Thumbnail = f.Thumbnail,
                ApprovalState = f.ApprovalState,
                FolderName = f.Folder.Name,
                FolderDescription = f.Folder.Description,
                FolderCreated = f.Folder.DateCreated,
                FolderCreatedBy = f.Folder.CreatedBy,
                FolderModifed = f.Folder.DateModified,
                FolderModifiedBy = f.Folder.ModifiedBy,
                FolderParentFolderID = f.Folder.ParentFolderID,
                AccessLevel = fullControl ? 7 : f.Folder.Permissions.Where(p => groups.Contains(p.GroupID)).Max(p => (int?)p.Access) ?? 0,
            }).ToList();
            var vcIDs = files.Select(f => f.VersionControlID).ToList();
            var activations = _context.MessageLists.AsNoTracking()
                .Where(m => m.IsLatest && vcIDs.Contains(m.VersionControlID))
                .ToList()
                .GroupBy(m => m.VersionControlID)
                .ToDictionary(g => g.Key, g => g.OrderByDescending(m => m.InstanceID).First());
            foreach (var file in files)
            {
                if (activations.TryGetValue(file.VersionControlID, out var list))
                {
                    file.MasterID = list.MasterID;
                    file.FileID = list.FileID;
                    file.MessageListID = list.MessageListID;
                    file.ActiveVersion = list.ActiveVersion;
                    file.ActivationDate = list.ActivationDate;
                    file.InstanceID = list.InstanceID;
                    file.MessageStartDate = list.MessageStartDate;
                    file.MessageEndDate = list.MessageEndDate;
                    file.ActivatedBy = list.ActivatedBy;
                    file.IsActive = list.IsActive;
                    file.DeactivationDate = list.DeactivationDate;
                    file.DeactivatedBy = list.DeactivatedBy;
                    file.IsPublishing = list.IsPublishing;
                    file.PublishJobDate = list.PublishJobDate;
                }
            }
            return files;
        }

        /// <summary>
        /// Saves a checked-out copy (a new row of the same VersionControlID) as the latest version,
        /// provided the row it was checked out from is still the latest one: that row stops being
        /// latest and the copy is stored as latest. Returns the saved copy; when another save came
        /// first it saves nothing and returns the current latest row (nothing when there is none),
        /// so the caller can report the conflict.
        /// </summary>
        public IEnumerable<File> op_Files_SaveFile(Guid latestFileID, File file)
        {
            var latest = _context.Files.FirstOrDefault(f => f.VersionControlID == file.VersionControlID && f.IsLatest);
            if (latest == null)
            {
                return new List<File>();
            }
            if (latest.ID != latestFileID)
            {
                return new List<File> { latest };
            }
            latest.IsLatest = false;
            file.IsLatest = true;
            _context.Files.Add(file);
            _context.SaveChanges();
            return new List<File> { file };
        }

        /// <summary>
        /// The files that depend on an item: latest, not deleted files (other than the item itself)
        /// whose stored details refer to the item's version control ID.
        /// </summary>
        public IQueryable<File> op_Files_GetFilesWithDependancies(Guid versionControlID)
        {
            var idText = versionControlID.ToString();
            return FileQuery(false, false)
                .Where(f => f.IsLatest && !f.IsDeleted && f.VersionControlID != versionControlID && f.Details.Contains(idText));
        }

        /// <summary>
        /// Latest, not deleted files whose name or details hold the text, in folders the user may
        /// read.
        /// </summary>
        public List<File> op_Files_WikiSearch(string searchString, string userName)
        {
            var folders = op_Folders_AllUserFoldersTable(userName);
            var lowerText = (searchString ?? string.Empty).ToLower();
            return FileQuery(false, true)
                .Where(f => f.IsLatest && !f.IsDeleted && folders.Contains(f.FolderID) && (f.Name.ToLower().Contains(lowerText) || f.Details.ToLower().Contains(lowerText)))
                .OrderBy(f => f.Name)
                .ToList();
        }

        /// <summary>
        /// Latest, not deleted files whose content (details), name or description hold the text,
        /// in the folder (and below it) or in all the user's readable folders.
        /// </summary>
        public IQueryable<SearchFile> op_Files_ContentSearch(string types, string subTypes, string searchString, Guid? folderID, string userName, SearchOrderBy order)
        {
            return op_Files_FreeTextSearch(types, subTypes, searchString, folderID, true, null, false, userName, order, TemplateFilterEnum.NoFilter);
        }

        /// <summary>
        /// Files of the free-text search narrowed to those that also match the organization node
        /// filter (an ids document of GetOrganizationNodeSearchString) and the tag/meta filter
        /// (a condition on op_Files aliased f, built by the OpsDatabaseContextHelper).
        /// </summary>
        public IQueryable<SearchFile> op_Files_CombinedSearch(string types, string subTypes, string freeText, string organizationNodeSearch, string tagFilter, Guid? folderID, bool searchFolderTree, string folderName, string userName, SearchOrderBy order, TemplateFilterEnum templateFilter)
        {
            var matching = FilteredFileIDs(organizationNodeSearch, tagFilter);
            return op_Files_FreeTextSearch(types, subTypes, freeText, folderID, searchFolderTree, folderName, false, userName, order, templateFilter)
                .Where(f => matching.Contains(f.ID));
        }

        /// <summary>
        /// The folder search (no free text) narrowed to the files that match the organization node
        /// filter and the tag/meta filter.
        /// </summary>
        public IQueryable<SearchFile> op_Files_OrganizationNodeSearch(string types, string subTypes, string organizationNodeSearch, string tagFilter, Guid? folderID, bool searchFolderTree, string folderName, bool searchSubFolders, string userName, SearchOrderBy order, TemplateFilterEnum templateFilter)
        {
            var matching = FilteredFileIDs(organizationNodeSearch, tagFilter);
            return op_Files_FreeTextSearch(types, subTypes, null, folderID, searchFolderTree, folderName, searchSubFolders, userName, order, templateFilter)
                .Where(f => matching.Contains(f.ID));
        }

        /// <summary>
        /// IDs of latest files that match both filters (a null filter matches all). Organization
        /// nodes: for every hierarchy (a search element whose id attribute lists quoted node IDs),
        /// the file's details name one of the nodes or a node that op_NodeSearchLookup lists for
        /// them. Tags: the given SQL condition over op_Files f.
        /// </summary>
        private IQueryable<Guid> FilteredFileIDs(string organizationNodeSearch, string tagFilter)
        {
            // The values in the filter travel as the helper's search parameters, where it has any.
            var searchParameters = (_context.OpsDatabaseContextHelper as OpsDatabaseContextHelperPostgreSQL)?.SearchParameters;
            var values = searchParameters?.ToArray() ?? Array.Empty<object>();
            searchParameters?.Clear();
            IQueryable<File> files = string.IsNullOrWhiteSpace(tagFilter)
                ? _context.Files.AsNoTracking()
                : _context.Files.FromSqlRaw("SELECT f.* FROM " + (_context.OpsDatabaseContextHelper?.WrapDatabaseObject("op_Files") ?? "op_Files") + " f WHERE " + tagFilter, values).AsNoTracking();
            files = files.Where(f => f.IsLatest && !f.IsDeleted);
            if (!string.IsNullOrWhiteSpace(organizationNodeSearch))
            {
                foreach (var search in XElement.Parse(organizationNodeSearch).Elements("search"))
                {
                    var nodeIDs = ParseQuotedList((string)search.Attribute("id"))
                        .Select(id => Guid.TryParse(id, out var nodeID) ? nodeID : Guid.Empty)
                        .Where(id => id != Guid.Empty).ToList();
                    var searchIDs = _context.NodeSearchLookups.AsNoTracking()
                        .Where(n => nodeIDs.Contains(n.NodeID)).Select(n => n.SearchNodeID).ToList()
                        .Concat(nodeIDs).Distinct().Select(id => id.ToString()).ToList();
                    var matched = files.Select(f => new { f.ID, f.Details }).AsEnumerable()
                        .Where(f => f.Details != null && searchIDs.Any(id => f.Details.Contains(id, StringComparison.OrdinalIgnoreCase)))
                        .Select(f => f.ID).ToList();
                    files = files.Where(f => matched.Contains(f.ID));
                }
            }
            return files.Select(f => f.ID);
        }

        /// <summary>
        /// The latest attribute files on a database column: their value list (dm_AttributeValues,
        /// keyed by the file's VersionControlID) is on that database, schema and table, and their
        /// details name the column.
        /// </summary>
        public List<File> op_Files_GetAttributeColumns(Guid databaseID, string schema, string tableName, string columnName)
        {
            var quotedColumn = "\"" + columnName + "\"";
            return _context.Files
                .Where(f => f.Type == "Attribute" && f.IsLatest && !f.IsDeleted && f.AttributeValues != null
                    && f.AttributeValues.DatabaseID == databaseID && f.AttributeValues.TableSchema == schema && f.AttributeValues.TableName == tableName
                    && f.Details.Contains(quotedColumn))
                .ToList();
        }

        /// <summary>
        /// Catalog search on a database column: the attribute files on it (SelectionType 0, Level
        /// 0); with AllDirectDependencies also the files whose details reference those (type 1,
        /// Level 1); with IncludeIndirectDependencies the files referencing those in turn (type 2,
        /// Level 2 and on). Only latest, not deleted files, each once, filtered by name on
        /// SearchString.
        /// </summary>
        public List<CatalogFile> op_Files_CatalogSearch(FileCatalogSearchRequest request)
        {
            var results = new List<CatalogFile>();
            var seen = new HashSet<Guid>();
            var level = op_Files_GetAttributeColumns(request.DatabaseID, request.Schema, request.TableName, request.ColumnName);
            int depth = 0;
            while (level.Count > 0)
            {
                var selectionType = Math.Min(depth, 2);
                foreach (var file in level.Where(f => seen.Add(f.ID)))
                {
                    results.Add(ToCatalogFile(file, request, depth, selectionType));
                }
                if (request.SearchType == FileCatalogSearchType.ColumnAttributes
                    || (request.SearchType == FileCatalogSearchType.AllDirectDependencies && depth >= 1))
                {
                    break;
                }
                depth++;
                var references = level.Select(f => f.ID.ToString()).ToList();
                level = _context.Files.AsNoTracking().Where(f => f.IsLatest && !f.IsDeleted && f.Details != null)
                    .AsEnumerable()
                    .Where(f => !seen.Contains(f.ID) && references.Any(id => f.Details.Contains(id, StringComparison.OrdinalIgnoreCase)))
                    .ToList();
            }
            if (!string.IsNullOrWhiteSpace(request.SearchString))
            {
                results = results.Where(r => r.Name != null && r.Name.Contains(request.SearchString, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            return results.OrderBy(r => r.Level).ThenBy(r => r.Type).ThenBy(r => r.Name).ToList();
        }

        private static CatalogFile ToCatalogFile(File file, FileCatalogSearchRequest request, int level, int selectionType)
        {
            return new CatalogFile
            {
                ID = file.ID,
                FolderID = file.FolderID,
                Name = file.Name,
                Description = file.Description,
                Type = file.Type,
                DateCreated = file.DateCreated,
                CreatedBy = file.CreatedBy,
                DateModified = file.DateModified,
                ModifiedBy = file.ModifiedBy,
                VersionMinor = file.VersionMinor,
                VersionMajor = file.VersionMajor,
                Details = file.Details,
                VersionControlID = file.VersionControlID,
                IsEditRow = file.IsEditRow,
                CurrentModifier = file.CurrentModifier,
                IsDeleted = file.IsDeleted,
                IsLatest = file.IsLatest,
                IsCheckedOut = file.IsCheckedOut,
                SubType = file.SubType,
                WikiPageID = file.WikiPageID,
                ExternalURL = file.ExternalURL,
                FileMeta = file.FileMeta,
                ApprovalState = file.ApprovalState,
                ApprovalDetails = file.ApprovalDetails,
                Comment = file.Comment,
                Thumbnail = file.Thumbnail,
                Level = level,
                SelectionType = selectionType,
                Schema = request.Schema,
                TableName = request.TableName,
                ColumnName = request.ColumnName,
            };
        }

        /// <summary>
        /// The index kept for a key name in op_KeyIndexLookups; a name seen for the first time
        /// gets the next free index (highest + 1, starting at 1) and is saved.
        /// </summary>
        public int GetKeyIndex(string keyName)
        {
            var existing = _context.KeyIndexLookups.FirstOrDefault(k => k.KeyName == keyName);
            if (existing != null)
            {
                return existing.KeyIndex;
            }
            var next = (_context.KeyIndexLookups.Max(k => (int?)k.KeyIndex) ?? 0) + 1;
            _context.KeyIndexLookups.Add(new KeyIndexLookup { KeyName = keyName, KeyIndex = next });
            SubmitChanges();
            return next;
        }

        private static List<string> ParseQuotedList(string list)
        {
            if (string.IsNullOrWhiteSpace(list))
            {
                return new List<string>();
            }
            return System.Text.RegularExpressions.Regex.Matches(list, "'((?:[^']|'')*)'")
                .Select(m => m.Groups[1].Value.Replace("''", "'"))
                .ToList();
        }

        #endregion
    }
}
