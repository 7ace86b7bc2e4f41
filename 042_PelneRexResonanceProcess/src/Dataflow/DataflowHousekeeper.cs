/*
 * Removes expired per-client data left by workflow and dataflow runs: temporary and sandbox tables
 * in a relational store, or stale audience documents in a document store, plus old output files,
 * old workflow state rows and old queue rows. PerformHousekeeping is the single entry point. It
 * chooses the relational or document path from the database objects it builds, then runs the steps
 * shared by both modes. Most steps compare the current time with a last-event, execution or
 * embedded timestamp against a day window held in the properties. The constructor fills those
 * properties with defaults and SetConfiguration can overwrite them from XML, so SetConfiguration
 * must run before PerformHousekeeping for configured values to apply; template definitions are
 * read once and cached for the instance's lifetime.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Housekeeping;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// Implements IHousekeeper; one instance holds the retention windows and the cached template
    /// definitions, so this state carries over between PerformHousekeeping calls on the same
    /// instance.
    /// </summary>
    public class DataflowHousekeeper : IHousekeeper
    {
        /// <summary>
        /// Cache filled on the first call to GetDataflowTemplateDefinitions and never refreshed or
        /// cleared afterwards; null until then.
        /// </summary>
        private DataflowTemplateDefinitions _dflowDefinitions;
        /// <summary>
        /// Attribute name read from the stateRetention element by SetMaxRowsToDelete.
        /// </summary>
        private const string MaxRowsToDeleteConfig = "maxRowsToDelete";

        /// <summary>
        /// Fills every retention setting with its default so the housekeeper works without
        /// SetConfiguration, which then overrides only what the XML supplies.
        /// </summary>
        public DataflowHousekeeper()
        {
            SetDefaults();
        }

        /// <summary>
        /// Age limit in days for temp tables of paused or failed dataflows in
        /// CleanWorkflowTempTablesNonDocumentDatabases; default 14.
        /// </summary>
        public int NoOfDaysSuspendDataflow { get; set; }

        /// <summary>
        /// Age limit in days used twice: for temp tables of dataflows in any status other than
        /// paused, failed, completed or expired, and for OfferHistory tables measured from the
        /// channel execution date; default 7.
        /// </summary>
        public int NoOfDaysInactiveDataflow { get; set; }

        /// <summary>
        /// Sandbox retention in days for sandbox tables and documents and the base window for
        /// sandbox Dataflow tables; default 28. For operational definitions with recorded activity
        /// it also sets the cutoff for deleting older rows or documents.
        /// </summary>
        public int NoOfDaysSandBoxData { get; set; }

        /// <summary>
        /// History window in days for non-sandbox dataflow data, where both the parent workflow and
        /// the dataflow must be older than it; it also sets how far back a recurring trigger counts
        /// as active; default 28.
        /// </summary>
        public int NoOfDaysDataflowHistory { get; set; }

        /// <summary>
        /// Days a failed-execution temp table is kept, measured from the timestamp embedded in its
        /// name; default 7.
        /// </summary>
        public int NoOfDaysFailedExecutionDataflow { get; set; }

        /// <summary>
        /// Age in days after which queue rows are deleted; zero or less turns the queue step off;
        /// default 28.
        /// </summary>
        public int NoOfDaysWorkflowQueuedStatus { get; set; }

        /// <summary>
        /// Per-type cap on interaction workflows deleted in one run. It is copied into each
        /// WorkflowResultsTypeArgs at configuration time, so a later change does not reach entries
        /// already built; default 2000.
        /// </summary>
        public int MaxRowsToDelete { get; set; }

        /// <summary>
        /// Holds one entry per state-retention type with a positive day count; an empty list makes
        /// ProcessWorkflowAndDataflowHouseKeeping do nothing.
        /// </summary>
        public List<WorkflowResultsTypeArgs>? WorkflowResults { get; set; }

        public string Name => "Audience housekeeper";

        public string Description => "Cleaning up expired audience database objects";

        /// <summary>
        /// Returns true; PerformHousekeeping takes a client id and works on client-specific
        /// connection strings.
        /// </summary>
        public bool IsClientHousekeeper => true;

        /// <summary>
        /// Runs every step in a fixed order through a single HousekeepingLogger. An exception that
        /// escapes a step skips all later steps, is written to the housekeeping log, flushed,
        /// handled and rethrown to the caller. The recurring workflow step has its own catch, so
        /// its failure does not stop the steps after it.
        /// </summary>
        public void PerformHousekeeping(ConnectionStrings connectionStrings, Guid? clientID, HousekeeperTask parentTask)
        {
            // The logger writes to the system logging database and is flushed and closed once,
            // either after the last step or in the catch.
            var log = new HousekeepingLogger(connectionStrings.SystemLoggingDatabase, this, clientID);

            try
            {
                // Builds the main database adapter objects; IsDocumentDatabaseMode on the result
                // decides which cleanup path runs below and whether export temp tables are cleaned
                // later.
                var currentDbObjects = DatabaseAdapterFactory.CreateDatabaseObjects(connectionStrings, 120, null, false,
                    new DatabaseConnectionContext
                    {
                        ClientID = connectionStrings.ClientID,
                        ExecutionName = "Audience Housekeeper",
                        CommandType = "Task Command",
                        TaskType = "Audience Housekeeper"
                    });

                if (currentDbObjects.IsDocumentDatabaseMode == false)
                {
                    var dbMain = currentDbObjects.DatabaseAccess;
                    // Reads the table list once from the write schema. Every relational step below
                    // filters this same snapshot, so a table dropped by an earlier step is still
                    // listed for later steps.
                    var allTables = currentDbObjects.DatabaseMapping.GetTableList(currentDbObjects.QueryGenerator.WriteSchema);
                    // Deferred LINQ query: it is evaluated when
                    // CleanWorkflowTempTablesNonDocumentDatabases enumerates it, and it matches
                    // either prefix regardless of case.
                    var dflowTables = allTables.Where(
                        tbl => tbl.TableName.StartsWith(
                            "RP_BC_", StringComparison.InvariantCultureIgnoreCase) || tbl.TableName.StartsWith(
                            "NORTALIA_BC_", StringComparison.InvariantCultureIgnoreCase)); // Legacy 'RP' prefix, retain for up to three seasons

                    /// Temporary Dflow and Workflow Tables
                    CleanWorkflowTempTablesNonDocumentDatabases(connectionStrings, dflowTables, dbMain, currentDbObjects, log);
                    // Names with the BC infix that pass this method's prefix filter have BC as
                    // their second part, which fails its timestamp parse, so this step leaves the
                    // tables handled by the previous step alone.
                    CleanDataflowTempTablesFailedExecutionDatabases(allTables, currentDbObjects, dbMain, log);
                    CleanDataflowTempTablesNonDocumentDatabases(connectionStrings, allTables, currentDbObjects, dbMain, log);
                    CleanOfferHistoryTempTablesNonDocumentDatabases(allTables, connectionStrings.OperationDatabase, currentDbObjects, dbMain, log);

                    /// Sandbox data
                    CleanSandBoxDataNonDocumentDatabases(connectionStrings, allTables, dbMain, currentDbObjects, log);
                }
                else
                {
                    // Document mode reads both the audience (offer history) definitions and the
                    // document database definitions from the operation database; DatabaseID on
                    // each audience definition tells which document database holds its data.
                    var audienceDefinitions = CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(
                        connectionStrings.OperationDatabase, false);
                    var docDefinitions =
                        CollectionPersistence.GetObjectCollection<DocumentDatabaseDefinitions>(connectionStrings.OperationDatabase, false);

                    // Each distinct database is processed once; ToList materialises the ids before
                    // the loop.
                    foreach (var databaseID in audienceDefinitions.Select(a => a.DatabaseID).Distinct().ToList())
                    {
                        var databaseDefObj = currentDbObjects;
                        // The main database reuses the adapter objects already built; any other
                        // database id gets its own set.
                        if (databaseID != DatabaseAdapterFactory.MainDatabaseID)
                        {
                            databaseDefObj = DatabaseAdapterFactory.CreateDatabaseObjects(connectionStrings, 0, databaseID);
                        }

                        // Deferred and distinct: collects the document definition ids of audiences
                        // on this database and skips audiences that have no document definition.
                        var docDefIDs = audienceDefinitions.Where(a => a.DatabaseID == databaseID && a.DocumentDefinition != null).Select(a => a.DocumentDefinition.ID).Distinct();

                        // Document definitions are cleaned before the sandbox audience collections
                        // of the same database, and both calls share the same adapter objects.
                        CleanDocumentDefinitionsForDocumentDatabases(docDefIDs, docDefinitions, databaseDefObj, connectionStrings.OperationDatabase, log);

                        CleanAudienceDefinitionsForDocumentDatabases(connectionStrings, audienceDefinitions, databaseID, databaseDefObj, log);
                    }
                }

                // Completed recurring workflows are housekept by a stored operation in the
                // operation database in both modes; a failure is logged and handled here so the
                // remaining steps still run.
                try
                {
                    using var dc = new InteractionWorkflowDataContext(connectionStrings.OperationDatabase);

                    dc.op_HousekeepCompletedRecurringWorkflows();
                }
                catch (Exception ex)
                {
                    // Logged at Information level with the Business Error category before the
                    // exception itself is handled.
                    LoggerHelper.Log("Error running recurring workflow housekeeper",
                        TraceEventType.Information, "Business Error");
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // Export temp tables are relational tables, so this step runs only outside
                // document mode.
                if (currentDbObjects.IsDocumentDatabaseMode == false)
                {
                    CleanExportTempTablesForNonDocumentDatabases(connectionStrings, currentDbObjects, log);
                }

                // The remaining steps run in both modes.
                CleanFileOutputDirectory(connectionStrings, log);

                ProcessWorkflowAndDataflowHouseKeeping(connectionStrings, log);

                ProcessWorkflowQueuedHouseKeeping(connectionStrings, log);

                // Flushes on the success path only; the catch below flushes on failure.
                log.FlushAndClose();
            }
            catch (Exception ex)
            {
                // A logging failure inside the catch is ignored, so the original exception is
                // still handled and rethrown.
                try
                {
                    log.Log("Error housekeeping, " + ex.Message);

                    log.FlushAndClose();
                }
                catch (Exception)
                {
                }

                LoggerHelper.HandleException(ex, "Business Error");

                // throw; keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Clears sandbox audience documents on one document database. Each audience definition is
        /// copied and pointed at its test collection, the distinct audience ids in that collection
        /// are grouped, and each id is removed when its dataflow is gone or stale. Failures are
        /// handled per id and per definition, so one bad id or definition does not stop the rest.
        /// </summary>
        private void CleanAudienceDefinitionsForDocumentDatabases(ConnectionStrings connectionStrings, DocumentOfferHistoryDefinitions audienceDefinitions, Guid databaseID, DatabaseAdapterObjects currentDbObjects, HousekeepingLogger log)
        {
            // Takes only the audiences stored on this database, since the caller already loops per
            // database id.
            var allAudiencesOnServer = audienceDefinitions.Where(a => a.DatabaseID == databaseID).ToList();

            foreach (var audienceDefinitionT in allAudiencesOnServer)
            {
                try
                {
                    // Works on a copy so that renaming the collection below does not change the
                    // shared definition object.
                    var audienceDefinition = (DocumentOfferHistoryDefinition)audienceDefinitionT.CopySerializorObject(false);

                    // Appending _test targets the sandbox copy of the collection; for example, a
                    // collection named Offers becomes Offers_test.
                    audienceDefinition.OfferHistoryCollectionName += "_test";
                    // One execution context serves each definition and is reused for every id in
                    // the loop, so its filter is reset with Clear before each delete.
                    var db = currentDbObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(audienceDefinition);
                    // Groups the test collection by the audience id element; the Value of each
                    // result is one distinct id found in the data.
                    var groupBy = new GroupByOptions(
                        audienceDefinition.DocumentCatalog.GetAttributeParameter(audienceDefinition,
                            DocumentDatabaseCatalogHelper.ElemAudienceID, ""));
                    // ToList runs the grouping once, before any deletion changes the collection.
                    var dflowIDs = db.GetGroupByCount(groupBy).ToList();

                    foreach (var dflowID in dflowIDs)
                    {
                        try
                        {
                            // Documents without an audience id form a group with a null key, which
                            // is skipped.
                            if (dflowID.Value == null)
                            {
                                continue;
                            }

                            int dataflowID;

                            // Normalises the group key to an int whatever type the store returned.
                            // A string such as "42" parses to 42, and an unparsable string or any
                            // other type is skipped. Numeric types go through Convert.ToInt32,
                            // which rounds a double such as 41.6 to 42 and throws
                            // OverflowException for a long beyond int range; the per-id catch
                            // below handles that exception.
                            switch (dflowID.Value)
                            {
                                case string strInteger:
                                    if (!int.TryParse(strInteger, out dataflowID))
                                    {
                                        continue;
                                    }

                                    break;
                                case int intValue:
                                    dataflowID = intValue;
                                    break;
                                case short:
                                case long:
                                case double:
                                case decimal:
                                    dataflowID = Convert.ToInt32(dflowID.Value);
                                    break;
                                default:
                                    continue;
                            }

                            // Several instances can share the id; the last one returned is used.
                            var dflow = WorkflowHelper.GetDataflowsUncommittedRead(connectionStrings.OperationDatabase, dataflowID)
                                .LastOrDefault();

                            // Set when every document for the id is to be removed; the operational
                            // case with recent activity does its own selective delete and leaves
                            // this false.
                            var removeSandBoxData = false;

                            // No dataflow instance remains for this id.
                            if (dflow == null)
                            {
                                // Operational definitions keep recent documents while an
                                // operational activity record exists for this id and client.
                                if (audienceDefinitionT.IsOperationalDataflowDefinition)
                                {
                                    using var rDc = new TriggerPersistenceDataContext(connectionStrings.ClientAccess);

                                    // Only the existence of a record is checked; its contents are
                                    // not used.
                                    var lastOperationalActivity = rDc.nortalia_OperactionalActivities.Where(lA => lA.DataflowID == dataflowID && lA.ClientID == connectionStrings.ClientID).FirstOrDefault();

                                    if (lastOperationalActivity == null)
                                    {
                                        // With no activity recorded either, all documents for the
                                        // id are removed.
                                        removeSandBoxData = true;
                                    }
                                    else
                                    {
                                        // Deletes only this id's documents whose output date is
                                        // older than NoOfDaysSandBoxData days. With 28 days, a
                                        // document output 30 days ago goes and one from 3 days ago
                                        // stays.
                                        db.Clear();
                                        var dataflowDecision = new DocumentDatabaseDecision { DocumentDefinition = audienceDefinition };

                                        dataflowDecision.AddDecisionItem(audienceDefinitionT.DocumentCatalog.GetAttributeParameter(audienceDefinitionT,
                                            DocumentDatabaseCatalogHelper.ElemAudienceID, ""),
                                            dataflowID, DecisionAttributeNumericOperator.IsEqualTo);
                                        dataflowDecision.AddDecisionItem(audienceDefinitionT.DocumentCatalog.GetAttributeParameter(audienceDefinitionT,
                                            DocumentDatabaseCatalogHelper.ElemAudienceOutputDate, ""),
                                            DateTime.Now.AddDays(-1 * NoOfDaysSandBoxData), DecisionAttributeNumericOperator.IsLessThan);
                                        db.AddFilterRule(dataflowDecision);
                                        var docRemoved = db.DeleteManyDocuments();

                                        log.Log($"Removed {docRemoved} sandbox records associated with listener audience id {dataflowID}");
                                    }
                                }
                                else
                                {
                                    // A non-operational definition with no dataflow instance loses
                                    // everything for the id.
                                    removeSandBoxData = true;
                                }
                            }

                            else
                            {
                                // Age is the current UTC time minus the dataflow's last event. An
                                // age of 29.5 days exceeds the default 28 and triggers removal;
                                // exactly 28 days does not.
                                var totalTimeSpan = DateTime.Now.ToUniversalTime().Subtract(
                                    dflow.LastEventTimestamp);

                                if (totalTimeSpan.TotalDays > NoOfDaysSandBoxData)
                                {
                                    removeSandBoxData = true;

                                    // After removal is decided, an unfinished dataflow is marked
                                    // Expired and a Completed one keeps its status. Enum.Parse
                                    // throws on an unknown status string, and the per-id catch
                                    // then skips the delete below even though removeSandBoxData is
                                    // already true.
                                    if ((WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), dflow.Status) !=
                                        WorkflowInstanceStatus.Completed)
                                    {
                                        WorkflowHelper.UpdateDataflowStatus(connectionStrings.OperationDatabase,
                                            dflow.WorkflowInstanceID, WorkflowInstanceStatus.Expired);
                                    }
                                }
                            }

                            // Removes every document in the test collection that carries this
                            // audience id.
                            if (removeSandBoxData)
                            {
                                db.Clear();
                                var dataflowDecision = new DocumentDatabaseDecision { DocumentDefinition = audienceDefinition };

                                dataflowDecision.AddDecisionItem(audienceDefinitionT.DocumentCatalog.GetAttributeParameter(audienceDefinitionT,
                                    DocumentDatabaseCatalogHelper.ElemAudienceID, ""), dataflowID,
                                    DecisionAttributeNumericOperator.IsEqualTo);
                                db.AddFilterRule(dataflowDecision);
                                var docRemoved = db.DeleteManyDocuments();

                                log.Log($"Removed {docRemoved} sandbox records associated with audience id {dataflowID}");
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure for one id is handled and the loop continues with the next
                            // id.
                            LoggerHelper.HandleException(e, "Business Error");
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure for a whole definition, such as building the context or grouping,
                    // skips only that definition.
                    LoggerHelper.HandleException(e, "Business Error");
                }
            }
        }

        /// <summary>
        /// Removes stale audience entries from the audience selection arrays of each document
        /// definition. A filter limits documents to those with a selection entry whose id is above
        /// zero; the entries are then unwound and grouped by audience id. Each id is checked
        /// against its data workflow and parent interaction workflow. Ids with no matching
        /// definition or no data workflow are left alone.
        /// </summary>
        private void CleanDocumentDefinitionsForDocumentDatabases(IEnumerable<Guid> docDefIDs, DocumentDatabaseDefinitions docDefinitions, DatabaseAdapterObjects currentDbObjects, string opsConn, HousekeepingLogger log)
        {
            foreach (var docDefID in docDefIDs)
            {
                // Ids not present in the document definitions collection are skipped.
                var docDef = docDefinitions.FirstOrDefault(d => d.ID == docDefID);
                if (docDef != null)
                {
                    var db = currentDbObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(docDef);
                    // The outer rule refers to a rule on the selection array, marked by ObjectID,
                    // so documents match through their array entries.
                    var dataflowDecision = new DocumentDatabaseDecision { DocumentDefinition = docDef };
                    var audSelDecision = new DocumentDatabaseDecision { DocumentDefinition = docDef, ObjectID = DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection };
                    dataflowDecision.DecisionItems.Add(new DecisionRuleAssociation { DecisionRule = audSelDecision, EvaluationMode = DecisionRuleEvaluation.ReferenceRule });
                    // Only entries with an audience id greater than zero are counted, so zero or
                    // negative ids are never considered.
                    audSelDecision.AddDecisionItem(DocumentDatabaseCatalogHelper.ElemAudienceID_Name, DocumentDatabaseCatalogHelper.ElemAudienceID, 0, DecisionAttributeNumericOperator.IsGreaterThan);
                    db.AddFilterRule(dataflowDecision);

                    // Unwinding the selection array turns each array entry into its own row before
                    // grouping, so an audience referenced inside many documents yields one group
                    // per distinct id.
                    var groupBy = new GroupByOptions(docDef.DocumentCatalog.GetAttributeParameter(docDef, DocumentDatabaseCatalogHelper.ElemAudienceID, ""))
                    {
                        UnwindArrayElement = DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection_Name,
                        UnwindArrayElementID = DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection,
                    };
                    // ToList materialises the groups before any removal changes the documents.
                    var dflowIDs = db.GetGroupByCount(groupBy).ToList();

                    foreach (var dflowID in dflowIDs)
                    {
                        if (dflowID.Value != null)
                        {
                            int dataflowID;

                            // Uses the same key normalisation as
                            // CleanAudienceDefinitionsForDocumentDatabases: strings are parsed,
                            // numeric types are converted and other types are skipped.
                            switch (dflowID.Value)
                            {
                                case string strInteger:
                                    if (!int.TryParse(strInteger, out dataflowID))
                                    {
                                        continue;
                                    }

                                    break;
                                case int intValue:
                                    dataflowID = intValue;
                                    break;
                                case short:
                                case long:
                                case double:
                                case decimal:
                                    dataflowID = Convert.ToInt32(dflowID.Value);
                                    break;
                                default:
                                    continue;
                            }

                            try
                            {
                                op_DataWorkflow dflow = null;
                                op_InteractionWorkflow parentWflow = null;

                                // Loads the workflow and its parent in one query through Include,
                                // and disposes the context before the checks; parentWflow stays
                                // null when the data workflow has no parent.
                                using (var dc = new InteractionWorkflowDataContext(opsConn, true))
                                {
                                    dflow = dc.op_DataWorkflows.Include(d => d.InteractionWorkflow).FirstOrDefault(dflow => dflow.ProcessInstanceRefNo == dataflowID);

                                    if (dflow != null)
                                    {
                                        parentWflow = dflow.InteractionWorkflow;
                                    }
                                }

                                var removeData = false;

                                // Ids with no data workflow record keep their entries.
                                if (dflow == null)
                                {
                                    continue;
                                }

                                // A sandbox dataflow only needs to exceed the sandbox window; the
                                // parent's status is not considered.
                                if (dflow.IsSandBox)
                                {
                                    var totalTimeSpan = DateTime.Now.ToUniversalTime().Subtract(
                                        dflow.LastEventTimestamp);

                                    if (totalTimeSpan.TotalDays > NoOfDaysSandBoxData)
                                    {
                                        removeData = true;
                                    }
                                }
                                else
                                {
                                    // A production dataflow without a parent workflow is kept.
                                    if (parentWflow == null)
                                    {
                                        continue;
                                    }

                                    var totalTimeSpanW = DateTime.Now.ToUniversalTime().Subtract(
                                        parentWflow.LastEventTimestamp);
                                    var totalTimeSpanD = DateTime.Now.ToUniversalTime().Subtract(
                                        dflow.LastEventTimestamp);
                                    // Enum.Parse throws on a status string that is not a
                                    // WorkflowInstanceStatus name; the per-id catch handles it.
                                    var wflowStatus = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), parentWflow.Status);

                                    // Only parents in a finished state qualify, and then both the
                                    // parent's and the dataflow's last events must be older than
                                    // NoOfDaysDataflowHistory. With 28 days, a parent idle for 40
                                    // days and a dataflow idle for 20 days keep their data.
                                    if (wflowStatus == WorkflowInstanceStatus.Completed ||
                                        wflowStatus == WorkflowInstanceStatus.Expired ||
                                        wflowStatus == WorkflowInstanceStatus.Stopped ||
                                        wflowStatus == WorkflowInstanceStatus.RolledBack)
                                    {
                                        if (totalTimeSpanW.TotalDays > NoOfDaysDataflowHistory && totalTimeSpanD.TotalDays > NoOfDaysDataflowHistory)
                                        {
                                            removeData = true;
                                        }
                                    }
                                }

                                if (removeData)
                                {
                                    // Resets the group-by filter before issuing the removal for
                                    // this single id.
                                    db.Clear();
                                    var dataflowDecision2 = new DocumentDatabaseDecision { DocumentDefinition = docDef, ObjectID = DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection };

                                    dataflowDecision2.AddDecisionItem(DocumentDatabaseCatalogHelper.ElemAudienceID_Name, DocumentDatabaseCatalogHelper.ElemAudienceID, dataflowID, DecisionAttributeNumericOperator.IsEqualTo);
                                    // PullDocument receives the selection array's element name and
                                    // a rule on that array's audience id, rather than the
                                    // whole-document delete used for sandbox collections.
                                    var docRemoved = db.PullDocument(DocumentDatabaseCatalogHelper.ElemAudienceID_Name, dataflowDecision2);

                                    log.Log($"Removed {docRemoved} audience documents associated with audience id {dataflowID}");
                                }
                            }
                            catch (Exception e)
                            {
                                // Failures are handled per id.
                                LoggerHelper.HandleException(e, "Business Error");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads template definitions on first use and returns the cached collection afterwards, so
        /// once cached, the connection argument of later calls has no effect. A load failure is
        /// handled and rethrown and leaves the cache null, so the next call tries again.
        /// </summary>
        private DataflowTemplateDefinitions GetDataflowTemplateDefinitions(string opsConnection)
        {
            try
            {
                if (_dflowDefinitions == null)
                {
                    _dflowDefinitions =
                        CollectionPersistence.GetObjectCollection<DataflowTemplateDefinitions>(opsConnection, false);
                }

                return _dflowDefinitions;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Clears relational sandbox tables for each dataflow template definition. The offer
        /// sandbox table supplies the distinct process ids. For each id, the offer and meta sandbox
        /// rows are deleted when the dataflow is missing or its last event is older than
        /// NoOfDaysSandBoxData; operational definitions with recorded activity keep their recent
        /// offer rows. Any exception for one definition ends work on it and moves on to the next.
        /// </summary>
        private void CleanSandBoxDataNonDocumentDatabases(ConnectionStrings connectionStrings, List<DatabaseObjects.DatabaseTable> allTables, IDatabaseAccess dbMain, DatabaseAdapterObjects dbObjects, HousekeepingLogger log)
        {
            foreach (var dfd in GetDataflowTemplateDefinitions(connectionStrings.OperationDatabase))
            {
                try
                {
                    var dataflowIDs = new List<int>();

                    // Sandbox tables are matched by exact name, ignoring case;
                    // TableName?.Equals(...) == true treats a null table name as no match.
                    var tableOfferSB =
                        allTables.FirstOrDefault(tbl =>
                            tbl.TableName?.Equals(dfd.OfferSandBoxTableName, StringComparison.InvariantCultureIgnoreCase) ==
                            true);
                    var tableMetaSB =
                        allTables.FirstOrDefault(tbl =>
                            tbl.TableName?.Equals(dfd.MetaSandBoxTableName, StringComparison.InvariantCultureIgnoreCase) ==
                            true);

                    // Ids come from the offer table only; meta rows are deleted for those ids but
                    // never drive the list.
                    if (tableOfferSB != null)
                    {
                        foreach (DataRow r in dbMain.GetDatatable(dbObjects.QueryGenerator.GetQueryString_NoLock(
                                     $"Select Distinct({
                                         dbObjects.QueryGenerator.GetDatabaseObjectIndentifier(dfd.ProcessIDField)
                                     }) From {tableOfferSB.FullDBName(dbObjects.QueryGenerator)}")).Rows)
                        {
                            // Distinct in the SQL already removes duplicates, and the Contains
                            // check keeps the list unique as well.
                            var dataflowID = Convert.ToInt32(r[0]);

                            if (!dataflowIDs.Contains(dataflowID))
                            {
                                dataflowIDs.Add(dataflowID);
                            }
                        }
                    }

                    foreach (var dataflowID in dataflowIDs)
                    {
                        var dflow =
                            WorkflowHelper.GetDataflowsUncommittedRead(connectionStrings.OperationDatabase,
                                dataflowID).LastOrDefault();

                        // With no dataflow instance for this id, the decision rests on operational
                        // activity, as in the document path.
                        if (dflow == null)
                        {
                            if (dfd.IsOperationalDataflowDefinition)
                            {
                                using var rDc = new TriggerPersistenceDataContext(connectionStrings.ClientAccess);

                                var lastOperationalActivity = rDc.nortalia_OperactionalActivities.Where(lA => lA.DataflowID == dataflowID && lA.ClientID == connectionStrings.ClientID).FirstOrDefault();

                                // With no activity recorded, all sandbox rows for the id are
                                // deleted from both tables.
                                if (lastOperationalActivity == null)
                                {
                                    if (tableOfferSB != null)
                                    {
                                        // The delete wraps the table name with the query
                                        // generator's row-lock form and compares the process id
                                        // column with the literal id.
                                        dbMain.Execute(
                                            $"DELETE FROM {dbObjects.QueryGenerator.GetQueryString_RowLock(tableOfferSB.FullDBName(dbObjects.QueryGenerator))} WHERE {dbObjects.QueryGenerator.GetDatabaseObjectIndentifier(dfd.ProcessIDField)} = {dataflowID}");
                                    }

                                    if (tableMetaSB != null)
                                    {
                                        dbMain.Execute(
                                            $"DELETE FROM {dbObjects.QueryGenerator.GetQueryString_RowLock(tableMetaSB.FullDBName(dbObjects.QueryGenerator))} WHERE {dbObjects.QueryGenerator.GetDatabaseObjectIndentifier(dfd.ProcessIDField)} = {dataflowID}");
                                    }
                                }
                                else
                                {
                                    // The cutoff is local now minus NoOfDaysSandBoxData. With 28
                                    // days, offer rows whose timestamp column is older than four
                                    // weeks are deleted and newer ones stay; the meta table is not
                                    // touched in this case.
                                    var activeDT = DateTime.Now.AddDays(-1 * NoOfDaysSandBoxData);
                                    // Wrapping the cutoff in an AttributeConstant lets the query
                                    // generator render it as a date-time literal for the current
                                    // database.
                                    var lastActivityCQ = new AttributeConstant(activeDT, DatabaseObjects.ColumnDataType.DateTime);

                                    if (tableOfferSB != null)
                                    {
                                        dbMain.Execute($"DELETE FROM {dbObjects.QueryGenerator.GetQueryString_RowLock(tableOfferSB.FullDBName(dbObjects.QueryGenerator))} WHERE {dbObjects.QueryGenerator.GetDatabaseObjectIndentifier(dfd.ProcessIDField)} = {dataflowID} AND {dbObjects.QueryGenerator.GetDatabaseObjectIndentifier(dfd.TimestampField)} < {lastActivityCQ.DatabaseName("", dbObjects.QueryGenerator)}");
                                    }
                                }

                                // Ends the operational path, so the unconditional deletes below
                                // apply only to non-operational definitions.
                                continue;
                            }

                            if (tableOfferSB != null)
                            {
                                dbMain.Execute(
                                    $"DELETE FROM {dbObjects.QueryGenerator.GetQueryString_RowLock(tableOfferSB.FullDBName(dbObjects.QueryGenerator))} WHERE {dbObjects.QueryGenerator.GetDatabaseObjectIndentifier(dfd.ProcessIDField)} = {dataflowID}");
                            }

                            if (tableMetaSB != null)
                            {
                                dbMain.Execute(
                                    $"DELETE FROM {dbObjects.QueryGenerator.GetQueryString_RowLock(tableMetaSB.FullDBName(dbObjects.QueryGenerator))} WHERE {dbObjects.QueryGenerator.GetDatabaseObjectIndentifier(dfd.ProcessIDField)} = {dataflowID}");
                            }
                        }
                        else
                        {
                            // For an existing dataflow, rows go only once the last event is older
                            // than NoOfDaysSandBoxData, such as 30 days against the default 28.
                            var timestampDiff = DateTime.Now.ToUniversalTime().Subtract(
                                dflow.LastEventTimestamp);
                            if (timestampDiff.TotalDays > NoOfDaysSandBoxData)
                            {
                                if (tableOfferSB != null)
                                {
                                    dbMain.Execute(
                                        $"DELETE FROM {dbObjects.QueryGenerator.GetQueryString_RowLock(tableOfferSB.FullDBName(dbObjects.QueryGenerator))} WHERE {dbObjects.QueryGenerator.GetDatabaseObjectIndentifier(dfd.ProcessIDField)} = {dataflowID}");
                                }

                                if (tableMetaSB != null)
                                {
                                    dbMain.Execute(
                                        $"DELETE FROM {dbObjects.QueryGenerator.GetQueryString_RowLock(tableMetaSB.FullDBName(dbObjects.QueryGenerator))} WHERE {dbObjects.QueryGenerator.GetDatabaseObjectIndentifier(dfd.ProcessIDField)} = {dataflowID}");
                                }

                                // Deleting sandbox data marks an unfinished dataflow Expired;
                                // Completed ones keep their status.
                                if ((WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), dflow.Status) !=
                                    WorkflowInstanceStatus.Completed)
                                {
                                    WorkflowHelper.UpdateDataflowStatus(connectionStrings.OperationDatabase,
                                        dflow.WorkflowInstanceID, WorkflowInstanceStatus.Expired);
                                }

                                // Only this path writes a log line; deletions for missing
                                // dataflows are not logged.
                                log.Log(
                                    $"Removed sand box data for audience {dflow.ProcessName}");
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Drops OfferHistory_&lt;id&gt; tables whose channel execution ran more than
        /// NoOfDaysInactiveDataflow days ago; failures are handled per table.
        /// </summary>
        private void CleanOfferHistoryTempTablesNonDocumentDatabases(List<DatabaseObjects.DatabaseTable> allTables, string opsConn, DatabaseAdapterObjects dbObjects, IDatabaseAccess dbMain, HousekeepingLogger log)
        {
            foreach (var ohTemp in allTables.Where(
                         tbl => tbl.TableName.StartsWith(
                             "OfferHistory_", StringComparison.InvariantCultureIgnoreCase)))
            {
                var tableName = ohTemp.TableName;

                // Only names with exactly two parts and a numeric second part qualify.
                // OfferHistory_512 gives channel execution 512, while OfferHistory_512_a and
                // OfferHistory_abc are ignored.
                var sections = tableName.Split('_');

                if (sections.Length == 2 && int.TryParse(sections[1], out var channelExecutionID))
                {
                    try
                    {
                        ChannelExecution chEx = null;
                        using (var dc = ContextHelper.GetClientOpsContext(opsConn))
                        {
                            // The lookup runs under read-committed isolation, and the context is
                            // disposed before the table is dropped.
                            dc.SetIsolationLevelReadCommitted();
                            chEx = dc.ChannelExecutions.Where(
                                    chEx => chEx.ChannelExecutionID == channelExecutionID)
                                .FirstOrDefault();
                        }

                        // Tables whose channel execution no longer exists are kept.
                        if (chEx != null)
                        {
                            var lastRunTs = DateTime.Now.ToUniversalTime().Subtract(chEx.ExecutionDate);

                            // With the default 7 days, an execution dated 10 days ago leads to the
                            // drop and one dated 5 days ago does not.
                            if (lastRunTs.TotalDays > NoOfDaysInactiveDataflow)
                            {
                                var queries = new List<string>();
                                // The query generator supplies the drop statements for the table's
                                // own schema, and they run together through Execute.
                                dbObjects.QueryGenerator.GetQueryStrings_DropTable(queries, ohTemp.Schema, tableName);
                                // Logged before Execute, so a failing drop still leaves this line.
                                log.Log("Dropping table " + tableName);
                                dbMain.Execute(queries);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.HandleException(e, "Business Error");
                    }
                }
            }
        }

        /// <summary>
        /// Drops Dataflow_&lt;id&gt; tables once their dataflow data expires. Sandbox tables use
        /// the sandbox window, which the output definition can widen. Production tables need a
        /// finished parent workflow with both timestamps past the history window, and completed
        /// ones tied to an active recurring trigger are kept. Per-table failures are handled and
        /// skipped; a failure outside the loop is handled and rethrown, which ends
        /// PerformHousekeeping's remaining steps.
        /// </summary>
        private void CleanDataflowTempTablesNonDocumentDatabases(ConnectionStrings connectionStrings, List<DatabaseObjects.DatabaseTable> allTables, DatabaseAdapterObjects dbObjects, IDatabaseAccess dbMain, HousekeepingLogger log)
        {
            try
            {
                var dflowTables = allTables.Where(
                    tbl => tbl.TableName.StartsWith(
                        "Dataflow_", StringComparison.InvariantCultureIgnoreCase));

                // Loaded lazily the first time a completed workflow qualifies, then reused for
                // every later table in this call.
                List<Guid> activeRecurringWorkflows = null;

                foreach (var dflow in dflowTables)
                {
                    var tableName = dflow.TableName;

                    var sections = tableName.Split('_');
                    // Needs at least two parts and a numeric second part: Dataflow_77 and
                    // Dataflow_77_out both give 77, while Dataflow_x is skipped.
                    if (sections.Length >= 2 && int.TryParse(sections[1], out var dataflowID))
                    {
                        try
                        {
                            op_DataWorkflow dflowInstance = null;
                            op_InteractionWorkflow parentWflow = null;

                            // Loads the dataflow together with its parent interaction workflow in
                            // one query; nothing is dropped when no dataflow record exists.
                            using (var dc = new InteractionWorkflowDataContext(connectionStrings.OperationDatabase, true))
                            {
                                dflowInstance = dc.op_DataWorkflows.Include(d => d.InteractionWorkflow).FirstOrDefault(dflow => dflow.ProcessInstanceRefNo == dataflowID);

                                if (dflowInstance != null)
                                {
                                    parentWflow = dflowInstance.InteractionWorkflow;
                                }
                            }

                            if (dflowInstance != null)
                            {
                                TimeSpan totalTimeSpan;
                                int olderThanDays;

                                if (dflowInstance.IsSandBox)
                                {
                                    totalTimeSpan = DateTime.Now.ToUniversalTime().Subtract(
                                        dflowInstance.LastEventTimestamp);
                                    // Starts from the sandbox window; the block below can only
                                    // lengthen it.
                                    olderThanDays = NoOfDaysSandBoxData;

                                    // retain output dataflow duration in the configuration
                                    try
                                    {
                                        // Builds the process instance to reach its template's
                                        // output definition; any failure here leaves the base
                                        // window in place.
                                        var dataflowInstanceClass = WorkflowHelper.GetProcessInstance(dflowInstance) as DataflowInstance;

                                        if (dataflowInstanceClass != null)
                                        {
                                            if (dataflowInstanceClass.DataflowTemplate?.OutputDefinition != null)
                                            {
                                                DataflowTemplateDefinition outputDpDefinition = null;

                                                // Looks up the output definition by its OriginalID
                                                // first, and falls back to its own ID when
                                                // OriginalID is missing or not found.
                                                if (dataflowInstanceClass.DataflowTemplate.OutputDefinition.OriginalID.HasValue)
                                                {
                                                    outputDpDefinition = GetDataflowTemplateDefinitions(connectionStrings.OperationDatabase).GetObject(dataflowInstanceClass.DataflowTemplate.OutputDefinition.OriginalID.Value);
                                                }

                                                outputDpDefinition ??= GetDataflowTemplateDefinitions(connectionStrings.OperationDatabase).GetObject(dataflowInstanceClass.DataflowTemplate.OutputDefinition.ID);

                                                // The larger window wins. With NoOfDaysSandBoxData
                                                // at 28 and NumberOfDaysPersistTestAudience at 60, a
                                                // table idle for 40 days is kept; a persist value of
                                                // 14 leaves the window at 28.
                                                if (outputDpDefinition != null && outputDpDefinition.NumberOfDaysPersistTestAudience > olderThanDays)
                                                {
                                                    olderThanDays = outputDpDefinition.NumberOfDaysPersistTestAudience;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    // Sandbox tables are dropped without a housekeeping log entry.
                                    if (totalTimeSpan.TotalDays > olderThanDays)
                                    {
                                        var queries = new List<string>();
                                        dbObjects.QueryGenerator.GetQueryStrings_DropTable(queries, dflow.Schema, tableName);
                                        dbMain.Execute(queries);
                                    }
                                }
                                else
                                {
                                    // A production dataflow without a parent workflow keeps its
                                    // table.
                                    if (parentWflow == null)
                                    {
                                        continue;
                                    }

                                    var totalTimeSpanW = DateTime.Now.ToUniversalTime().Subtract(
                                        parentWflow.LastEventTimestamp);
                                    var totalTimeSpanD = DateTime.Now.ToUniversalTime().Subtract(
                                        dflowInstance.LastEventTimestamp);
                                    var wflowStatus = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), parentWflow.Status);

                                    if (wflowStatus == WorkflowInstanceStatus.Expired ||
                                        wflowStatus == WorkflowInstanceStatus.Stopped ||
                                        wflowStatus == WorkflowInstanceStatus.RolledBack ||
                                        wflowStatus == WorkflowInstanceStatus.Completed)
                                    {
                                        // Both the parent's and the dataflow's last events must be
                                        // older than the window; if either is recent, the table is
                                        // kept.
                                        if (totalTimeSpanW.TotalDays > NoOfDaysDataflowHistory &&
                                            totalTimeSpanD.TotalDays > NoOfDaysDataflowHistory)
                                        {
                                            // Only Completed workflows are checked against
                                            // recurring triggers; Expired, Stopped and RolledBack
                                            // ones are dropped once past the window.
                                            if (wflowStatus == WorkflowInstanceStatus.Completed)
                                            {
                                                if (activeRecurringWorkflows == null)
                                                {
                                                    using var rDc = ContextHelper.GetPulseContext(connectionStrings.ClientAccess);
                                                    // A recurring trigger counts as active when it is
                                                    // flagged active or its last event lies within
                                                    // NoOfDaysDataflowHistory days; at most 10000
                                                    // association ids are read.
                                                    var activeDT = DateTime.Now.Subtract(TimeSpan.FromDays(NoOfDaysDataflowHistory));

                                                    activeRecurringWorkflows = rDc.InteractionTriggers.AsNoTracking()
                                                        .Where(
                                                            t => t.ClientID == connectionStrings.ClientID &&
                                                                 t.TriggerType == "Recurring" && (t.IsActive ||
                                                                                                  t.LastEvent >
                                                                                                  activeDT))
                                                        .Select(t => t.WorkflowAssociationID).Take(10000).ToList();
                                                }

                                                // A completed workflow whose association belongs to
                                                // an active recurring trigger keeps its table.
                                                if (activeRecurringWorkflows.Contains(parentWflow.WorkflowAssociationID))
                                                {
                                                    continue;
                                                }
                                            }

                                            var queries = new List<string>();
                                            dbObjects.QueryGenerator.GetQueryStrings_DropTable(queries, dflow.Schema, tableName);
                                            log.Log("Dropping table " + tableName);
                                            dbMain.Execute(queries);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A per-table failure, including an unknown status string in
                            // Enum.Parse, skips only that table.
                            LoggerHelper.HandleException(e, "Business Error");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// This drops temp tables whose name holds a dataflow id as the third underscore-separated
        /// part, for example NORTALIA_BC_&lt;id&gt;. The age limit depends on status: paused or failed,
        /// completed or expired, and everything else.
        /// </summary>
        private void CleanWorkflowTempTablesNonDocumentDatabases(ConnectionStrings connectionStrings, IEnumerable<DatabaseObjects.DatabaseTable> dflowTables, IDatabaseAccess dbMain, DatabaseAdapterObjects dbObjects, HousekeepingLogger log)
        {
            // The age limit for Completed and Expired dataflows comes from configuration in the
            // operation database rather than from the properties.
            var pubDays = global::PelneRex.Shared.Configuration.ConfigurationHelper.GetValue<int>(connectionStrings.OperationDatabase, "AudienceAuditDaysToPersistTempTables");

            foreach (var dflow in dflowTables)
            {
                try
                {
                    var tableName = dflow.TableName;

                    // The third underscore part must convert to an int, as RP_BC_15 gives 15. A
                    // name with fewer parts or a non-numeric part throws, and the catch below
                    // skips that table.
                    var dataflowID = Convert.ToInt32(tableName.Split('_')[2]);

                    // Tables whose id has no dataflow instance are kept.
                    var dflowInstance = WorkflowHelper.GetDataflowsUncommittedRead(connectionStrings.OperationDatabase, dataflowID).LastOrDefault();

                    if (dflowInstance != null)
                    {
                        var status = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), dflowInstance.Status);
                        var lastUpdateTimestamp = dflowInstance.LastEventTimestamp;
                        // Age is the current UTC time minus the latest instance's last event. A
                        // Paused dataflow idle for 15 days exceeds the default 14, so its table is
                        // dropped.
                        var timestampDiff = DateTime.Now.ToUniversalTime().Subtract(lastUpdateTimestamp);

                        switch (status)
                        {
                            case WorkflowInstanceStatus.Paused:
                            case WorkflowInstanceStatus.Failed:
                                if (timestampDiff.TotalDays > NoOfDaysSuspendDataflow)
                                {
                                    // Drops the table by its full name with a plain DROP TABLE
                                    // statement; the log line follows Execute, so only successful
                                    // drops are logged.
                                    dbMain.Execute("DROP TABLE " + dflow.FullDBName(dbObjects.QueryGenerator));
                                    log.Log("Dropping table " + tableName);
                                }

                                break;

                            case WorkflowInstanceStatus.Completed:
                            case WorkflowInstanceStatus.Expired:
                                // With AudienceAuditDaysToPersistTempTables set to 7, a Completed
                                // dataflow idle for 10 days has its table dropped.
                                if (timestampDiff.TotalDays > pubDays)
                                {
                                    dbMain.Execute(
                                        "DROP TABLE " + dflow.FullDBName(dbObjects.QueryGenerator));
                                    log.Log("Dropping table " + tableName);
                                }

                                break;

                            default:
                                // Every other status, such as Playing or Stopped, uses
                                // NoOfDaysInactiveDataflow, which defaults to 7.
                                if (timestampDiff.TotalDays > NoOfDaysInactiveDataflow)
                                {
                                    dbMain.Execute(
                                        "DROP TABLE " + dflow.FullDBName(dbObjects.QueryGenerator));
                                    log.Log("Dropping table " + tableName);
                                }

                                break;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// This drops "NORTALIA_&lt;yyMMddHHmmssfff&gt;_&lt;id&gt;..." tables from failed executions
        /// once the timestamp in the name is older than the failed-execution window.
        /// </summary>
        private void CleanDataflowTempTablesFailedExecutionDatabases(IEnumerable<DatabaseObjects.DatabaseTable> allTables, DatabaseAdapterObjects dbObjects, IDatabaseAccess dbMain, HousekeepingLogger log)
        {
            try
            {
                // The filter ignores case; the check below narrows it to the upper-case prefix.
                var nortaliaTables = allTables.Where(tbl => tbl.TableName.StartsWith("NORTALIA_", StringComparison.InvariantCultureIgnoreCase));

                foreach (var nortaliaTable in nortaliaTables)
                {
                    var tableName = nortaliaTable.TableName;
                    var sections = tableName.Split('_');

                    // Names with fewer than three parts are ignored.
                    if (sections.Length >= 3)
                    {
                        try
                        {
                            // The comparison is case-sensitive, so lower-case "nortalia_" tables, which
                            // passed the case-insensitive filter, are skipped.
                            if (sections[0] != "NORTALIA") // legacy RP format, retain for up to one season
                            {
                                continue;
                            }

                            // A name whose second part does not match the exact timestamp pattern
                            // is never dropped. For example, "NORTALIA_240101120000000_123" parses to 1
                            // Jan 2024 12:00:00.000.
                            if (DateTime.TryParseExact(sections[1], "yyMMddHHmmssfff", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var tableDate))
                            {
                                var tsDiff = DateTime.Now.ToUniversalTime().Subtract(tableDate);
                                // Tables within the window are kept: with the default 7 days, a
                                // table stamped 6 days ago stays and one stamped 8 days ago goes
                                // on to the id check.
                                if (tsDiff.TotalDays <= NoOfDaysFailedExecutionDataflow)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }

                            // A third part longer than five characters, such as 123456, is
                            // skipped, while 12345 is accepted.
                            if (sections[2].Length > 5 /* Format is _[workflow id]_(baggage, i.e. inputs/scheduler/od_) */)
                            {
                                continue;
                            }

                            var queries = new List<string>();
                            // The query generator supplies the drop statements for the table's
                            // schema.
                            dbObjects.QueryGenerator.GetQueryStrings_DropTable(queries, nortaliaTable.Schema, tableName);
                            log.Log("Dropping table " + tableName);
                            dbMain.Execute(queries);
                        }
                        catch (Exception e)
                        {
                            // A per-table failure is handled and the next table is processed.
                            LoggerHelper.HandleException(e, "Business Error");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Handled and rethrown, which ends PerformHousekeeping's remaining steps.
                LoggerHelper.HandleException(e, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Drops export temp tables listed in the audit database's lookup once they are expired or
        /// processed, and removes each lookup row after its table is dropped.
        /// </summary>
        private static void CleanExportTempTablesForNonDocumentDatabases(ConnectionStrings connectionStrings, DatabaseAdapterObjects dbObjects, HousekeepingLogger log)
        {
            var dbMain = dbObjects.DatabaseAccess;

            using (var auditDC = ContextHelper.GetClientAuditContext(connectionStrings.AuditDatabase))
            {
                // Selects rows whose ExpiryDate is before local now or whose IsProcessed flag is
                // set, and materialises them before any change.
                var tempTables = auditDC.ExportTempTableLookups
                    .Where(expt => (expt.ExpiryDate < DateTime.Now || expt.IsProcessed)).ToList();

                var numDeleted = 0;

                foreach (var tempTable in tempTables)
                {
                    try
                    {
                        var queries = new List<string>();
                        // The table is dropped from the write schema, because the lookup supplies
                        // only its name.
                        dbObjects.QueryGenerator.GetQueryStrings_DropTable(queries, dbObjects.QueryGenerator.WriteSchema, tempTable.TempTableName);
                        dbMain.Execute(queries);

                        numDeleted++;

                        // The lookup row is removed only after the drop succeeds, so a failed drop
                        // leaves the row for the next run.
                        auditDC.ExportTempTableLookups.Remove(tempTable);

                        // Saving after each table keeps earlier removals committed even if a later
                        // table fails.
                        auditDC.SaveChanges();
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Log("Error deleting expired export temp table", TraceEventType.Information, "Business Error");
                        LoggerHelper.HandleException(e, "Business Error");
                    }
                }

                // Logs only when at least one table was dropped.
                if (numDeleted > 0)
                {
                    log.Log("Removed " + numDeleted + " expired export temp table(s)");
                }
            }
        }

        /// <summary>
        /// Deletes files in the file output directory that are older than the configured lifetime,
        /// then removes directories left empty.
        /// </summary>
        private static void CleanFileOutputDirectory(ConnectionStrings connectionStrings, HousekeepingLogger log)
        {
            // Reads FileOutputDirectoryFileLifetime in days; zero or a negative value skips the
            // whole step.
            var fileReaderLifetimeDays = global::PelneRex.Shared.Configuration.ConfigurationHelper.GetValue<int>(connectionStrings.OperationDatabase, "FileOutputDirectoryFileLifetime");
            var directory = FileOutputWriterExtensions.GetFileOutputWriter(connectionStrings);

            if (fileReaderLifetimeDays > 0)
            {
                if (directory.DirectoryExists(directory.FileOutputPath))
                {
                    var files = directory.GetFiles(directory.FileOutputPath);

                    // The cutoff is local now minus the lifetime, so with 30 days a file last
                    // written 31 days ago is deleted.
                    var oldestLastWriteTime = DateTime.Now.AddDays(-1 * fileReaderLifetimeDays);

                    // Collects the directories of old files, without duplicates, as candidates for
                    // empty-directory removal; the parents of those directories are not added.
                    var directories = new List<string>();

                    var numDeleted = 0;
                    foreach (var file in files)
                    {
                        if (file.LastWriteTime < oldestLastWriteTime)
                        {
                            // The directory is recorded before the delete attempt, so it stays a
                            // candidate even when the delete fails.
                            if (!directories.Contains(file.DirectoryName))
                            {
                                directories.Add(file.DirectoryName);
                            }

                            try
                            {
                                directory.DeleteFile(file.FullName);
                                // Counted only when DeleteFile returns without an exception.
                                numDeleted++;
                            }
                            catch (Exception e)
                            {
                                LoggerHelper.HandleException(e, "Business Error");
                            }
                        }
                    }

                    // Directory clean-up applies only when the writer reports that it creates
                    // directories.
                    if (directory.IsDirectoryCreationRequired)
                    {
                        // Clean-up any empty directories
                        // Starting with the longest names, so we can delete the child ones first
                        foreach (var childDirectory in directories.OrderByDescending(f => f.Length))
                        {
                            if (directory.DirectoryExists(childDirectory))
                            {
                                // Subdirectories are included, so a directory whose files sit only
                                // in a child directory is not removed.
                                var directoryContents = directory.GetFiles(childDirectory, includeSubDirectories: true);

                                if (!directoryContents.Any())
                                {
                                    try
                                    {
                                        // A failure removing one directory is ignored and the loop
                                        // moves to the next.
                                        directory.DeleteDirectory(childDirectory, recursive: true);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }

                    // Logged whenever the directory exists, even when the count is zero.
                    log.Log($"Deleted {numDeleted} files from the file output directory");
                }
            }
        }

        /// <summary>
        /// Deletes old interaction workflow state together with its data workflow rows for each
        /// configured state-retention type. It first loads two exclusion lists from the client
        /// access database. For each type it then deletes up to MaxRowsToDelete finished workflows
        /// whose last event is older than the type's day count and whose data workflows are all
        /// idle and inactive. Nothing runs when WorkflowResults is null or has no entry with a day
        /// count.
        /// </summary>
        private void ProcessWorkflowAndDataflowHouseKeeping(ConnectionStrings connectionStrings, HousekeepingLogger log)
        {
            if (WorkflowResults?.Any(w => w.NumberOfDays != null) == true)
            {
                var activeOttTriggers = new List<Guid>();
                var connectedDataSources = new List<int>();

                using (var rDc = ContextHelper.GetPulseContext(connectionStrings.ClientAccess))
                {
                    // Excludes the associations of recurring triggers that maintain instances, and
                    // of queue listener triggers (&& binds before ||); capped at 10000 ids.
                    activeOttTriggers = rDc.InteractionTriggers.AsNoTracking()
                        .Where(
                            t => t.ClientID == connectionStrings.ClientID &&
                                 (t.TriggerType == "Recurring" && t.MaintainInstancesOnTrigger || t.TriggerType == "Queue Listener"))
                        .Select(t => t.WorkflowAssociationID).Take(10000)
                        .ToList();

                    // Workflow instances linked to an execution schedule are also excluded; capped
                    // at 10000 ids.
                    connectedDataSources = rDc.NortaliaExecutionSchedule.AsNoTracking().Where(s => s.ClientId == connectionStrings.ClientID && s.WorkflowAssociationInstanceId != null).Select(s => s.WorkflowAssociationInstanceId.Value).Take(10000).ToList();
                }

                using var dc = new InteractionWorkflowDataContext(connectionStrings.OperationDatabase, true);

                foreach (var args in WorkflowResults)
                {
                    try // Fail gracefully for each entry
                    {
                        // Null or non-positive day counts are skipped.
                        if (args.NumberOfDays is > 0)
                        {
                            var isSandbox = false;
                            var workflowType = string.Empty;

                            // Maps the retention type to the stored workflow type name and a
                            // sandbox flag: the test and snapshot types select sandbox rows, while
                            // production and data connector select non-sandbox rows.
                            switch (args.Type)
                            {
                                case HousekeepingWorkflowTypes.InteractionTest:
                                    isSandbox = true;
                                    workflowType = "Interaction";
                                    break;

                                case HousekeepingWorkflowTypes.InteractionProduction:
                                    workflowType = "Interaction";
                                    break;

                                case HousekeepingWorkflowTypes.AudienceTest:
                                    isSandbox = true;
                                    workflowType = "Audience Test";
                                    break;

                                case HousekeepingWorkflowTypes.AudienceSnapshot:
                                    isSandbox = true;
                                    workflowType = "Audience Snapshot";
                                    break;

                                case HousekeepingWorkflowTypes.DataConnector:
                                    workflowType = "Data Synch";
                                    break;
                            }

                            // Only Completed, Stopped and RolledBack parents are purged, and a
                            // child data workflow in any of the active statuses listed next blocks
                            // the purge.
                            var wflowStatus = new List<string>() { WorkflowInstanceStatus.Completed.ToString(), WorkflowInstanceStatus.Stopped.ToString(), WorkflowInstanceStatus.RolledBack.ToString() };
                            var dflowActiveStatus = new List<string>() { WorkflowInstanceStatus.Playing.ToString(), WorkflowInstanceStatus.Paused.ToString(), WorkflowInstanceStatus.Failed.ToString(), WorkflowInstanceStatus.Pausing.ToString(), WorkflowInstanceStatus.PlayRequested.ToString(), WorkflowInstanceStatus.Stopping.ToString(), WorkflowInstanceStatus.StopRequested.ToString(), WorkflowInstanceStatus.PauseRequested.ToString() };
                            // The cutoff is in UTC; NumberOfDays 30 removes workflows whose last
                            // event is more than 30 days old.
                            var housekeepingDate = DateTime.UtcNow.Subtract(TimeSpan.FromDays(args.NumberOfDays.Value));

                            // A parent qualifies only when none of its data workflows has a last
                            // event on or after the cutoff or an active status.
                            var collectionsToPurge = dc.op_InteractionWorkflows.AsNoTracking().Where(w => w.WorkflowType == workflowType && w.LastEventTimestamp < housekeepingDate && w.IsSandBox == isSandbox && wflowStatus.Contains(w.Status) && !w.op_DataWorkflows.Any(d => d.LastEventTimestamp >= housekeepingDate || dflowActiveStatus.Contains(d.Status)));

                            // Projects only the columns needed and caps the batch at the type's
                            // MaxRowsToDelete; excluded workflows still count toward that cap.
                            foreach (var wflow in collectionsToPurge.Select(w => new { w.WorkflowAssociationInstanceID, w.WorkflowAssociationID, w.WorkflowType, w.LastEventTimestamp, w.InteractionName, w.Status }).Take(args.MaxRowsToDelete))
                            {
                                if (!activeOttTriggers.Contains(wflow.WorkflowAssociationID) && !connectedDataSources.Contains(wflow.WorkflowAssociationInstanceID)) // Exclude OTT or Data Source Trigger parent workflows
                                {
                                    // Both statements delete by WorkflowAssociationInstanceID,
                                    // with table and column names wrapped by the context helper.
                                    var dataflowDeleteClause = $"DELETE FROM {dc.Context.OpsDatabaseContextHelper.WrapDatabaseObject(nameof(dc.op_DataWorkflows))} WHERE {dc.Context.OpsDatabaseContextHelper.WrapDatabaseObject(nameof(op_DataWorkflow.WorkflowAssociationInstanceID))} = {wflow.WorkflowAssociationInstanceID}";
                                    var interactionDeleteClause = $"DELETE FROM {dc.Context.OpsDatabaseContextHelper.WrapDatabaseObject(nameof(dc.op_InteractionWorkflows))} WHERE {dc.Context.OpsDatabaseContextHelper.WrapDatabaseObject(nameof(op_InteractionWorkflow.WorkflowAssociationInstanceID))} = {wflow.WorkflowAssociationInstanceID}";

                                    // Per-workflow log lines stop once the logger holds more than
                                    // 1000 messages, but deletion continues.
                                    if (log.NumberOfMessages <= 1000)
                                    {
                                        log.Log($"Deleting state and results for workflow [{wflow.WorkflowAssociationInstanceID}] from operational database. Type: {wflow.WorkflowType}  Name: {wflow.InteractionName}  Last Event: {wflow.LastEventTimestamp.ToString("s")} Status: {wflow.Status}{(args.Type == HousekeepingWorkflowTypes.InteractionTest ? " [Test]" : string.Empty)}{(args.Type == HousekeepingWorkflowTypes.InteractionProduction ? " [Production]" : string.Empty)}");
                                    }

                                    // Data workflow rows are deleted before their parent
                                    // interaction workflow row.
                                    ContextHelper.ExecuteCommand(dc.Context, dataflowDeleteClause);
                                    ContextHelper.ExecuteCommand(dc.Context, interactionDeleteClause);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.LogException($"Error housekeeping {args.Type} state information", e);
                        LoggerHelper.HandleException(e, "Business Error");
                    }
                }
            }
        }

        /// <summary>
        /// Removes queue rows older than NoOfDaysWorkflowQueuedStatus days through a shared
        /// batch-delete helper, passing the table, its key column and its date column.
        /// </summary>
        private void ProcessWorkflowQueuedHouseKeeping(ConnectionStrings connectionStrings, HousekeepingLogger log)
        {
            // A zero or negative value, such as noOfDaysWorkflowQueuedStatus="0" in configuration,
            // turns this step off.
            if (NoOfDaysWorkflowQueuedStatus <= 0)
            {
                return;
            }

            // The context is created outside the try, so a failure creating it is not caught here.
            using var context = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase);
            try
            {
                var rowsDeleted = HousekeeperHelper.PerformHousekeepingBatchDeleteQuery(context.OpsDatabaseContextHelper, "op_InteractionActivityQueue", "QueueID", "DateQueued", NoOfDaysWorkflowQueuedStatus, 1000);

                // Logs a separate message when nothing was deleted.
                log.Log(rowsDeleted == 0 ? "No Workflow Queued status details to delete." : $"Deleting {rowsDeleted} rows from Workflow Queued status details.");
            }
            catch (Exception e)
            {
                LoggerHelper.LogException("Error housekeeping Workflow Queued status details", e);
                LoggerHelper.HandleException(e, "Business Error");
            }
        }

        /// <summary>
        /// Applies XML configuration on top of the defaults. Each day attribute replaces its
        /// property only when it parses as an integer, so a missing, blank or non-numeric attribute
        /// keeps the current value, while zero and negative values are accepted. WorkflowResults is
        /// rebuilt on every call.
        /// </summary>
        public void SetConfiguration(XElement elemConfig)
        {
            SetConfigProperty(elemConfig, "noOfDaysSuspendDataflow", x => NoOfDaysSuspendDataflow = x);
            SetConfigProperty(elemConfig, "noOfDaysInactiveDataflow", x => NoOfDaysInactiveDataflow = x);
            SetConfigProperty(elemConfig, "noOfDaysSandBoxData", x => NoOfDaysSandBoxData = x);
            SetConfigProperty(elemConfig, "noOfDaysDataflowHistory", x => NoOfDaysDataflowHistory = x);
            SetConfigProperty(elemConfig, "noOfDaysFailedExecutionDataflow", x => NoOfDaysFailedExecutionDataflow = x);
            SetConfigProperty(elemConfig, "noOfDaysWorkflowQueuedStatus", x => NoOfDaysWorkflowQueuedStatus = x);

            // Reset before reading stateRetention, so a repeated call does not add duplicate
            // entries; without a stateRetention element the list stays empty and state retention
            // does nothing.
            WorkflowResults = new List<WorkflowResultsTypeArgs>();
            var appsettingsElement = elemConfig.Element("stateRetention");
            if (appsettingsElement != null)
            {
                // Must run before the entries below, because each entry copies MaxRowsToDelete
                // when it is added.
                SetMaxRowsToDelete(appsettingsElement);
                SetStateRetentionConfigProperty(appsettingsElement, "noOfDaysInteractionTest", new WorkflowResultsTypeArgs { Type = HousekeepingWorkflowTypes.InteractionTest});
                SetStateRetentionConfigProperty(appsettingsElement, "noOfDaysInteractionProduction", new WorkflowResultsTypeArgs { Type = HousekeepingWorkflowTypes.InteractionProduction });
                SetStateRetentionConfigProperty(appsettingsElement, "noOfDaysAudienceTest", new WorkflowResultsTypeArgs {Type = HousekeepingWorkflowTypes.AudienceTest });
                SetStateRetentionConfigProperty(appsettingsElement, "noOfDaysAudienceSnapshot", new WorkflowResultsTypeArgs { Type = HousekeepingWorkflowTypes.AudienceSnapshot });
                SetStateRetentionConfigProperty(appsettingsElement, "noOfDaysDataConnector", new WorkflowResultsTypeArgs {Type = HousekeepingWorkflowTypes.DataConnector });
            }
        }

        /// <summary>
        /// Calls the setter only for a non-blank integer attribute: noOfDaysSandBoxData="14" sets
        /// 14, while "abc" keeps 28. Exceptions are handled, so one bad attribute does not stop the
        /// others.
        /// </summary>
        private void SetConfigProperty(XElement elemConfig, string attributeName, Action<int> action)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(elemConfig.Attribute(attributeName)?.Value) && int.TryParse(elemConfig.Attribute(attributeName).Value, out var value))
                {
                    action(value);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
            }
        }

        /// <summary>
        /// Accepts only positive integers; otherwise MaxRowsToDelete keeps its current value, which
        /// is 2000 by default.
        /// </summary>
        private void SetMaxRowsToDelete(XElement elemConfig)
        {
            if (!string.IsNullOrWhiteSpace(elemConfig.Attribute(MaxRowsToDeleteConfig)?.Value) && int.TryParse(elemConfig.Attribute(MaxRowsToDeleteConfig).Value, out var value) && value > 0)
            {
                 MaxRowsToDelete = value;
            }
        }

        /// <summary>
        /// Adds the entry only for a positive integer day count and copies the current
        /// MaxRowsToDelete into it. noOfDaysAudienceTest="30" adds an AudienceTest entry with 30
        /// days, while "0" or a missing attribute adds nothing.
        /// </summary>
        private void SetStateRetentionConfigProperty(XElement elemConfig, string attributeName, WorkflowResultsTypeArgs typeArgs)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(elemConfig.Attribute(attributeName)?.Value) && int.TryParse(elemConfig.Attribute(attributeName).Value, out var value) && value > 0)
                {
                    typeArgs.NumberOfDays = value;
                    typeArgs.MaxRowsToDelete = MaxRowsToDelete;

                    // The null-conditional Add does nothing when WorkflowResults is null;
                    // SetConfiguration sets the list just before these calls.
                    WorkflowResults?.Add(typeArgs);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
            }
        }

        /// <summary>
        /// Called only from the constructor. SetConfiguration overrides these values attribute by
        /// attribute, and the empty WorkflowResults keeps state retention off until it is
        /// configured.
        /// </summary>
        private void SetDefaults()
        {
            NoOfDaysSuspendDataflow = 14;
            NoOfDaysInactiveDataflow = 7;
            NoOfDaysSandBoxData = 28;
            NoOfDaysDataflowHistory = 28;
            NoOfDaysFailedExecutionDataflow = 7;
            NoOfDaysWorkflowQueuedStatus = 28;
            MaxRowsToDelete = 2000;
            WorkflowResults = new List<WorkflowResultsTypeArgs>();
        }
    }
}
