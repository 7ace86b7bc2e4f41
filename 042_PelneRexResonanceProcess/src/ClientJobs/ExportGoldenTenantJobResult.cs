/*
 * Carries the outcome of a tenant export: the GUID of the export folder, the name of the produced
 * archive, and a flag set when nothing was exported. Each setter raises a change notification only
 * when the value actually differs. The result is a single page, so paging requests return the same
 * object.
 */
namespace PelneRex.Resonance.Process.ClientJobs;

using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;

public class ExportGoldenTenantJobResult : SerializorBase, IClientJobResults
{
    private Guid _folderID;
    private string? _exportFileZip;
    private bool _noDataExported;

    [SerializorProperty("fldrID")]
    public Guid FolderID
    {
        get
        {
            return _folderID;
        }
        set
        {
            if (_folderID == value)
            {
                return;
            }
            _folderID = value;
            RaisePropertyChanged(nameof(FolderID));
        }
    }

    [SerializorProperty("expFlZip")]
    public string? ExportFileName
    {
        get
        {
            return _exportFileZip;
        }
        set
        {
            if (_exportFileZip == value)
            {
                return;
            }
            _exportFileZip = value;
            RaisePropertyChanged(nameof(ExportFileName));
        }
    }

    [SerializorProperty("noDataExp")]
    public bool NoDataExported
    {
        get
        {
            return _noDataExported;
        }
        set
        {
            if (_noDataExported == value)
            {
                return;
            }
            _noDataExported = value;
            RaisePropertyChanged(nameof(NoDataExported));
        }
    }

    /// <summary>
    /// Always false; callers should not expect more than the one page returned below.
    /// </summary>
    public bool IsPagingSupported
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Ignores both the connection text and the page number and returns this same instance for any
    /// page.
    /// </summary>
    public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
    {
        return this;
    }
}
