/*
 * Builds temporary Salesforce lookup tables, checks a lookup table for an existing Salesforce
 * record id, reads a channel's recent execution records, and imports Salesforce fulfillment
 * results. The lookup builders return a database table definition together with an in-memory
 * DataTable that has matching column names and order. The import first finds the last sync point
 * and the executions whose details show contacts were sent. It then asks the client for result
 * streams since that point and parses each CSV stream, header first and then rows. Each row is
 * resolved to channel executions, and state rows and optional contact-update rows are flushed in
 * batches. The last sync date moves forward only if no batch insert failed.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    // The header positions of a Salesforce CSV answer under the name this piece gives them.
    using SalesforceFieldHeaderInfo = CSVHeaderInfo;
    using global::PelneRex.Resonance.Attribute;
    using global::PelneRex.Resonance.ChannelPlugins.Salesforce.API;
    using global::PelneRex.Resonance.DataSampler;
    using global::PelneRex.Resonance.DatabaseMapping;
    using global::PelneRex.Resonance.DatabaseObjects;
    using global::PelneRex.Resonance.Process.Base.ProcessInstance;
    using global::PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using global::PelneRex.Resonance.Process.WorkflowInteraction;
    using global::PelneRex.Resonance.QueryGenerator;
    using global::PelneRex.Resonance.SelectionRules;
    using global::PelneRex.Resonance.SelectionRules.Criterion;
    using global::PelneRex.Shared;
    using global::PelneRex.Shared.DataModels;
    using global::PelneRex.Shared.DataModels.Client;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>
    /// Salesforce helper to assist salesforce.cs
    /// </summary>
    internal sealed partial class SalesforceHelper
    {
        /// <summary>
        /// Flushing happens on the first row after which a stream's running count of result rows
        /// goes past this value. A batch therefore holds at least 3001 rows, and more when one CSV
        /// line resolves to several executions.
        /// </summary>
        private const int MAX_BATCH_SIZE = 3000;

        /// <summary>
        /// Method to create Lookup Table
        /// </summary>
        /// <param name="queryGenerator">query generator</param>
        /// <param name="fields">
        /// the fields
        /// </param>
        /// <param name="salesforceObjectId">
        /// the salesforce object id.
        /// </param>
        /// <param name="sfDataTable">
        /// The salesforce DataTable
        /// </param>
        /// <returns>
        /// returns Instance of DatabaseTable
        /// </returns>
        public static DatabaseTable CreateLookupTable(
            IQueryGenerator queryGenerator,
            List<IAttribute> fields,
            string salesforceObjectId,
            out DataTable sfDataTable)
        {
            // Any failure is logged as a business error and rethrown unchanged, so callers still
            // see the original exception; the other methods here use the same pattern.
            try
            {
                // Formatting the GUID with "n" gives 32 hex digits without hyphens, so each call
                // produces a new table name in the generator's write schema.
                var dataTable =
                    new DatabaseTable()
                    {
                        TableName = "NORTALIA_SFLookUpData_" + Guid.NewGuid().ToString("n"),
                        Schema = queryGenerator.WriteSchema
                    };

                // The DataTable name comes from a second, separate GUID, so it never equals the
                // database table's name; only the column names and their order tie the two tables
                // together.
                sfDataTable = new DataTable("NORTALIA_SFLookUpData_" + Guid.NewGuid().ToString("n"));

                // Each field adds one column to both tables under the same DatabaseColumnName. The
                // two tables therefore keep the same column order, with the Salesforce id column
                // appended last.
                foreach (var field in fields)
                {
                    string strDBType;
                    Type type;

                    // Integer fields are widened to the BigInteger database type and long, so both
                    // integer kinds share one column shape.
                    if ((field.DataType == ColumnDataType.BigInteger) ||
                         (field.DataType == ColumnDataType.Integer))
                    {
                        strDBType = queryGenerator.GetDatabaseType(ColumnDataType.BigInteger);
                        type = typeof(long);
                    }
                    else if ((field.DataType == ColumnDataType.DateTime) ||
                             (field.DataType == ColumnDataType.Date) ||
                             (field.DataType == ColumnDataType.Time))
                    {
                        // Date and Time fields are also stored as a full DateTime column, so any
                        // time-of-day or date part comes along with the value.
                        strDBType = queryGenerator.GetDatabaseType(ColumnDataType.DateTime);
                        type = typeof(DateTime);
                    }
                    else if ((field.DataType == ColumnDataType.Money) || (field.DataType == ColumnDataType.Double))
                    {
                        // Double values use the Money database type and a decimal CLR type, so
                        // they are held as decimals rather than floating point.
                        strDBType = queryGenerator.GetDatabaseType(ColumnDataType.Money);
                        type = typeof(decimal);
                    }
                    else if (field.DataType == ColumnDataType.Bool)
                    {
                        strDBType = queryGenerator.GetDatabaseType(ColumnDataType.Bool);
                        type = typeof(bool);
                    }
                    else
                    {
                        // Every other data type, such as plain strings, falls back to a
                        // 255-character string column.
                        strDBType = queryGenerator.GetDatabaseType(ColumnDataType.String, 255);
                        type = typeof(string);
                    }

                    // The column keeps the field's own DataType, but the database type string is
                    // the normalized one. For example, an Integer field is added as Integer with
                    // the BigInteger database type.
                    dataTable.AddColumn(field.DatabaseColumnName, field.DataType, strDBType);
                    sfDataTable.Columns.Add(new DataColumn(field.DatabaseColumnName, type));
                }

                // The Salesforce object id column is named by the caller and is always a
                // 255-character string, whatever the fields are.
                dataTable.AddColumn(
                    salesforceObjectId,
                    ColumnDataType.String,
                    queryGenerator.GetDatabaseType(ColumnDataType.String, 255));

                sfDataTable.Columns.Add(new DataColumn(salesforceObjectId, typeof(string)));

                return dataTable;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a campaign-member lookup pair in the given schema. Every column defaults to a
        /// 100-character string, and two name prefixes switch to numeric types. Both table names
        /// pass through GetDBLimitedFieldName, and each name uses its own GUID.
        /// </summary>
        private static DatabaseTable CreateCampaignMembersLookupTable(
            string schema,
            IEnumerable<string> fields,
            out DataTable sfCampaignMemberTable,
            IQueryGenerator queryGenerator)
        {
            try
            {
                var dataTable =
                    new DatabaseTable()
                    {
                        TableName = queryGenerator.GetDBLimitedFieldName("NORTALIA_SFLookUpCampaignMember" + Guid.NewGuid().ToString("n")),
                        Schema = schema
                    };

                sfCampaignMemberTable = new DataTable(queryGenerator.GetDBLimitedFieldName("NORTALIA_SFLookUpCampaignMember" + Guid.NewGuid().ToString("n")));

                foreach (var field in fields)
                {
                    Type type = typeof(string);
                    var columnType = ColumnDataType.String;
                    var length = 100;

                    // The prefix test is case-sensitive. An "RPContactId..." column gets length 0
                    // and is long/BigInteger only when the generator supports incrementing ints.
                    // Otherwise it becomes a String column with length 0.
                    if (field.StartsWith("RPContactId"))
                    {
                        length = 0;
                        type = queryGenerator.IsIncrementingIntSupported ? typeof(long) : typeof(string);
                        columnType = queryGenerator.IsIncrementingIntSupported ? ColumnDataType.BigInteger : ColumnDataType.String;
                    }

                    // "ChannelExecutionID..." columns are long/BigInteger regardless of the
                    // generator's capabilities.
                    if (field.StartsWith("ChannelExecutionID"))
                    {
                        length = 0;
                        type = typeof(long);
                        columnType = ColumnDataType.BigInteger;
                    }

                    // The same field name, column type and length feed both tables, so a row
                    // filled in the DataTable lines up by name with the database definition.
                    dataTable.AddColumn(field, columnType, queryGenerator.GetDatabaseType(columnType, length));
                    sfCampaignMemberTable.Columns.Add(new DataColumn(field, type));
                }

                return dataTable;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Check if Salesforce record exists
        /// </summary>
        /// <param name="salesforceFieldMappings">
        /// the field mapping instance
        /// </param>
        /// <param name="dataflowInstance">
        /// the data flow instance.
        /// </param>
        /// <param name="salesforceObjectIdFieldName">
        /// salesforce object id field name
        /// </param>
        /// <param name="lookupTableName">
        /// looks up table name
        /// </param>
        /// <param name="criteriaList">
        /// the criteria list
        /// </param>
        /// <param name="id">
        /// salesfocee id
        /// </param>
        /// <returns>
        /// returns true if salesforce record already exists 
        /// </returns>
        public bool IsSalesforceRecordExist(
            ObservableCollection<SalesforceFieldMapping> salesforceFieldMappings,
            IProcessInstanceDataflow dataflowInstance,
            string salesforceObjectIdFieldName,
            string lookupTableName,
            Dictionary<string, string> criteriaList,
            out string id)
        {
            try
            {
                // The id is cleared first so that it is defined on every path that returns; it
                // stays empty whenever the method returns false.
                id = string.Empty;

                var queryGenerator = dataflowInstance.QueryGenerator;
                var listOfInfo = salesforceFieldMappings.Where(rec => rec.IsLookupKey).ToList();

                StringBuilder strColumnList = new StringBuilder(128);

                foreach (var info in listOfInfo)
                {
                    if (info.IsLookupKey)
                    {
                        strColumnList.AppendFormat("{0}, ", queryGenerator.GetDatabaseObjectIndentifier(info.Attribute.DatabaseColumnName));
                    }
                }

                StringBuilder strCriterialist = new StringBuilder(128);

                // Criteria are joined with AND, and keys are quoted as identifiers. Single quotes
                // in values are doubled, so O'Neil is written as 'O''Neil'. An empty dictionary
                // leaves nothing after WHERE.
                foreach (var criteria in criteriaList)
                {
                    if (strCriterialist.Length > 0)
                    {
                        strCriterialist.Append(" AND ");
                    }

                    strCriterialist.AppendFormat(" {0} = '{1}'", queryGenerator.GetDatabaseObjectIndentifier(criteria.Key), criteria.Value.Replace("'", "''"));
                }

                if (strColumnList.ToString().EndsWith(", ", StringComparison.Ordinal))
                {
                    strColumnList.Remove(strColumnList.Length - 2, 1);
                }

                // Only the Salesforce id column is selected from the lookup table in the write
                // schema; ExecuteScalar returns the first column of the first row.
                var strSQL = "SELECT {0} FROM {1}.{2} WHERE {3}";
                var data = string.Format(
                    strSQL,
                    queryGenerator.GetDatabaseObjectIndentifier(salesforceObjectIdFieldName),
                    queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema),
                    queryGenerator.GetDatabaseObjectIndentifier(lookupTableName),
                    strCriterialist);
                var scalar = dataflowInstance.MainDatabase.ExecuteScalar(data);

                // A value counts as an existing record only when its text has 15 or 18 characters,
                // the two lengths of Salesforce record ids. An empty string or DBNull has length 0
                // and yields false.
                if (scalar != null
                    && (scalar.ToString().Length == 18
                        || scalar.ToString().Length == 15))
                {
                    id = scalar.ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get Data Transfer Execution Records
        /// </summary>
        /// <param name="channel">
        /// the channel.
        /// </param>
        /// <param name="databaseObjects">
        /// the database objects
        /// </param>
        /// <param name="opsConnectionString">
        /// ops connection string
        /// </param>
        /// <returns>
        /// list of <see cref="ExecutionRecord" />
        /// </returns>
        public List<ExecutionRecord> GetDataTransferExecutionRecords(ChannelSalesforce channel, DatabaseAdapterObjects databaseObjects, string opsConnectionString)
        {
            try
            {
                List<ExecutionRecord> results = new List<ExecutionRecord>();

                // The channel id uses the "N" format (32 hex digits), both as the filter value and
                // as ChannelId on every returned record.
                var channelId = channel.ID.ToString("N");

                var executionRecordTable = GetExecutionRecordTable(databaseObjects.QueryGenerator);

                var attrChannelId = new AttributeColumn(executionRecordTable.GetColumn("ChannelId"));
                var attrExecutionId = new AttributeColumn(executionRecordTable.GetColumn("ExecutionID"));
                var attrExecutionDate = new AttributeColumn(executionRecordTable.GetColumn("ExecutionDate"));
                var attrDetails = new AttributeColumn(executionRecordTable.GetColumn("Details"));

                // ChannelId is used only for filtering and is not part of the selected group. Each
                // record's ChannelId therefore comes from the formatted channel id, not from the
                // row.
                var attrGroup = new AttributeGroup(executionRecordTable.GetAsDefaultResolutionLevel("ExecutionRecord"));
                attrGroup.Add(attrExecutionDate);
                attrGroup.Add(attrExecutionId);
                attrGroup.Add(attrDetails);

                var selRule = new SelectionRule(string.Empty, attrGroup.ResolutionLevel);

                // Add Filters
                // ............ Channel ID ..............................................................................................
                var selectionFilterChannelId = new CriteriaList(string.Empty, executionRecordTable);
                // The criteria list is attached to the rule and then given two comparisons. The
                // second one keeps only rows whose ExecutionDate is at or after the current local
                // time minus 30 days.
                selRule.AddCriteria(selectionFilterChannelId);
                selectionFilterChannelId.Add(new CriterionAttributeComparison(attrChannelId, new AttributeConstant(channelId, ColumnDataType.String)));
                selectionFilterChannelId.Add(new CriterionAttributeComparison(attrExecutionDate, new AttributeConstant(DateTime.Now.AddDays(-30), ColumnDataType.DateTime), CriterionOperator.GreaterThanEqualTo));

                // Deduplication is turned off, so every matching row comes back, including
                // identical ones.
                var samp = new DataSamplerSelect(attrGroup)
                {
                    DeduplicationRule = eDeduplicationRule.NoDeduplication,
                };
                samp.Filters.Add(selRule);

                // The execution-record table queries come first and the sampling queries are
                // appended after them; the whole list runs in one GetDatatable call.
                var queries = GetDataConnectorExecutionRecordTableQueries(databaseObjects.QueryGenerator);

                // Get Data
                var queriesFillFromSamp = databaseObjects.QueryGenerator.GetDataSampleQueries(samp);

                queries.AddRange(queriesFillFromSamp);

                var data = databaseObjects.DatabaseAccess.GetDatatable(queries);

                // Missing or DBNull cells become empty strings or a fresh ExecutionDetail. Details
                // is parsed as JSON, so malformed text throws and reaches the logging catch.
                // ExecutionDate is turned into text with ToString, so its format follows the
                // current culture.
                foreach (DataRow row in data.Rows)
                {
                    string executionId = string.Empty;
                    if (row["ExecutionID"] != DBNull.Value && row["ExecutionID"] != null)
                    {
                        executionId = row["ExecutionID"].ToString();
                    }

                    ExecutionDetail executionDetails = new ExecutionDetail();
                    if (row["Details"] != DBNull.Value && row["Details"] != null)
                    {
                        executionDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<ExecutionDetail>(row["Details"].ToString());
                    }

                    string executionDate = string.Empty;
                    if (row["ExecutionDate"] != DBNull.Value && row["ExecutionDate"] != null)
                    {
                        executionDate = row["ExecutionDate"].ToString();
                    }

                    var executionRecord = new ExecutionRecord()
                    {
                        ChannelId = channelId,
                        ExecutionId = executionId,
                        ExecutionDate = executionDate,
                        Details = executionDetails
                    };

                    results.Add(executionRecord);
                }

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Methdod to Import Salesforce Data
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <param name="client">The client.</param>
        /// <param name="databaseObjects">The database objects.</param>
        /// <param name="opsConnectionString">The ops connection string.</param>
        /// <param name="queryGenerator">The query generator.</param>
        /// <param name="activeFulfillmentActivities">The active fulfillment activities.</param>
        /// <param name="elemDetails">The elem details.</param>
        /// <param name="campaignMemberLookupTableName">Name of the campaign member lookup table.</param>
        /// <param name="errors">Any errors encountered while processing.</param>
        public void ImportSalesforceData(
            ChannelSalesforce channel,
            Client client,
            DatabaseAdapterObjects databaseObjects,
            string opsConnectionString,
            IQueryGenerator queryGenerator,
            List<ChannelExecution> activeFulfillmentActivities,
            XElement elemDetails,
            string campaignMemberLookupTableName,
            out List<Exception> errors)
        {
            try
            {
                // The errors list is created before any early return, so callers always get a
                // list, empty when nothing was tried.
                errors = new List<Exception>();
                bool isIncludeLeadStatus = false;

                var lastSubscribe = GetLastSyncExecuted(activeFulfillmentActivities, elemDetails, out bool isFullSync, out ChannelExecution lastExecution);

                // Without a last execution the import stops before any table is created, and the
                // sync date is left unchanged.
                if (lastExecution == null)
                {
                    return;
                }

                // The first value is the database state table that is bulk-loaded and finally
                // pushed to the warehouse. The second is the in-memory DataTable whose rows fill
                // it; rows set RPContactID, FulfillmentState, ChannelExecutionID,
                // ResultsTableName, EventName and Timestamp.
                var dataTable = CreateStateTable(channel, queryGenerator);
                var results = CreateChannelFulfillmentStateTable(queryGenerator);

                // updateResults gets columns only when AllowUpdate is true; otherwise it keeps no
                // columns and the contact-update branch below never runs.
                var updateResults = new System.Data.DataTable();
                var channelExecution = new List<string>();

                // The target mapping is the LastName field, or the Name field for Account objects.
                // It decides whether Status may be updated and is handed to UpdateDataWarehouse.
                var targetUpdateContact = channel.SalesforceFieldMappings.FirstOrDefault(a => string.Equals(a.FieldName, "LastName", StringComparison.InvariantCultureIgnoreCase));

                var sfObject = (SalesforceObjectEnum)channel.SalesForceObjectID;
                if (sfObject == SalesforceObjectEnum.Account)
                {
                    targetUpdateContact = channel.SalesforceFieldMappings.FirstOrDefault(a => string.Equals(a.FieldName, "Name", StringComparison.InvariantCultureIgnoreCase));
                }

                var sqlStringColumns = new StringBuilder(128);

                // The three fixed columns come first, in the same order as orderedRowData below:
                // contact key, results table name, channel execution id.
                var columns = new List<DataColumn>()
                {
                    new DataColumn()
                    {
                        ColumnName = "RPContactID",
                        DataType = queryGenerator.IsIncrementingIntSupported ? typeof(long) : typeof(string),
                    },
                    new DataColumn()
                    {
                        ColumnName = "ResultsTableName",
                        DataType = typeof(string),
                    },
                    new DataColumn()
                    {
                        ColumnName = "ChannelExecutionId",
                        DataType = typeof(string),
                    }
                };

                // rewrite to include only valid fields to update.
                if (channel.AllowUpdate == true)
                {
                    // Status becomes the fourth column only when its attribute's table name
                    // matches the target mapping's table name (case-insensitive).
                    // isIncludeLeadStatus then records that mapped columns start one position
                    // later.
                    var mappedDataStatus = channel.SalesforceFieldMappings.FirstOrDefault(a => string.Equals(a.FieldName, "Status", StringComparison.InvariantCultureIgnoreCase));

                    if (mappedDataStatus?.Attribute != null)
                    {
                        if (string.Equals(mappedDataStatus.Attribute.DatabaseTable.Name, targetUpdateContact?.Attribute.DatabaseTable.Name, StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            columns.Add(new DataColumn()
                            {
                                ColumnName = mappedDataStatus.Attribute.DatabaseColumnName,
                                DataType = typeof(string),
                                MaxLength = mappedDataStatus.Attribute.Length,
                            });

                            isIncludeLeadStatus = true;
                        }
                    }

                    // read mapped name for table adapter.
                    sqlStringColumns.Append(GetSalesforceMappingFieldList(channel, columns));

                    foreach (var fieldMapping in columns)
                    {
                        updateResults.Columns.Add(fieldMapping);
                    }
                }

                // generate list for retrieving the lookup id
                List<int> executionIdList = new List<int>();
                // Only activities that are not Completed are considered. Every child element that
                // has children and status ContactsSent adds the activity's ChannelExecutionID
                // once. For example, two such elements add the same id twice.
                foreach (var activity in activeFulfillmentActivities)
                {
                    if (activity.ExecutionStatus != ChannelExecutionStatus.Completed.ToString())
                    {
                        // channel exec status
                        var execDetail = ContextHelper.ConvertStringtoXML(activity.Details);
                        if (execDetail != null)
                        {
                            executionIdList.AddRange(execDetail.Elements().Where(elemInstance => elemInstance.HasElements && elemInstance.Attribute("status") != null && elemInstance.Attribute("status")?.Value == ChannelExecutionStatus.ContactsSent.ToString()).Select(elemInstance => activity.ChannelExecutionID));
                        }
                    }
                }

                // With no execution to query, the import ends here and the sync date stays where
                // it was.
                if (executionIdList.Any() != true)
                {
                    return;
                }

                // retrieve salesforce data
                var stream = client.GetSalesForceFulfillmentStateResult(sfObject, lastSubscribe, executionIdList, sqlStringColumns, new List<string>(), out var error);
                if (error != null)
                {
                    errors.Add(error);
                }

                // A missing or empty stream collection ends the import before the state table is
                // created, and the sync date is not moved.
                if (stream == null || stream.Count <= 0)
                {
                    return;
                }

                // These values carry over across rows and streams. eventName and fulfillmentStatus
                // keep their last lead-status values, and timestamp keeps the previous row's value
                // when a row has no modified date. The initial timestamp is local time, while
                // parsed ones are UTC.
                var rpChannelExecutionID = 0L;
                string resultsTableName = string.Empty;
                string eventName = "Contact";
                string fulfillmentStatus = "Contact";
                DateTime timestamp = DateTime.Now;
                bool isBatchInsertFailed = false;

                // The state table is created in the database before any row is read, so bulk
                // inserts have a target; the create queries are gathered into channelExecution and
                // then run.
                databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(channelExecution, dataTable, string.Empty, string.Empty);
                databaseObjects.DatabaseAccess.Execute(channelExecution);

                foreach (var resultFile in stream)
                {
                    // The using declaration disposes each stream reader at the end of its
                    // iteration, including when a stream is skipped with continue.
                    using var reader = new System.IO.StreamReader(resultFile.Value);
                    // headers!!
                    int total = 0;

                    string[] parts = null;
                    DataColumn[] columnOrder = null;

                    SalesforceFieldHeaderInfo sfFieldHeaderInfo = null;
                    // The first line is the header. A "Records not found for this query" message,
                    // a blank line or a header with no fields skips the whole stream. An empty
                    // stream never reads a header and has no rows to loop over.
                    if (!reader.EndOfStream)
                    {
                        var bufferLine = reader.ReadLine();

                        if ("Records not found for this query".Equals(bufferLine, StringComparison.InvariantCultureIgnoreCase) || string.IsNullOrWhiteSpace(bufferLine))
                        {
                            continue;
                        }

                        RetrieveCSVHeaderColumnPosition(bufferLine, out sfFieldHeaderInfo);

                        if (sfFieldHeaderInfo == null || sfFieldHeaderInfo.FieldCount == 0)
                        {
                            continue;
                        }
                    }

                    // columnOrder is declared inside the loop, so it is rebuilt for every stream.
                    // It holds the mapped columns that follow the fixed ones and the status.
                    if (columnOrder == null)
                    {
                        // With the status column present the first four columns are skipped, so
                        // for example the first mapped column sits at index 4; without it, mapped
                        // columns start at index 3.
                        columnOrder = updateResults.Columns.OfType<DataColumn>().Skip(isIncludeLeadStatus ? 4 : 3).ToArray();
                    }

                    while (!reader.EndOfStream)
                    {
                        var buffer = reader.ReadLine();

                        string strContactEmail = string.Empty;
                        // Each data line is split with the shared CSV parser instance, which gives
                        // one entry per header position when the line is complete.
                        var fields = SalesforceCSVParser.Instance.Tokenize(buffer);

                        // this check accounts for empty rows -- found in many salesforce instances
                        if (sfFieldHeaderInfo.FieldCount == fields.Length)
                        {
                            // The value at the Id position becomes the lookup key; a header
                            // without an Id column leaves it empty for every row.
                            if (sfFieldHeaderInfo.Id >= 0 && fields[sfFieldHeaderInfo.Id.Value] != null)
                            {
                                strContactEmail = fields[sfFieldHeaderInfo.Id.Value];
                            }

                            // Lead Status - could be for Contact / Account / Lead not just campaign member object
                            if (sfFieldHeaderInfo.LeadStatusPosition >= 0)
                            {
                                // Once any row has a lead status, fulfillmentStatus stays
                                // "LeadStatus" for every later row, even in later streams.
                                eventName = fields[sfFieldHeaderInfo.LeadStatusPosition.Value];
                                fulfillmentStatus = "LeadStatus";
                            }

                            if (sfFieldHeaderInfo.LastModifiedDatePosition >= 0)
                            {
                                if (fields[sfFieldHeaderInfo.LastModifiedDatePosition.Value] != null)
                                {
                                    // The modified date is parsed with the current culture and
                                    // converted to UTC before it is stored on result rows.
                                    timestamp = DateTime.Parse(fields[sfFieldHeaderInfo.LastModifiedDatePosition.Value]).ToUniversalTime();
                                }

                                // parts is refreshed only when the header has a last-modified
                                // column. Otherwise it keeps its earlier value, or stays null,
                                // which disables the contact update. The mapped values follow
                                // LastModifiedDate, in the order of the mapped columns.
                                parts = fields.Where((val, position) => position > sfFieldHeaderInfo.LastModifiedDatePosition).ToArray();
                            }

                            // lastSubscribe follows each processed row, so after the import it
                            // holds the last row's timestamp; that is the latest only when rows
                            // arrive in time order.
                            lastSubscribe = timestamp;

                            // GetExecutionIds resolves the key to pairs of contact key and channel
                            // execution id; each pair produces one result row.
                            var executionIds = GetExecutionIds(channel, databaseObjects, client, campaignMemberLookupTableName, strContactEmail);

                            if (executionIds != null)
                            {
                                foreach (var executionId in executionIds)
                                {
                                    rpChannelExecutionID = executionId.Value;

                                    // SingleOrDefault returns null when no active activity has
                                    // this id and throws when more than one does; the throw
                                    // reaches the outer catch.
                                    resultsTableName = activeFulfillmentActivities.Where(a => a.ChannelExecutionID == rpChannelExecutionID).Select(a => a.ResultsTableName).SingleOrDefault();

                                    var resultsRow = results.NewRow();
                                    // The contact key is stored as a long only when the generator
                                    // supports incrementing ints and the key parses; otherwise it
                                    // is stored as the raw string.
                                    if (queryGenerator.IsIncrementingIntSupported && long.TryParse(executionId.Key, out var val))
                                    {
                                        resultsRow["RPContactID"] = val;
                                    }
                                    else
                                    {
                                        resultsRow["RPContactID"] = executionId.Key;
                                    }

                                    resultsRow["FulfillmentState"] = fulfillmentStatus;
                                    resultsRow["ChannelExecutionID"] = executionId.Value;
                                    resultsRow["ResultsTableName"] = resultsTableName;
                                    resultsRow["EventName"] = eventName;
                                    resultsRow["Timestamp"] = timestamp;

                                    results.Rows.Add(resultsRow);
                                    total++;
                                }
                            }

                            // Result rows are cleared after the insert whether or not it succeeds.
                            // A failed batch is recorded in errors and the sync date is not advanced.
                            if (total > MAX_BATCH_SIZE)
                            {
                                try
                                {
                                    databaseObjects.DatabaseAccess.PerformBulkInsert(dataTable.Schema, dataTable.TableName, results);
                                }
                                catch (Exception ex)
                                {
                                    errors.Add(ex);
                                    isBatchInsertFailed = true;
                                }
                                finally
                                {
                                    results.Rows.Clear();
                                }
                            }

                            // update contact table on operation database.
                            if (channel.AllowUpdate == true
                                && parts != null
                                && parts.Any() == true
                                && columnOrder != null
                                && columnOrder.Any() == true
                                && parts.Length == columnOrder.Length)
                            {
                                // The update row is keyed by the first pair whose execution id
                                // equals the last one seen in the loop above. When no pairs were
                                // found the key stays null.
                                object executionId = null;

                                if (executionIds != null)
                                {
                                    var result = executionIds.Where(a => a.Value == rpChannelExecutionID).FirstOrDefault();
                                    if (queryGenerator.IsIncrementingIntSupported && long.TryParse(result.Key, out var val))
                                    {
                                        executionId = val;
                                    }
                                    else
                                    {
                                        executionId = result.Key;
                                    }
                                }

                                // The values are added in the same order as the columns: the fixed
                                // three, then the lead status when that column exists, then each
                                // part converted to the type of its matching mapped column.
                                var orderedRowData = new List<object>() { executionId, resultsTableName, rpChannelExecutionID };

                                if (isIncludeLeadStatus)
                                {
                                    orderedRowData.Add(eventName);
                                }

                                for (int i = 0; i < parts.Length; i++)
                                {
                                    orderedRowData.Add(GetDataBaseOnDataColumnType(parts[i], columnOrder[i]));
                                }

                                updateResults.Rows.Add(orderedRowData.ToArray());

                                if (total > MAX_BATCH_SIZE)
                                {
                                    // For a full batch the contact updates are pushed right after
                                    // the bulk insert above, but only inside this update branch.
                                    UpdateDataWarehouse(
                                        updateResults,
                                        activeFulfillmentActivities,
                                        targetUpdateContact,
                                        databaseObjects,
                                        opsConnectionString);
                                }
                            }

                            if (total > MAX_BATCH_SIZE)
                            {
                                // After a full batch the counter restarts and both tables are
                                // emptied. updateResults is cleared even when no update ran, so
                                // update rows are never carried into the next batch.
                                results.Rows.Clear();
                                updateResults.Rows.Clear();
                                total = 0;
                            }
                        }
                    }

                    // Leftover rows of each stream are flushed here; for example, 1200 rows
                    // trigger one flush. The bulk insert and the contact update share one try, so
                    // a failed insert also skips that update.
                    if (total > 0 && total <= MAX_BATCH_SIZE)
                    {
                        try
                        {
                            databaseObjects.DatabaseAccess.PerformBulkInsert(dataTable.Schema, dataTable.TableName, results);

                            UpdateDataWarehouse(
                                    updateResults,
                                    activeFulfillmentActivities,
                                    targetUpdateContact,
                                    databaseObjects,
                                    opsConnectionString);
                        }
                        catch (Exception ex)
                        {
                            errors.Add(ex);
                            isBatchInsertFailed = true;
                        }
                        finally
                        {
                            results.Rows.Clear();
                            updateResults.Rows.Clear();
                        }
                    }
                }

                try
                {
                    // The state table, now holding every inserted batch, is applied to the
                    // warehouse for the active activities. A failure is recorded in errors but
                    // does not hold back the sync date.
                    UpdateDataWarehouse(dataTable, activeFulfillmentActivities, databaseObjects);
                }
                catch (Exception ex)
                {
                    errors.Add(ex);
                }

                // update Last Execution
                if (!isBatchInsertFailed)
                {
                    SetLastSyncDate(elemDetails, "lastSynch", lastSubscribe);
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
