/*
 * Turns rows queued in a snapshot request table into refreshes of the matching dataflow snapshots.
 * PerformTask first calls GetCommands to get the lowercased keys requested since the time stored
 * in the task details. GetCommands deletes the rows it handled and writes the newer time back into
 * task.TaskDetails, so the next run only sees later requests. Each stored snapshot whose external
 * key matches a key is handled in one of two ways. A manually triggered snapshot is started at
 * once as a playing workflow association with an activated execution plan. Any other snapshot is
 * passed to trigger persistence for the client. PerformTask logs and rethrows its errors, while
 * GetCommands logs and swallows them, which leaves an empty key list.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using Task = PelneRex.Shared.DataModels.Cluster.Task;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Tasks;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO.Compression;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class TaskDataflowSnapshot : TaskProcessorDataWarehouseBase
    {
        public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings,
            DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                // Returning here comes before GetCommands, so in document database mode the
                // request table is neither created nor drained and the stored time stays the same.
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    return;
                }
                // Besides returning keys, this call rewrites task.TaskDetails and deletes queued
                // rows, so those side effects happen even if a later check returns early.
                var commands = GetCommands(task, databaseObjects);
                if (commands.Count == 0)
                    return;

                // This check comes after GetCommands, so without a client ID the queued rows are
                // still consumed and the stored time still advances, but no snapshot is refreshed.
                if (!clientID.HasValue)
                    return;

                using (var context = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase, false, false))
                {
                    var collection = CollectionPersistence.GetObjectCollection<DataflowSnapshots>(context);
                    foreach (DataflowSnapshot item in collection)
                    {
                        if (!string.IsNullOrEmpty(item.ExternalKey))
                        {
                            // ExternalKey is lowercased because GetCommands lowercases every key,
                            // which makes the match case-insensitive: "Weekly" in the table and
                            // "WEEKLY" on a snapshot both become "weekly".
                            if (commands.Contains(item.ExternalKey.ToLower()))
                            {
                                if (item.IsManualTrigger)
                                {
                                    // Builds the workflow association for this snapshot, and then
                                    // the execution plan for its trigger under its prioritization
                                    // settings.
                                    var assoc = item.CreateWorkflow(connectionStrings.OperationDatabase);
                                    var plan = assoc.Workflow.GetExecutionPlan(assoc.Trigger.ID, assoc.PrioritizationSettings);

                                    // Records the association instance as Playing under the
                                    // collection's interaction, run by "system" and tied to the
                                    // plan's InstanceID. The returned ID links the plan state
                                    // written below to this record.
                                    int snapshotInstanceID = WorkflowHelper.RequestPlayAssociation(context,
                                        collection.InteractionID,
                                        "Audience Snapshots",
                                        assoc,
                                        null,
                                        true,
                                        "system",
                                        "Audience Snapshot",
                                        null,
                                        WorkflowInstanceStatus.Playing,
                                        plan.InstanceID,
                                        111,
                                        false);

                                    // Activates the plan from wave 1 as a test run, passing the
                                    // same instance ID both in the state and as the association
                                    // ID.
                                    var planState = PelneRex.Resonance.Execution.ExecutionHelper.ActivatePlan(
                                        clientAccess: connectionStrings.ClientAccess,
                                        clientID: connectionStrings.ClientID,
                                        plan: plan,
                                        state: new Interactions.Commands.WorkflowPlanState()
                                        {
                                            CurrentWave = 1,
                                            IsTest = true,
                                            WorkflowAssociationInstanceID = snapshotInstanceID,
                                            UserName = "system"
                                        },
                                        interactionID: collection.InteractionID,
                                        interactionName: "Audience Snapshots",
                                        associationID: snapshotInstanceID);

                                    // The plan state is stored only when activation returns one;
                                    // otherwise the instance record stays as it was written above.
                                    if (planState != null)
                                    {
                                        WorkflowHelper.UpdatePlanState(context,snapshotInstanceID, planState);
                                    }
                                }
                                else
                                {
                                    // tell the worker process to refresh this association instance.
                                    TriggerPersistence.RequestTriggerOnAssociation(connectionStrings.ClientAccess, clientID.Value, item.ID);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                // Rethrowing after logging lets the task runner see the failure.
                throw;
            }
        }
        /// <summary>
        /// Creates the request table when it is missing, collects the distinct lowercased keys
        /// newer than the stored last update, deletes the handled rows and writes the newest update
        /// time back into the task details.
        /// </summary>
        private List<string> GetCommands(Task task, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                // The list first collects the create-table statements and is executed at once. The
                // keys that are returned are gathered in a separate list.
                List<string> commands = new List<string>();
                DatabaseTable dataflowLastUpdateTable = new DatabaseTable()
                {
                    DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                    Schema = databaseObjects.QueryGenerator.WriteSchema,
                    TableName = "NORTALIA_DataflowSnapshotRequests"
                };
                dataflowLastUpdateTable.AddColumn("KeyName", ColumnDataType.String,
                    databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false));
                dataflowLastUpdateTable.AddColumn("UpdateDate", ColumnDataType.DateTime,
                    databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime));
                // The generated statements go into commands and run before the select below, which
                // needs the table to exist.
                databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(
                    commands, dataflowLastUpdateTable, null, null, true);
                databaseObjects.DatabaseAccess.Execute(commands);

                DateTime? lastUpdateDate = null;

                // If the details do not parse, a fresh element is used, so the attribute can still
                // be set and written back at the end.
                var settingsXML = ContextHelper.ConvertStringtoXML(task.TaskDetails);
                if (settingsXML == null)
                    settingsXML = new XElement("task");

                if (settingsXML.Attribute("lastUpdate") != null)
                {
                    // Reads back the round-trip ("o") text written at the end of an earlier run.
                    lastUpdateDate = DateTime.Parse(settingsXML.Attribute("lastUpdate").Value);
                }

                // Placeholders: {3} is the schema, {1} the table, {0} KeyName and {2} UpdateDate.
                // The loop below relies on this order and reads the key at index 0 and the date at
                // index 1.
                string query = "SELECT {0}, {2} FROM {3}.{1}";
                query = string.Format(query, databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("KeyName"),
                    databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("NORTALIA_DataflowSnapshotRequests"),
                    databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("UpdateDate"),
                    databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(databaseObjects.QueryGenerator.WriteSchema));
                // With no stored time, as on a first run, no filter is added and every queued row
                // is read.
                if (lastUpdateDate.HasValue)
                {
                    AttributeConstant lastupdate =
                        new AttributeConstant(lastUpdateDate, ColumnDataType.DateTime);
                    query = query + string.Format(" WHERE {0} > {1}", databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("UpdateDate"),
                                lastupdate.DatabaseName(string.Empty, databaseObjects.QueryGenerator));
                }

                List<string> keys = new List<string>();
                foreach (DataRow drLastUpdate in databaseObjects.DatabaseAccess.GetDatatable(query).Rows)
                {
                    if (drLastUpdate[0] != DBNull.Value)
                    {
                        // Keeps keys distinct after lowercasing, so rows "A" and "a" give one key
                        // "a". Rows with a null key are skipped but still count toward the newest
                        // date.
                        if (!keys.Contains(((string)drLastUpdate[0]).ToLower()))
                        {
                            keys.Add(((string)drLastUpdate[0]).ToLower());
                        }
                    }
                    // Tracks the newest UpdateDate seen. For example, a stored 10:00 and rows at
                    // 10:05 and 10:20 end at 10:20. Null dates leave it unchanged.
                    if (drLastUpdate[1] != DBNull.Value)
                    {
                        DateTime updateDate = (DateTime)drLastUpdate[1];
                        if (lastUpdateDate == null)
                        {
                            lastUpdateDate = updateDate;
                        }
                        if (lastUpdateDate < updateDate)
                        {
                            lastUpdateDate = updateDate;
                        }
                    }
                }
                // Deletes only when some key was found. Every row up to and including the newest
                // date is then removed, duplicates included.
                if (keys.Count > 0)
                {
                    AttributeConstant lastupdate =
                        new AttributeConstant(lastUpdateDate, ColumnDataType.DateTime);
                    query = "Delete From {3}.{0} Where {1} <= {2}";
                    query = string.Format(query,
                        databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("NORTALIA_DataflowSnapshotRequests"),
                        databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("UpdateDate"),
                        lastupdate.DatabaseName(string.Empty, databaseObjects.QueryGenerator),
                        databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(databaseObjects.QueryGenerator.WriteSchema));
                    databaseObjects.DatabaseAccess.Execute(query);
                }
                if (lastUpdateDate != null)
                {
                    // The round-trip format keeps full precision, so DateTime.Parse above rebuilds
                    // the same value on the next run.
                    settingsXML.SetAttributeValue("lastUpdate", lastUpdateDate.Value.ToString("o"));
                }
                // The details are rewritten on every successful pass, even when nothing changed.
                task.TaskDetails = settingsXML.ToString(SaveOptions.None);
                return keys;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                // An empty list makes PerformTask return without refreshing anything.
                return new List<string>();
            }
        }
    }
}
