/*
 * Counts contacts per fulfillment state for one or more channel executions and returns the counts
 * as DataTables. In relational mode it runs SQL GROUP BY queries against each execution's
 * "<ResultsTableName>_States" table in the write schema. In document-database mode it runs a
 * group-by over the unwound states array of offer-history documents. Document definitions, adapter
 * objects for secondary databases and execution contexts are cached on the instance and reused
 * across calls. Exceptions are logged and rethrown.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.Process.Planning
{
    public class StateGroupByCounter
    {
        private readonly string _opsConnection;
        /// <summary>
        /// Loaded lazily on the first document-database call and then kept for the life of the
        /// instance, which is why it is not readonly.
        /// </summary>
        private DocumentOfferHistoryDefinitions _docDefinitions;
        /// <summary>
        /// Adapter objects for databases other than the main one, keyed by DatabaseID, so
        /// connection details are created once per database.
        /// </summary>
        private readonly Dictionary<Guid, DatabaseAdapterObjects> _dbDetails;
        /// <summary>
        /// Execution contexts keyed by document definition ID and shared across calls, which is why
        /// AddDocDBRows clears a context before adding its filter.
        /// </summary>
        private readonly Dictionary<Guid, IExecutionContext> _exContexts;

        public StateGroupByCounter(string opsConnection)
        {
            _opsConnection = opsConnection;
            _dbDetails = new Dictionary<Guid, DatabaseAdapterObjects>();
            _exContexts = new Dictionary<Guid, IExecutionContext>();
        }

        /// <summary>
        /// Returns one row per execution and state with columns ChannelExecutionID,
        /// FulfillmentState, StateCount and MetricValue; MetricValue stays DBNull when no sum is
        /// available.
        /// </summary>
        public DataTable GetGroupByTable(DatabaseAdapterObjects dbObjects, List<ChannelExecution> channelExecutions)
        {
            try
            {
                // Collects the distinct results table names so that relational mode issues one
                // query per table rather than one per execution.
                var ohTableNames = channelExecutions.GroupBy(c => c.ResultsTableName).Select(g => g.Key).ToList();
                var countTable = new DataTable();
                countTable.Columns.Add("ChannelExecutionID", typeof(int));
                countTable.Columns.Add("FulfillmentState", typeof(string));
                countTable.Columns.Add("StateCount", typeof(long));
                countTable.Columns.Add("MetricValue", typeof(decimal));
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    foreach (var ohTableName in ohTableNames)
                    {
                        var executionsForTable = channelExecutions.Where(c => c.ResultsTableName == ohTableName).ToList();
                        foreach (var executionForTable in executionsForTable)
                        {
                            // Document mode queries each execution on its own, requesting the
                            // metric sum and filling the ChannelExecutionID column; the table
                            // grouping here only sets the order of the rows.
                            AddDocDBRows(dbObjects, executionForTable, countTable, true, true, "StateCount");
                        }
                    }
                }
                else
                {
                    var query = dbObjects.QueryGenerator;
                    foreach (var ohTableName in ohTableNames)
                    {
                        // Collects the IDs of all executions writing to this table; for example,
                        // executions 5 and 7 sharing table X become "5,7" and are queried together
                        // against X_States.
                        var outputTables = channelExecutions.Where(c => c.ResultsTableName == ohTableName)
                                    .Select(c => c.ChannelExecutionID.ToString()).ToArray();
                        if (outputTables.Any())
                        {
                            var filteredOutputTables = string.Join(",", outputTables);
                            if (!string.IsNullOrEmpty(filteredOutputTables))
                            {
                                // Placeholders: {0} states table, {1} ID list, {2}
                                // ChannelExecutionID, {3} FulfillmentState, {4} distinct
                                // RPContactID count aliased StateCount, {5} MetricValue sum, {6}
                                // write schema. Counting distinct contacts means a contact with
                                // several rows in one state is counted once.
                                var queryString = "Select {2}, {3}, {4}, {5} From {6}.{0} Where {2} IN ({1}) GROUP BY {2}, {3}";
                                string finalQuery = string.Format(queryString, query.GetDatabaseObjectIndentifier($"{ohTableName}_States"),
                                        filteredOutputTables,
                                        query.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                                        query.GetDatabaseObjectIndentifier("FulfillmentState"),
                                        query.RenameSelectReturnValue($"Count(Distinct " + query.GetDatabaseObjectIndentifier("RPContactID") + ")", "StateCount"),
                                        query.RenameSelectReturnValue($"Sum({query.GetDatabaseObjectIndentifier("MetricValue")})", "MetricValue"),
                                        query.GetDatabaseObjectIndentifier(query.WriteSchema));
                                var dtResults = dbObjects.DatabaseAccess.GetDatatable(finalQuery);
                                foreach (DataRow row in dtResults.Rows)
                                {
                                    var newRow = countTable.NewRow();
                                    newRow["ChannelExecutionID"] = row["ChannelExecutionID"];
                                    newRow["FulfillmentState"] = row["FulfillmentState"];
                                    // The provider's count type may differ between databases, so
                                    // it is converted to fit the long column.
                                    newRow["StateCount"] = Convert.ToInt64(row["StateCount"]);
                                    // SUM returns NULL when every MetricValue in the group is
                                    // NULL; skipping the assignment leaves the column DBNull
                                    // instead of making Convert throw.
                                    if (!DBNull.Value.Equals(row["MetricValue"]))
                                    {
                                        newRow["MetricValue"] = Convert.ToDecimal(row["MetricValue"]);
                                    }
                                    countTable.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                }
                return countTable;
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows with "throw;" so the caller still sees the
                // original exception and stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Single-execution variant. Document mode builds a FulfillmentState/Count table.
        /// Relational mode returns the provider's table unchanged, and there the count column has
        /// no alias, so its name depends on the database.
        /// </summary>
        public DataTable GetGroupByTable(DatabaseAdapterObjects dbObjects, ChannelExecution channelExecution)
        {
            try
            {
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    var retVal = new DataTable();
                    retVal.Columns.Add("FulfillmentState", typeof(string));
                    retVal.Columns.Add("Count", typeof(long));
                    AddDocDBRows(dbObjects, channelExecution, retVal, false, false, "Count");
                    return retVal;
                }
                else
                {
                    var query = dbObjects.QueryGenerator;
                    // {0} states table, {1} execution ID, {2} FulfillmentState, {3} RPContactID
                    // counted distinctly, {4} ChannelExecutionID filter column, {5} write schema.
                    string queryString = "SELECT {2}, Count(Distinct {3}) FROM {5}.{0} WHERE {4} = {1} GROUP BY {2}";
                    string finalQuery = string.Format(queryString, query.GetDatabaseObjectIndentifier($"{channelExecution.ResultsTableName}_States"),
                            channelExecution.ChannelExecutionID.ToString(),
                            query.GetDatabaseObjectIndentifier("FulfillmentState"),
                            query.GetDatabaseObjectIndentifier("RPContactID"),
                            query.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                            query.GetDatabaseObjectIndentifier(query.WriteSchema));
                    var dtResult = dbObjects.DatabaseAccess.GetDatatable(finalQuery);
                    return dtResult;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends one row per state group to resultTable. The flags decide whether the
        /// ChannelExecutionID column is filled and the MetricValue sum is requested, and
        /// countFieldName names the count column. It adds nothing when no definition matches the
        /// execution's template ID.
        /// </summary>
        private void AddDocDBRows(DatabaseAdapterObjects dbObjects, ChannelExecution channelExecution, DataTable resultTable, bool addMetricValueAggregate, bool addChannelExecutionID, string countFieldName)
        {
            if (_docDefinitions == null)
            {
                _docDefinitions = CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(_opsConnection, false);
            }
            var docDefinition = _docDefinitions.GetObject(channelExecution.DataflowTemplateDefinitionID);
            if (docDefinition == null)
            {
                return;
            }
            IExecutionContext exContext = null;
            // The first use of a definition builds its context against the database the definition
            // lives in; later uses reuse the cached one.
            if (!_exContexts.ContainsKey(docDefinition.ID))
            {
                var splitDBDetails = dbObjects;
                // Definitions on the main database use the caller's adapter objects; others take
                // adapter objects from the cache or create them once through the factory.
                if (docDefinition.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                {
                    if (_dbDetails.ContainsKey(docDefinition.DatabaseID))
                    {
                        splitDBDetails = _dbDetails[docDefinition.DatabaseID];
                    }
                    else
                    {
                        splitDBDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(dbObjects.ClientID, docDefinition.DatabaseID, false, null).DatabaseObjects;
                        _dbDetails.Add(docDefinition.DatabaseID, splitDBDetails);
                    }
                }
                exContext = splitDBDetails.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(docDefinition);
                _exContexts.Add(docDefinition.ID, exContext);
            }
            else
            {
                exContext = _exContexts[docDefinition.ID];
            }
            var channelExecAttributeDecision = new DocumentDatabaseDecision
            {
                DocumentDefinition = docDefinition
            };
            channelExecAttributeDecision.AddDecisionItem(DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name,
                DocumentDatabaseCatalogHelper.ElemChannelExecutionID, channelExecution.ChannelExecutionID,
                DecisionAttributeNumericOperator.IsEqualTo);

            // Contexts are reused, so earlier filter rules are removed first; otherwise a previous
            // execution's ID filter would stay in place alongside this one.
            exContext.Clear();
            exContext.AddFilterRule(channelExecAttributeDecision);
            // Groups by the state name attribute and unwinds the states array, so each state entry
            // inside a document is counted separately rather than once per document.
            var groupByOptions = new GroupByOptions(docDefinition.DocumentCatalog.GetAttributeParameter(docDefinition,
                DocumentDatabaseCatalogHelper.Elem_State_Name_ID, ""))
            { UnwindArrayElement = DocumentDatabaseCatalogHelper.DocOfferHistoryStates_Name, UnwindArrayElementID = DocumentDatabaseCatalogHelper.DocOfferHistoryStates_ID };
            if (addMetricValueAggregate)
            {
                // Only the multi-execution path asks for these aggregates: a count, and a sum over
                // the state value attribute returned under the key MetricValue.
                groupByOptions.Aggregates = new List<GroupByAggregates>()
                {
                    new GroupByAggregates() { Name = "Count", Function = GroupByFunction.Count },
                    new GroupByAggregates() { Name = "MetricValue", Function = GroupByFunction.Sum, Attribute = docDefinition.DocumentCatalog.GetAttributeParameter(docDefinition,
                    DocumentDatabaseCatalogHelper.Elem_State_Value_ID, "") }
                };
            }
            var counts = exContext.GetGroupByCount(groupByOptions);
            foreach (var count in counts)
            {
                var newRow = resultTable.NewRow();
                if (addChannelExecutionID)
                {
                    newRow["ChannelExecutionID"] = channelExecution.ChannelExecutionID;
                }
                // The group key is cast to string, so the state name attribute is expected to hold
                // string values.
                newRow["FulfillmentState"] = (string)count.Value;
                newRow[countFieldName] = count.Count;
                // MetricValue is set only when the sum was requested and actually returned;
                // otherwise the column stays DBNull, matching the relational path.
                if (addMetricValueAggregate && count.AggregateResults != null && count.AggregateResults.ContainsKey("MetricValue"))
                {
                    newRow["MetricValue"] = Convert.ToDecimal(count.AggregateResults["MetricValue"]);
                }
                resultTable.Rows.Add(newRow);
            }
        }
    }
}
