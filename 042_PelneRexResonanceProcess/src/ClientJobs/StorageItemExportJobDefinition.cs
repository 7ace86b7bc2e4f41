/*
 * Exports stored files and folders to a server folder as a client job. The definition keeps a list
 * of storage item IDs and hands that same list to a StorageItemExportJob. The job builds a
 * FileImportExportHelper from the operation and audit connection strings, then writes the items
 * and their dependencies into a new folder named by a fresh GUID through the connection's
 * FileOutputWriter. The folder ID and the exported server file names come back in
 * StorageItemExportResults.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using PelneRex.Resonance.ClientJobs;
namespace PelneRex.Resonance.Process.ClientJobs
{
/// <summary>
/// Persisted description of a file export; it holds only the IDs of the items to export.
/// </summary>
public class StorageItemExportJobDefinition : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobDefinition, PelneRex.Shared.Serialization.ISerializor, PelneRex.Shared.Validation.IValidation, PelneRex.Shared.Serialization.IPersistanceObject, System.ComponentModel.INotifyPropertyChanged, PelneRex.Shared.Serialization.IFileMetaAssociation
{
    private List<Guid> _StorageItemIDs;

    public string JobType
    {
        get
        {
            return "File export";
        }
    }

    public string SystemDescription
    {
        get
        {
            // Returns an empty string for a null list or an empty one; otherwise it reports the
            // item count, for example "Export 3 file(s) from the file system".
            if (StorageItemIDs != null && Enumerable.Any(StorageItemIDs))
            {
                return $"Export {StorageItemIDs.Count} file(s) from the file system";
            }
            return "";
        }
    }

    public bool IsClientSideOnly
    {
        get
        {
            return false;
        }
    }

    [PelneRex.Shared.Serialization.SerializorProperty("sIIDs")]
    public List<Guid> StorageItemIDs
    {
        get
        {
            return _StorageItemIDs;
        }
        set
        {
            if (_StorageItemIDs == value)
            {
                return;
            }
            _StorageItemIDs = value;
            RaisePropertyChanged("StorageItemIDs");
        }
    }

    /// <summary>
    /// The job receives the same list reference as the definition.
    /// </summary>
    public PelneRex.Resonance.ClientJobs.IClientJob CreateJob()
    {
        return new StorageItemExportJob
        {
            StorageItemIDs = StorageItemIDs
        };
    }

    public int DaysLifetime
    {
        get
        {
            // The job's lifetime in days is fixed at 28.
            return 28;
        }
    }

    public StorageItemExportJobDefinition()
    {
    }

    public PelneRex.Shared.Audit.IAuditItem GetAuditItem()
    {
        return null;
    }

    public bool HasPermission(PelneRex.Shared.DataModels.Client.ClientOpsContext opsContext, Guid userID, out string informationalMessage)
    {
        informationalMessage = string.Empty;
        return true;
    }
}
public class StorageItemExportJob : PelneRex.Resonance.ClientJobs.ClientJobBase
{
    public List<System.Guid> StorageItemIDs { get; set; }

    /// <summary>
    /// StorageItemIDs must be non-null, because its Count is read for the status messages. The run
    /// fails with a ClientJobsException when the connection gives no FileOutputWriter. Any
    /// exception is logged and rethrown.
    /// </summary>
    public override PelneRex.Shared.Serialization.ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
    {
        try
        {
            StorageItemExportResults storageItemExportResults = new StorageItemExportResults
            {
                StorageItemIDs = StorageItemIDs
            };
            FileImportExportHelper fileImportExportHelper = new FileImportExportHelper(connectionDetails.ConnectionStrings.OperationDatabase, connectionDetails.ConnectionStrings.AuditDatabase);
            FileOutputWriter fileOutputWriter = connectionDetails.ConnectionStrings.GetFileOutputWriter();
            if (fileOutputWriter != null)
            {
                // A new GUID for each run names the export folder, so repeated exports never share
                // a folder. The folder is created only when the writer says creation is required.
                Guid guid = Guid.NewGuid();
                if (fileOutputWriter!.IsDirectoryCreationRequired)
                {
                    fileOutputWriter!.CreateRelativeDirectory(guid.ToString());
                }
                base.LastStatusMessage = $"Exporting {StorageItemIDs.Count} file(s)/folder(s)";
                // The folder ID is recorded so callers can find the exported files, and the
                // returned names come from the helper.
                storageItemExportResults.ExportFolderID = guid;
                storageItemExportResults.ExportedServerFileNames = fileImportExportHelper.ExportFilesWithDependencies(fileOutputWriter, guid.ToString(), StorageItemIDs, userName);
                base.LastStatusMessage = $"Exported {StorageItemIDs.Count} file(s)/folder(s)";
                return storageItemExportResults;
            }
            throw PelneRex.Shared.Exceptions.ClientJobsException.FileOutputDirectoryConfigurationPropertyCouldNotBeFoundToExecuteStorageItemExportJob();
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public StorageItemExportJob()
    {
    }
}
/// <summary>
/// Serializable export result: the requested IDs, the GUID of the export folder and the names
/// written on the server.
/// </summary>
public class StorageItemExportResults : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobResults, PelneRex.Shared.Serialization.ISerializor, PelneRex.Shared.Validation.IValidation, PelneRex.Shared.Serialization.IPersistanceObject, System.ComponentModel.INotifyPropertyChanged, PelneRex.Shared.Serialization.IFileMetaAssociation
{
    private List<Guid> _StorageItemIDs;

    private Guid _ExportFolderID;

    private List<string> _ExportedServerFileNames;

    [PelneRex.Shared.Serialization.SerializorProperty("sIIDs")]
    public List<Guid> StorageItemIDs
    {
        get
        {
            return _StorageItemIDs;
        }
        set
        {
            if (_StorageItemIDs == value)
            {
                return;
            }
            _StorageItemIDs = value;
            RaisePropertyChanged("StorageItemIDs");
        }
    }

    [PelneRex.Shared.Serialization.SerializorProperty("eFID")]
    public Guid ExportFolderID
    {
        get
        {
            return _ExportFolderID;
        }
        set
        {
            // The double negation is plain equality, so assigning the same Guid raises no event.
            if (!(_ExportFolderID != value))
            {
                return;
            }
            _ExportFolderID = value;
            RaisePropertyChanged("ExportFolderID");
        }
    }

    [PelneRex.Shared.Serialization.SerializorProperty("eSFNs")]
    public List<string> ExportedServerFileNames
    {
        get
        {
            return _ExportedServerFileNames;
        }
        set
        {
            if (_ExportedServerFileNames == value)
            {
                return;
            }
            _ExportedServerFileNames = value;
            RaisePropertyChanged("ExportedServerFileNames");
        }
    }

    public bool IsPagingSupported
    {
        get
        {
            return false;
        }
    }

    public StorageItemExportResults()
    {
    }

    /// <summary>
    /// Paging is not supported, so this object is returned for every page number.
    /// </summary>
    public PelneRex.Resonance.ClientJobs.IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
    {
        return this;
    }
}
}
