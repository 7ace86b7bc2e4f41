/*
 * Mirrors a document definition's catalog into a storage folder tree. Each visible catalog element
 * gets one attribute file in its level's folder, which is created or brought up to date. Each
 * embedded object gets a child folder that is filled the same way by recursion.
 * SynchDefinitionAttributeFolder is the entry point: it checks that the target folder still
 * exists, then opens one StorageDataContext that the whole recursion shares. Any failure is logged
 * and rethrown at every level it passes through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Exceptions;
 
 
namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    public class DocumentDatabaseHelper
    {
        /// <summary>
        /// Entry point for syncing a definition's catalog. It does nothing when the definition has
        /// no attribute folder or no catalog, and throws a user exception when that folder is
        /// missing or marked deleted.
        /// </summary>
        public static void SynchDefinitionAttributeFolder(IDocumentDefinition definition, string opsConnectionString, string userName)
        {
            try
            {
                if (!definition.AttributeFolderID.HasValue)
                {
                    return;
                }

                var ddc = definition.DocumentCatalog;

                if (ddc == null)
                {
                    return;
                }

                // The context is disposed only after the whole recursive sync finishes. Each save
                // inside it is submitted on its own, so changes made before a failure stay stored.
                using (var sdc = new StorageDataContext(opsConnectionString))
                {
                    if (!sdc.Folders.Where(f => f.ID == definition.AttributeFolderID.Value && !f.IsDeleted).Any())
                    {
                        throw QueryComponentUserException.AttributeFolderBeenDeleted();
                    }

                    // Starts the recursion at the top-level catalog, using the definition's
                    // attribute folder as the root.
                    SyncDocumentCatalog(sdc, definition.DocumentCatalog, definition.AttributeFolderID.Value, definition, userName, true);
                }
            }
            catch (Exception ex)
            {
                // Logs, then rethrows with the original stack, so callers still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

        }


        /// <summary>
        /// Syncs one catalog level into folderID, then recurses into embedded objects with the same
        /// context. Because each level logs and rethrows, a deep failure is logged once per level
        /// on its way out.
        /// </summary>
        private static void SyncDocumentCatalog(StorageDataContext sdc, DocumentDatabaseObject catalog, Guid folderID, IDocumentDefinition definition, string userName, bool isTopLevel)
        {
            try
            {

                #region Synch Attributes
                // Loads every direct child folder once, including deleted ones. Deleted folders
                // are filtered out later, when embedded objects are matched by name.
                var childFolders = sdc.Folders.Where(f => f.ParentFolderID == folderID).ToList();

                #region Get Exsiting DocAttributeFiles
                // Only the latest, non-deleted files of type "Attribute" in this folder are
                // candidates for reuse.
                var attributeFiles = sdc.Files.Where(f => f.FolderID == folderID && f.IsLatest == true && f.IsDeleted == false && f.Type == "Attribute").ToList();
                List<DocumentAttributeFileInfo> allDocDBAttributes = new List<DocumentAttributeFileInfo>();

                foreach (var file in attributeFiles)
                {
                    if (file.FileMeta != null)
                    {
                        // Malformed FileMeta XML throws here, and the outer catch rethrows it, so
                        // one bad file stops the whole sync.
                        XElement fileMeta = XElement.Parse(file.FileMeta);
                        // A file whose meta lacks dAI, dAP or docID, or whose ids are not valid
                        // Guids, is never matched. A new file is then created for its element next
                        // to it.
                        if (fileMeta.Attribute("dAI") != null && fileMeta.Attribute("dAP") != null && fileMeta.Attribute("docID") != null)
                        {
                            Guid attributeId, docId;
                            if (Guid.TryParse(fileMeta.Attribute("dAI").Value, out attributeId)
                                && Guid.TryParse(fileMeta.Attribute("docID").Value, out docId))
                            {
                                 allDocDBAttributes.Add(new DocumentAttributeFileInfo()
                                {
                                    DocumentID = docId,
                                    AttributeID = attributeId,
                                    FileID = file.ID,
                                    FileName = file.Name,
                                    AttributePath = fileMeta.Attribute("dAP").Value
                                });
                            }
                        }
                    }
                }
                #endregion

                #region Create Attribute files for each columns and embeded objects
                foreach (var item in catalog.Elements)
                {
                    // Hidden elements are skipped entirely, and any existing file for them is left
                    // untouched.
                    if (item.IsHidden)
                    {
                        continue;
                    }
                    // Matching is first by attribute id.
                    DocumentAttributeFileInfo fileInfo = allDocDBAttributes
                        .FirstOrDefault(f => f.AttributeID == item.Id);
                    //Some attribute IDs may have changed, so check by path name as well
                    if (fileInfo == null)
                    {
                        // Falls back to path, but only for files of this same definition. For
                        // example, an element whose id changed but whose PathName is still
                        // "Order.Total" reuses its old file instead of getting a duplicate.
                        fileInfo = allDocDBAttributes
                            .FirstOrDefault(f => f.DocumentID == definition.ID && f.AttributePath == item.PathName);
                    }
                    bool isCreate = false;

                    if (fileInfo == null)
                        isCreate = true;
                    else
                    {
                        // This cannot miss, because every fileInfo was built from attributeFiles.
                        var file = attributeFiles.First(f => f.ID == fileInfo.FileID);
                        // If the stored details do not deserialize to an AttributeParameter, a new
                        // file is created and the old one stays as it is.
                        var att = Deserializor.Deserialize<IAttribute>(XElement.Parse(file.Details)) as AttributeParameter;

                        if (att == null)
                        {
                            isCreate = true;
                        }
                        else
                        {
                            // isSave turns true on any field that differs, so unchanged files are
                            // never rewritten.
                            bool isSave = false;

                            #region Update eixtng file
                            if (att.DocumentAttributeID != item.Id)
                            {
                                att.DocumentAttributeID = item.Id;
                                isSave = true;
                            }


                            if (att.DocumentPath != item.PathName)
                            {
                                att.DocumentPath = item.PathName;
                                isSave = true;
                            }

                            if (att.ConstantDataType != item.DataType)
                            {
                                att.ConstantDataType = item.DataType;
                                isSave = true;
                            }


                            // Only one NestedDataType can be used now
                            if (!item.NestedDataType.HasValue
                                && att.NestedDataTypes != null
                                && att.NestedDataTypes.Any())
                            {
                                att.NestedDataTypes = new List<NestedDataType>();
                                isSave = true;
                            }
                            else if (item.NestedDataType.HasValue)
                            {
                                if (att.NestedDataTypes == null
                                    || !att.NestedDataTypes.Any())
                                {
                                    att.NestedDataTypes = new List<NestedDataType>()
                                    {
                                        new NestedDataType(){Key = "value", DataType = item.NestedDataType.Value}
                                    };
                                    isSave = true;
                                }
                                else if (att.NestedDataTypes.Count > 1
                                    || att.NestedDataTypes.First().DataType != item.NestedDataType.Value)
                                {
                                    att.NestedDataTypes = new List<NestedDataType>()
                                    {
                                        new NestedDataType(){Key = "value", DataType = item.NestedDataType.Value}
                                    };
                                    isSave = true;
                                }
                            }

                            // A missing database id counts as a difference too, so older files get
                            // it filled in.
                            if (!att.DocumentDatabaseID.HasValue || att.DocumentDatabaseID.Value != definition.DatabaseID)
                            {
                                att.DocumentDatabaseID = definition.DatabaseID;
                                isSave = true;
                            }


                            if (isSave)
                            {
                                // The storage item is rebuilt from the updated parameter before
                                // saving, so the stored content reflects the new values.
                                att.StorageItem = new FileStorageItem(att);
                                sdc.SaveExistingFile(file, att, userName, null);
                                // Submitted per element rather than once at the end.
                                sdc.SubmitChanges();
                            }
                            #endregion
                        }
                    }


                    if (isCreate)
                    {
                        // New files copy the display name, ids, path and data type from the
                        // element. The nested type is added only if the element has one.
                        var att = new AttributeParameter()
                        {
                            Name = item.DisplayName,
                            DocumentDatabaseID = definition.DatabaseID,
                            DocumentDefinitionID = definition.ID,
                            DocumentAttributeID = item.Id,
                            DocumentPath = item.PathName,
                            ConstantDataType = item.DataType
                        };

                        if (item.NestedDataType.HasValue)
                        {
                            att.NestedDataTypes = new List<NestedDataType>()
                            {
                                new NestedDataType(){Key = "value", DataType = item.NestedDataType.Value}
                            };
                        }

                        FileStorageItem storageItem = new FileStorageItem(att);
                        att.StorageItem = storageItem;

                        // The new file is stored in the current level's folder.
                        sdc.SaveNewFile(storageItem, userName, folderID);
                        sdc.SubmitChanges();
                    }
                }
                #endregion

                #region Create folders for each embeded doucment

                foreach (var em in catalog.EmbeddedObjects)
                {
                    // Embedded objects flagged IgnoreForCatalog get no folder, and nothing beneath
                    // them is synced.
                    if (em.IgnoreForCatalog)
                    {
                        continue;
                    }

                    Guid fId;
                    // The folder is found by a case-insensitive match of its name against the
                    // embedded object's PathName, ignoring deleted folders. A deleted folder with
                    // the same name therefore leads to a new one being created.
                    Folder emFolder = childFolders
                        .FirstOrDefault(f => f.Name.Equals(em.PathName, StringComparison.InvariantCultureIgnoreCase) && !f.IsDeleted);
                    if (emFolder == null)
                    {
                        FolderStorageItem folder;
                        // Creates the child folder under the current folder and takes its new ID.
                        fId = sdc.CreateFolder(new FolderStorageItem()
                        {
                            CreatedBy = userName,
                            ModifiedBy = userName,
                            DateCreated = DateTime.UtcNow,
                            DateModified = DateTime.UtcNow,
                            IsDeleted = false,
                            Name = em.PathName,
                            ParentFolder = new FolderStorageItem() { ID = folderID }
                        }, userName, out folder).ID;

                    }
                    else
                    {
                        fId = emFolder.ID;
                    }

                    // Recurses with the embedded object as the catalog. The same definition is
                    // used, so the path fallback still matches on definition.ID.
                    SyncDocumentCatalog(sdc, em, fId, definition, userName, false);
                }
                #endregion
                #endregion//End synch attributes
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }//End SyncDocumentCatalog
    } //End DocumentDatabaseHelper


    /// <summary>
    /// Holds the ids, name and path parsed from one attribute file's FileMeta. These are used to
    /// match the file against catalog elements.
    /// </summary>
    public class DocumentAttributeFileInfo
    {
        public Guid DocumentID { get; set; }
        public String FileName { get; set; }
        public Guid FileID { get; set; }
        public Guid AttributeID { get; set; }
        public String AttributePath { get; set; }
    }
}
