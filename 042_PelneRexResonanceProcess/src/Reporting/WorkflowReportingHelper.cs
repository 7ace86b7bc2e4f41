using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.Process.Reporting
{
    /// <summary>
    /// Helper used to deal with grabbing data from the workflow log details and persisting it to the reporting database
    /// </summary>
    public static class WorkflowReportingHelper
    {
        /// <summary>
        /// Returns back the workflow summary results for a specific workflow instance
        /// </summary>
        public static SummaryResults BuildSummaryResults(string operationalConnectionString, int workflowAssociationInstanceID)
        {
            try
            {
                using var clientOpsContext = ContextHelper.GetClientOpsContext(operationalConnectionString);

                // Only workflow metadata is read here; the detailed summary comes from the
                // serialized workflow details below.
                var workflow = WorkflowHelper.GetWorkflow(clientOpsContext, workflowAssociationInstanceID);

                if (workflow == null)
                {
                    // Null means no such workflow instance, not an empty summary.
                    return null;
                }

                var results = new SummaryResults()
                {
                    InteractionID = workflow.InteractionID,
                    InteractionName = workflow.InteractionName,
                    DateStarted = workflow.TriggeredTimestamp,
                    DateCompleted = workflow.LastEventTimestamp,
                    TriggerName = workflow.AssociationName,
                    WorkflowAssociationInstanceID = workflow.WorkflowAssociationInstanceID,
                    IsSandbox = workflow.IsSandBox
                };

                // A workflow with no parsable details still returns the header fields filled
                // above.
                var xWorkflowDetails = ContextHelper.ConvertStringtoXML(workflow.WorkflowDetails);

                if (xWorkflowDetails == null)
                {
                    return results;
                }

                // Deserialize returns a general serializor; the cast assumes the details always
                // hold an InteractionWorkflow and throws otherwise.
                var serializor = Deserializor.Deserialize(xWorkflowDetails);
                ((InteractionWorkflow)serializor).BuildSummaryResults(results, operationalConnectionString);

                return results;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Populates a reporting database with data from a completed workflow
        /// </summary>
        public static void PopulateWorkflowReports(string operationalConnectionString, string reportingConnectionString, Guid workflowInstanceID)
        {
            try
            {
                ISerializor interaction = null;
                op_InteractionWorkflow workflow = null;
                using (var clientOpsContext = ContextHelper.GetClientOpsContext(operationalConnectionString))
                {
                    // The workflow and interaction are captured in outer variables so they outlive
                    // the operations context closed at the end of this block.
                    workflow = WorkflowHelper.GetWorkflow(clientOpsContext, workflowInstanceID);
                    if (workflow == null)
                    {
                        return;
                    }

                    //then we need to find the associated loader trigger
                    var storageContext = new StorageDataContext(clientOpsContext);
                    try
                    {
                        // Avoid checking for Manual Dataflow as it does not contain any useful data
                        // Manual Dataflow interaction ID, quick fix for B-07815
                        if (workflow.InteractionID == new Guid("{D6EA93C2-216F-4BCF-B7B3-7E93C856DAB7}"))
                        {
                            // Runs of this interaction are never written to the reporting
                            // database.
                            return;
                        }

                        // B-11093 - attempt to get the object and skip reporting if the interaction does not exist anymore
                        interaction = storageContext.GetSerializationObject(
                                                                        workflow.InteractionID,
                                                                        cacheResults: true);
                    }
                    catch (Exception)
                    {
                        // Something went wrong (possibly object does not exist anymore).  Throw no warning popup and continue.
                        return;
                    }

                    // Only interactions and dataflow templates are reported; any other stored
                    // object type is silently skipped.
                    if (!(interaction is PelneRex.Resonance.Interactions.Interaction || interaction is Dataflow.DataflowTemplate))
                    {
                        return;
                    }

                }

                // The reporting context is opened only after the operations context is disposed,
                // so the two connections are never held together.
                using var connection = PelneRex.Shared.DataModels.ContextHelper.GetClientReportingContext(reportingConnectionString);

                var repWorkflowAssociation = new rep_WorkflowAssociation()
                {
                    InteractionID = interaction.ID,
                    InteractionName = interaction.Name,
                    InteractionDescription = interaction.Description,
                    DateStarted = workflow.TriggeredTimestamp,
                    DateCompleted = workflow.LastEventTimestamp,
                    WorkflowAssociationInstanceID = workflow.WorkflowAssociationInstanceID

                };

                // The association row is only staged here; it and the child rows added by
                // PopulateReportTables are written together by the single SaveChanges below.
                connection.RepWorkflowAssociations.Add(repWorkflowAssociation);

                //now grab the workflow details and build up the rest of the data structure
                var interactionWorkflow = (InteractionWorkflow)Deserializor.Deserialize(ContextHelper.ConvertStringtoXML(workflow.WorkflowDetails));

                interactionWorkflow.PopulateReportTables(repWorkflowAssociation, operationalConnectionString);

                // If anything above throws, SaveChanges is never reached, so nothing from this
                // workflow is written.
                connection.SaveChanges();
            }
            catch (Exception)
            {
                // B-07373 - Null exceptions are thrown when reporting on a workflow that no longer exists.
                // This must not result in a crash.
            }
        }
    }
}
