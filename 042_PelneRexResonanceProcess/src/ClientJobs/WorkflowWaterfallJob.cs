/*
 * Builds the summary report for one workflow association instance from the operation database and
 * returns it as XML text inside WorkflowWaterfallResults. The report is written into memory by a
 * DataContractSerializer for SummaryResults and decoded as UTF-8. This lets the results type read
 * it back with the same serializer. Failures are logged as business errors and rethrown.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.IO;
using System.Text;
using PelneRex.Resonance.Process.WorkflowInteraction;


namespace PelneRex.Resonance.Process.ClientJobs
{
    public class WorkflowWaterfallJob : ClientJobBase
    {
        public int WorkflowAssociationInstanceID { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                var report = Process.Reporting.WorkflowReportingHelper.BuildSummaryResults(connectionDetails.ConnectionStrings.OperationDatabase, this.WorkflowAssociationInstanceID);
                var dataContractSerializer = new System.Runtime.Serialization.DataContractSerializer(typeof(SummaryResults));
                using (MemoryStream writeStream = new MemoryStream())
                {
                    dataContractSerializer.WriteObject(writeStream, report);
                    return new WorkflowWaterfallResults()
                    {
                        SummaryResultsXML = Encoding.UTF8.GetString(writeStream.ToArray()),
                    };
                }
            }
            catch (Exception e) { LoggerHelper.HandleException(e, "Business Error"); throw; }
        }
    }
}
