/*
 * Totals a job's load statistics from its detail rows whose Message is "Result". Each row's
 * MessageDetails is an XML element whose read, inserted, filtered and updated attributes are
 * summed into one DataLoadResult.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake;
using PelneRex.Resonance.Process.DataIntake.Execution;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.DataIntake.Execution
{
    public class JobExecutionDetailsDataHelper
    {
        public static DataLoadResult GetLoadResults(ClientAuditContext dbContext, Guid jobID)
        {
            var dataLoadResult = new DataLoadResult();
            // jobID is compared in its default string form, lowercase hex with hyphens; with no
            // matching rows every total stays 0.
            var resultDetails = dbContext.DataManagementJobDetails
                .Where(details => details.DataManagementJobID == jobID.ToString() && details.Message == "Result")
                .Select(details => details.MessageDetails)
                .ToList();
            foreach (var detail in resultDetails)
            {
                // Rows are summed as they come: read="10" inserted="8" plus read="5" give
                // RecordsRead 15 and RecordsLoaded 8. Absent attributes add nothing; malformed XML
                // or a non-numeric value throws out of this method uncaught.
                var element = XElement.Parse(detail);
                // sum up the results from each load task
                var attr = element.Attribute("read");
                if (attr != null)
                {
                    dataLoadResult.RecordsRead += Convert.ToInt64(attr.Value);
                }

                attr = element.Attribute("inserted");
                if (attr != null)
                {
                    dataLoadResult.RecordsLoaded += Convert.ToInt64(attr.Value);
                }

                attr = element.Attribute("filtered");
                if (attr != null)
                {
                    dataLoadResult.RecordsFiltered += Convert.ToInt64(attr.Value);
                }

                attr = element.Attribute("updated");
                if (attr != null)
                {
                    dataLoadResult.RecordsUpdated += Convert.ToInt64(attr.Value);
                }
            }

            return dataLoadResult;
        }
    }
}
