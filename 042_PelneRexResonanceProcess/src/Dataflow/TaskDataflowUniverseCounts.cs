/*
 * Counts the records behind each dataflow template's global filter and each document offer history
 * definition. It saves all counts in task.TaskDetails as one XML document, with a "result" element
 * per definition holding its id and count under a "universeCounts" root. If counting one
 * definition fails, the error is logged and that definition is left out, so the others still run.
 * Offer histories that live on a database other than the main one get their own database adapter.
 * That adapter is created once per database ID and reused through a dictionary.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using Task = PelneRex.Shared.DataModels.Cluster.Task;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Tasks;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.DocumentAudiences;
using Microsoft.Extensions.Primitives;
using Microsoft.Data.SqlClient.DataClassification;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class TaskDataflowUniverseCounts : TaskProcessorDataWarehouseBase
    {
        public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings,
            DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                var opdb = connectionStrings.OperationDatabase;
                // Templates are read from the operation database. Their counts run against the
                // passed main adapter.
                var templates = PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<DataflowTemplateDefinitions>(opdb);
                var result = new XElement("universeCounts");

                foreach (DataflowTemplateDefinition template in templates)
                {
                    // This try is per template, so one bad filter loses only that template's
                    // result.
                    try
                    {
                        var filter = template.GetGlobalFilter();
                        var count = databaseObjects.DatabaseAccess.GetCount(
                            databaseObjects.QueryGenerator.GetCountQueryString(filter, true));
                        var countResult = new XElement("result");
                        countResult.SetAttributeValue("id", template.ID.ToString());
                        countResult.SetAttributeValue("count", count.ToString());
                        result.Add(countResult);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                var offerhistories = PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(opdb);
                var adapters = new Dictionary<Guid, DatabaseAdapterObjects>();
                foreach (DocumentOfferHistoryDefinition template in offerhistories)
                {
                    try
                    {
                        // Definitions on the main database use the adapter passed in. The others
                        // use the cache below.
                        DatabaseAdapterObjects adapter = databaseObjects;
                        if (template.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                        {
                            if (adapters.ContainsKey(template.DatabaseID))
                            {
                                adapter = adapters[template.DatabaseID];
                            }
                            else
                            {
                                // The first definition on a database creates its adapter, and
                                // later definitions with the same DatabaseID reuse it.
                                adapter = DatabaseAdapterFactory.CreateDatabaseObjects(connectionStrings, 0, template.DatabaseID);
                                adapters.Add(template.DatabaseID, adapter);
                            }
                        }
                        // The count comes from an execution context built for the definition's
                        // document definition, not from a SQL count query.
                        var executioncontext = adapter.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(template.DocumentDefinition);
                        var count = executioncontext.GetCount();
                        var countResult = new XElement("result");
                        countResult.SetAttributeValue("id", template.ID.ToString());
                        countResult.SetAttributeValue("count", count.ToString());
                        result.Add(countResult);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                // Replaces any earlier details completely. If every count failed, only an empty
                // root is stored.
                task.TaskDetails = result.ToString(SaveOptions.None);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                // Failures outside the per-definition tries, such as loading the collections, are
                // rethrown after logging.
                throw;
            }
        }
    }
}
