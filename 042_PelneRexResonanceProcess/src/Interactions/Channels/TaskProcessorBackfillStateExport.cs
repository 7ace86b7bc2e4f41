/*
 * Runs the backfill state export for one client. The task reads every audience definition from the
 * operations database and keeps those that require a backfill export and have a template. For each
 * one it rebuilds the template's columns from the definition's state table and hands the result to
 * CampaignOutputHelper.ExportBackfill. A single file output writer and a single command invoker
 * are shared across all definitions.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TaskManager;
using System;
using System.IO;
using System.Linq;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// The backfill state export task (registered per client by 067's ClientTaskHelper, off by
    /// default): for each audience definition with its backfill export set (IsBackfillExportRequired
    /// and a BackfillExportTemplate), the offer history state table is written out as backfill files
    /// through CampaignOutputHelper.ExportBackfill, to the definition's backfill location.
    /// </summary>
    public class TaskProcessorBackfillStateExport : TaskProcessorBase
    {
        public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings)
        {
            try
            {
                // Without a client id there is no client database to connect to, so the task does
                // nothing.
                if (!clientID.HasValue)
                {
                    return;
                }
                // The definitions are filtered in memory after the whole collection has been read.
                // A definition without a template is skipped even when its export flag is set.
                var definitions = CollectionPersistence.GetObjectCollection<DataflowTemplateDefinitions>(connectionStrings.OperationDatabase, false)
                    .Where(d => d.IsBackfillExportRequired && d.BackfillExportTemplate != null)
                    .ToList();
                // The client connection is opened only when at least one definition needs
                // exporting.
                if (definitions.Count == 0)
                {
                    return;
                }

                var connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientID.Value);
                var queryGenerator = connectionDetails.DatabaseObjects.QueryGenerator;
                // The writer set on the task is used when there is one. Otherwise the writer is
                // built from the connection strings.
                var outputWriter = OutputWriter ?? connectionStrings.GetFileOutputWriter();
                var invoker = new CommandInvokerContext();
                // Command requests raised during the export are passed to the task's
                // RequestCommand.
                invoker.OnCommandRequest += (source, args) => RequestCommand(args);
                foreach (var definition in definitions)
                {
                    var stateTable = CampaignOutputHelper.GetStateTable(definition, queryGenerator.WriteSchema, queryGenerator);
                    // Attributes, ordering and resolution on the template returned here are all
                    // replaced below. The export therefore always writes the state table's own
                    // columns, at the resolution of the definition's contact id field.
                    var template = (ExportTemplate)definition.BackfillExportTemplate.CopySerializorObject(false);
                    template.Attributes.Clear();
                    template.OrderByAttributes.Clear();
                    template.Resolution = stateTable.GetAsDefaultResolutionLevel(definition.ContactIDField);
                    foreach (IAttribute attribute in stateTable.GetAsAttributeGroup(definition.ContactIDField))
                    {
                        template.AddAttribute(attribute, false);
                    }
                    // Every export writes outside the sandbox, into a BackfillStateExport folder
                    // under the writer's output path.
                    var properties = new BackfillProperties
                    {
                        IsSandbox = false,
                        ProcessOwnerDirectory = Path.Combine(outputWriter.FileOutputPath, "BackfillStateExport")
                    };
                    // Definitions are exported one at a time. An exception from one definition is
                    // logged and rethrown, and any definitions after it are not exported.
                    CampaignOutputHelper.ExportBackfill(outputWriter, template, definition, null, properties, null, false,
                        invoker, connectionDetails, stateTable.TableName);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
