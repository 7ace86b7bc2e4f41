/*
 * Looks up the latest diagnostics history entry in the pulse context and checks whether its data
 * file exists in the cluster file store. If the file exists, it returns a result that names the
 * file for export; otherwise it returns no result.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Diagnostics;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs;

/// <summary>
/// Client job that collects diagnostics information for export.
/// </summary>
public class DiagnosticsDataExportJob : ClientJobBase
{
    public override ISerializor? Execute(
        DatabaseConnectionDetails connectionDetails,
        string userName,
        int jobID)
    {
        var fileOutputWriter = FileOutputWriter.GetClusterFileOutputWriter();
        var latest = DiagnosticsHistoryHelper.GetLatest(ContextHelper.GetPulseContext());
        // DataFile is combined with the writer's base path only for the existence check, while the
        // result carries the uncombined DataFile value.
        var pathToLatest = fileOutputWriter.CombineWithBase(latest.DataFile);
        if (fileOutputWriter.FileManager.FileExists(pathToLatest))
        {
            return new DiagnosticsDataExportResult()
            {
                ExportFileName = latest.DataFile,
            };
        }
        return null;
    }

    public string FileToDownload { get; set; }

    public string DestinationFileName { get; set; }
}
