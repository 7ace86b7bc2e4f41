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
        // A named file is taken by its name alone, so it stays inside the file output folder.
        var dataFile = string.IsNullOrEmpty(FileToDownload) ? DiagnosticsHistoryHelper.GetLatest(ContextHelper.GetPulseContext()).DataFile : Path.GetFileName(FileToDownload);
        var pathToLatest = fileOutputWriter.CombineWithBase(dataFile);
        if (fileOutputWriter.FileManager.FileExists(pathToLatest))
        {
            return new DiagnosticsDataExportResult()
            {
                ExportFileName = dataFile,
            };
        }
        return null;
    }

    public string FileToDownload { get; set; }

    public string DestinationFileName { get; set; }
}
