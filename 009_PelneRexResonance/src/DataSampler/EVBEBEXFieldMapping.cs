namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// One column of an EVBEBEXDataExportImportProject: the exported column and the import column
    /// that receives it.
    /// </summary>
    public class EVBEBEXFieldMapping
    {
        public string ExportName { get; set; } = string.Empty;

        public string ImportName { get; set; } = string.Empty;
    }
}
