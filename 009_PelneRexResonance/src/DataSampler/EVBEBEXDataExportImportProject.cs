using System.Collections.Generic;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// A data-management export/import: the rows that ExportSQL selects on the export connection
    /// (after PreExecutionQueries, before PostExecutionQueries, both run on that connection) are
    /// copied into ImportSchema.ImportTableName on the import connection, each exported column
    /// into the import column that FieldMappings names.
    /// </summary>
    public class EVBEBEXDataExportImportProject
    {
        public string ExportConnectionName { get; set; } = string.Empty;

        public string ImportConnectionName { get; set; } = string.Empty;

        public string ImportSchema { get; set; } = string.Empty;

        public string ImportTableName { get; set; } = string.Empty;

        public List<EVBEBEXFieldMapping> FieldMappings { get; set; } = new List<EVBEBEXFieldMapping>();

        public List<string> PreExecutionQueries { get; set; } = new List<string>();

        public string ExportSQL { get; set; } = string.Empty;

        public List<string> PostExecutionQueries { get; set; } = new List<string>();
    }
}
