/*
 * Runs the table sample on the server. It reads the row limit from the "TableSampleCount" setting
 * in the operation database and asks the query generator for a sample query against the write
 * schema. The rows come back as a DataTable named after the table, wrapped in a
 * SampleDataTableResult.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class SampleDataTableJob : ClientJobBase
    {
        public string TableName { get; set; }

        public override ISerializor Execute(DatabaseMapping.DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                // The configured count becomes the maximum number of rows the generated sample
                // query asks for.
                int sampleMaxRecords = ConfigurationHelper.GetValue<int>(connectionDetails.ConnectionStrings.OperationDatabase, "TableSampleCount");
                var query = connectionDetails.DatabaseObjects.QueryGenerator.GetQueryString_SampleTable(new DatabaseObjects.DatabaseTable()
                {
                    Schema = connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema,
                    TableName = TableName
                }, sampleMaxRecords, null);
                var sample = connectionDetails.DatabaseObjects.DatabaseAccess.GetDatatable(query);
                // The table is named after the sampled table so the name travels with it when the
                // result is serialized.
                sample.TableName = TableName;
                return new SampleDataTableResult()
                {
                    TableSample = sample
                };
            }
            catch (Exception e)
            {
                // Logged here, then rethrown with a bare throw so the caller still gets the
                // original exception and stack trace.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}
