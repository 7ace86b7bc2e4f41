/*
 * Describes a diagnostics export job for the client job system. It carries the file to request and
 * the destination file name as serialized properties that raise change notifications, and
 * CreateJob copies both into a new DiagnosticsDataExportJob. Permission is always granted and no
 * audit item is produced.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Resonance.Process.ClientJobs;

/// <summary>
/// Job parameter for downloading diagnostics information.
/// </summary>
public class DiagnosticsDataExportDefinition : SerializorBase, IClientJobDefinition
{
    private string? _fileToDownload;
    private string? _destinationFileName;

    /// <summary>
    /// Shown in job history.
    /// </summary>
    public string JobType
    {
        get
        {
            return "Diagnostics information";
        }
    }

    /// <summary>
    /// Shown in job history.
    /// </summary>
    public string SystemDescription
    {
        get
        {
            return "Download diagnostic information from the server";
        }
    }

    /// <summary>
    /// Whether this job is for client side only.
    /// </summary>
    public bool IsClientSideOnly
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Number of days before the result of the job expires.
    /// </summary>
    public int DaysLifetime
    {
        get
        {
            // Every export produced by this definition gets the same fixed lifetime of 14 days,
            // whatever file is requested.
            return 14;
        }
    }

    /// <summary>
    /// The file inside of the Data.AppSideFileAccess() filesystem that
    /// should be requested for export.
    /// </summary>
    [SerializorProperty("fTD")]
    public string? FileToDownload
    {
        get
        {
            return _fileToDownload;
        }
        set
        {
            // An equal value returns early, so assigning the current value raises no
            // PropertyChanged notification.
            if (_fileToDownload == value)
            {
                return;
            }
            _fileToDownload = value;
            RaisePropertyChanged(nameof(FileToDownload));
        }
    }

    /// <summary>
    /// The name of the file to save the requested file as on the client.
    /// </summary>
    [SerializorProperty("dFN")]
    public string? DestinationFileName
    {
        get
        {
            return _destinationFileName;
        }
        set
        {
            if (_destinationFileName == value)
            {
                return;
            }
            _destinationFileName = value;
            RaisePropertyChanged(nameof(DestinationFileName));
        }
    }

    public IClientJob CreateJob()
    {
        // The null-forgiving operators only silence compiler warnings, so if either property is
        // still null the job receives null.
        return new DiagnosticsDataExportJob()
        {
            FileToDownload = this.FileToDownload!,
            DestinationFileName = this.DestinationFileName!,
        };
    }

    public bool HasPermission(ClientOpsContext opsContext, Guid userID, [NotNullWhen(false)] out string? informationalMessage)
    {
        // Every user and context is accepted, so the method always returns true and the out
        // message is empty rather than null.
        informationalMessage = String.Empty;
        return true;
    }

    public IAuditItem? GetAuditItem()
    {
        return null;
    }
}
