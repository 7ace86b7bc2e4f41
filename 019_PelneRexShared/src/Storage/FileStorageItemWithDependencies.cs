using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.DataModels.Client;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// Represents a file item with all of its dependencies.
    /// </summary>
    [DataContract]
    public class FileStorageItemWithDependencies
    {
        /// <summary>
        /// Collections are created here so the Add, Replace, Remove and lookup methods can use them
        /// without null checks; a deserializer or caller that sets them to null brings back that
        /// risk.
        /// </summary>
        public FileStorageItemWithDependencies()
        {
            Dependencies = new List<FileStorageItem>();
            VersionLookup = new Dictionary<Guid, Guid>();
            SeperateLoads = new List<FileStorageItemWithDependencies>();
        }

        /// <summary>
        /// Version lookup between versions of the file and its dependents.
        /// The key is the file version ID which is contained in the FileItem and the Dependencies, and the
        /// value is the ID of the current version of the file in the system.
        /// </summary>
        [DataMember]
        public Dictionary<Guid, Guid> VersionLookup
        {
            get;
            set;
        }

        /// <summary>
        /// Represents the main file item.
        /// </summary>
        [DataMember]
        public FileStorageItem FileItem
        {
            get;
            set;
        }

        /// <summary>
        /// Any files which belong to FileItem.
        /// </summary>
        [DataMember]
        public List<FileStorageItem> Dependencies
        {
            get;
            set;
        }

        /// <summary>
        /// The TextSearches.ID value of this record.
        /// </summary>
        [DataMember]
        public Guid SearchID
        {
            get;
            set;
        }

        /// <summary>
        /// Sometimes large files (invoices) result in their dependencies being loaded
        /// in a seperate step in order to avoid the client request timing out.
        /// </summary>
        [DataMember]
        public List<FileStorageItemWithDependencies> SeperateLoads
        {
            get;
            set;
        }

        /// <summary>
        /// Adds the file dependency if no dependency with the same ID exists yet.
        /// </summary>
        public void AddFileDependency(FileStorageItem fileItem)
        {
            // Matching is by ID only, so adding a second item with an existing ID is silently
            // ignored, and the first instance stays.
            if (!Dependencies.Where(dep => fileItem.ID == dep.ID).Any())
            {
                Dependencies.Add(fileItem);
            }
        }

        /// <summary>
        /// Removes any dependency with the new item's ID, so the list never holds that ID twice,
        /// then always appends the new item. replaceFileID is only used to repoint the version
        /// lookup.
        /// </summary>
        public void ReplaceFileDependency(FileStorageItem newFileItem, Guid replaceFileID)
        {
            var existingFile = Dependencies.Where(dep => newFileItem.ID == dep.ID).FirstOrDefault();
            if (existingFile != null)
            {
                Dependencies.Remove(existingFile);
            }
            Dependencies.Add(newFileItem);

            // We should also update the version lookup.
            var existingKeys = VersionLookup.Where(kvp => kvp.Value == replaceFileID).Select(kvp => kvp.Key).ToList();
            foreach (var key in existingKeys)
            {
                VersionLookup[key] = newFileItem.ID;
            }
        }

        public void RemoveFileDependency(Guid ID)
        {
            // Do as for adding: uses a find then remove.
            var fileFindForRemove = Dependencies.Where(dep => ID == dep.ID).FirstOrDefault();
            if (fileFindForRemove != null)
            {
                Dependencies.Remove(fileFindForRemove);
            }
        }

        /// <summary>
        /// Gets the file with the specified ID, either directly or through the version lookup.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <returns></returns>
        public FileStorageItem GetDependentFile(Guid id)
        {
            // A direct ID match wins over the version lookup. The lookup is only tried when no
            // dependency has this exact ID.
            var fileFind = Dependencies.Where(dep => dep.ID == id).FirstOrDefault();
            if (fileFind != null)
            {
                return fileFind;
            }
            else if (VersionLookup.ContainsKey(id))
            {
                // Attempt to decode using the version lookup
                return Dependencies.Where(dep => dep.ID == VersionLookup[id]).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the dependent file ID.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public Guid GetDependentFileID(Guid id)
        {
            // Unknown IDs map to themselves, so callers always get a usable ID even for files that
            // have no version entry.
            if (VersionLookup.ContainsKey(id))
            {
                return VersionLookup[id];
            }
            else
            {
                return id;
            }
        }
    }
}
