/*
 * Pushes data from the database to Salesforce by building one SQL join per fulfillment activity or
 * execution record and handing the open reader to client.BulkUpdateSfObject. Both public methods
 * first turn the channel's field mappings into a column list, then join a resolution default table
 * (alias dw), a workflow results table (alias oh) and the campaign member lookup table (alias sf),
 * filtering on one execution at a time. A private helper copies a results table into per-channel
 * "_States" tables and then drops it. Two more helpers find named columns in a CSV header line and
 * convert raw text into a DataColumn's type.
 */
using PelneRex.Resonance.ChannelPlugins.Salesforce.API;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    internal sealed partial class SalesforceHelper
    {
        #region Public
        public void UpdateSalesforceData(
            ChannelSalesforce channel,
            API.Client client,
            string lookupCampaignMemberTable,
            List<ChannelExecution> activeFulfillmentActivities,
            XElement taskDetails,
            DatabaseAdapterObjects databaseObjects,
            string opsConnectionString)
        {
            try
            {
                // Caches the dataflow template definition per channel execution ID, so later
                // matching nodes for the same execution skip the reload from the ops database.
                var dfTemplateDefinition = new Dictionary<int, DataflowTemplateDefinition>();
                string resolutionkeyColumn = string.Empty;
                string resolutiDefaultTable = string.Empty;
                string resolutionSchemaName = string.Empty;
                IQueryGenerator queryGenerator = databaseObjects.QueryGenerator;

                StringBuilder fieldQuery = new StringBuilder(128);
                var fieldSchemaPrefix = queryGenerator.GetDatabaseObjectIndentifier("dw");
                var resultsSchemaPrefix = queryGenerator.GetDatabaseObjectIndentifier("oh");
                var lookupSchemaPrefix = queryGenerator.GetDatabaseObjectIndentifier("sf");

                // Builds the select list from mappings that have an attribute, skipping the
                // Salesforce Id field. Ignoring identifier quoting, mappings for columns Age and
                // Email give "dw.Age,dw.Email,".
                foreach (SalesforceFieldMapping mapping in channel.SalesforceFieldMappings)
                {
                    if (mapping.Attribute != null && mapping.FieldName != "Id")
                    {
                        fieldQuery.Append(fieldSchemaPrefix);
                        fieldQuery.Append('.');
                        fieldQuery.Append(queryGenerator.GetDatabaseObjectIndentifier(mapping.Attribute.DatabaseColumnName));
                        fieldQuery.Append(',');
                    }
                }

                // Strips the single trailing comma left by the loop, so "dw.Age,dw.Email," becomes
                // "dw.Age,dw.Email".
                if (fieldQuery.ToString().EndsWith(",", StringComparison.Ordinal))
                {
                    fieldQuery.Remove(fieldQuery.Length - 1, 1);
                }

                StringBuilder sbFrom = new StringBuilder(128);
                SalesforceObjectEnum salesForceObjectType = (SalesforceObjectEnum)channel.SalesForceObjectID;

                string schemaPrefix = queryGenerator.WriteSchema;

                string field1 = queryGenerator.GetDatabaseObjectIndentifier("RPContactId__c");
                string field2 = queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID__c");
                // Lead maps to LeadId and Contact to ContactId. Any other object type uses
                // NORTALIAAcctRefID__c as the key column read from the lookup table.
                string primaryKeyFieldName = salesForceObjectType == SalesforceObjectEnum.Lead ? "LeadId" : salesForceObjectType == SalesforceObjectEnum.Contact ? "ContactId" : "NORTALIAAcctRefID__c";

                foreach (ChannelExecution chEx in activeFulfillmentActivities)
                {
                    // Executions whose status is Skipped are not sent to Salesforce at all.
                    if (chEx.ExecutionStatus != ChannelExecutionStatus.Skipped.ToString())
                    {
                        int channelExecutionId = chEx.ChannelExecutionID;
                        string workflowResultsTableName = chEx.ResultsTableName;

                        // Details is parsed as XML. When the result is null, this execution is
                        // passed over without error.
                        XElement speXmlNodes = ContextHelper.ConvertStringtoXML(chEx.Details);
                        if (speXmlNodes != null)
                        {
                            foreach (XElement speXmlNode in speXmlNodes.Elements())
                            {
                                // Only child nodes that have children of their own and carry a
                                // status attribute are considered.
                                if (speXmlNode.HasElements && speXmlNode.Attribute("status") != null)
                                {
                                    // Each node with status ContactsSent starts its own query and
                                    // bulk update, provided the channel allows updates and pushes
                                    // from the warehouse to Salesforce.
                                    if ((speXmlNode.Attribute("status")?.Value == ChannelExecutionStatus.ContactsSent.ToString()) && channel.AllowUpdate &&
                                        channel.UpdateBehavior == UpdateBehaviorType.NORTALIADatawarehouseToSalesforce)
                                    {
                                        // Names the flag element in taskDetails after the
                                        // execution, so ID 42 gives "cx42". The flag is set to
                                        // true only after a reader was obtained and the bulk
                                        // update ran.
                                        XName taskDetailsXName = XName.Get("cx" + chEx.ChannelExecutionID);

                                        // Dictionary keys are unique, so this finds at most one
                                        // cached definition.
                                        var selected = dfTemplateDefinition.Where(c => c.Key == channelExecutionId).Select(c => c.Value).SingleOrDefault();
                                        if (selected != null)
                                        {
                                            resolutionkeyColumn = selected.ResolutionLevel.ResolutionKey.ColumnName;
                                            resolutiDefaultTable = selected.ResolutionLevel.DefaultTable.TableName;
                                            resolutionSchemaName = selected.ResolutionLevel.DefaultTable.Schema;
                                        }
                                        else
                                        {
                                            // Finds the template definition ID of this execution.
                                            // SingleOrDefault throws if the list holds the same
                                            // execution ID twice.
                                            var resolutionDataflowId = activeFulfillmentActivities.Where(c => c.ChannelExecutionID == channelExecutionId).Select(c => c.DataflowTemplateDefinitionID).SingleOrDefault();
                                            // Loads every DataflowTemplateDefinition from the ops
                                            // connection and picks the one whose ID matches. The
                                            // match is then cached so the next node for this
                                            // execution avoids this load.
                                            selected = CollectionPersistence.GetObjectCollection<DataflowTemplateDefinitions>(opsConnectionString, false).SingleOrDefault(a => a.ID == resolutionDataflowId);
                                            if (selected != null)
                                            {
                                                resolutionkeyColumn = selected.ResolutionLevel.ResolutionKey.ColumnName;
                                                resolutiDefaultTable = selected.ResolutionLevel.DefaultTable.TableName;
                                                resolutionSchemaName = selected.ResolutionLevel.DefaultTable.Schema;
                                                dfTemplateDefinition.Add(channelExecutionId, selected);
                                            }
                                        }

                                        string field3 = queryGenerator.GetDatabaseObjectIndentifier(resolutionkeyColumn);
                                        string schemaIdentifier = queryGenerator.GetDatabaseObjectIndentifier(lookupCampaignMemberTable);
                                        string from1 = queryGenerator.GetDatabaseObjectIndentifier(primaryKeyFieldName);

                                        // Adds the first part of the query: the Salesforce key
                                        // from the lookup alias, the mapped columns, and the
                                        // default table aliased dw. The schema name is inserted as
                                        // given, without identifier formatting.
                                        sbFrom.AppendFormat("SELECT {0}.{1}, {2} FROM {3}.{4} {5}, ", lookupSchemaPrefix, queryGenerator.GetDatabaseObjectIndentifier(primaryKeyFieldName), fieldQuery.ToString(), resolutionSchemaName, queryGenerator.GetDatabaseObjectIndentifier(resolutiDefaultTable), fieldSchemaPrefix);

                                        // The results subquery, aliased oh, exposes the resolution
                                        // key and RPContactID from the write schema's results
                                        // table.
                                        sbFrom.AppendFormat("(SELECT {0}, {1} FROM {2}.{3}) {4}, ", field3, queryGenerator.GetDatabaseObjectIndentifier("RPContactID"), schemaPrefix, queryGenerator.GetDatabaseObjectIndentifier(workflowResultsTableName), resultsSchemaPrefix);

                                        // The lookup subquery, aliased sf, exposes the Salesforce
                                        // key, RPContactId__c and ChannelExecutionID__c.
                                        sbFrom.AppendFormat("(SELECT {0}, {1}, {5} FROM {2}.{3}) {4} ", from1, field1, schemaPrefix, schemaIdentifier, lookupSchemaPrefix, field2);

                                        // For execution 42 this reads: WHERE oh.key = dw.key AND
                                        // oh.RPContactID = sf.RPContactId__c AND
                                        // sf.ChannelExecutionID__c = 42. The ID is inserted as a
                                        // number, unquoted.
                                        sbFrom.AppendFormat("WHERE {0}.{1} = {2}.{1} AND {0}.{3} = {4}.{5} AND {4}.{6} = {7}", resultsSchemaPrefix, field3, fieldSchemaPrefix,
                                                 queryGenerator.GetDatabaseObjectIndentifier("RPContactID"), lookupSchemaPrefix, field1, field2, channelExecutionId);

                                        IDbConnection connection = null;
                                        IDataReader dataReader = null;
                                        try
                                        {
                                            // open
                                            connection = databaseObjects.DatabaseAccess.GetConnection();
                                            var args = new DatabaseReaderArguments(sbFrom.ToString(), connection);
                                            dataReader = databaseObjects.DatabaseAccess.OpenDataReader(args);
                                            // The access layer may hand back a different
                                            // connection through args. Reading it back lets the
                                            // finally block close the one actually in use.
                                            connection = args.Connection;

                                            if (dataReader != null)
                                            {
                                                // The reader's first column is the Salesforce key
                                                // and the rest follow the mapping order, which is
                                                // what the field mappings passed alongside describe.
                                                client.BulkUpdateSfObject(dataReader, salesForceObjectType, channel.SalesforceFieldMappings, out _);
                                                taskDetails.SetElementValue(taskDetailsXName, true);
                                            }
                                        }
                                        catch (Exception ex2)
                                        {
                                            // Logs and rethrows. The outer catch then logs the
                                            // same exception again before rethrowing it.
                                            LoggerHelper.HandleException(ex2, "Business Error");
                                            throw;
                                        }
                                        finally
                                        {
                                            // Runs on both success and failure, so each query's
                                            // reader and connection are released before the next
                                            // node is processed.
                                            databaseObjects.DatabaseAccess.CloseDataReader(dataReader, connection);
                                        }

                                        // clear the values for panding iteration.
                                        sbFrom = new StringBuilder(128);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Does the same push as UpdateSalesforceData, but for each execution record. The join keys
        /// are ExecutionID and AddressKey rather than RPContactID, and the table details come from
        /// the record itself instead of a template definition.
        /// </summary>
        public void UpdateSalesforceDataTransfer(
            ChannelSalesforce channel,
            API.Client client,
            string lookupCampaignMemberTable,
            XElement taskDetails,
            DatabaseAdapterObjects databaseObjects,
            List<ExecutionRecord> dcRecords)
        {
            try
            {
                // Same select-list rule as above: mapped attributes only, Id excluded, trailing
                // comma removed.
                StringBuilder fieldQuery = new();
                var fieldSchemaPrefix = databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("dw");
                var resultsSchemaPrefix = databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("oh");
                var lookupSchemaPrefix = databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("sf");

                foreach (SalesforceFieldMapping mapping in channel.SalesforceFieldMappings)
                {
                    if (mapping.Attribute != null && mapping.FieldName != "Id")
                    {
                        fieldQuery.Append(fieldSchemaPrefix);
                        fieldQuery.Append('.');
                        fieldQuery.Append(databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(mapping.Attribute.DatabaseColumnName));
                        fieldQuery.Append(',');
                    }
                }

                if (fieldQuery.ToString().EndsWith(",", StringComparison.Ordinal))
                {
                    fieldQuery.Remove(fieldQuery.Length - 1, 1);
                }

                StringBuilder sbFrom = new();
                SalesforceObjectEnum salesForceObjectType = (SalesforceObjectEnum)channel.SalesForceObjectID;

                string schemaPrefix = databaseObjects.QueryGenerator.WriteSchema;

                // The lookup table is matched on AddressKey__c and ExecutionID__c here, instead of
                // the RPContactId__c and ChannelExecutionID__c columns used by
                // UpdateSalesforceData.
                string field1 = databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("AddressKey__c");
                string field2 = databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("ExecutionID__c");

                string primaryKeyFieldName = salesForceObjectType == SalesforceObjectEnum.Lead ? "LeadId" : salesForceObjectType == SalesforceObjectEnum.Contact ? "ContactId" : "NORTALIAAcctRefID__c";

                foreach (var exRecord in dcRecords)
                {
                    var executionId = exRecord.ExecutionId;

                    DataTable outputTable = null;
                    // The results table name is fetched again for every record, and the same name
                    // is used in each record's query.
                    var workflowResultsTableName = GetExecutionRecordHistoryTable(databaseObjects, out outputTable).TableName;

                    // Resolution key, default table and schema come straight from the record's
                    // Details, with no template lookup or caching.
                    var key = exRecord.Details.ResolutionKey;
                    var defaultTable = exRecord.Details.DefaultTable;
                    var schemaName = exRecord.Details.TableSchema;

                    // There is no per-record status check. If the channel disallows updates or
                    // uses another update behavior, no record is processed.
                    if (channel.AllowUpdate &&
                        channel.UpdateBehavior == UpdateBehaviorType.NORTALIADatawarehouseToSalesforce)
                    {


                        string field3 = databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(key);
                        string schemaIdentifier = databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(lookupCampaignMemberTable);
                        string from1 = databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(primaryKeyFieldName);

                        sbFrom.AppendFormat("SELECT {0}.{1}, {2} FROM {3}.{4} {5}, ", lookupSchemaPrefix, databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(primaryKeyFieldName), fieldQuery.ToString(), schemaName, databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(defaultTable), fieldSchemaPrefix);

                        // The results subquery, aliased oh, exposes ExecutionID and AddressKey
                        // from the write schema's results table.
                        sbFrom.AppendFormat("(SELECT {0}, {1} FROM {2}.{3}) {4}, ",
                            databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("ExecutionID"),
                            databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("AddressKey"), schemaPrefix,
                            databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(workflowResultsTableName),
                            resultsSchemaPrefix);

                        // The lookup subquery, aliased sf, exposes the Salesforce key,
                        // AddressKey__c and ExecutionID__c.
                        sbFrom.AppendFormat("(SELECT {0}, {1}, {5} FROM {2}.{3}) {4} ",
                            from1, field1, schemaPrefix,
                            schemaIdentifier,
                            lookupSchemaPrefix, field2);

                        // For execution "X" this reads: oh.AddressKey = dw.key AND oh.ExecutionID
                        // = sf.ExecutionID__c AND sf.AddressKey__c = oh.AddressKey AND
                        // sf.ExecutionID__c = 'X'. Single quotes are doubled, so "a'b" becomes
                        // 'a''b'. A null ID is formatted as empty, giving ''.
                        sbFrom.AppendFormat(
                            "WHERE {0}.{7} = {2}.{1} AND {0}.{3} = {4}.{5} AND {4}.{8} = {0}.{7}  AND {4}.{5} = '{6}'",
                            resultsSchemaPrefix, field3, fieldSchemaPrefix,
                             databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("ExecutionID"),
                             lookupSchemaPrefix, field2,
                            executionId?.Replace("'", "''"),
                            databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("AddressKey"),
                            field1);

                        IDbConnection connection = null;
                        IDataReader dataReader = null;
                        try
                        {
                            // open
                            connection = databaseObjects.DatabaseAccess.GetConnection();
                            var args = new DatabaseReaderArguments(sbFrom.ToString(), connection);
                            dataReader = databaseObjects.DatabaseAccess.OpenDataReader(args);
                            // Takes back whatever connection the access layer ended up using, so
                            // the finally block closes that one.
                            connection = args.Connection;

                            if (dataReader != null)
                            {
                                // Unlike UpdateSalesforceData, no completion flag is written to
                                // taskDetails here.
                                client.BulkUpdateSfObject(dataReader, salesForceObjectType, channel.SalesforceFieldMappings, out _);
                            }
                        }
                        catch (Exception ex2)
                        {
                            LoggerHelper.HandleException(ex2, "Business Error");
                            throw;
                        }
                        finally
                        {
                            databaseObjects.DatabaseAccess.CloseDataReader(dataReader, connection);
                        }

                        // clear the values for panding iteration.
                        sbFrom = new StringBuilder(128);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region Private
        /// <summary>
        /// Update the Data Warehouse where the Contact was updated
        /// </summary>
        /// <param name="resultsTable"></param>
        /// <param name="activeFulfillmentActivities"></param>
        /// <param name="databaseObjects"></param>
        private static void UpdateDataWarehouse(DatabaseTable resultsTable,
            IEnumerable<ChannelExecution> activeFulfillmentActivities,
            DatabaseAdapterObjects databaseObjects)
        {
            // Copies rows from the given results table into one "_States" table per distinct
            // ResultsTableName, then drops the results table. Each target gets its own batch,
            // executed before the next one is built.
            try
            {
                List<string> queryStrings = new();

                // Grouping removes duplicate names. Three executions sharing R1 plus one with R2
                // give two passes, targeting R1_States and R2_States.
                foreach (var sfTableByChannel in activeFulfillmentActivities.GroupBy(chEx => chEx.ResultsTableName)
                    .Select(chExG => chExG.Key).ToList())
                {
                    string qgOutputsEventIDColumnName = string.Empty;
                    string qgOutputsEventIDColumnFunction = string.Empty;
                    // When the database has no identity columns, EventID must be supplied
                    // explicitly. Both strings carry a trailing separator, and they stay empty
                    // when identity columns are supported.
                    if (!databaseObjects.QueryGenerator.IsIdentityFieldSupported)
                    {
                        // Insert EventID value manually
                        databaseObjects.QueryGenerator.AddIdentityInitializationQueries(queryStrings,
                            databaseObjects.QueryGenerator.WriteSchema, sfTableByChannel + "_States", "EventID");
                        qgOutputsEventIDColumnName = databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("EventID") + ", ";
                        qgOutputsEventIDColumnFunction = databaseObjects.QueryGenerator.GetIdentityFunction(databaseObjects.QueryGenerator.WriteSchema, sfTableByChannel + "_States", "EventID") + ",";
                    }

                    databaseObjects.QueryGenerator.GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactID(
                        queryStrings,
                        sfTableByChannel + "_States",
                        resultsTable.TableName,
                        qgOutputsEventIDColumnName,
                        qgOutputsEventIDColumnFunction,
                        true,
                        databaseObjects.QueryGenerator.WriteSchema,
                        "Timestamp",
                        false,
                        ""
                        );

                    // The finalization queries are queued after the import, so they run in the
                    // same batch once the rows are inserted.
                    if (!databaseObjects.QueryGenerator.IsIdentityFieldSupported)
                    {
                        // Final cleanup
                        databaseObjects.QueryGenerator.AddIdentityFinalizationQueries(queryStrings,
                        databaseObjects.QueryGenerator.WriteSchema, sfTableByChannel + "_States", "EventID");
                    }

                    databaseObjects.DatabaseAccess.Execute(queryStrings);
                    // Clears the batch so the next table's queries are not executed a second time
                    // together with earlier ones.
                    queryStrings.Clear();
                }

                // Drop the old table
                databaseObjects.QueryGenerator.GetQueryStrings_DropTable(queryStrings, resultsTable.Schema,
                    resultsTable.TableName);

                // The drop comes last because every import above reads from the results table.
                // With no activities, only the drop is executed.
                databaseObjects.DatabaseAccess.Execute(queryStrings);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private static void RetrieveCSVHeaderColumnPosition(string line, out CSVHeaderInfo headerInfo)
        {
            // The raw header line is kept on the result. Any position not found below keeps
            // whatever default CSVHeaderInfo gives it.
            headerInfo = new CSVHeaderInfo()
            {
                Line = line
            };

            string[] tokens = SalesforceCSVParser.Instance.Tokenize(line);

            if (tokens != null)
            {
                // FieldCount is left unset if tokenizing yields null.
                headerInfo.FieldCount = tokens.Length;
            }

            if (tokens != null && headerInfo.FieldCount > 0)
            {
                // Matching is case-insensitive and takes the first occurrence. If the tokens are
                // "Id", "RPContactId__c" and "Status", this gives 1, Id gives 0 and Status gives
                // 2.
                var rpix = tokens.Select((t, p) => new { Content = t, Index = p }).FirstOrDefault(c => "RPContactId__c".Equals(c.Content, StringComparison.InvariantCultureIgnoreCase));

                if (rpix != null)
                {
                    headerInfo.RPContactIdPosition = rpix.Index;
                }

                rpix = tokens.Select((t, p) => new { Content = t, Index = p }).FirstOrDefault(c => "Id".Equals(c.Content, StringComparison.InvariantCultureIgnoreCase));
                if (rpix != null)
                {
                    headerInfo.Id = rpix.Index;
                }
                #region SFV1 Transfer
                rpix = tokens.Select((t, p) => new { Content = t, Index = p }).FirstOrDefault(c => "ChannelExecutionID__c".Equals(c.Content, StringComparison.InvariantCultureIgnoreCase));
                if (rpix != null)
                {
                    headerInfo.ChannelExecutionIdPosition = rpix.Index;
                }
                #endregion

                // The Status column's position is stored as LeadStatusPosition.
                rpix = tokens.Select((t, p) => new { Content = t, Index = p }).FirstOrDefault(c => "Status".Equals(c.Content, StringComparison.InvariantCultureIgnoreCase));
                if (rpix != null)
                {
                    headerInfo.LeadStatusPosition = rpix.Index;
                }

                rpix = tokens.Select((t, p) => new { Content = t, Index = p }).FirstOrDefault(c => "LastModifiedDate".Equals(c.Content, StringComparison.InvariantCultureIgnoreCase));

                if (rpix != null)
                {
                    headerInfo.LastModifiedDatePosition = rpix.Index;
                }
            }
        }

        /// <summary>
        /// Converts text to the column's CLR type with culture-sensitive TryParse. Text that does
        /// not parse yields null, so "12a" for an int column returns null, as does null input.
        /// Types not listed below return the text unchanged.
        /// </summary>
        public static Object GetDataBaseOnDataColumnType(string testData, DataColumn column)
        {
            object returnValue = null;
            if (column.DataType == typeof(int))
            {
                if (int.TryParse(testData, out int retValue))
                {
                    returnValue = retValue;
                }
            }
            else if (column.DataType == typeof(bool))
            {
                // bool.TryParse accepts only "true" or "false" in any letter case, so "1" or "yes"
                // yields null.
                if (bool.TryParse(testData, out bool retValue))
                {
                    returnValue = retValue;
                }
            }
            else if (column.DataType == typeof(decimal))
            {
                if (decimal.TryParse(testData, out decimal retValue))
                {
                    returnValue = retValue;
                }
            }
            else if (column.DataType == typeof(long))
            {
                if (decimal.TryParse(testData, out decimal retValue))
                {
                    returnValue = retValue;
                }
            }
            else if (column.DataType == typeof(DateTime))
            {
                //1900-01-01 00:00:00.000
                //"2001-12-01T04:06:29.000Z"
                if (DateTime.TryParse(testData, out DateTime retValue))
                {
                    returnValue = retValue;
                }
            }
            else if (column.DataType == typeof(TimeSpan))
            {
                // A TimeSpan column takes the time part of a parsed date. "1900-01-01 13:45:00"
                // gives 13:45:00, and a date with no time part gives 00:00:00.
                if (DateTime.TryParse(testData, out DateTime retValue))
                {
                    returnValue = retValue.TimeOfDay;
                }
            }
            else if (column.DataType == typeof(short))
            {
                if (short.TryParse(testData, out short retValue))
                {
                    returnValue = retValue;
                }
            }
            else if (column.DataType == typeof(double))
            {
                if (double.TryParse(testData, out double retValue))
                {
                    returnValue = retValue;
                }
            }
            else
            {
                // Reached for string columns and any type not listed above, which receive the text
                // unchanged, including null.
                returnValue = testData;
            }

            return returnValue;
        }
        #endregion
    }
}
