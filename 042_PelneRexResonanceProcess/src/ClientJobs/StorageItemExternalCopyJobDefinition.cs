/*
 * Describes a job that copies stored files to one or more other clients. It carries the storage
 * item IDs, the destination client IDs and two settings for when a file already exists at the
 * destination, either a modified one or a previous version. CreateJob passes all four values into
 * a StorageItemExternalCopyJob. The object is serializable, needs no permission and produces no
 * audit item.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Audit;
namespace PelneRex.Resonance.Process.ClientJobs
{
public class StorageItemExternalCopyJobDefinition : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobDefinition, PelneRex.Shared.Serialization.ISerializor, PelneRex.Shared.Validation.IValidation, PelneRex.Shared.Serialization.IPersistanceObject, System.ComponentModel.INotifyPropertyChanged, PelneRex.Shared.Serialization.IFileMetaAssociation
{
    private List<Guid> _storageItemIDs;

    private List<Guid> _destinationClientIDs;

    private ModifiedFileExistsBehavior _modifiedFileExistsBehavior;

    private PreviousVersionFileExistsBehavior _previousVersionFileExistsBehavior;

    public string JobType
    {
        get
        {
            return "File external copy";
        }
    }

    /// <summary>
    /// Returns an empty string if either list is null. One destination shows that client's ID; any
    /// other count shows the number, for example "Copy 3 file(s) 2 different clients". An empty
    /// destination list also takes the count form, with 0.
    /// </summary>
    public string SystemDescription
    {
        get
        {
            if (StorageItemIDs != null && _destinationClientIDs != null)
            {
                if (_destinationClientIDs.Count == 1)
                {
                    return $"Copy {StorageItemIDs.Count} file(s) to client ID: {_destinationClientIDs.First().ToString()}";
                }
                return $"Copy {StorageItemIDs.Count} file(s) {_destinationClientIDs.Count.ToString()} different clients";
            }
            return "";
        }
    }

    [PelneRex.Shared.Serialization.SerializorProperty("sIIDs")]
    public List<Guid> StorageItemIDs
    {
        get
        {
            return _storageItemIDs;
        }
        set
        {
            if (_storageItemIDs == value)
            {
                return;
            }
            _storageItemIDs = value;
            RaisePropertyChanged("StorageItemIDs");
        }
    }

    /// <summary>
    /// Serialized under the key "dCIDs"; the setter compares by reference only.
    /// </summary>
    [PelneRex.Shared.Serialization.SerializorProperty("dCIDs")]
    public List<Guid> DestinationClientIDs
    {
        get
        {
            return _destinationClientIDs;
        }
        set
        {
            if (_destinationClientIDs == value)
            {
                return;
            }
            _destinationClientIDs = value;
            RaisePropertyChanged("DestinationClientIDs");
        }
    }

    /// <summary>
    /// Serialized under the key "mfEB"; the setter raises PropertyChanged only when the value
    /// differs.
    /// </summary>
    [PelneRex.Shared.Serialization.SerializorProperty("mfEB")]
    public ModifiedFileExistsBehavior ModifiedFileExistsBehavior
    {
        get
        {
            return _modifiedFileExistsBehavior;
        }
        set
        {
            if (_modifiedFileExistsBehavior == value)
            {
                return;
            }
            _modifiedFileExistsBehavior = value;
            RaisePropertyChanged("ModifiedFileExistsBehavior");
        }
    }

    [PelneRex.Shared.Serialization.SerializorProperty("pfEB")]
    public PreviousVersionFileExistsBehavior PreviousVersionFileExistsBehavior
    {
        get
        {
            return _previousVersionFileExistsBehavior;
        }
        set
        {
            if (_previousVersionFileExistsBehavior == value)
            {
                return;
            }
            _previousVersionFileExistsBehavior = value;
            RaisePropertyChanged("PreviousVersionFileExistsBehavior");
        }
    }

    public bool IsClientSideOnly
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// The destination list starts empty, so it is non-null unless a caller sets it to null.
    /// </summary>
    public StorageItemExternalCopyJobDefinition()
    {
        _destinationClientIDs = new List<Guid>();
    }

    /// <summary>
    /// The lists are handed over by reference, so the job and the definition share them.
    /// </summary>
    public PelneRex.Resonance.ClientJobs.IClientJob CreateJob()
    {
        return new StorageItemExternalCopyJob
        {
            StorageItemIDs = StorageItemIDs,
            DestinationClientIDs = DestinationClientIDs,
            ModifiedFileExistsBehavior = ModifiedFileExistsBehavior,
            PreviousVersionFileExistsBehavior = PreviousVersionFileExistsBehavior
        };
    }

    /// <summary>
    /// The job's lifetime in days is fixed at 28.
    /// </summary>
    public int DaysLifetime
    {
        get
        {
            return 28;
        }
    }

    /// <summary>
    /// No audit entry is produced for this job type.
    /// </summary>
    public IAuditItem GetAuditItem()
    {
        return null;
    }

    /// <summary>
    /// Every caller is granted permission, and the message is always empty.
    /// </summary>
    public bool HasPermission(PelneRex.Shared.DataModels.Client.ClientOpsContext opsContext, Guid userID, out string informationalMessage)
    {
        informationalMessage = string.Empty;
        return true;
    }
}
}
