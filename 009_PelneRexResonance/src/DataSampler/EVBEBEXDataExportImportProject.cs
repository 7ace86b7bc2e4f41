using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Commands;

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

        /// <summary>
        /// Runs the copy: the pre-execution queries on the export database, then the data
        /// management service (through <paramref name="invoker"/>) with the run request, whose
        /// parameters describe the copy, then the post-execution queries. A failure of the
        /// service is thrown.
        /// </summary>
        public void Execute(RunDataManagementJobCommand command, DatabaseAdapterObjects exportDatabase, CommandInvokerContext invoker)
        {
            if (PreExecutionQueries.Count > 0)
            {
                exportDatabase.DatabaseAccess.Execute(PreExecutionQueries);
            }

            command.ProjectParameters["ExportConnection"] = ExportConnectionName;
            command.ProjectParameters["ImportConnection"] = ImportConnectionName;
            command.ProjectParameters["ImportSchema"] = ImportSchema;
            command.ProjectParameters["ImportTable"] = ImportTableName;
            command.ProjectParameters["ExportSQL"] = ExportSQL;
            command.ProjectParameters["FieldMappings"] = string.Join(";", FieldMappings.Select(m => m.ExportName + "=" + m.ImportName));

            invoker.RequestCommand(command, out Exception exception);
            if (exception != null)
            {
                throw exception;
            }

            if (PostExecutionQueries.Count > 0)
            {
                exportDatabase.DatabaseAccess.Execute(PostExecutionQueries);
            }
        }
    }
}
