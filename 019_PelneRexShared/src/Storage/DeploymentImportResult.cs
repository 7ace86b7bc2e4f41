namespace PelneRex.Shared.Storage;

using System.Collections.Generic;

/// <summary>
/// Counts of a deployment import (FileImportExportHelper.DeploymentFileImporter), with the first
/// error messages.
/// </summary>
public class DeploymentImportResult
{
    public int TemplateFilesProcessed { get; set; }

    public int FilesImported { get; set; }

    public int AttachmentsImported { get; set; }

    public int Errors { get; set; }

    public List<string> ErrorMessages { get; set; } = new List<string>();
}
