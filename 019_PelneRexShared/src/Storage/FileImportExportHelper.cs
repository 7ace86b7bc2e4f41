using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Storage;

using File = PelneRex.Shared.DataModels.Client.File;
using Shared = PelneRex.Shared.Globalization.Shared;

public partial class FileImportExportHelper
{
    /// <summary>
    /// Connection string of this client's operational database; the instance's imports, exports and
    /// copies open their source or destination contexts from it, and it is passed as the
    /// operational side of every audit entry written for this client.
    /// </summary>
    private readonly string _operationalDatabaseConnection;
    /// <summary>
    /// Audit database of this client. The import paths skip their audit entries when it is null or
    /// empty, while the export and copy paths hand it to AddAuditItem as it is, whose failures are
    /// only logged.
    /// </summary>
    private readonly string? _destinationAuditDatabaseConnection;


    public FileImportExportHelper(string operationalDatabaseConnection, string? destinationAuditDatabaseConnection)
    {
        this._operationalDatabaseConnection = operationalDatabaseConnection;
        this._destinationAuditDatabaseConnection = destinationAuditDatabaseConnection;
    }

    /// <summary>
    /// Method to verify that the a list of files exists in the destination before import into destination client
    /// </summary>
    /// <returns>Success or Failure</returns>
    public List<FileExistsResult> CheckFilesExist(string currentUser,
        FileOutputWriter outputWriter, string relativePath,
        List<string>? fileNamesToCheck)
    {
        // Any exception during the scan or the lookups is logged and rethrown, so the caller gets
        // either the full list or an exception, never a partial list.
        try
        {
            var results = new List<FileExistsResult>();

            // If file system directory is required, check that it exists, and exit otherwise
            if(outputWriter.IsDirectoryCreationRequired && outputWriter.RelativeDirectoryExists(relativePath) == false)
            {
                throw PelneRexMiscellaneousException.DirectoryDoesNotExist(relativePath);
            }

            //Setup base directory 
            var baseDirectory = outputWriter.CombineWithBase(relativePath);

            //Unzip any zip files in the directory into the same directory
            var zipFiles = outputWriter.GetFiles(baseDirectory, ".zip", false);
            // A .zip in the folder is expanded when no name list was given or when the list names
            // the zip exactly; string.Equals here is ordinal and case-sensitive, so 'Batch.ZIP' in
            // the list does not match 'Batch.zip' on disk.
            foreach (var zipFile in zipFiles)
            {
                if (fileNamesToCheck == null || fileNamesToCheck.Any(f => f?.Equals(zipFile.Name) ?? false))
                {
                    using (var archive = new ZipArchive(outputWriter.OpenReadStream(zipFile.FullName), ZipArchiveMode.Read))
                    {
                        //Update filestoImport based on archive
                        if(fileNamesToCheck != null)
                        {
                            // The caller's list is edited in place: the zip's own name is removed
                            // and the names of the .rpf entries it holds are added once each, so a
                            // request for a zip becomes a check of every file inside it. Entries
                            // with other suffixes are still extracted but are not added to the
                            // list.
                            fileNamesToCheck.Remove(zipFile.Name);
                            var archiveFiles = archive.Entries.Where(e => e.Name.EndsWith(".rpf")).Select(e => e.Name);
                            foreach(var archiveFile in archiveFiles)
                            {
                                if(fileNamesToCheck.Contains(archiveFile) == false)
                                {
                                    fileNamesToCheck.Add(archiveFile);
                                }
                            }
                        }

                        // Process and extract archive files
                        foreach (var entry in archive.Entries)
                        {
                            // Entries with an empty Name are the archive's folder entries and are
                            // skipped. Every other entry is written into the base directory under
                            // its bare Name, so the archive's folder structure is dropped and a
                            // later entry with the same name replaces an earlier one on disk.
                            if (!string.IsNullOrEmpty(entry.Name))
                            {
                                using (var writeStream = outputWriter.OpenWriteStream(outputWriter.CombineWithBase(relativePath, entry.Name)))
                                {
                                    using (var readStream = entry.Open())
                                    {
                                        readStream.CopyTo(writeStream);
                                        writeStream.Flush();
                                        writeStream.Close();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Maps the full path of every .rpf file in the folder to its parsed XML, or to null
            // when loading failed; AddDependenciesFromFolderScan reads only this map and never the
            // disk, and finds dependencies through it by ID.
            var folderScan = new Dictionary<string, XElement?>();
            var xmlFiles = outputWriter.GetFiles(baseDirectory, ".rpf", false);

            //Setup datagetwithdependents
            if(fileNamesToCheck == null)
            {
                // With no list given, every .rpf in the folder is checked, including any just
                // extracted from zips, because the file listing above runs after the extraction.
                fileNamesToCheck = xmlFiles.Select(file => file.Name).ToList();
            }

            foreach (var file in xmlFiles)
            {
                try
                {
                    XElement? xml = null;
                    using (var s = outputWriter.OpenReadStream(file.FullName))
                    {
                        xml = XElement.Load(s);
                    }
                    folderScan.Add(outputWriter.Combine(baseDirectory, file.Name), xml);
                }
                catch(Exception)
                {
                    // A file that fails to parse is kept as a null entry instead of being dropped,
                    // so the dependency walk can report it as unparsable rather than as not found.
                    folderScan.Add(outputWriter.Combine(baseDirectory, file.Name), null);
                }
            }

            // errorResults collects the walk's failures (missing, unparsable, not deserializable
            // or with an unresolved dependency) but is not returned; the result list only covers
            // files that resolved into filesToImport.
            var filesToImport = new List<FileSystemMap>();
            var errorResults = new List<FileImportResult>();
            foreach(var fileToCheck in fileNamesToCheck)
            {
                // Load-disabling and ignore flags are both false, so every dependency reachable
                // from a requested file is resolved and checked as well, in dependency order.
                AddDependenciesFromFolderScan(outputWriter.FileManager, folderScan, outputWriter.Combine(baseDirectory, fileToCheck), filesToImport, errorResults, false, false);
            }

            using (var context = ContextHelper.GetClientOpsContext(_operationalDatabaseConnection))
            {
                // The destination context carries the current user's name; the ops context is
                // disposed at the end of the using block, after all lookups are done.
                var currentDataContextDestination = GetNewDestinationStorageContext(context, currentUser);
                foreach (var fileToCheck in filesToImport)
                {
                    if (fileToCheck.FSI != null)
                    {
                        var file = fileToCheck.FSI;
                        var fileName = outputWriter.FileManager.GetFileName(fileToCheck.PhysicalFilePath);
                        var result = new FileExistsResult()
                        {
                            FileID = file.ID,
                            VersionControlID = file.VersionControlID,
                            FileName = file.Name,
                            FileType = file.TypeName,
                            PhysicalFileName = fileName,
                            Exists = false,
                        };
                        // GetLatest is asked by the source file's own ID; only when it returns
                        // nothing is a version on the same VersionControlID looked up as a branch,
                        // so both lookups never apply to one file.
                        var destinationLatestFile = currentDataContextDestination.GetLatest(file.ID, true, false, false, false);
                        var destinationBranchLatestFile = destinationLatestFile == null ? currentDataContextDestination.GetLatestOnVersionControlID(file.VersionControlID, false, true) : null;

                        // Three outcomes are possible: a row with the same ID sets only the
                        // same-version message and leaves Exists false; another live version found
                        // through the ID sets Exists; otherwise a live branch version sets Exists.
                        // A deleted match or no match at all leaves Exists false and Message
                        // unset.
                        if (destinationLatestFile != null && destinationLatestFile.ID == file.ID)
                        {
                            result.Exists = false;
                            result.Message = string.Format(Shared.SameVersionOfFileAlreadyExistsAtTheDestination,
                                                    file.TypeName,
                                                    file.Name);
                        }
                        else if (destinationLatestFile != null && destinationLatestFile.IsDeleted == false)
                        {
                            result.Exists = true;
                            result.Message = string.Format(Shared.ModifedVersionOfFileExistsInDestinationFileSystem,
                                                      file.Name);
                        }
                        else if (destinationBranchLatestFile != null && destinationBranchLatestFile.IsDeleted == false)
                        {
                            result.Exists = true;
                            result.Message = string.Format(Shared.BranchedVersionOfFile0ExistsInDestinationFileSystem,
                                                      file.Name);
                        }

                        results.Add(result);
                    }
                }
            }

            return results;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }
    /// <summary>
    /// Method to import a set of files and dependencies from a file source
    /// </summary>
    /// <param name="outputWriter">The output writer to read from</param>
    /// <param name="relativePath">The relative path to read from, combined with the source location to make the directory</param>
    /// <param name="fileNamesToImport">The list of files to import can be null, indicating import everything in the folder.</param>
    /// <returns>Results for file imports</returns>
    public List<FileImportResult> ImportFilesWithDependencies(string currentUser,
        FileOutputWriter outputWriter, string relativePath,
        List<string>? fileNamesToImport,
        ModifiedFileExistsBehavior modifiedFileBehaviour,
        PreviousVersionFileExistsBehavior previousFileBehaviour,
        IImportExportActionHandler actionHander,
        bool isSystemUser = false,
        bool ignoreDependencyLoads = false)
    {
        // Runs in three stages: expand zips and scan the folder, order the requested files behind
        // their dependencies, then copy each file in that order and import the configuration
        // (.rpc) files last. Any exception not handled inside a stage is logged and rethrown, so
        // results already produced are lost to the caller.
        try
        {
            var copyResults = new List<FileImportResult>();
            
            // If file system directory is required, check that it exists, and exit otherwise
            if(outputWriter.IsDirectoryCreationRequired && outputWriter.RelativeDirectoryExists(relativePath) == false)
            {
                throw PelneRexMiscellaneousException.DirectoryDoesNotExist(relativePath);
            }

            var baseDirectory = outputWriter.CombineWithBase(relativePath);

            //Unzip any zip files in the directory into the same directory
            var zipFiles = outputWriter.GetFiles(baseDirectory, ".zip", false);
            foreach (var zipFile in zipFiles)
            {
                // As in CheckFilesExist, the caller's list is edited in place: a named zip is
                // replaced by the .rpf entries it contains, matched by exact, case-sensitive name.
                if (fileNamesToImport == null || fileNamesToImport.Any(f => f?.Equals(zipFile.Name) ?? false))
                {
                    using (var archive = new ZipArchive(outputWriter.OpenReadStream(zipFile.FullName), ZipArchiveMode.Read))
                    {
                        //Update filestoImport based on archive
                        if (fileNamesToImport != null)
                        {
                            fileNamesToImport.Remove(zipFile.Name);
                            var archiveFiles = archive.Entries.Where(e => e.Name.EndsWith(".rpf")).Select(e => e.Name);
                            foreach (var archiveFile in archiveFiles)
                            {
                                if (!fileNamesToImport.Contains(archiveFile))
                                {
                                    fileNamesToImport.Add(archiveFile);
                                }
                            }
                        }

                        // Process and extract archive files
                        foreach (var entry in archive.Entries)
                        {
                            // Folder entries of the archive have an empty Name and are skipped;
                            // every other entry lands in the base directory under its bare Name,
                            // overwriting any file already there with that name.
                            if (!string.IsNullOrEmpty(entry.Name))
                            {
                                using (var writeStream = outputWriter.OpenWriteStream(outputWriter.CombineWithBase(relativePath, entry.Name)))
                                {
                                    using (var readStream = entry.Open())
                                    {
                                        readStream.CopyTo(writeStream);
                                        writeStream.Flush();
                                        writeStream.Close();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Setup folder scan too loaded dependentObjects
            var folderScan = new Dictionary<string, XElement?>();
            var xmlFiles = outputWriter.GetFiles(baseDirectory, ".rpf", false);

            //Setup datagetwithdependents
            if (fileNamesToImport == null)
            {
                // A null list means import every .rpf in the folder; it is built from the listing
                // taken after zips were expanded, so their contents are included.
                fileNamesToImport = xmlFiles.Select(file => file.Name).ToList();
            }
            foreach (var file in xmlFiles)
            {
                try
                {
                    XElement? xml = null;
                    using (var s = outputWriter.OpenReadStream(file.FullName))
                    {
                        xml = XElement.Load(s);
                    }
                    folderScan.Add(outputWriter.Combine(baseDirectory, file.Name), xml);
                }
                catch(Exception)
                {
                    // An unparsable file is kept as a null entry so the walk can report
                    // UnableToParseTheFile for it instead of FileNotFound.
                    folderScan.Add(outputWriter.Combine(baseDirectory, file.Name), null);
                }
            }

            var filesToImport = new List<FileSystemMap>();
            foreach (var fileToImport in fileNamesToImport)
            {
                // ignoreDependencyLoads lets a caller import just the named files without walking
                // their dependencies. Failures from the walk go straight into copyResults, ahead
                // of any copy results.
                AddDependenciesFromFolderScan(outputWriter.FileManager, folderScan, outputWriter.Combine(baseDirectory, fileToImport), filesToImport, copyResults, false, ignoreDependencyLoads);
            }

            using (var context = ContextHelper.GetClientOpsContext(_operationalDatabaseConnection))
            {
                StorageDataContext? currentDataContextDestination = null;
                // A system user gets a context built without a user name, and CopyFile is told to
                // skip every folder and root-folder permission check for it.
                if(isSystemUser)
                {
                    currentDataContextDestination = new StorageDataContext(context);
                }
                else
                {
                    currentDataContextDestination = GetNewDestinationStorageContext(context, currentUser);
                }
                // The security context shares the ops context; CopyFile uses it only to look up
                // the user's groups when a root folder has to be created.
                var securityCoreContext = new SecurityCoreContext(context);

                
                // Once any file fails, every later file in the ordered list is reported as
                // cancelled without being tried. Since dependencies come before their dependents,
                // a later file may need the one that failed.
                var errorsExist = false;

                // The .rpa files are listed once and then matched by name to each imported file
                // and to the attachments its details refer to.
                var attachmentFiles = outputWriter.GetFiles(baseDirectory, ".rpa", false);

                foreach (FileSystemMap fileToImport in filesToImport)
                {
                    if (fileToImport.FSI != null)
                    {
                        var file = fileToImport.FSI;
                        // A cancelled entry still carries the file's IDs, name and type, so the
                        // caller can see which files were not attempted.
                        if(errorsExist)
                        {
                            copyResults.Add(new FileImportResult()
                            {
                                FileID = file.ID,
                                VersionControlID = file.VersionControlID,
                                FileName = file.Name,
                                FileType = file.TypeName,
                                PhysicalFileName = fileToImport.PhysicalFilePath,
                                Success = false,
                                Message = Shared.PreviousImportWasUnsuccessfulImportCancelled
                            });
                        }
                        else
                        {
                            // No source context is passed, so SaveFile cannot pull attachments
                            // from a database and the .rpa files below are stored instead. The
                            // comment saved with the version is the imported-from text, a space
                            // and the source version, e.g. version 3 gives that text followed by '
                            // 3'.
                            var result = CopyFile(null,
                                                 currentDataContextDestination,
                                                 securityCoreContext,
                                                 file,
                                                 modifiedFileBehaviour,
                                                 previousFileBehaviour,
                                                 currentUser,
                                                 Shared.ImportedFromFileSourceVersion + " " + file.Version,
                                                 isSystemUser,
                                                 actionHander);
                            // PhysicalFileName is set to the scanned file's name so the caller can
                            // tie each result back to the file on disk.
                            result.PhysicalFileName = fileToImport.PhysicalFilePath;

                            if (!result.Success)
                            {
                                errorsExist = true;
                            }
                            else
                            {
                                try
                                {
                                    //Check for attached files
                                    var attach = attachmentFiles.FirstOrDefault(f => f.Name?.Equals(file.ID + ".rpa", StringComparison.InvariantCultureIgnoreCase) ?? false);
                                    if (attach != null)
                                    {
                                        using (Stream attachmentStream = outputWriter.OpenReadStream(attach.FullName))
                                        using (var ms = new MemoryStream())
                                        {
                                            attachmentStream.CopyTo(ms);
                                            currentDataContextDestination.StoreFileAttachment(file.ID, ms, true);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }

                                //Check for dependent files
                                if (file.Details != null)
                                {
                                    // Attachments named in the file's details are stored only when
                                    // the destination has no attachment with that ID yet, so one
                                    // shared by several files is written once. Unlike the file's
                                    // own attachment, a failure here is not caught locally and
                                    // ends the whole import through the outer handler.
                                    var attachmentIds = Deserializor.GetDependentAttachmentIds(file.Details);
                                    foreach (var id in attachmentIds)
                                    {
                                        var attach = attachmentFiles.FirstOrDefault(f => f.Name?.Equals(id + ".rpa", StringComparison.InvariantCultureIgnoreCase) ?? false);
                                        if (attach != null)
                                        {
                                            if (currentDataContextDestination.Attachments.Where(attach => attach.ID == id).Any() == false)
                                            {
                                                using (Stream attachmentStream = outputWriter.OpenReadStream(attach.FullName))
                                                using (var ms = new MemoryStream())
                                                {
                                                    attachmentStream.CopyTo(ms);
                                                    currentDataContextDestination.StoreFileAttachment(id, ms, true);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Changes are submitted after each successful file, so files
                                // already imported stay saved when a later one fails or is
                                // cancelled.
                                currentDataContextDestination.SubmitChanges();

                                
                                // Only results reporting Copied are audited, and only when this
                                // client has an audit connection; the entry records the user and
                                // the machine name.
                                if (result.Copied && String.IsNullOrEmpty(_destinationAuditDatabaseConnection) == false)
                                {
                                    var auditItem = new AuditItemFileAccess(file, AuditItemFileAccessSubType.ImportFromFile)
                                    {
                                        UserName = currentUser,
                                        ServerName = Environment.MachineName
                                    };

                                    AddAuditItem(_destinationAuditDatabaseConnection, _operationalDatabaseConnection,auditItem);
                                }
                            }

                            copyResults.Add(result);
                        }
                    }
                }


                //Import Configuration Files
                var configFilesToImport = new Dictionary<string, XElement?>();
                // Configuration files are handled after every .rpf file, so any file a config item
                // refers to is already at the destination when GetSerializationObject looks it up.
                var configXmlFiles = outputWriter.GetFiles(baseDirectory, ".rpc", false);
                foreach (var file in configXmlFiles)
                {
                    try
                    {
                        XElement? xml = null;
                        using (var s = outputWriter.OpenReadStream(file.FullName))
                        {
                            xml = XElement.Load(s);
                        }

                        configFilesToImport.Add(outputWriter.Combine(baseDirectory, file.Name), xml);
                    }
                    catch(Exception)
                    {
                        configFilesToImport.Add(outputWriter.Combine(baseDirectory, file.Name), null);
                    }
                }

                foreach (var item in configFilesToImport)
                {
                    // Each result starts as a failure with the cancelled message and empty IDs. It
                    // keeps that state for an unparsable file and for an existing item with the
                    // same ID when previousFileBehaviour is CancelCopy; a dependency failure
                    // replaces only the message.
                    var result = new FileImportResult()
                    {
                        FileID = Guid.Empty,
                        VersionControlID = Guid.Empty,
                        FileName = string.Empty,
                        FileType = string.Empty,
                        PhysicalFileName = item.Key,
                        Success = false,
                        Message = Shared.PreviousImportWasUnsuccessfulImportCancelled

                    };

                    if (item.Value == null)
                    {
                        //add error import object
                        copyResults.Add(result);
                        continue;
                    }
                    //convert config file xml into object
                    var objXml = item.Value.Element("obj");
                    // The config item's XML is the obj child of the root, and its dynamic object
                    // IDs are the stored files it refers to.
                    List<PelneRex.Shared.Serialization.DynamicObject> dynamicObjectIDs = Deserializor.GetDynamicObjectIDs(objXml);
                    var dependentObjects = new List<DependentObject>();
                    var isErrorLoading = false;
                    var errorMessege = string.Empty;
                    // Every referenced object must load from the destination; the first one that
                    // throws stops the loop and fails this config file with the dependency's ID
                    // and the exception text, leaving the collection untouched.
                    foreach (DynamicObject dynamicObjectID in dynamicObjectIDs)
                    {
                        try
                        {
                            //If there is somethign wrong with the dependency loading we will get an exception here
                            ISerializor objDependency = currentDataContextDestination.GetSerializationObject(dynamicObjectID.ID);
                            dependentObjects.Add(new DependentObject() { OriginalID = dynamicObjectID.ID, DynamicObject = objDependency });
                        }
                        catch (Exception dependencyException)
                        {
                            isErrorLoading = true;
                            errorMessege = $"Error loading dependency {dynamicObjectID.ID}. {dependencyException.Message}";
                            break;
                        }
                    }

                    if (isErrorLoading == true)
                    {
                        result.Message = errorMessege;
                        copyResults.Add(result);
                        continue;
                    }
                    else
                    {
                        //Load config object and set dependent objects
                        ISerializationCollectionItem obj = (ISerializationCollectionItem)Deserializor.Deserialize(
                                                objXml,
                                                new Dictionary<string, object>()
                                                {
                                                        { "SetDynamicObjects", true }
                                                },
                                                null,
                                                dependentObjects,
                                                out _);

                        // The result takes its ID, name and type from the deserialized item, which
                        // was built with SetDynamicObjects and the destination's loaded objects as
                        // its dependents.
                        result.FileID = obj.ID;
                        result.FileName = obj.Name;
                        result.FileType = obj.TypeName;



                        //get droups serailization collection and try to import config item
                        var collectionTypeString = item.Value.Attribute("collectionType")?.Value;
                        // The collectionType attribute written by ExportConfigurationItem names
                        // the collection to load; the same collection object is changed below and
                        // saved back whole.
                        ISerializationCollection collection = CollectionPersistence.GetObjectCollection(_operationalDatabaseConnection, collectionTypeString);

                        //Check collex of objects already in the db
                        if (collection.Objects.Any())
                        {
                            // SingleOrDefault throws if the collection held two items with the
                            // same ID; the outer handler then logs and rethrows, ending the
                            // import.
                            var objectWithSameID = collection.Objects.SingleOrDefault(item => item.ID == obj.ID);

                            //If there is a newer config file on the destinaion and we want to not copy then we exit
                            if (objectWithSameID != null && previousFileBehaviour == PreviousVersionFileExistsBehavior.CancelCopy)
                            {
                                copyResults.Add(result);
                                continue;
                            }

                            // Clashes are found with StartsWith and exclude the item with the same
                            // ID, so importing 'Eng' counts 'Engagement_1' as a clash. E.g.
                            // importing 'Report' into a collection holding 'Report' and 'Report_2'
                            // finds both.
                            var objectsWithSameNames = collection.Objects.Where(item => item.ID != obj.ID && item.Name.StartsWith(obj.Name)).ToList();

                            //if there is a colision then we remove and insert the item replacing the other one
                            //in spot 10, we want it to appear as Example_10, for example is we were copying
                            //config_10
                            // we would overwright
                            // COnfig_10 at posistion index 10 (therfore appearing at possition 10 on the UI)
                            if (objectWithSameID != null)
                            {
                                // With the same ID present, the old item is removed and the
                                // imported one added in its stead, with no renaming; only when
                                // previousFileBehaviour is CancelCopy is it skipped above.
                                collection.Objects.Remove(objectWithSameID);
                                collection.Objects.Add(obj);
                                result.Success = true;
                            }
                            else if (objectsWithSameNames.Count > 0)
                            {
                                //if we get here then we have to create a new name with the _ scheme
                                //for example if Engagement_1 exisit then the new one needs to become engagemnt_2

                                //Step 1. Find out what the max name is
                                //Step 2. Split and see if the number build on is a number (in most cases it will be)
                                //Step 3a. If it is a number then rebuild to name +1
                                //Step 3b. if not a number then join with Name_1

                                var maxNameCollection = objectsWithSameNames.MaxBy(sni => sni.Name);
                                // MaxBy compares whole names as strings, so the maximum is by text
                                // order, not by the numeric suffix. E.g. with 'Engagement_1' and
                                // 'Engagement_2' present, the maximum 'Engagement_2' splits into
                                // 'Engagement' and '2', and the import is named 'Engagement_3'.
                                var splitMaxName = maxNameCollection.Name.Split('_');
                                if (splitMaxName.Length == 1)
                                {
                                    obj.Name += "_1";
                                }
                                else
                                {
                                    var couldConvert = int.TryParse(splitMaxName[^1], out int maxNamePostFixNumber);
                                    if(couldConvert == false)
                                    {
                                        obj.Name += "_1";
                                    }
                                    else
                                    {
                                        // The new name is the first underscore-separated part of
                                        // the maximum plus the incremented suffix; when the
                                        // maximum has no underscore, or its last part is not a
                                        // number, '_1' is appended to the imported name instead.
                                        obj.Name = splitMaxName[0] + $"_{maxNamePostFixNumber + 1}";
                                    }
                                }
                                collection.Objects.Add(obj);
                                result.Success = true;
                            }
                            else if (objectWithSameID == null)
                            {
                                //catch all add the file to the db
                                collection.Objects.Add(obj);
                                result.Success = true;
                            }
                        }
                        else
                        {
                            //If we dont have any objecs in db then just add it
                            collection.Objects.Add(obj);
                            result.Success = true;
                        }

                        if (result.Success)
                        {
                            result.Message = $"Configuration Item: {result.FileName} of type: {result.FileType} imported successfully";
                        }

                        // The whole collection is written back through the operational connection
                        // after each config file that reached this point, so earlier config items
                        // stay saved if a later one fails.
                        CollectionPersistence.UpdateObjects(_operationalDatabaseConnection, collection, false, null);

                        copyResults.Add(result);
                    }
                }
            }

            return copyResults;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    
    /// <summary>
    /// Method to import a set of files and dependencies from a file source
    /// </summary>
    /// <returns>Results for file imports</returns>
    public List<FileImportResult> ImportFilesWithDependencies(string currentUser,
        ZipArchive zipArchive,
        ModifiedFileExistsBehavior modifiedFileBehaviour,
        PreviousVersionFileExistsBehavior previousFileBehaviour,
        IImportExportActionHandler actionHander,
        bool isSystemUser = false,
        bool ignoreDependencyLoads = false)
    {
        // Works like the folder import but reads straight from the open archive: entries are keyed
        // by FullName, nothing is written to disk, and configuration (.rpc) files are not
        // imported. The archive stays owned by the caller.
        try
        {
            var copyResults = new List<FileImportResult>();

            var fileNamesToImport = new List<string>();

            // Every .rpf entry in the archive is imported; there is no caller list to narrow it,
            // and FullName keeps entries in different archive folders apart.
            var archiveFileNames = zipArchive.Entries.Where(e => e.Name.EndsWith(".rpf")).Select(e => e.FullName);
            foreach (var archiveFile in archiveFileNames)
            {
                if (!fileNamesToImport.Contains(archiveFile))
                {
                    fileNamesToImport.Add(archiveFile);
                }
            }

            //Setup folder scan too loaded dependentObjects
            var folderScan = new Dictionary<string, XElement?>();
            var xmlFiles = zipArchive.Entries.Where(e => e.Name.EndsWith(".rpf"));

            foreach (var file in xmlFiles)
            {
                try
                {
                    using(var s = file.Open ())
                    {
                        XElement xml = XElement.Load(s);
                        // The scan is keyed by FullName, the same value held in fileNamesToImport,
                        // so the walk's ContainsKey lookup finds each requested entry.
                        folderScan.Add(file.FullName, xml);
                    }
                }
                catch(Exception)
                {
                    folderScan.Add(file.FullName, null);
                }
            }

            // Load dependencies using Dependency Load Order
            var filesToImport = new List<FileSystemMap>();
            foreach (var fileToImport in fileNamesToImport)
            {
                // A plain FileSystemFileManager is used only to turn each entry's FullName into a
                // bare file name for the results and the FileSystemMap.
                AddDependenciesFromFolderScan(new FileSystemFileManager(), folderScan, fileToImport, filesToImport, copyResults, false, ignoreDependencyLoads);
            }

            // Perform imports
            using (var context = ContextHelper.GetClientOpsContext(_operationalDatabaseConnection))
            {
                StorageDataContext? currentDataContextDestination = null;
                if(isSystemUser)
                {
                    currentDataContextDestination = new StorageDataContext(context);
                }
                else
                {
                    currentDataContextDestination = GetNewDestinationStorageContext(context, currentUser);
                }
                var securityCoreContext = new SecurityCoreContext(context);

                var errorsExist = false;

                foreach (FileSystemMap fileToImport in filesToImport)
                {
                    if (fileToImport.FSI != null)
                    {
                        var file = fileToImport.FSI;
                        if (errorsExist)
                        {
                            copyResults.Add(new FileImportResult()
                            {
                                FileID = file.ID,
                                VersionControlID = file.VersionControlID,
                                FileName = file.Name,
                                FileType = file.TypeName,
                                PhysicalFileName = fileToImport.PhysicalFilePath,
                                Success = false,
                                Message = Shared.PreviousImportWasUnsuccessfulImportCancelled,
                            });
                        }
                        else
                        {
                            var result = CopyFile(null,
                                                 currentDataContextDestination,
                                                 securityCoreContext,
                                                 file,
                                                 modifiedFileBehaviour,
                                                 previousFileBehaviour,
                                                 currentUser,
                                                 Shared.ImportedFromFileSourceVersion + " " + file.Version,
                                                 isSystemUser,
                                                 actionHander);
                            result.PhysicalFileName = fileToImport.PhysicalFilePath;

                            if (!result.Success)
                            {
                                errorsExist = true;
                            }
                            else
                            {
                                try
                                {
                                    //Check for attached files
                                    var attach = zipArchive.Entries.FirstOrDefault(e => e.Name.Equals(file.ID + ".rpa"));
                                    if(attach != null)
                                    {
                                        using (Stream attachmentStream = attach.Open())
                                        using (var ms = new MemoryStream())
                                        {
                                            attachmentStream.CopyTo(ms);
                                            currentDataContextDestination.StoreFileAttachment(file.ID, ms, true);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }


                                //Check for dependent files
                                if (file.Details != null)
                                {
                                    var attachmentIds = Deserializor.GetDependentAttachmentIds(file.Details);
                                    foreach(var id in attachmentIds)
                                    {
                                        var attach = zipArchive.Entries.FirstOrDefault(e => e.Name.Equals(id + ".rpa"));
                                        if(attach != null)
                                        {
                                            // A dependent attachment is read from the archive only
                                            // when the destination has none with that ID; a
                                            // failure here is not caught locally and ends the
                                            // whole import.
                                            if (!currentDataContextDestination.Attachments.Where(attach => attach.ID == id).Any())
                                            {
                                                //Add the dependent attachment
                                                using (Stream attachmentStream = attach.Open())
                                                using (var ms = new MemoryStream())
                                                {
                                                    attachmentStream.CopyTo(ms);
                                                    currentDataContextDestination.StoreFileAttachment(id, ms, true);
                                                }
                                            }
                                        }
                                    }
                                }


                                // Each successful file is submitted on its own, so earlier files
                                // remain after a later failure.
                                currentDataContextDestination.SubmitChanges();

                                //Add Audit
                                if (result.Copied && String.IsNullOrEmpty(_destinationAuditDatabaseConnection) == false)
                                {
                                    var auditItem = new AuditItemFileAccess(file, AuditItemFileAccessSubType.ImportFromFile)
                                    {
                                        UserName = currentUser,
                                        ServerName = Environment.MachineName
                                    };

                                    AddAuditItem(_destinationAuditDatabaseConnection, _operationalDatabaseConnection,auditItem);
                                }
                            }

                            copyResults.Add(result);
                        }
                    }
                }

            }

            return copyResults;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }

    }

    /// <summary>
    /// Method to overwrite a file in the system
    /// </summary>
    /// <returns>Results for file imports</returns>
    public List<FileImportResult> UpdateFilesWithDependencies(string currentUser, FileOutputWriter outputWriter, string relativePath, List<string> fileNamesToImport)
    {
        // Overwrites destination files from a folder: zips are not expanded, both existence
        // behaviours are forced to OverwriteDestinationCopy, the user is never treated as a system
        // user, and no action handler is passed, so SaveFile's data connector step does not run.
        try
        {
            var copyResults = new List<FileImportResult>();

            // If file system directory is required, check that it exists, and exit otherwise
            if(outputWriter.IsDirectoryCreationRequired && outputWriter.RelativeDirectoryExists(relativePath) == false)
            {
                throw PelneRexMiscellaneousException.DirectoryDoesNotExist(relativePath);
            }

            var folderScan = new Dictionary<string, XElement?>();
            var baseDirectory = outputWriter.CombineWithBase(relativePath);
            var xmlFiles = outputWriter.GetFiles(baseDirectory, ".rpf", false);

            //Setup datagetwithdependents
            if (fileNamesToImport == null)
            {
                // A null list imports every .rpf in the folder; otherwise only the named files and
                // their dependencies are resolved.
                fileNamesToImport = xmlFiles.Select(file => file.Name).ToList();
            }

            foreach (var file in xmlFiles)
            {
                try
                {
                    XElement? xml = null;
                    using (var s = outputWriter.OpenReadStream(file.FullName))
                    {
                        xml = XElement.Load(s);
                    }
                    folderScan.Add(outputWriter.Combine(baseDirectory, file.Name), xml);
                }
                catch(Exception)
                {
                    folderScan.Add(outputWriter.Combine(baseDirectory, file.Name), null);
                }
            }

            var filesToImport = new List<FileSystemMap>();
            foreach (var fileToImport in fileNamesToImport)
            {
                AddDependenciesFromFolderScan(outputWriter.FileManager, folderScan, outputWriter.Combine(baseDirectory, fileToImport), filesToImport, copyResults, false, false);
            }

            using (var context = ContextHelper.GetClientOpsContext(_operationalDatabaseConnection))
            {
                StorageDataContext? currentDataContextDestination = GetNewDestinationStorageContext(context, currentUser);
                var securityCoreContext = new SecurityCoreContext(context);

                var errorsExist = false;
                
                var attachmentFiles = outputWriter.GetFiles(baseDirectory, ".rpa", false);

                foreach (FileSystemMap fileToImport in filesToImport)
                {
                    if (fileToImport.FSI != null)
                    {
                        var file = fileToImport.FSI;
                        if(errorsExist)
                        {
                            copyResults.Add(new FileImportResult()
                            {
                                FileID = file.ID,
                                VersionControlID = file.VersionControlID,
                                FileName = file.Name,
                                FileType = file.TypeName,
                                PhysicalFileName = fileToImport.PhysicalFilePath,
                                Success = false,
                                Message = Shared.PreviousImportWasUnsuccessfulImportCancelled
                            });
                        }
                        else
                        {
                            // CopyFile still applies every folder permission check here, because
                            // isSystemUser is passed as false.
                            var result = CopyFile(null,
                                                 currentDataContextDestination,
                                                 securityCoreContext,
                                                 file,
                                                 ModifiedFileExistsBehavior.OverwriteDestinationCopy,
                                                 PreviousVersionFileExistsBehavior.OverwriteDestinationCopy,
                                                 currentUser,
                                                 Shared.ImportedFromFileSourceVersion + " " + file.Version,
                                                 false,
                                                 null);
                            result.PhysicalFileName = fileToImport.PhysicalFilePath;

                            if (!result.Success)
                            {
                                errorsExist = true;
                            }
                            else
                            {
                                try
                                {
                                    //Check for attached files
                                    var attach = attachmentFiles.FirstOrDefault(f => f.Name?.Equals(file.ID + ".rpa", StringComparison.InvariantCultureIgnoreCase) ?? false);
                                    if(attach != null)
                                    {
                                        using (Stream attachmentStream = outputWriter.OpenReadStream(attach.FullName))
                                        using (var ms = new MemoryStream())
                                        {
                                            attachmentStream.CopyTo(ms);
                                            currentDataContextDestination.StoreFileAttachment(file.ID, ms, true);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }


                                //Check for dependent files
                                if (file.Details != null)
                                {
                                    var attachmentIds = Deserializor.GetDependentAttachmentIds(file.Details);
                                    foreach(var id in attachmentIds)
                                    {
                                        var attach = attachmentFiles.FirstOrDefault(f => f.Name?.Equals(id + ".rpa", StringComparison.InvariantCultureIgnoreCase) ?? false);
                                        if(attach != null)
                                        {
                                            if (currentDataContextDestination.Attachments.Where(attach => attach.ID == id).Any() == false)
                                            {
                                                using (Stream attachmentStream = outputWriter.OpenReadStream(attach.FullName))
                                                using (var ms = new MemoryStream())
                                                {
                                                    attachmentStream.CopyTo(ms);
                                                    currentDataContextDestination.StoreFileAttachment(id, ms, true);
                                                }
                                            }
                                        }
                                    }
                                }
                                

                                currentDataContextDestination.SubmitChanges();

                                //Add Audit
                                if (result.Copied && String.IsNullOrEmpty(_destinationAuditDatabaseConnection) == false)
                                {
                                    var auditItem = new AuditItemFileAccess(file, AuditItemFileAccessSubType.ImportFromFile)
                                    {
                                        UserName = currentUser,
                                        ServerName = Environment.MachineName
                                    };

                                    AddAuditItem(_destinationAuditDatabaseConnection, _operationalDatabaseConnection,auditItem);
                                }
                            }

                            copyResults.Add(result);
                        }
                    }
                }
            }

            return copyResults;
        }
        catch(Exception e) 
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Builds a destination context that carries a user name; the ClientOpsContext stays owned by
    /// the caller's using block.
    /// </summary>
    private StorageDataContext GetNewDestinationStorageContext(ClientOpsContext context, string userName)
    {
        var dataContext = new StorageDataContext(context, userName);

        return dataContext;
    }

    /// <summary>
    /// Resolves one scanned file into filesToImport after its dependencies, depth first, so the
    /// list ends with every dependency before the files that need it; e.g. requesting A, which
    /// needs B, which needs C, adds C, then B, then A. Returns false, after adding a failure to
    /// results, when the file is missing from the scan, unparsable, not deserializable or has a
    /// dependency that cannot be resolved.
    /// </summary>
    private bool AddDependenciesFromFolderScan(IFileManager fileManager, Dictionary<string, XElement?> folderScan, string fileName, List<FileSystemMap> filesToImport, List<FileImportResult> results, bool isLoadDependendenciesDisabled, bool ignoreLoadOnAllDependencies)
    {
        try
        {
            // Only the bare name is used in results and stored in the FileSystemMap; the full path
            // stays the scan key.
            var physicalFileName = fileManager.GetFileName(fileName);
            //Check we have the file
            if (!folderScan.ContainsKey(fileName))
            {
                results.Add(new FileImportResult()
                {
                    FileName = fileName,
                    PhysicalFileName = physicalFileName,
                    Success = false,
                    Message = Shared.FileNotFound,
                });
                return false;
            }

            //Check the file is loaded and has XML
            var xml = folderScan[fileName];
            if (xml == null)
            {
                results.Add(new FileImportResult()
                {
                    FileName = fileName,
                    PhysicalFileName = physicalFileName,
                    Success = false,
                    Message = Shared.UnableToParseTheFile,
                });
                return false;
            }

            //Check we can deserialize into a fileStorageItem
            FileStorageItem? fileItem = null;
            try
            {
                var dataContractSerializer = new DataContractSerializer(typeof(FileStorageItem));
                // The FileStorageItem is the first child of the details element. Its
                // ThumbnailStream child is removed before DataContractSerializer reads it, so no
                // thumbnail is loaded on import, and the cached scan XML loses it too.
                var detailsXML = xml.Element("details").Elements().First();
                var thumbnail = detailsXML.Elements().FirstOrDefault(e => e.Name?.LocalName == "ThumbnailStream");
                thumbnail?.Remove();

                var stream = new StringReader(detailsXML.ToString());
                fileItem = (FileStorageItem?)dataContractSerializer.ReadObject(XmlReader.Create(stream))!;
                // Four type names are mapped before the item is used, e.g. 'Dataflow' and
                // 'Dataflow Template' both become 'Audience' and 'Journey' becomes 'Engagement
                // Whiteboard'; every other type is kept.
                if (fileItem.TypeName == "Dataflow Template" || fileItem.TypeName == "Dataflow")
                {
                    fileItem.TypeName = "Audience";
                }
                else if (fileItem.TypeName == "Cell List Template")
                {
                    fileItem.TypeName = "Cell List";
                }
                else if (fileItem.TypeName == "Journey Group")
                {
                    fileItem.TypeName = "Engagement Group";
                }
                else if (fileItem.TypeName == "Journey")
                {
                    fileItem.TypeName = "Engagement Whiteboard";
                }
            }
            catch (Exception e)
            {
                results.Add(new FileImportResult()
                {
                    FileName = fileName,
                    PhysicalFileName = physicalFileName,
                    Success = false,
                    Message = Shared.UnableToDeserializeFile + ", " + e.Message,
                });
                return false;
            }

            //check if we have already imported it into the filesToImport list
            if (filesToImport.Where(file => file.ID == fileItem.ID).Any())
            {
                // A file already in the list, matched by ID, succeeds at once without rechecking,
                // so a file reached both directly and as a dependency is added only once.
                return true;
            }

            //Try and load all the dependents
            var dependenciesLoaded = true;

            // isLoadDependendenciesDisabled comes from the parent's dependency entry and stops the
            // walk below this file only; ignoreLoadOnAllDependencies stops it for every file.
            if (!isLoadDependendenciesDisabled && !ignoreLoadOnAllDependencies)
            {
                foreach (var dep in fileItem.GetDependantObjectsIDs())
                {
                    //check if we have already imported it into the filesToImport list
                    //Skip import if we have found an file before
                    if (filesToImport.Where(file => file.ID == dep.ID).Any() == false)
                    {
                        // A dependency is found by comparing its ID with each scanned root's id
                        // attribute, not by file name; a root id that is not a GUID makes
                        // Guid.Parse throw, which the outer catch logs and rethrows.
                        var filePath = folderScan.Where(kvp => (kvp.Value?.Attribute("id")?.Value != null && Guid.Parse(kvp.Value.Attribute("id").Value) == dep.ID)).Select(kvp => kvp.Key).FirstOrDefault();
                        // A dependency missing from the folder fails the requesting file at once,
                        // with the dependency's name and type in the message.
                        if (String.IsNullOrEmpty(filePath))
                        {
                            results.Add(new FileImportResult()
                            {
                                FileName = fileName,
                                PhysicalFileName = physicalFileName,
                                Success = false,
                                Message = string.Format(Shared.UnableToFindDependentFileOfType,
                                                       dep.Name,
                                                       dep.Type),
                            });
                            return false;
                        }
                        // The dependency's own IsLoadDependenciesDisabled flag decides whether its
                        // dependencies are walked.
                        dependenciesLoaded = AddDependenciesFromFolderScan(fileManager, folderScan, filePath, filesToImport, results, dep.IsLoadDependenciesDisabled, ignoreLoadOnAllDependencies);
                        // On a failed dependency the loop stops and the file gets an
                        // UnableToLoadAllDependencies result, added after the dependency's own
                        // failure.
                        if (!dependenciesLoaded)
                        {
                            break;
                        }
                    }
                }
            }

            if (dependenciesLoaded)
            {
                // The file is added only after all its dependencies, which fixes the import order.
                filesToImport.Add(new FileSystemMap(fileItem, physicalFileName));
                return true;
            }

            results.Add(new FileImportResult()
            {
                FileName = fileName,
                PhysicalFileName = physicalFileName,
                Success = false,
                Message = Shared.UnableToLoadAllDependencies,
            });
            return false;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }


    /// <summary>
    /// Method to export a file with dependencies to a file location
    /// </summary>
    /// <returns>List of exported files</returns>
    public List<string> ExportFilesWithDependencies(FileOutputWriter outputWriter, string relativePath, List<Guid> storageIDs, string currentUser, bool zipFiles = false)
    {
        // Gathers file IDs from the requested IDs, where a folder ID expands to the latest,
        // non-deleted files in the folders it resolves to, exports each with its dependencies, and
        // zips the output when asked and more than one file was written.
        try
        {
            var exportedFiles = new List<string>();

            var baseDirectory = outputWriter.CombineWithBase(relativePath);

            // Default archive base name, replaced by the file or folder name when exactly one ID
            // was requested.
            var zipFileName = "NORTALIAFileArchive";
            using (var dataContextSource = new StorageDataContext(_operationalDatabaseConnection))
            {
                var fileIDsToExport = new List<Guid>();
                foreach(var storageID in storageIDs)
                {
                    // An ID that is not a folder is taken as a file ID without checking that it
                    // exists; its export runs in the per-file try below, where a failure is only
                    // logged.
                    var folder = dataContextSource.Folders.AsNoTracking().FirstOrDefault(fldr => fldr.ID == storageID);
                    if(folder == null)
                    {
                        if(storageIDs.Count == 1)
                        {
                            var fileName = dataContextSource.Files.Where(f => f.ID == storageID).Select(f =>f.Name).FirstOrDefault();
                            if(!string.IsNullOrWhiteSpace(fileName))
                            {
                                zipFileName = fileName;
                            }
                        }
                        if(fileIDsToExport.Contains(storageID) == false)
                        {
                            fileIDsToExport.Add(storageID);
                        }
                    }
                    else
                    {
                        if(storageIDs.Count == 1)
                        {
                            zipFileName = folder.Name;
                        }
                        // op_Folders_SelectSubFolderTable gives the folder IDs to search for this
                        // user; only latest, non-deleted files in those folders are exported, each
                        // ID once.
                        var allFolders = dataContextSource.op_Folders_SelectSubFolderTable(storageID, currentUser);

                        var relatedFileIDs = dataContextSource.Files.Where(fl => fl.IsLatest && !fl.IsDeleted && allFolders.Contains(fl.FolderID)).Select(fl =>fl.ID).ToList();
                        foreach(var relatedFileID in relatedFileIDs)
                        {
                            if(fileIDsToExport.Contains(relatedFileID) == false)
                            {
                                fileIDsToExport.Add(relatedFileID);
                            }
                        }
                    }
                }

                foreach(var fileID in fileIDsToExport)
                {
                    try
                    {
                        // Each file is exported in its own try, so one failure is logged and the
                        // rest go on. Names can repeat in exportedFiles when files share
                        // dependencies.
                        exportedFiles.AddRange(ExportFileDependencies(outputWriter, relativePath, dataContextSource, fileID, currentUser));
                    }
                    catch(Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }

            //This zips up the results so we can hand a file back to the API
            if(zipFiles == true && exportedFiles.Count > 1)
            {
                //First remove non NTFS characters
                var illegal = new[] { ":", "|", "=", "<", ">", "*", "\\", "/", "?" };
                // Characters that are not allowed in file names are stripped, e.g. 'Q1/Q2: Sales'
                // becomes 'Q1Q2 Sales'.
                foreach (var item in illegal)
                {
                    zipFileName = zipFileName.Replace(item, "");
                }

                // The archive name adds a timestamp running from the two-digit year down to
                // milliseconds, so repeated exports get distinct names unless they fall in the
                // same millisecond.
                var exportFilePath = outputWriter.Combine(baseDirectory, zipFileName + "_" + DateTime.Now.ToString("yyMMddHHmmssfff") + ".zip");
                using(var writeStream = outputWriter.OpenWriteStream(exportFilePath))
                using(var archive = new ZipArchive(writeStream, ZipArchiveMode.Create))
                {
                    foreach(var file in exportedFiles)
                    {
                        var filePath = outputWriter.Combine(baseDirectory, file);
                        // A name listed twice is zipped once: the first pass deletes the file, so
                        // FileExists is false the second time, unless that delete failed.
                        if(outputWriter.FileExists(filePath))
                        {
                            using(var readStream = outputWriter.OpenReadStream(filePath))
                            {
                                // The entry name comes from FileInfo on the combined path, so only
                                // the bare file name is stored in the archive.
                                var entry = archive.CreateEntry(new FileInfo(filePath).Name);
                                using(var writeZipStream = entry.Open())
                                {
                                    readStream.CopyTo(writeZipStream);
                                }
                            }
                            try
                            {
                                // A failed delete is ignored; the loose file then stays beside the
                                // archive.
                                outputWriter.DeleteFile(filePath);
                            }
                            catch(Exception)
                            {

                            }
                        }
                    }
                }
                // After zipping, the result holds only the archive's name; with one or no exported
                // file nothing is zipped and the names come back as written.
                exportedFiles = new List<string>() { System.IO.Path.GetFileName(exportFilePath) };
            }

            return exportedFiles;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }

    }


    /// <summary>
    /// COpy files from source data context to destination data context.
    /// Copies dependencies if file is read.
    /// </summary>
    public List<FileImportResult> CopyFilesWithDependencies(List<Guid> storageIDs, Guid destinationClientID, string currentUser, ModifiedFileExistsBehavior modifiedFileBehaviour, PreviousVersionFileExistsBehavior previousFileBehaviour, string clientName, IImportExportActionHandler actionHander)
    {
        // Copies to another client: IDs are expanded as in the export, folders to their latest
        // non-deleted files, then each file is copied with its dependencies into the destination
        // client's operational database.
        try
        {
            var results = new List<FileImportResult>();

            using (var dataContextSource = new StorageDataContext(_operationalDatabaseConnection))
            {
                var fileIDsToCopy = new List<Guid>();
                foreach(var storageID in storageIDs)
                {
                    // An ID that is not a folder is taken as a file ID; duplicates across folders
                    // and direct IDs are dropped so each file is copied once from here.
                    if(dataContextSource.Folders.Where(fldr => fldr.ID == storageID).Any() == false)
                    {
                        if(fileIDsToCopy.Contains(storageID) == false)
                        {
                            fileIDsToCopy.Add(storageID);
                        }
                    }
                    else
                    {
                        var allFolders = dataContextSource.op_Folders_SelectSubFolderTable(storageID, currentUser);

                        var fileIDs = dataContextSource.Files.Where(fl => fl.IsLatest && !fl.IsDeleted && allFolders.Contains(fl.FolderID)).Select(fl =>fl.ID).ToList();
                        foreach(var fileID in fileIDs)
                        {
                            if(fileIDsToCopy.Contains(fileID) == false)
                            {
                                fileIDsToCopy.Add(fileID);
                            }
                        }
                    }
                }

                //Get Destination Connection String
                var destinationCs = ClientAccessHelper.GetConnectionStrings(destinationClientID);
                // The destination's operational database receives the files and its audit database
                // the copy-from entries.
                var destinationOpsConnection = destinationCs.OperationDatabase;
                using (var context = ContextHelper.GetClientOpsContext(destinationOpsConnection))
                {
                    var currentDataContextDestination = GetNewDestinationStorageContext(context, currentUser);
                    var securityCoreContext = new SecurityCoreContext(context);

                    foreach(var fileID in fileIDsToCopy)
                    {
                        try
                        {
                            // Each file is copied in its own try, so a failure is logged and later
                            // files still run; results already added for the failed file stay in
                            // the list.
                            CopyFileDependencies(dataContextSource, currentDataContextDestination,  securityCoreContext, fileID, currentUser, results, modifiedFileBehaviour, previousFileBehaviour, clientName, destinationOpsConnection, destinationCs.AuditDatabase, actionHander);
                        }
                        catch(Exception e)
                        {
                            LoggerHelper.HandleException(e, "Business Error");
                        }
                    }
                }
            }

            return results;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }




    #region Export Methods

    /// <summary>
    /// Method to export a file with dependencies to a file location
    /// </summary>
    /// <returns>List of exported files</returns>
    public List<string> ExportFileDependencies(FileOutputWriter outputWriter, string relativePath, StorageDataContext dataContextSource, Guid fileID, string currentUser)
    {
        // Writes a file, everything it depends on and their attachments into the base directory,
        // and returns the names written, with dependencies ahead of the main file.
        try
        {
            var baseDirectory = outputWriter.CombineWithBase(relativePath);

            // GetFileWithDependencies gives the file, its Dependencies, any SeperateLoads to
            // export on their own, and a VersionLookup of IDs that UpdateDetailsXML applies before
            // each file is written.
            var fileWithDeps = dataContextSource.GetFileWithDependencies(fileID, currentUser);
            var exportedFiles = new List<string>();

            if (fileWithDeps.SeperateLoads != null && fileWithDeps.SeperateLoads.Any())
            {
                // Separate loads are exported through a full recursive call first, so their own
                // dependencies and attachments go out as well.
                foreach (var sep in fileWithDeps.SeperateLoads)
                {
                    exportedFiles.AddRange(ExportFileDependencies(outputWriter, relativePath, dataContextSource, sep.FileItem.ID, currentUser));
                }
            }
            //Check dashboard widgets
            if(fileWithDeps.FileItem?.TypeName == "Dashboard")
            {
                //Where there is a dependency
                var newDeps = new Dictionary<String, List<String>>()
                {
                    {
                        "PelneRex.Resonance.Analyze.ChartWidget",
                        new List<string>()
                        {
                            "aID",
                            "ctID",
                            "faID",
                            "fID"
                        }
                    },
                    {
                        "PelneRex.Resonance.SelectionRules.Execution.CountResultSeries",
                        new List<string>()
                        {
                            "fsID",
                        }
                    },
                };

                // Dashboards hold widgets whose referenced files are not in Dependencies. For each
                // listed widget type, its index is the ix of the typ element with that exact name,
                // the widgets are the obj elements whose tIx equals it, and each listed attribute
                // on a widget's p element that parses as a GUID is exported recursively. E.g. a
                // typ with ix '4' selects every obj with tIx '4', and a GUID in its p's fID
                // exports that file.
                foreach (var typ in newDeps)
                {
                    var typeIx = fileWithDeps.FileItem.Details?.Elements("typ").Where(e => e.Value == typ.Key).Select(e => e.Attribute("ix")?.Value).FirstOrDefault();
                    if (string.IsNullOrWhiteSpace(typeIx) == false)
                    {
                        //We found the type id
                        var objects = fileWithDeps.FileItem.Details?.Descendants("obj").Where(e => e.Attribute("tIx")?.Value == typeIx);
                        // objects is null only when Details is null, and the loop then runs over
                        // an empty array.
                        foreach (var obj in objects ?? [])
                        {
                            var p = obj.Element("p");
                            if (p != null)
                            {
                                foreach (var attribute in typ.Value)
                                {
                                    if (Guid.TryParse(p.Attribute(attribute)?.Value, out Guid fileIDForWidget))
                                    {
                                        exportedFiles.AddRange(ExportFileDependencies(outputWriter, relativePath, dataContextSource, fileIDForWidget, currentUser));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            foreach (var dependency in fileWithDeps.Dependencies)
            {
                // The lookup is applied to the dependency's Details in memory before ExportFile
                // serializes it, so the written XML uses the remapped IDs.
                UpdateDetailsXML(dependency, fileWithDeps.VersionLookup);

                //Export Main File
                exportedFiles.Add(ExportFile(outputWriter, dataContextSource, dependency, baseDirectory));

                // Every exported file gets an export audit entry for this client, even when the
                // audit connection is null or empty; AddAuditItem only logs a failure.
                AuditItemFileAccess auditItem = new AuditItemFileAccess(dependency, AuditItemFileAccessSubType.ExportToFile)
                {
                    UserName = currentUser,
                    ServerName = Environment.MachineName
                };
                AddAuditItem(_destinationAuditDatabaseConnection, _operationalDatabaseConnection, auditItem);

                //Check and export attachments
                var attachmentFile = ExportFileAttachment(outputWriter, dependency, dataContextSource, baseDirectory);
                // ExportFileAttachment writes the dependency's own attachment only when its
                // AttachmentState is AttachmentNotLoaded and returns null otherwise, so nothing is
                // added then.
                if (!string.IsNullOrEmpty(attachmentFile))
                {
                    exportedFiles.Add(attachmentFile);
                }

                //Check for dependent files
                if(dependency.Details != null)
                {
                    var attachmentIds = Deserializor.GetDependentAttachmentIds(dependency.Details);
                    foreach(var id in attachmentIds)
                    {
                        // Dependent attachments are written as '<id>.rpa' and skipped when that
                        // name is already in this call's list; a name written by another call is
                        // not seen, so a shared attachment may be written again and overwrite the
                        // same file.
                        var attachmentFileName = string.Format("{0}.rpa", id.ToString());
                        var attachmentPath = outputWriter.Combine(baseDirectory, attachmentFileName);
                        //Only export those not exported already
                        if(!exportedFiles.Contains(attachmentFileName))
                        {
                            var attachment = dataContextSource.Attachments.Where(attach => attach.ID == id).FirstOrDefault();
                            if (attachment != null)
                            {
                                // The stored bytes are copied into a MemoryStream and written
                                // through the stream overload of ExportFileAttachment, which
                                // rewinds the stream first.
                                using(var msForAttachementFile = new MemoryStream(attachment.FileAttachment.ToArray()))
                                {
                                    ExportFileAttachment(outputWriter, msForAttachementFile, attachmentPath);
                                    exportedFiles.Add(attachmentFileName);
                                }
                            }
                        }
                    }
                }


            }

            //Export Main File
            UpdateDetailsXML(fileWithDeps.FileItem, fileWithDeps.VersionLookup);
            // The main file is written last, after every file it needs, with its own audit entry
            // and attachments handled the same way as the dependencies.
            exportedFiles.Add(ExportFile(outputWriter, dataContextSource, fileWithDeps.FileItem, baseDirectory));

            var auditItemToo = new AuditItemFileAccess(fileWithDeps.FileItem, AuditItemFileAccessSubType.ExportToFile)
                    {
                        UserName = currentUser
                    };
            AddAuditItem(_destinationAuditDatabaseConnection, _operationalDatabaseConnection, auditItemToo);

            //Check and export attachments
            var attachmentFileToo = ExportFileAttachment(outputWriter, fileWithDeps.FileItem, dataContextSource, baseDirectory);
            if (!string.IsNullOrEmpty(attachmentFileToo))
            {
                exportedFiles.Add(attachmentFileToo);
            }

            //Check for dependent files
            if(fileWithDeps.FileItem.Details != null)
            {
                var attachmentIds = Deserializor.GetDependentAttachmentIds(fileWithDeps.FileItem.Details);
                foreach(var id in attachmentIds)
                {
                    var attachmentFileName = string.Format("{0}.rpa", id.ToString());
                    var attachmentPath = outputWriter.Combine(baseDirectory, attachmentFileName);
                    //Only export those not exported already
                    if(!exportedFiles.Contains(attachmentFileName))
                    {
                        var attachment = dataContextSource.Attachments.Where(attach => attach.ID == id).FirstOrDefault();
                        if (attachment != null)
                        {
                            using(var msForAttachementFile = new MemoryStream(attachment.FileAttachment.ToArray()))
                            {
                                ExportFileAttachment(outputWriter, msForAttachementFile, attachmentPath);
                                exportedFiles.Add(attachmentFileName);
                            }
                        }
                    }
                }
            }

            return exportedFiles;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Method to export a single file to an xml file with no link to database file
    /// </summary>
    /// <returns>The location of the file export (name)</returns>
    [Localizable(false)]
    public static string ExportFile(FileOutputWriter outputWriter, StorageDataContext dataContextSource, FileStorageItem file, string exportDirectory, Guid? folderID = null, bool addFullFolderDetails = true)
    {
        // Builds a root element with the file's id, version control ID, name and type, a folder
        // element, and a details element holding the DataContractSerializer output;
        // AddDependenciesFromFolderScan and DeploymentFileImporter later read the first child of
        // details and the folder id back from this layout.
        try
        {
            var nortaliaFile = new XElement("nortaliaFile");
            nortaliaFile.SetAttributeValue("id", file.ID);
            nortaliaFile.SetAttributeValue("versionControlID", file.VersionControlID);
            nortaliaFile.SetAttributeValue("name", file.Name);
            nortaliaFile.SetAttributeValue("type", file.TypeName);

            var folder = new XElement("folder");

            // An explicit folderID wins over the file's ParentFolder; with neither, an empty
            // folder element is still written and isAdmin is left out.
            if (file.ParentFolder != null || folderID.HasValue)
            {
                if (folderID.HasValue == false)
                {
                    folderID = file.ParentFolder?.ID;
                }

                // isAdmin is written as 'True' only when the folder is the administration folder,
                // and 'False' otherwise.
                nortaliaFile.SetAttributeValue("isAdmin", (folderID == CollectionPersistence.AdministrationFolderID).ToString());

                if (addFullFolderDetails)
                {
                    // With full details the folder's storage item is loaded and its chain walked
                    // upward; a null item leaves the folder element empty.
                    FolderStorageItem? folderStorageItem = dataContextSource.GetFolderItem(dataContextSource.GetFolder(folderID.Value));


                    FolderStorageItem? curFolderstorageItem = folderStorageItem;
                    if (curFolderstorageItem != null)
                    {
                        folder.SetAttributeValue("id", curFolderstorageItem.ID.ToString());
                        folder.SetAttributeValue("folderName", curFolderstorageItem.Name);

                        // Each step wraps the element built so far in its parent, so the written
                        // XML nests from the topmost folder down to the file's own folder; e.g.
                        // Root > Sub gives a Root folder element holding a Sub folder element.
                        while (curFolderstorageItem.ParentFolder != null)
                        {
                            curFolderstorageItem = curFolderstorageItem.ParentFolder;
                            var parentFolder = new XElement("folder");
                            parentFolder.SetAttributeValue("id", curFolderstorageItem.ID.ToString());
                            parentFolder.SetAttributeValue("folderName", curFolderstorageItem.Name);
                            parentFolder.Add(folder);
                            folder = parentFolder;
                        }
                    }
                }
                else
                {
                    // Without full details only the folder's ID is written, with no name and no
                    // parents.
                    folder.SetAttributeValue("id", folderID.Value.ToString());
                }
            }
            nortaliaFile.Add(folder);

            //Convert to xml string and save
            var serializer = new DataContractSerializer(typeof(FileStorageItem));
            string detailsXML;

            using (var memoryStream = new MemoryStream())
            {
                // The serializer writes to a MemoryStream, and the bytes are decoded as UTF-8 and
                // parsed back into an element so they can be nested under details.
                serializer.WriteObject(memoryStream, file);
                detailsXML = Encoding.UTF8.GetString(memoryStream.ToArray());
            }

            nortaliaFile.Add(new XElement("details", XElement.Parse(detailsXML)));

            //First remove non NTFS characters
            var illegal = new[] { ":", "|", "=", "<", ">", "*", "\\", "/", "?" };
            // The name is cleaned like the zip name and cut to 50 characters; the ID suffix keeps
            // names apart, e.g. 'Q1: Sales' becomes 'Q1 Sales_<id>.rpf'.
            var fileName = file.Name;
            foreach (var item in illegal)
            {
                fileName = fileName.Replace(item, "");
            }

            //Cut filename to 50 chars max
            if (fileName.Length > 50)
            {
                fileName = fileName.Substring(0, 50);
            }

            var path = string.Format("{0}_{1}.rpf", fileName, file.ID);

            if(folderID != null && folderID == CollectionPersistence.AdministrationFolderID)
            {
                // Files in the administration folder are written as 'Configuration_<type>.rpf'
                // instead, so a second administration file of the same type in the same directory
                // replaces the first.
                path = "Configuration_" + file.TypeName + ".rpf";
            }

            using (var fileStream = outputWriter.OpenWriteStream(outputWriter.Combine(exportDirectory, path)))
            {
                nortaliaFile.Save(fileStream);
                fileStream.Close();

                // Only the relative name is returned; callers combine it with the directory again
                // when zipping.
                return path;
            }
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }



    /// <summary>
    /// Method to export a single config item to an xml file with no link to database file
    /// </summary>
    /// <returns>The output collection file name</returns>
    [Localizable(false)]
    public string ExportConfigurationItem(FileOutputWriter outputWriter, string relativePath, Type collectionType, Guid collectionItemID, string currentUser)
    {
        // Exports one configuration item with every configuration item and stored file it depends
        // on. One written file is returned as it is, several are zipped, and none means the
        // collection or item was not found, which throws.
        try
        {
            using (var dataContextSource = new StorageDataContext(_operationalDatabaseConnection))
            {
                var baseDirectory = outputWriter.CombineWithBase(relativePath);

                var collectionExportResult = new CollectionExportResult();

                var files = new List<string>();
                // The cache keeps each collection loaded once across the recursive calls, keyed by
                // collection type.
                var collectionsCache = new Dictionary<Type, ISerializationCollection>();

                var collectionName = ExportConfigurationItem(files, collectionsCache, dataContextSource, outputWriter, relativePath, collectionType, collectionItemID, currentUser);

                if (files.Count > 1)
                {
                    // The zip is named from the item's cleaned name, its ID and a timestamp; the
                    // loose files are deleted after being zipped, with delete failures ignored.
                    string fileName = collectionName + "_" + collectionItemID;

                    string exportFilePath = outputWriter.Combine(baseDirectory, fileName + "_" + DateTime.Now.ToString("yyMMddHHmmssfff") + ".zip");
                    using (var writeStream = outputWriter.OpenWriteStream(exportFilePath))
                    using (var archive = new ZipArchive(writeStream, ZipArchiveMode.Create))
                    {
                        foreach (var file in files)
                        {
                            var filePath = outputWriter.Combine(baseDirectory, file);
                            if (outputWriter.FileExists(filePath))
                            {
                                using (var readStream = outputWriter.OpenReadStream(filePath))
                                {
                                    var entry = archive.CreateEntry(new FileInfo(filePath).Name);
                                    using (var writeZipStream = entry.Open())
                                    {
                                        readStream.CopyTo(writeZipStream);
                                    }
                                }
                                try
                                {
                                    outputWriter.DeleteFile(filePath);
                                }
                                catch(Exception)
                                {

                                }
                            }
                        }
                    }
                    return Path.GetFileName(exportFilePath);
                }
                else if (files.Count == 1)
                {
                    return files[0];
                }

                // Reached when the private export wrote nothing because the collection did not
                // load or held no item with that ID; the exception is logged and rethrown like any
                // other.
                throw new Exception($"Could not find {collectionType.Name} with ID: {collectionItemID}");
            }
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }



    /// <summary>
    /// Method to export a config item
    /// </summary>
    /// <returns>The output collection file name</returns>
    private string ExportConfigurationItem(List<string> files, Dictionary<Type, ISerializationCollection> serializationCollections, StorageDataContext dataContextSource, 
            FileOutputWriter outputWriter, string relativePath, Type collectionType, Guid collectionItemID, string currentUser)
    {
        // Writes one item as '<cleaned name>_<id>.rpc', records it in files, then recurses into
        // the config items and stored files it depends on; files doubles as the set of items
        // already visited.
        try
        {

            ISerializationCollection? collection = null;
            if (serializationCollections.ContainsKey(collectionType))
            {
                collection = serializationCollections[collectionType];
            }
            else
            {
                // Collections are looked up by assembly-qualified name; a collection that fails to
                // load is not cached, so it is tried again on the next call for that type.
                collection = CollectionPersistence.GetObjectCollection(_operationalDatabaseConnection, collectionType.AssemblyQualifiedName);
                if (collection != null)
                {
                    serializationCollections.Add(collectionType, collection);
                }
            }

            // A missing collection or item returns an empty name and writes nothing; the public
            // overload then throws only if no other file was written.
            if(collection == null)
            {
                return string.Empty;
            }
            ISerializationCollectionItem? obj = collection.Objects.FirstOrDefault(o => o.ID == collectionItemID);

            if (obj == null)
            {
                return string.Empty;
            }


            //First remove non NTFS characters
            var illegal = new[] { ":", "|", "=", "<", ">", "*", "\\", "/", "?", "£", "$", "%", "^", "&", "!", "\"", " "};
            // This list also strips spaces and several symbols, e.g. 'Main Config!' becomes
            // 'MainConfig'.
            string fileName = obj.Name;
            foreach (var item in illegal)
            {
                fileName = fileName.Replace(item, "");
            }

            var path = string.Format("{0}_{1}.rpc", fileName, obj.ID.ToString());
            // An item already written in this export returns at once, which also stops cycles
            // between config items that refer to each other.
            if (files.Contains(path))
            {
                return fileName;
            }

            
            var baseDirectory = outputWriter.CombineWithBase(relativePath);


            var collectionExportResult = new CollectionExportResult();

            //Create main XML Doc with collection instruction
            var xml = new XElement("nortaliaFile");
            xml.SetAttributeValue("id", obj.ID);
            xml.SetAttributeValue("versionControlID", obj.VersionControlID);
            xml.SetAttributeValue("name", obj.Name);
            xml.SetAttributeValue("type", obj.TypeName);
            // collectionType records the type's full name and the assembly's simple name, which
            // the folder import hands to CollectionPersistence.GetObjectCollection to find the
            // collection again.
            xml.SetAttributeValue("collectionType", collectionType.FullName + ", " + collectionType.Assembly.GetName()!.Name);

            //Get the obj Xml
            var objXml = obj.GetXML(
                                     new Dictionary<string, object>()
                                     {
                                         { "SetDynamicObjects", true }
                                     });
            // The item's XML becomes the root's child; the folder import looks for it under the
            // name obj.
            xml.Add(objXml);

            //Save File
            using (var fileStream = outputWriter.OpenWriteStream(System.IO.Path.Combine(baseDirectory, path)))
            {
                xml.Save(fileStream);
                fileStream.Close();
                // The name is recorded before recursing, so a dependency that leads back here
                // stops at the check above.
                files.Add(path);

                // Config dependencies may belong to other collection types; they share the same
                // cache and files list.
                var list = obj.GetConfigCollectionDependencies();
                foreach (var x in list)
                {
                    ExportConfigurationItem(files, serializationCollections, dataContextSource, outputWriter, relativePath, x.CollectionType, x.Item.ID, currentUser);
                }

                var itemList = new List<DynamicDependendObject>();
                obj.GetDynamicDependantObjects(itemList, true);
                if (itemList.Count > 0)
                {
                    foreach (var depObj in itemList)
                    {
                        // Stored files the item refers to are exported with their own dependencies
                        // and attachments, and their names are added to files once each.
                        var exportedFiles = ExportFileDependencies(outputWriter, relativePath, dataContextSource, depObj.SerializorObject.ID, currentUser);
                        foreach (var file in exportedFiles)
                        {
                            if (!files.Contains(file))
                            {
                                files.Add(file);
                            }
                        }
                    }
                }

                return fileName;
            }
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Method to export a files attachment
    /// </summary>
    /// <returns>Null if not required</returns>
    private string? ExportFileAttachment(FileOutputWriter outputWriter, FileStorageItem file, StorageDataContext dataContextSource, string exportDirectory)
    {
        try
        {
            //If the file is selected and attachment is not loaded
            if(file.AttachmentState == AttachmentLoadState.AttachmentNotLoaded)
            {
                //Export file through the output writer
                var fileName = string.Format("{0}.rpa", file.ID);
                var attachmentPath = outputWriter.Combine(exportDirectory, fileName);
                using(var writeStream = outputWriter.OpenWriteStream(attachmentPath))
                {
                    writeStream.Write(dataContextSource.RetreiveFileAttachment(file.ID));
                }
                return fileName;
            }
            return null;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    private void ExportFileAttachment(FileOutputWriter outputWriter, MemoryStream attachmentStream, string attachmentPath)
    {
        try
        {
            using(var writeStream = outputWriter.OpenWriteStream(attachmentPath))
            {
                // Rewinding lets a stream that was just written be copied from its start rather
                // than from its end.
                attachmentStream.Position = 0;
                attachmentStream.CopyTo(writeStream);
                writeStream.Close();
            }
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }
    private void CopyFileDependencies(
        StorageDataContext dataContextSource, 
        StorageDataContext dataContextDestination, 
        SecurityCoreContext dataContextSecurityDestination, 
        Guid fileID, 
        string currentUser, 
        List<FileImportResult> results, 
        ModifiedFileExistsBehavior modifiedFileBehaviour, 
        PreviousVersionFileExistsBehavior previousFileBehaviour, 
        string clientName, 
        string destinationOpsConnection, 
        string? destinationAuditConnection,
        IImportExportActionHandler actionHander)
    {
        // Copies one file to another client in this order: its separate loads, each recursively,
        // then its dependencies one by one, then the file itself, submitting after each success.
        // The first failed dependency cancels the remaining dependencies and the main file, each
        // reported with a cancelled result.
        try
        {
            //Get the file and dependencies
            var fileWithDeps = dataContextSource.GetFileWithDependencies(fileID, currentUser);
            
            if (fileWithDeps.SeperateLoads != null && fileWithDeps.SeperateLoads.Any())
            {
                foreach (var sep in fileWithDeps.SeperateLoads)
                {
                    CopyFileDependencies(dataContextSource, dataContextDestination, dataContextSecurityDestination, sep.FileItem.ID, currentUser, results, modifiedFileBehaviour, previousFileBehaviour, clientName, destinationOpsConnection, destinationAuditConnection, actionHander);
                }
            }

            // errorsExist is local, so a failure inside a separate load does not stop this file's
            // own dependencies or the file itself.
            var errorsExist = false;
            foreach (var dependency in fileWithDeps.Dependencies)
            {
                if (errorsExist)
                {
                    results.Add(new FileImportResult()
                    {
                        FileID = dependency.ID,
                        VersionControlID = dependency.VersionControlID,
                        FileName = dependency.Name,
                        FileType = dependency.TypeName,
                        Success = false,
                        Message = Shared.PreviousCopyWasUnsuccessfulCopyCancelled
                    });

                }
                else
                {
                    UpdateDetailsXML(dependency, fileWithDeps.VersionLookup);
                    // The source context is passed, so SaveFile also copies attachments from it.
                    // The comment names the client and source version, e.g. client 'A' at version
                    // 4 gives "Copied from client 'A', source version v4".
                    var result = CopyFile(dataContextSource, dataContextDestination, dataContextSecurityDestination, dependency, modifiedFileBehaviour, previousFileBehaviour, currentUser, string.Format("Copied from client '{0}', source version v{1}", clientName, dependency.Version), false, actionHander);
                    if (!result.Success)
                    {
                        errorsExist = true;
                    }
                    else
                    {
                        // Save Dependency
                        dataContextDestination.SubmitChanges();


                        if (result.Copied)
                        {
                            // Two audit entries per copied file: copy-to in this client's audit
                            // database, about the source file, and copy-from in the destination's,
                            // carrying the new file's ID and name from the result.
                            var copyTo = new AuditItemFileAccess(dependency, AuditItemFileAccessSubType.CopyToAnotherClient)
                            {
                                UserName = currentUser,
                                ServerName = Environment.MachineName,
                            };
                            AddAuditItem(_destinationAuditDatabaseConnection, _operationalDatabaseConnection, copyTo);

                            var copyFrom = new AuditItemFileAccess(dependency, AuditItemFileAccessSubType.CopyFromAnotherClient)
                            {
                                ObjectID = result.FileID,
                                ObjectName = result.FileName,
                                UserName = currentUser,
                                ServerName = Environment.MachineName
                            };
                            AddAuditItem(destinationAuditConnection, destinationOpsConnection, copyFrom);
                        }
                    }

                    results.Add(result);

                }
            }
            
            if (errorsExist)
            {
                // A failed dependency adds one extra result for the main file saying the copy was
                // cancelled; the main file is not attempted.
                results.Add(new FileImportResult()
                {
                    FileID = fileWithDeps.FileItem.ID,
                    VersionControlID = fileWithDeps.FileItem.VersionControlID,
                    FileName = fileWithDeps.FileItem.Name,
                    FileType = fileWithDeps.FileItem.TypeName,
                    Success = false,
                    Message = Shared.CopyOfDependencyWasUnsuccessfulCopyCancelled
                });

            }
            else
            {
                UpdateDetailsXML(fileWithDeps.FileItem, fileWithDeps.VersionLookup);
                var result = CopyFile(dataContextSource, dataContextDestination, dataContextSecurityDestination, fileWithDeps.FileItem, modifiedFileBehaviour, previousFileBehaviour, currentUser, string.Format("Copied from client '{0}', source version v{1}", clientName, fileWithDeps.FileItem.Version), false, actionHander);

                if (result.Success)
                {
                    dataContextDestination.SubmitChanges();

                    if (result.Copied)
                    {
                        var copyTo = new AuditItemFileAccess(fileWithDeps.FileItem, AuditItemFileAccessSubType.CopyToAnotherClient)
                        {
                            UserName = currentUser,
                            ServerName = Environment.MachineName
                        };
                        AddAuditItem(_destinationAuditDatabaseConnection, _operationalDatabaseConnection, copyTo);

                        var copyFrom = new AuditItemFileAccess(fileWithDeps.FileItem, AuditItemFileAccessSubType.CopyFromAnotherClient)
                        {
                            UserName = currentUser,
                            ObjectID = result.FileID,
                            ObjectName = result.FileName,
                            ServerName = Environment.MachineName
                        };
                        AddAuditItem(destinationAuditConnection, destinationOpsConnection, copyFrom);
                    }
                    
                }

                results.Add(result);

            }
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }


    private void AddAuditItem(string? loggingDatabaseConnection, string operationalDatabaseConnection, IAuditItem auditItem)
    {
        // Pairs the audit and operational connections for AuditItemHelper. Any failure is logged
        // and swallowed, so auditing never fails the import, export or copy that called it.
        try
        {
            ConnectionStrings cs = new ConnectionStrings()
            {
                AuditDatabase = loggingDatabaseConnection,
                OperationDatabase = operationalDatabaseConnection,
            };

            AuditItemHelper.AddAuditItem(cs, auditItem);
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
        }
    }

    private FileImportResult CopyConfigurationFile(StorageDataContext dataContextSource, StorageDataContext dataContextDestination, FileStorageItem file, ModifiedFileExistsBehavior modifiedFileBehaviour, PreviousVersionFileExistsBehavior previousFileBehaviour, string currentUser, string comment)
    {
        // Resolves one file against the destination much like CopyFile, but without permission
        // checks, with an extra check for a same-named file in the administration folder, and
        // always calling SaveFile without an action handler.
        try
        {

            var fileResult = new FileImportResult()
            {
                FileID = file.ID,
                VersionControlID = file.VersionControlID,
                FileName = file.Name,
                FileType = file.TypeName,
            };

            //What File Do we are copying? Targeting Latest File. HOw to handle config item type files, they do not have folders only versions of the same file.
            var fileToImportTo = dataContextDestination.GetLatest(file.ID);
            // The branch lookup runs only when nothing was found by ID; deleted matches from
            // either lookup are treated as absent below.
            var fileToImportToBranched = fileToImportTo == null ? dataContextDestination.GetLatestOnVersionControlID(file.VersionControlID, false, false) : null;
            if (fileToImportTo != null && fileToImportTo.IsDeleted)
            {
                //If a user has deleted the file on the IDP we do not want to stop the user from importing the same file again so we act as if the file does not exist
                fileToImportTo = null;
            }
            if (fileToImportToBranched != null && fileToImportToBranched.IsDeleted)
            {
                //If a user has deleted the file on the IDP we do not want to stop the user from importing the same file again so we act as if the file does not exist
                fileToImportToBranched = null;
            }


            //Main Cases
            // 1. Exact Match -> respond with already there
            // 2. There is no file -> add file use
            // 3. There is an existing "Matching file" -> use flag to overwrite or not
            // 4. There is an existing "older" version -> use flag to overwrite or not
            // 5. There is existing "newer" version -> use flag to overwrite or not

            // CASE 1
            if (fileToImportTo != null
                && fileToImportTo.ID == file.ID)
            {
                // Same version present and live: reported as successful with nothing written. A
                // deleted copy was cleared above, so it goes on to the later checks instead.
                fileResult.Message = string.Format(Shared.SameVersionOfFileAlreadyExistsAtTheDestination,
                                                  file.TypeName,
                                                  file.Name);
                fileResult.Success = true;
                return fileResult;
            }

            // More in depth checking
            if (fileToImportTo != null)
            {
                //CASE 3, 5
                switch (modifiedFileBehaviour)
                {
                    case ModifiedFileExistsBehavior.CancelCopy:
                        fileResult.Message = string.Format(Shared.ModifedVersionOfFileExistsInDestinationFileSystemImportCancelled,
                                                  file.Name);
                        fileResult.Success = false;
                        return fileResult;

                    case ModifiedFileExistsBehavior.OverwriteDestinationCopy:
                        fileResult.Message = string.Format(Shared.ModifedVersionOfFileExistsInDestinationFileSystemAndWillBeOverwritten,
                                                  file.Name);
                        break;

                    case ModifiedFileExistsBehavior.UseDestinationCopy:
                        fileResult.Message =
                            string.Format(Shared.ModifedVersionOfFileExistsInDestinationFileSystemDestinationCopyWillBeUsed,
                                          file.Name);
                        fileResult.Success = true;
                        fileResult.IsUsingDestinationCopy = true;
                        fileResult.DestinationCopyModifiedBy = fileToImportTo.ModifiedBy;
                        fileResult.DestinationCopyModifiedDate = fileToImportTo.DateModified;
                        return fileResult;
                }

                // Overwriting saves with updateID true, so the new version gets a fresh ID, in the
                // existing file's folder; the message set in the switch is kept.
                SaveFile(dataContextSource, dataContextDestination, file, fileToImportTo, fileToImportTo.FolderID, true, currentUser, comment, null);
                fileResult.Success = true;
                return fileResult;

            }
            //check branch latest version but with matching version control ID
            if (fileToImportToBranched != null)
            {
                File? fileToImportToBranchedMeta = null;
                // A branch counts as older when the source also holds the branch's latest ID; with
                // no source context it is always treated as modified.
                if (dataContextSource != null)
                {
                    fileToImportToBranchedMeta = dataContextSource.GetFile(fileToImportToBranched.ID);
                }

                if (fileToImportToBranchedMeta == null)
                {

                    //CASE 3, 5
                    switch (modifiedFileBehaviour)
                    {
                        case ModifiedFileExistsBehavior.CancelCopy:
                            fileResult.Message = string.Format(Shared.BranchedVersionOfFile0ExistsInDestinationFileSystemImportCancelled,
                                                      file.Name);
                            fileResult.Success = false;
                            return fileResult;

                        case ModifiedFileExistsBehavior.OverwriteDestinationCopy:
                            fileResult.Message = string.Format(Shared.BranchedVersionOfFileExistsInDestinationFileSystemAndWillBeOverwritten,
                                                      file.Name);
                            break;

                        case ModifiedFileExistsBehavior.UseDestinationCopy:
                            fileResult.Message =
                                string.Format(Shared.BranchedVersionOfFileExistsInDestinationFileSystemDestinationCopyWillBeUsed,
                                              file.Name);
                            fileResult.Success = true;
                            fileResult.IsUsingDestinationCopy = true;
                            fileResult.DestinationCopyModifiedBy = fileToImportToBranched.ModifiedBy;
                            fileResult.DestinationCopyModifiedDate = fileToImportToBranched.DateModified;
                            return fileResult;
                    }

                    SaveFile(dataContextSource, dataContextDestination, file, fileToImportToBranched, fileToImportToBranched.FolderID, true, currentUser, comment, null);
                    fileResult.Success = true;
                    return fileResult;

                }
                else
                {
                    //CASE 4
                    switch (previousFileBehaviour)
                    {
                        case PreviousVersionFileExistsBehavior.CancelCopy:
                            fileResult.Message = string.Format(Shared.AnOlderVersionOfFile0ExistsInDestinationFileSystemImportCancelled,
                                file.Name);
                            fileResult.Success = false;
                            return fileResult;

                        case PreviousVersionFileExistsBehavior.OverwriteDestinationCopy:
                            fileResult.Message = string.Format(Shared.AnOlderVersionOfFile0ExistsInDestinationFileSystemAndWillBeOverwritten,
                                file.Name);
                            break;
                    }

                    // On the older-version path the message SaveFile returns replaces the one set
                    // in the switch.
                    fileResult.Message = SaveFile(dataContextSource, dataContextDestination, file,
                                           fileToImportToBranched, fileToImportToBranched.FolderID,
                                           false, currentUser, comment, null);
                    fileResult.Success = true;
                    return fileResult;
                }
            }


            //Check Name Existance in the admin folder
            Guid existenceOfParentID;
            // Files with no match by ID or version chain are checked by name and type in the
            // administration folder; a same-or-newer DateModified there counts as a modified copy,
            // an older one as a previous version.
            if (dataContextDestination.FileExists(CollectionPersistence.AdministrationFolderID, file.Name, file.TypeName, out existenceOfParentID))
            {
                //Find file
                File? fileInAdminFolder = dataContextDestination.GetLatest(existenceOfParentID);
                if (fileInAdminFolder!=null && fileInAdminFolder.DateModified >= file.DateModified)
                {

                    //CASE 5
                    switch (modifiedFileBehaviour)
                    {
                        case ModifiedFileExistsBehavior.CancelCopy:
                            fileResult.Message = string.Format(Shared.NewerConfigurationFileExistsInDestinationFileSystemImportCancelled,
                                                      file.Name);
                            fileResult.Success = false;
                            return fileResult;

                        case ModifiedFileExistsBehavior.OverwriteDestinationCopy:
                            fileResult.Message = string.Format(Shared.NewerConfigurationFileExistsInDestinationFileSystemAndWillBeOverwritten,
                                                      file.Name);
                            break;

                        case ModifiedFileExistsBehavior.UseDestinationCopy:
                            fileResult.Message =
                                string.Format(Shared.NewerConfigurationFileExistsInDestinationFileSystemDestinationCopyWillBeUsed,
                                              file.Name);
                            fileResult.Success = true;
                            fileResult.IsUsingDestinationCopy = true;
                            fileResult.DestinationCopyModifiedBy = fileInAdminFolder.ModifiedBy;
                            fileResult.DestinationCopyModifiedDate = fileInAdminFolder.DateModified;
                            return fileResult;
                    }

                    // Taking over the administration file's VersionControlID makes the saved file
                    // a new version on that file's chain rather than a separate file.
                    file.VersionControlID = fileInAdminFolder.VersionControlID;
                    SaveFile(dataContextSource, dataContextDestination, file, fileInAdminFolder,
                                            CollectionPersistence.AdministrationFolderID, false, currentUser,
                                            comment, null);
                    fileResult.Success = true;
                    return fileResult;

                }
                if (fileInAdminFolder != null)
                {

                    //CASE 4
                    switch (previousFileBehaviour)
                    {
                        case PreviousVersionFileExistsBehavior.CancelCopy:
                            fileResult.Message = string.Format(Shared.OlderConfigurationFileExistsInDestinationFileSystemImportCancelled,
                                      file.Name);
                            fileResult.Success = false;
                            return fileResult;

                        case PreviousVersionFileExistsBehavior.OverwriteDestinationCopy:
                            fileResult.Message = string.Format(Shared.OlderConfigurationFileExistsInDestinationFileSystemAndWillBeOverwritten,
                                      file.Name);
                            break;
                    }

                    file.VersionControlID = fileInAdminFolder.VersionControlID;
                    fileResult.Message = SaveFile(dataContextSource, dataContextDestination, file, fileInAdminFolder,
                                    CollectionPersistence.AdministrationFolderID, false, currentUser,
                                    comment, null);
                    fileResult.Success = true;
                    return fileResult;
                }
            }

            

            //If File Not found create directory tree
            var folderID = Guid.Empty;
            // A missing destination folder path is created segment by segment; a child folder
            // copies its parent's permissions and adds Administrators with full control when
            // missing, while a root folder gets Everyone and Administrators at access 7.
            Guid? topFolderID = null;
            if (file.ParentFolder != null)
            {
                var destFolder = dataContextDestination.GetFolder(file.ParentFolder.ID);
                if (destFolder != null)
                {
                    folderID = file.ParentFolder.ID;
                }
                else
                {

                    //Work out what the folder structure needs to be from the rpa FullPath.
                    string directoryPath = string.Empty;
                    if (string.IsNullOrEmpty(file.FullPath) == false)
                    {
                        directoryPath = file.FullPath;
                        // The folder path is FullPath up to its last backslash; when that leaves
                        // nothing, the whole FullPath is used.
                        int ix = directoryPath.LastIndexOf('\\');
                        if (ix >= 0)
                        {
                            directoryPath = directoryPath.Substring(0, ix);
                        }
                    }
                    if (String.IsNullOrEmpty(directoryPath))
                    {
                        //use the source name
                        directoryPath = file.FullPath;
                    }

                    var requiredDirectories = directoryPath.Split('\\');
                    foreach (var dir in requiredDirectories)
                    {
                        if (String.IsNullOrEmpty(dir) == false)
                        {
                            //check for existence

                            Guid fileFolderID;
                            if (dataContextDestination.FolderExists(topFolderID, dir, out fileFolderID))
                            {
                                folderID = fileFolderID;
                                topFolderID = folderID;
                            }
                            else
                            {
                                //create a new folder and use that instead
                                var newFolder = new Folder();

                                // The new folder whose name equals the last segment keeps the
                                // source folder's ID so the file's folder ID stays the same; the
                                // others get new IDs.
                                if (dir == requiredDirectories.Last())
                                {
                                    folderID = file.ParentFolder.ID;
                                }
                                else
                                {
                                    folderID = Guid.NewGuid();
                                }
                                newFolder.ID = folderID;
                                newFolder.Name = dir;
                                newFolder.Description = string.Empty;
                                newFolder.DateCreated = DateTime.Now.ToUniversalTime();
                                newFolder.CreatedBy = currentUser;
                                newFolder.DateModified = DateTime.Now.ToUniversalTime();
                                newFolder.ModifiedBy = currentUser;
                                newFolder.IsDeleted = false;
                                newFolder.ParentFolderID = topFolderID;
                                dataContextDestination.Folders.Add(newFolder);
                                //Add Permissions to folders
                                ObservableCollection<FolderPermission> permissions;
                                // Permissions are copied from the parent folder, which was either
                                // found or created and submitted in an earlier step of this loop.
                                if (topFolderID.HasValue)
                                {
                                    permissions = dataContextDestination.GetPermissionsForFolder(topFolderID.Value);
                                    if (permissions.Any(fp => fp.GroupID == PulsePermissions.AdministratorsGroupID) == false)
                                    {
                                        permissions.Add(new FolderPermission() { GroupID = PulsePermissions.AdministratorsGroupID, Access = Convert.ToByte(FolderPermissionLevel.FullControl) });
                                    }
                                    foreach (var permission in permissions)
                                    {
                                        var permissionToAdd = new FolderPermission()
                                        {
                                            FolderID = newFolder.ID,
                                            GroupID = permission.GroupID,
                                            Access = permission.Access,
                                        };
                                        dataContextDestination.Permissions.Add(permissionToAdd);
                                    }
                                }
                                else
                                {
                                    var everyonePermission = new FolderPermission()
                                    {
                                        FolderID = newFolder.ID,
                                        GroupID = PulsePermissions.EveryoneGroupID,
                                        Access = 7,
                                    };
                                    newFolder.Permissions.Add(everyonePermission);
                                    dataContextDestination.Permissions.Add(everyonePermission);

                                    var adminPermission = new FolderPermission()
                                    {
                                        FolderID = newFolder.ID,
                                        GroupID = PulsePermissions.AdministratorsGroupID,
                                        Access = 7,
                                    };
                                    newFolder.Permissions.Add(adminPermission);
                                    dataContextDestination.Permissions.Add(adminPermission);
                                }

                                topFolderID = new Guid?(folderID);
                                // Each new folder is submitted at once so FolderExists finds it as
                                // the parent for the next segment.
                                dataContextDestination.SubmitChanges();
                            }
                        }
                    }
                }
            }

            // folderID stays Guid.Empty when the file has no parent folder, and SaveFile stores it
            // that way.
            fileResult.Message = SaveFile(dataContextSource, dataContextDestination, file, null, folderID, false, currentUser, comment, null);
            fileResult.Success = true;

            return fileResult;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Decides how one file is written into the destination: the same version is reported as
    /// already there (or restored when it was deleted); a newer or branched destination version
    /// follows modifiedFileBehaviour, an older one previousFileBehaviour; otherwise the file is
    /// added to its folder, whose missing path is created from the file's FullPath. The user
    /// needs write access to the destination folder, and the "File System - Create Root Folder"
    /// permission to create a root folder; a system user passes both. It saves through SaveFile
    /// but never submits, and leaves SubmitChanges to the caller.
    /// </summary>
    private FileImportResult CopyFile(StorageDataContext? dataContextSource, StorageDataContext dataContextDestination, SecurityCoreContext dataContextSecurityDestination,
                                      FileStorageItem file, ModifiedFileExistsBehavior modifiedFileBehaviour, PreviousVersionFileExistsBehavior previousFileBehaviour,
                                      string currentUser, string comment, bool isSystemUser, IImportExportActionHandler actionHander)
    {
        try
        {
            var fileResult = new FileImportResult()
            {
                FileID = file.ID,
                VersionControlID = file.VersionControlID,
                FileName = file.Name,
                FileType = file.TypeName,
            };
            string permissionMessage;

            // The lookup is by the file's own ID and may return a deleted row; the branch lookup
            // by VersionControlID runs only when nothing is found by ID.
            var fileToImportTo = dataContextDestination.GetLatest(file.ID, true, false, false, false);
            var fileToImportToBranched = fileToImportTo == null ? dataContextDestination.GetLatestOnVersionControlID(file.VersionControlID, false, false) : null;

            // CASE 1: the same version is there already; a deleted one is restored.
            if (fileToImportTo != null && fileToImportTo.ID == file.ID)
            {
                if (fileToImportTo.IsDeleted)
                {
                    // Restoring needs write access to the folder holding the deleted row; the row
                    // is changed in place and saved by the caller's SubmitChanges, and no
                    // attachments are copied.
                    if (!isSystemUser && !HasFolderPermission(dataContextDestination, fileToImportTo.FolderID, out permissionMessage))
                    {
                        fileResult.Message = permissionMessage;
                        fileResult.Success = false;
                        return fileResult;
                    }
                    fileToImportTo.IsDeleted = false;
                    fileToImportTo.IsLatest = true;
                    fileResult.Message = Shared.SameVersionOfFileAlreadyExistsAtDestinationButHasBeenDeletedFileWillBeRestored;
                    fileResult.Success = true;
                    return fileResult;
                }
                fileResult.Message = string.Format(Shared.SameVersionOfFileAlreadyExistsAtTheDestination, file.TypeName, file.Name);
                fileResult.Success = true;
                // AlreadyExists marks a result where nothing new was written, as does
                // UseDestinationCopy below.
                fileResult.AlreadyExists = true;
                return fileResult;
            }

            // A deleted destination file is treated as absent, so it can be imported again.
            if (fileToImportTo != null && fileToImportTo.IsDeleted)
            {
                fileToImportTo = null;
            }

            // CASE 3, 5: another version of the file is the destination's latest.
            var existing = fileToImportTo ?? fileToImportToBranched;
            // existing is the live ID match, else the branch match. A deleted ID match skipped the
            // branch lookup, so existing is null then and the file is added as new.
            if (existing != null)
            {
                // A branch whose latest version the source also holds is an older version of the
                // source's file (CASE 4).
                bool isOlderVersion = fileToImportTo == null && dataContextSource != null && dataContextSource.GetFile(existing.ID) != null;
                // Only a branch match can be older; an ID match always follows
                // modifiedFileBehaviour.
                if (!isOlderVersion)
                {
                    // A behaviour value not named in the switch falls through to the save below
                    // with no message, as OverwriteDestinationCopy does with one.
                    switch (modifiedFileBehaviour)
                    {
                        case ModifiedFileExistsBehavior.CancelCopy:
                            fileResult.Message = string.Format(fileToImportTo != null ? Shared.ModifedVersionOfFileExistsInDestinationFileSystemImportCancelled : Shared.BranchedVersionOfFile0ExistsInDestinationFileSystemImportCancelled, file.Name);
                            fileResult.Success = false;
                            return fileResult;

                        case ModifiedFileExistsBehavior.OverwriteDestinationCopy:
                            fileResult.Message = string.Format(fileToImportTo != null ? Shared.ModifedVersionOfFileExistsInDestinationFileSystemAndWillBeOverwritten : Shared.BranchedVersionOfFileExistsInDestinationFileSystemAndWillBeOverwritten, file.Name);
                            break;

                        case ModifiedFileExistsBehavior.UseDestinationCopy:
                            fileResult.Message = string.Format(fileToImportTo != null ? Shared.ModifedVersionOfFileExistsInDestinationFileSystemDestinationCopyWillBeUsed : Shared.BranchedVersionOfFileExistsInDestinationFileSystemDestinationCopyWillBeUsed, file.Name);
                            fileResult.Success = true;
                            fileResult.AlreadyExists = true;
                            fileResult.IsUsingDestinationCopy = true;
                            fileResult.DestinationCopyModifiedBy = existing.ModifiedBy;
                            fileResult.DestinationCopyModifiedDate = existing.DateModified;
                            return fileResult;
                    }
                }
                else
                {
                    switch (previousFileBehaviour)
                    {
                        case PreviousVersionFileExistsBehavior.CancelCopy:
                            fileResult.Message = string.Format(Shared.AnOlderVersionOfFile0ExistsInDestinationFileSystemImportCancelled, file.Name);
                            fileResult.Success = false;
                            return fileResult;

                        case PreviousVersionFileExistsBehavior.OverwriteDestinationCopy:
                            fileResult.Message = string.Format(Shared.AnOlderVersionOfFile0ExistsInDestinationFileSystemAndWillBeOverwritten, file.Name);
                            break;
                    }
                }

                // Overwriting needs write access to the folder of the version being replaced.
                if (!isSystemUser && !HasFolderPermission(dataContextDestination, existing.FolderID, out permissionMessage))
                {
                    fileResult.Message = permissionMessage;
                    fileResult.Success = false;
                    return fileResult;
                }

                // The new version goes into the existing file's folder. updateID is true only for
                // an ID match, so SaveFile then gives the row a fresh GUID, while a branch match
                // keeps the source ID; SaveFile's returned message is not kept here.
                SaveFile(dataContextSource, dataContextDestination, file, existing, existing.FolderID, fileToImportTo != null, currentUser, comment, actionHander);
                fileResult.Success = true;
                return fileResult;
            }

            // CASE 2: no version of the file is there; find or create its folder.
            var folderID = Guid.Empty;
            // A file with no ParentFolder is saved with Guid.Empty as its folder and skips the
            // write check below.
            if (file.ParentFolder != null)
            {
                if (dataContextDestination.GetFolder(file.ParentFolder.ID) != null)
                {
                    folderID = file.ParentFolder.ID;
                }
                else
                {
                    // The folder path is the FullPath less its last segment (the file's name),
                    // e.g. "Root\Sub\Report" gives "Root\Sub".
                    var directoryPath = file.FullPath ?? string.Empty;
                    int ix = directoryPath.LastIndexOf('\\');
                    if (ix >= 0)
                    {
                        directoryPath = directoryPath.Substring(0, ix);
                    }
                    if (string.IsNullOrEmpty(directoryPath))
                    {
                        directoryPath = file.ParentFolder.Name ?? string.Empty;
                    }

                    // Empty segments are dropped, so leading, trailing or doubled backslashes add
                    // no folders. E.g. for 'Root\Sub' with Root present and Sub missing, Root's ID
                    // becomes topFolderID and Sub is created under it after a write check on Root.
                    var requiredDirectories = directoryPath.Split('\\').Where(d => !string.IsNullOrEmpty(d)).ToList();
                    Guid? topFolderID = null;
                    for (int i = 0; i < requiredDirectories.Count; i++)
                    {
                        var dir = requiredDirectories[i];
                        if (dataContextDestination.FolderExists(topFolderID, dir, out var existingFolderID))
                        {
                            topFolderID = existingFolderID;
                            continue;
                        }

                        // Creating under an existing folder needs write access to it; creating a
                        // root folder needs one of the user's groups to hold
                        // FileSystemCreateRootFolder.
                        if (!isSystemUser)
                        {
                            if (topFolderID.HasValue)
                            {
                                if (!HasFolderPermission(dataContextDestination, topFolderID.Value, out permissionMessage))
                                {
                                    fileResult.Message = permissionMessage;
                                    fileResult.Success = false;
                                    return fileResult;
                                }
                            }
                            else
                            {
                                var groupIDs = dataContextSecurityDestination.GetGroupIDsForUserName(currentUser, true);
                                if (!dataContextSecurityDestination.PermissionsInGroups.Any(p => groupIDs.Contains(p.GroupID) && p.PermissionName == PulsePermissions.FileSystemCreateRootFolder))
                                {
                                    fileResult.Message = Shared.PermissionToCreateRootFoldersAtDestinationClientWasDenied;
                                    fileResult.Success = false;
                                    return fileResult;
                                }
                            }
                        }

                        // The last segment keeps the source folder's ID; the others get new IDs.
                        var newFolder = new Folder()
                        {
                            ID = i == requiredDirectories.Count - 1 ? file.ParentFolder.ID : Guid.NewGuid(),
                            Name = dir,
                            Description = string.Empty,
                            DateCreated = DateTime.UtcNow,
                            CreatedBy = currentUser,
                            DateModified = DateTime.UtcNow,
                            ModifiedBy = currentUser,
                            IsDeleted = false,
                            ParentFolderID = topFolderID,
                        };
                        dataContextDestination.Folders.Add(newFolder);

                        // A child folder takes its parent's permissions (Administrators get full
                        // control if missing); a root folder gives Everyone and Administrators 7.
                        var permissions = topFolderID.HasValue
                            ? dataContextDestination.GetPermissionsForFolder(topFolderID.Value)
                            : new ObservableCollection<FolderPermission> { new FolderPermission() { GroupID = PulsePermissions.EveryoneGroupID, Access = 7 } };
                        if (!permissions.Any(fp => fp.GroupID == PulsePermissions.AdministratorsGroupID))
                        {
                            permissions.Add(new FolderPermission() { GroupID = PulsePermissions.AdministratorsGroupID, Access = Convert.ToByte(FolderPermissionLevel.FullControl) });
                        }
                        foreach (var permission in permissions)
                        {
                            dataContextDestination.Permissions.Add(new FolderPermission() { FolderID = newFolder.ID, GroupID = permission.GroupID, Access = permission.Access });
                        }

                        topFolderID = newFolder.ID;
                        // Each new folder is submitted at once so FolderExists and
                        // GetPermissionsForFolder see it when the next segment is handled.
                        dataContextDestination.SubmitChanges();
                    }
                    // If every segment already existed, folderID is the deepest existing folder
                    // rather than the source folder's ID; an empty segment list leaves it
                    // Guid.Empty.
                    folderID = topFolderID ?? Guid.Empty;
                }
            }

            // The final write check also runs on a folder just created here, using the permissions
            // copied onto it.
            if (!isSystemUser && folderID != Guid.Empty && !HasFolderPermission(dataContextDestination, folderID, out permissionMessage))
            {
                fileResult.Message = permissionMessage;
                fileResult.Success = false;
                return fileResult;
            }

            // Here SaveFile's message is kept, so a rename caused by a name clash shows in the
            // result.
            fileResult.Message = SaveFile(dataContextSource, dataContextDestination, file, null, folderID, false, currentUser, comment, actionHander);
            fileResult.Success = true;
            return fileResult;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    private bool HasFolderPermission(StorageDataContext dataContextDestination, Guid folderID, out string message)
    {
        try
        {
            // The message stays empty on success and names the folder when write access is denied.
            message = string.Empty;
            var folder = dataContextDestination.GetFolder(folderID);
            if (!dataContextDestination.FileHasWriteAccess(folder))
            {
                message = string.Format(Shared.PermissionToWriteToFolderIsDenied, folder.Name);
                return false;
            }

            return true;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    [Localizable(false)]
    private void UpdateFileDetailsBeforeSave(string fileType, XElement elemDetails)
    {
        // Gives a copy new identifiers where its type needs them, so the saved copy does not reuse
        // the source's values: Channels get new IDs on their task schedule objects, while
        // Interaction and the group types get new command IDs, new IDs on external-trigger and the
        // four listed trigger objects, and a new trKey on operational triggers. Other types pass
        // through unchanged.
        try
        {
            if (fileType == "Channels")
            {
                // A type is found through its typ element, whose ix attribute is the index obj
                // elements refer to with tIx; e.g. a typ with ix '2' matches every obj with tIx
                // '2'.
                var elemTaskScheduleDetails = elemDetails.Elements("typ")
                    .Where(elem => elem.Value != null &&
                                   elem.Value.Equals("PelneRex.Shared.TaskManager.TaskScheduleDetails",
                                                     StringComparison.InvariantCultureIgnoreCase))
                    .FirstOrDefault();

                if (elemTaskScheduleDetails != null && elemTaskScheduleDetails.Attribute("ix") != null)
                {
                    string? index = elemTaskScheduleDetails.Attribute("ix")?.Value;

                    // Only the first matching obj inside each shr element is given a new ID.
                    foreach (var elemSHR in elemDetails.Elements("shr"))
                    {
                        var elemObj = elemSHR.Elements("obj")
                                             .Where(elem => elem.Attribute("tIx") != null && elem.Attribute("tIx")?.Value == index)
                                             .FirstOrDefault();
                        if (elemObj != null && elemObj.Attribute("id") != null)
                        {
                            elemObj.SetAttributeValue("id", Guid.NewGuid().ToString());
                        }
                    }
                }
            }
            else if (fileType == "Interaction" || fileType == "Journey Group" || fileType == "Engagement Group")
            {
                //Modify CommandIDs
                var cmds = elemDetails.Descendants("p").Where(e => e.Attribute("esCMDID") != null).ToList();
                foreach (var cmd in cmds)
                {
                    cmd.SetAttributeValue("esCMDID", Guid.NewGuid().ToString());
                }

                var elemTaskScheduleDetails = elemDetails.Elements("typ")
                    .Where(elem => elem.Value != null &&
                                   elem.Value.Equals("PelneRex.Resonance.Process.Triggers.TriggerCriteriaExternalTrigger",
                                                     StringComparison.InvariantCultureIgnoreCase))
                    .FirstOrDefault();

                if (elemTaskScheduleDetails != null && elemTaskScheduleDetails.Attribute("ix") != null)
                {
                    string? index = elemTaskScheduleDetails.Attribute("ix")!.Value;

                    foreach (var elemSHR in elemDetails.Elements("shr"))
                    {
                        var elemObj = elemSHR.Elements("obj")
                                             .Where(elem => elem.Attribute("tIx") != null && elem.Attribute("tIx")?.Value == index)
                                             .FirstOrDefault();
                        if (elemObj != null && elemObj.Attribute("id") != null)
                        {
                            elemObj.SetAttributeValue("id", Guid.NewGuid().ToString());
                        }
                    }
                }

                var triggerTypes = elemDetails.Elements("typ")
                .Where(elem => elem.Value != null &&
                              (elem.Value.Equals("PelneRex.Resonance.Process.Triggers.TriggerManual",
                                                 StringComparison.InvariantCultureIgnoreCase) ||
                               elem.Value.Equals("PelneRex.Resonance.Process.Triggers.TriggerScheduleOnce",
                                                 StringComparison.InvariantCultureIgnoreCase) ||
                               elem.Value.Equals("PelneRex.Resonance.Process.Triggers.TriggerRecurrence",
                                                 StringComparison.InvariantCultureIgnoreCase) ||
                               elem.Value.Equals("PelneRex.Resonance.Process.Triggers.TriggerOperational",
                                                 StringComparison.InvariantCultureIgnoreCase))).ToList();

                foreach (var trigger in triggerTypes)
                {
                    // A trigger typ with no ix gives a null index, which matches no obj, since a
                    // tIx attribute must be present and its value is never null.
                    var index = trigger.Attribute("ix")?.Value;
                    foreach (var elemSHR in elemDetails.Elements("shr"))
                    {
                        var elemObj = elemSHR.Elements("obj")
                                             .Where(elem => elem.Attribute("tIx") != null && elem.Attribute("tIx").Value == index)
                                             .FirstOrDefault();
                        if (elemObj != null && elemObj.Attribute("id") != null)
                        {
                            elemObj.SetAttributeValue("id", Guid.NewGuid().ToString());

                            if (trigger.Value.Equals("PelneRex.Resonance.Process.Triggers.TriggerOperational", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if(elemObj.Element("p") != null &&
                                   elemObj.Element("p").Attribute("trKey") != null)
                                {
                                    elemObj.Element("p").SetAttributeValue("trKey", Guid.NewGuid().ToString());
                                }
                            }

                        }
                    }
                }
            }
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    private string SaveFile(StorageDataContext dataContextSource, StorageDataContext dataContextDestination, FileStorageItem item, File existingFile,
                            Guid folderID, bool updateID, string currentUser, string comment, IImportExportActionHandler actionHander)
    {
        try
        {
            // Builds a new File row for the item and adds it to the destination context without
            // submitting, except for data connectors. Returns the import message, which becomes a
            // rename note when the name had to change.
            string importResult = Shared.FileImportedIntoDestinationFileSystem;

            //Copy metadata into entity framework object
            var newfile = new File();

            //Update name if file exists
            newfile.Name = item.Name;

            newfile.Comment = comment;

            if (existingFile != null)
            {
                // The previous version stops being latest and is checked in, so the new row takes
                // over as latest on the chain once changes are submitted.
                existingFile.IsLatest = false;
                existingFile.IsCheckedOut = false;
                existingFile.CurrentModifier = null;
                //Only for files that are not configuration files
                if (item.Name != null && !item.Name.Equals(existingFile.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    //There are edits found that need to be made for renaming since we want to avaoid renaming in the modified file copy scenario
                    //if there is a file with the same name in the same folder
                    Guid fileGuid;
                    var name = item.Name;
                    var addIndex = 0;
                    // Clash renaming appends ' 1', ' 2' and so on until FileExists finds no file
                    // of that name and type in the target folder, e.g. 'Report' becomes 'Report 2'
                    // when 'Report' and 'Report 1' exist. For a new version it runs only when the
                    // name differs from the existing file's ignoring case, so keeping the name
                    // never renames.
                    while (dataContextDestination.FileExists(folderID, name, item.TypeName, out fileGuid))
                    {
                        addIndex++;
                        name = string.Format("{0} {1}", item.Name, addIndex.ToString());
                    }
                    if (newfile.Name != name)
                    {
                        importResult =
                            $"{Shared.Renamed} '{newfile.Name}' {Shared.To} '{name}'";
                        newfile.Name = name;
                    }
                }

                // A new version is the existing minor plus one and keeps the original creation
                // date and creator, e.g. a minor of 3 gives 4.
                newfile.VersionMinor = existingFile.VersionMinor + 1;
                newfile.DateCreated = existingFile.DateCreated;
                newfile.CreatedBy = existingFile.CreatedBy;
            }
            else
            {
                newfile.DateCreated = DateTime.Now.ToUniversalTime();
                newfile.CreatedBy = currentUser;
                // A file with no existing version starts at 0.1, created now by the current user.
                newfile.VersionMajor = 0;
                newfile.VersionMinor = 1;
                //There are edits found that need to be made for renaming since we want to avaoid renaming in the modified file copy scenario
                //if there is a file with the same name in the same folder
                Guid fileGuid;
                var name = item.Name;
                var addIndex = 0;
                while(dataContextDestination.FileExists(folderID, name, item.TypeName, out fileGuid))
                {
                    addIndex++;
                    name = string.Format("{0} {1}", item.Name, addIndex.ToString());
                }
                if (newfile.Name != name)
                {
                    importResult =
                        $"{Shared.Renamed} '{newfile.Name}' {Shared.To} '{name}'";
                    newfile.Name = name;
                }

            }

            if (updateID)
            {
                // updateID gives the row a fresh GUID; otherwise the source ID is kept, so source
                // and destination rows share it.
                newfile.ID = Guid.NewGuid();
            }
            else
            {
                newfile.ID = item.ID;
            }

            if (item.Details != null)
            {
                var elemDetails = item.Details;
                // The details XML is stamped with the row's final ID and name before the
                // type-specific IDs are regenerated; item.Details itself is changed in place.
                elemDetails.SetAttributeValue("id", newfile.ID.ToString());
                elemDetails.SetAttributeValue("name", newfile.Name);

                //Perform extra work here
                UpdateFileDetailsBeforeSave(item.TypeName, elemDetails);



                newfile.Details = elemDetails.ToString(SaveOptions.None);
            }

            if (item.Description == null)
            {
                newfile.Description = string.Empty;
            }
            else
            {
                newfile.Description = item.Description;
            }
            newfile.Type = item.TypeName;
            newfile.SubType = item.SubTypeName;
            newfile.WikiPageID = item.WikiPageID;
            newfile.ExternalURL = item.ExternalURL;
            newfile.FolderID = folderID;

            newfile.DateModified = DateTime.Now.ToUniversalTime();
            newfile.ModifiedBy = currentUser;
            newfile.VersionControlID = item.VersionControlID;
            // FileMeta is stored as a string through ContextHelper; the version control ID is
            // taken from the item, which CopyConfigurationFile may have replaced.
            newfile.FileMeta = ContextHelper.ConvertXMLtoString(item.FileMeta);

            newfile.IsTemplate = item.IsFileTemplate;
            newfile.IsEditRow = false; //we aren't editing objects within the file (ODParameters, etc)
            newfile.IsCheckedOut = false;
            newfile.CurrentModifier = null;
            newfile.IsLatest = true;

            if (item.ThumbnailStream != null)
            {
                newfile.Thumbnail = item.ThumbnailStream.ToArray();
            }
            //If there is no source data contest, the attachemnt is not loaded. Do not save the attachment.
            //if the file is not loaded do not save it
            if (item.AttachmentState == AttachmentLoadState.AttachmentNotLoaded && dataContextSource != null)
            {
                // Attachments are copied from a source database only when there is one; folder and
                // zip imports pass null and store their .rpa files after CopyFile returns.
                dataContextDestination.StoreFileAttachment(newfile.ID, dataContextSource.RetreiveFileAttachment(item.ID), false);
            }

            if(item.Details != null && dataContextSource != null)
            {
                var attachmentIds = Deserializor.GetDependentAttachmentIds(item.Details);
                foreach(var id in attachmentIds)
                {
                    
                    // Dependent attachments are copied only when the destination lacks one with
                    // that ID, and only from a source context.
                    if(!dataContextDestination.Attachments.Where(attach => attach.ID == id).Any())
                    {
                        var attachment = dataContextSource.Attachments.Where(attach => attach.ID == id).FirstOrDefault();
                        if(attachment != null)
                        {
                            dataContextDestination.StoreFileAttachment(id, new MemoryStream(attachment.FileAttachment.ToArray()), false);
                        }
                    }
                }
            }

            dataContextDestination.Files.Add(newfile);

            // 3. Migrate actions for the file/equivalent action (sql, etc)
            //Special Case Externsions, YAtoTToSQL connector add a job to the job tables and refresh the service
            if (newfile?.Type == StorageDataContext.FileType_DataConnector && actionHander != null)
            {
                // Data connectors are submitted at once so the row is saved before the action
                // handler runs; a handler failure is logged and does not fail the save.
                dataContextDestination.SubmitChanges();
                try
                {
                    var fsi = new FileStorageItem()
                    {
                        ID = newfile.ID,
                        Name = newfile.Name,
                        TypeName = newfile.Type
                    };
                    actionHander.SaveListSynchDetails(dataContextDestination, fsi, currentUser);
                }
                catch (Exception e)
                {
                    LoggerHelper.HandleException(e, "Business Error");
                }
            }

            return importResult;
        }
        catch(Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    [Localizable(false)]
    private void UpdateDetailsXML(FileStorageItem file, Dictionary<Guid, Guid> lookup)
    {
        // Remaps IDs in the details through lookup: each dObj element whose value is a GUID mapped
        // to a different GUID gets the new value, and every obj element with the old id attribute
        // is updated to match. E.g. a dObj holding A with A mapped to B becomes B, and obj id='A'
        // becomes id='B'. Any exception is swallowed, leaving whatever changes were already made.
        try
        {
            if (file.Details != null)
            {
                foreach (var dobj in file.Details.Elements("dObj"))
                {
                    Guid xmlID;
                    var value = dobj.Value;
                    //If the object is a valid ID and contained in our lookup table, we get the new id the object is stored
                    //inside the database
                    if (Guid.TryParse(value, out xmlID) && lookup.ContainsKey(xmlID) && lookup[xmlID] != xmlID)
                    {
                        var newid = lookup[xmlID].ToString();

                        //We update references of this object that exist inside the dObj element
                        dobj.Value = newid;

                        //We update references of the object that exist with the p.shrd.XXXXX element
                        var srdObjects = file.Details.Descendants("obj").Where(element => element.Attribute("id") != null && element.Attribute("id").Value == xmlID.ToString()).ToList();
                        foreach (var obj in srdObjects)
                        {
                            obj.SetAttributeValue("id", newid);
                        }

                        //We dont need to update object themselves, the are always the p.shrd elements, and there are no nested objects stored in the file
                    }
                }
            }
        }
        catch(Exception)
        {
            //Not a core feature, if it breaks dont stop the copy
        }
    }
    #endregion
















    /// <summary>
    /// Method to copy files from a storage directory to the server storage system
    /// </summary>
    /// <returns>Operation successful</returns>
    public static DeploymentImportResult DeploymentFileImporter(ClientOpsContext clientContext, string sourceFolder, DateTime? minimumModifiedDate = null, bool applyUpdates = false, List<string>? types = null)
    {
        // Loads a folder's top-level .rpf and .rpa files into clientContext. Without applyUpdates
        // every readable .rpf is added as a new row and every GUID-named .rpa is stored as an
        // attachment; with applyUpdates existing rows are refreshed, new ones added, attachments
        // loaded beside each file, and administration-folder files merged into existing
        // configuration collections afterwards.
        DeploymentImportResult result = new DeploymentImportResult();

        DirectoryInfo directory = new DirectoryInfo(sourceFolder);

        if (!directory.Exists)
        {
            // A missing folder returns an empty result rather than throwing.
            return result;
        }

        var filesInSourceFolder = directory.GetFiles().ToList();

        var importedFiles = new List<File>();
        var latestVersions = new Dictionary<Guid, File>();
        foreach (var file in filesInSourceFolder)
        {
            if (file.Extension == ".rpf")
            {
                try
                {
                    XElement xml = XElement.Load(file.FullName);
                    var dataContractSerializer = new DataContractSerializer(typeof(FileStorageItem));

                    Guid folderID = Guid.Empty;
                    Guid folder;
                    // The folder ID is read from the root's folder element; it is Guid.Empty when
                    // the element or attribute is missing or not a GUID.
                    if (Guid.TryParse(xml.Element("folder")?.Attribute("id")?.Value, out folder))
                    {
                        folderID = folder;
                    }

                    // The details are read as in AddDependenciesFromFolderScan, thumbnail removed
                    // first, but type names are not mapped here.
                    var detailsXML = xml.Element("details")!.Elements().First();
                    var thumbnail = detailsXML.Elements().FirstOrDefault(e => e.Name?.LocalName == "ThumbnailStream");
                    thumbnail?.Remove();

                    var stream = new StringReader(detailsXML.ToString());
                    var fileItem = (FileStorageItem?)dataContractSerializer.ReadObject(XmlReader.Create(stream))!;

                    if (fileItem != null)
                    {
                        // A type filter, when given, skips other types before any row is built;
                        // names must match exactly.
                        if (types?.Count > 0 && !types.Contains(fileItem.TypeName))
                        {
                            continue;
                        }

                        // Unlike SaveFile, the row keeps the source's ID, versions, modified date,
                        // approval data and IsDeleted; only DateCreated is set to now.
                        var clientOpsFileToImport = new File()
                        {
                            DateCreated = DateTime.Now.ToUniversalTime(),
                            CreatedBy = fileItem.CreatedBy,
                            VersionMajor = fileItem.VersionMajor,
                            VersionMinor = fileItem.VersionMinor,
                            ID = fileItem.ID,
                            IsLatest = fileItem.IsLatest,
                            VersionControlID = fileItem.VersionControlID,
                            ApprovalDetails = fileItem.ApprovalDetails?.ToString(SaveOptions.DisableFormatting),
                            ApprovalState = (int)fileItem.ApprovalState,
                            Comment = fileItem.Comment,
                            DateModified = fileItem.DateModified,
                            Description = fileItem.Description,
                            Details = fileItem.Details?.ToString(SaveOptions.DisableFormatting),
                            CurrentModifier = fileItem.CurrentModifier,
                            FileMeta = fileItem.FileMeta?.ToString(SaveOptions.DisableFormatting),
                            IsTemplate = fileItem.IsFileTemplate,
                            ExternalURL = fileItem.ExternalURL,
                            FolderID = folderID,
                            IsCheckedOut = false,
                            IsDeleted = fileItem.IsDeleted,
                            IsEditRow = false,
                            ModifiedBy = fileItem.ModifiedBy,
                            Name = fileItem.Name,
                            SubType = fileItem.SubTypeName,
                            Type = fileItem.TypeName,
                            WikiPageID = fileItem.WikiPageID,
                        };

                        // Check if there is another latest for this branch with a lower version
                        File latestBranchFile;
                        // Among rows of one VersionControlID marked latest, only the highest
                        // version stays latest. E.g. 1.2 seen first and then 1.3 clears 1.2 and
                        // records 1.3; a later 1.1 is cleared instead. The dictionary holds the
                        // row objects themselves, so clearing IsLatest also changes a row already
                        // added to the context.
                        if (clientOpsFileToImport.IsLatest &&
                            latestVersions.TryGetValue(clientOpsFileToImport.VersionControlID, out latestBranchFile))
                        {
                            if (latestBranchFile.VersionMajor < clientOpsFileToImport.VersionMajor ||
                                (latestBranchFile.VersionMajor == clientOpsFileToImport.VersionMajor && latestBranchFile.VersionMinor < clientOpsFileToImport.VersionMinor))
                            {
                                // This is a newer one than the latest we've found for it - mark it as latest, and
                                // change the file for this branch in the dictionary.
                                latestBranchFile.IsLatest = false;

                                latestVersions[clientOpsFileToImport.VersionControlID] = clientOpsFileToImport;
                            }
                            else
                            {
                                // This is not the latest
                                clientOpsFileToImport.IsLatest = false;
                            }
                        }
                        else if (clientOpsFileToImport.IsLatest)
                        {
                            // This is the latest, for now. Add it with the version control ID.
                            latestVersions.Add(clientOpsFileToImport.VersionControlID, clientOpsFileToImport);
                        }

                        // The date filter runs after the latest tracking, so a skipped file still
                        // takes part in choosing the latest of its chain.
                        if (minimumModifiedDate != null && minimumModifiedDate > fileItem.DateModified) { continue; }

                        if (applyUpdates)
                        {
                            result.TemplateFilesProcessed++;
                            // Administration-folder files are only collected here; they are merged
                            // into existing collections after the first save.
                            if (folderID == CollectionPersistence.AdministrationFolderID)
                            {
                                importedFiles.Add(clientOpsFileToImport);
                            }
                            else
                            {
                                var clientOpsFile = clientContext.Files.FirstOrDefault(f => f.ID == fileItem.ID);

                                // A row with the same ID has only its name, deletion flag and
                                // folder refreshed, and other source values are not applied; a
                                // missing row is added as new.
                                if (clientOpsFile == null)
                                {
                                    if (fileItem.IsLatest)
                                    {
                                        // We're importing the latest - so any other latest for this version control ID needs to be set to non-latest
                                        var filesForVersionControlID = clientContext.Files.Where(f => f.VersionControlID == fileItem.VersionControlID && f.IsLatest == true && f.IsDeleted == false);
                                        // When the imported row is the latest, the destination's
                                        // live latest rows on that chain are cleared first.
                                        foreach (var file2 in filesForVersionControlID)
                                        {
                                            file2.IsLatest = false;
                                        }
                                    }

                                    clientContext.Files.Add(clientOpsFileToImport);
                                    result.TemplateFilesProcessed++;
                                    result.FilesImported++;
                                }
                                else
                                {
                                    // Update values on the existing file.
                                    if (clientOpsFile.Name != fileItem.Name)
                                    {
                                        clientOpsFile.Name = fileItem.Name;
                                    }

                                    if (clientOpsFile.IsDeleted != fileItem.IsDeleted)
                                    {
                                        clientOpsFile.IsDeleted = fileItem.IsDeleted;
                                    }

                                    if (clientOpsFile.FolderID != folderID)
                                    {
                                        clientOpsFile.FolderID = folderID;
                                    }
                                }


                                // Load Attachements
                                var attachmentFilePath = Path.Combine(directory.FullName, $"{fileItem.ID}.rpa");
                                if (System.IO.File.Exists(attachmentFilePath))
                                {
                                    DeploymentLoadAttachment(result, attachmentFilePath, clientContext, fileItem.ID, true);
                                }
                            }
                        }
                        else
                        {
                            clientContext.Files.Add(clientOpsFileToImport);
                            result.TemplateFilesProcessed++;
                            result.FilesImported++;
                        }

                        if (result.TemplateFilesProcessed % 100 == 0)
                        {
                            // Call SaveChanges() every 100 files to ensure the entity tracking DB as well as the EF cache remains small.
                            clientContext.SaveChanges();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Every error is counted, but only the first ten messages are kept.
                    result.Errors++;
                    if (result.ErrorMessages.Count < 10)
                    {
                        result.ErrorMessages.Add(e.Message);
                    }
                }
            }
            else if (file.Extension == ".rpa")
            {
                // .rpa files are loaded on their own only without applyUpdates; names that are not
                // GUIDs are ignored.
                if (!applyUpdates)
                {
                    try
                    {
                        if (Guid.TryParse(Path.GetFileNameWithoutExtension(file.Name), out var fileGuid))
                        {
                            DeploymentLoadAttachment(result, file.FullName, clientContext, fileGuid, false);
                        }
                    }
                    catch (Exception e)
                    {
                        result.Errors++;
                        if (result.ErrorMessages.Count < 10)
                        {
                            result.ErrorMessages.Add(e.Message);
                        }
                    }
                }
            }
        }

        // The first save commits the rows before the administration merge reads stored
        // collections.
        clientContext.SaveChanges();
        var currentDataContextDestination = new StorageDataContext(clientContext);

        foreach (var adminFile in importedFiles)
        {
            if (adminFile.IsLatest && !adminFile.IsDeleted)
            {
                try
                {
                    // A template is merged into the live latest administration file with the same
                    // name; when there is none, the template is not stored at all.
                    var existingFile = clientContext.Files.FirstOrDefault(f => f.Name == adminFile.Name && f.FolderID == CollectionPersistence.AdministrationFolderID && f.IsLatest == true && f.IsDeleted == false);
                    if (existingFile != null)
                    {
                        var existingCollection = currentDataContextDestination.GetObjectCollectionFromFile(existingFile);
                        var templateCollection = currentDataContextDestination.GetObjectCollectionFromFile(adminFile);

                        // Template items replace existing items with the same ID at the same
                        // index, new items are appended, and existing items missing from the
                        // template stay.
                        foreach (var templateItem in templateCollection.Objects)
                        {
                            var existingItem = existingCollection.Objects.FirstOrDefault(o => o.ID == templateItem.ID);
                            if (existingItem != null)
                            {
                                existingCollection.Objects.Insert(existingCollection.Objects.IndexOf(existingItem), templateItem);
                                existingCollection.Objects.Remove(existingItem);
                            }
                            else
                            {
                                existingCollection.Objects.Add(templateItem);
                            }
                        }

                        // The merged collection is written through the client context; a failure
                        // for one template is counted and the loop moves on.
                        CollectionPersistence.UpdateObjects(clientContext, existingCollection, false);
                    }
                }
                catch (Exception e)
                {
                    result.Errors++;
                    if (result.ErrorMessages.Count < 10)
                    {
                        result.ErrorMessages.Add(e.Message);
                    }
                }
            }
        }

        clientContext.SaveChanges();
        return result;
    }


    /// <summary>
    /// Method to load attachments from the source folder into the correct spot in the client db. Needed for deployments
    /// </summary>
    private static void DeploymentLoadAttachment(DeploymentImportResult result, string filePath, ClientOpsContext clientContext, Guid attachmentID, bool checkForUpdate)
    {
        // Reads the whole file into memory and stores it as the attachment with attachmentID. With
        // checkForUpdate an existing row is overwritten; otherwise a new row is always added. Each
        // call saves at once, which also commits any other pending changes in the context.
        using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
        using (var memoryStream = new MemoryStream())
        {
            fileStream.CopyTo(memoryStream);

            Attachment? existingAttachment = null;
            if (checkForUpdate)
            {
                existingAttachment = clientContext.Attachments.FirstOrDefault(attachment => attachment.ID == attachmentID);
            }

            if (existingAttachment == null)
            {
                existingAttachment = new Attachment()
                {
                    ID = attachmentID,
                };

                clientContext.Attachments.Add(existingAttachment);
            }

            existingAttachment.FileAttachment = memoryStream.ToArray();
            clientContext.SaveChanges();
        }

        // The counter rises only after the save succeeds; an exception here skips it and reaches
        // the caller's catch.
        result.AttachmentsImported++;
    }
}
