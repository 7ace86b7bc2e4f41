/*
 * Builds a diagnostics zip for one workflow run. Files are first written into a scratch folder
 * named with a new Guid inside the target directory: a Workflow.xml summary and one numbered XML
 * file for each dataflow of the run. That folder is then zipped into the directory and deleted.
 * The summary always records the run id, the user and the creation time. It also lists the run's
 * workflow record and one entry per dataflow file, but only when the run is found.
 * WorkflowAssociationInstanceID should be set before Execute is called, because it selects the
 * run.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml.Linq;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// Gathers the diagnostics of one workflow run (a workflow association instance) into a zip:
    /// the run's record (status, request flags, timestamps, user, details) and one file a dataflow
    /// of the run with its status, progress, log messages, details and results. Used by the
    /// workflow diagnostic job and attached to failure alerts.
    /// </summary>
    public class InteractionAuditor
    {
        /// <summary>
        /// The workflow run to gather.
        /// </summary>
        public int WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// Who asked for the diagnostics (written in the summary).
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Writes the diagnostics zip into <paramref name="directory"/> (a local folder) and
        /// returns the zip's file name. A run that is not found gives a zip holding only the
        /// summary.
        /// </summary>
        public string Execute(ConnectionStrings connectionStrings, string directory, SessionObjects session)
        {
            try
            {
                // The time is taken once, so the summary's Created value and the zip name use the
                // same instant.
                var stamp = DateTime.UtcNow;
                // A Guid-named folder keeps the files of concurrent calls on the same directory
                // apart.
                var contentFolder = Path.Combine(directory, Guid.NewGuid().ToString());
                Directory.CreateDirectory(contentFolder);

                var summary = new XElement("Diagnostics",
                    new XAttribute("WorkflowAssociationInstanceID", WorkflowAssociationInstanceID),
                    new XAttribute("User", User ?? string.Empty),
                    new XAttribute("Created", stamp.ToString("o")));

                using (var context = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    var workflow = WorkflowHelper.GetWorkflow(context, WorkflowAssociationInstanceID);
                    if (workflow != null)
                    {
                        // Null text fields are written as empty strings, and the timestamps use
                        // the round-trip "o" format. The request flags are compared with true, so
                        // an unset flag is written as false.
                        summary.Add(new XElement("Workflow",
                            new XAttribute("Interaction", workflow.InteractionName ?? string.Empty),
                            new XAttribute("Association", workflow.AssociationName ?? string.Empty),
                            new XAttribute("Status", workflow.Status ?? string.Empty),
                            new XAttribute("DynamicStatus", workflow.DynamicStatus ?? string.Empty),
                            new XAttribute("IsTest", workflow.IsSandBox),
                            new XAttribute("StartedBy", workflow.UserName ?? string.Empty),
                            new XAttribute("Triggered", workflow.TriggeredTimestamp.ToString("o")),
                            new XAttribute("LastEvent", workflow.LastEventTimestamp.ToString("o")),
                            new XAttribute("RequestPause", workflow.RequestPause == true),
                            new XAttribute("RequestResume", workflow.RequestResume == true),
                            new XAttribute("RequestStop", workflow.RequestStop == true),
                            new XElement("Details", workflow.WorkflowDetails ?? string.Empty)));

                        // Dataflow files are numbered from 1 and padded to three digits: the first
                        // is Dataflow001.xml and the twelfth is Dataflow012.xml.
                        int index = 0;
                        foreach (var dataflow in WorkflowHelper.GetDataflows(context, WorkflowAssociationInstanceID))
                        {
                            index++;
                            var element = new XElement("Dataflow",
                                new XAttribute("Activity", dataflow.ActivityName ?? string.Empty),
                                new XAttribute("ActivityType", dataflow.ActivityType ?? string.Empty),
                                new XAttribute("Process", dataflow.ProcessName ?? string.Empty),
                                new XAttribute("InstanceID", dataflow.WorkflowInstanceID),
                                new XAttribute("RefNo", dataflow.ProcessInstanceRefNo?.ToString() ?? string.Empty),
                                new XAttribute("Status", dataflow.Status ?? string.Empty),
                                new XAttribute("ProcessStatus", dataflow.ProcessInstanceStatus ?? string.Empty),
                                new XAttribute("ActiveBlock", dataflow.ActiveBlock ?? string.Empty),
                                new XAttribute("CurrentActivity", dataflow.CurrentActivity ?? string.Empty),
                                new XAttribute("Triggered", dataflow.TriggeredTimestamp.ToString("o")),
                                new XAttribute("LastEvent", dataflow.LastEventTimestamp.ToString("o")),
                                new XElement("Progress", dataflow.ProgressUpdate ?? string.Empty),
                                new XElement("Log", dataflow.LogMessages ?? string.Empty),
                                new XElement("Details", dataflow.Details ?? string.Empty),
                                new XElement("CompletedDetails", dataflow.CompletedDetails ?? string.Empty),
                                new XElement("Results", dataflow.Results ?? string.Empty));
                            element.Save(Path.Combine(contentFolder, $"Dataflow{index:000}.xml"));
                            // The summary names each dataflow file together with its activity, so
                            // readers can find the file for an activity.
                            summary.Add(new XElement("DataflowFile", new XAttribute("Activity", dataflow.ActivityName ?? string.Empty), $"Dataflow{index:000}.xml"));
                        }
                    }
                }

                // The summary is saved after all dataflows are listed, so it always contains every
                // file entry.
                summary.Save(Path.Combine(contentFolder, "Workflow.xml"));

                // The name uses the run id and the UTC time down to the second, for example
                // Diagnostics_42_20240101093015.zip for run 42.
                var zipFileName = $"Diagnostics_{WorkflowAssociationInstanceID}_{stamp:yyyyMMddHHmmss}.zip";
                var zipPath = Path.Combine(directory, zipFileName);
                // ZipFile.CreateFromDirectory fails if the target file exists. An earlier zip for
                // the same run within the same second is therefore deleted and replaced.
                if (File.Exists(zipPath))
                {
                    File.Delete(zipPath);
                }
                ZipFile.CreateFromDirectory(contentFolder, zipPath);
                // The scratch folder is removed only after the zip is written. The method returns
                // the file name, not the full path.
                Directory.Delete(contentFolder, true);
                return zipFileName;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
