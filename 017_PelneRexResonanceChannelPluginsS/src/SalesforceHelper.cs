/*
 * Copies Salesforce records into database tables using the API client's bulk download, and reads
 * them back as id maps. SynchronizeSalesforceData refreshes a channel's mapping table: it loads
 * the downloaded CSV streams into a GUID-named import table, then swaps that table in place of the
 * live one. The three Build…LookUpTable methods download campaign members or channel object rows
 * into a new lookup table and return its name with DROP statements that the caller must run later.
 * GetExecutionIds reads the columns that BuildCampaignMembersLookUpTable downloads, and
 * GetExecutionIdsDataTransfer reads those of its DataTransfer twin, so each needs a table name
 * produced by its matching builder. The loading paths tokenize CSV with SalesforceCSVParser,
 * convert every value by its target column type, and log failures through LoggerHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Attribute;
using System.Globalization;
using System.Xml.Linq;


namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    [Localizable(false)]
    internal sealed partial class SalesforceHelper
    {
        /// <summary>
        /// Minutes BuildSalesforceObjectActivityLookUpTable lets its bulk-insert task run before it
        /// requests cancellation; it is compared against elapsed TotalMinutes.
        /// </summary>
        private const int ProcessingTimeout = 60;

        /// <summary>
        /// Lazily created single instance; all access goes through Instance.
        /// </summary>
        private static SalesforceHelper _instance = null;

        /// <summary>
        /// Private, so Instance is the only way to obtain a helper.
        /// </summary>
        private SalesforceHelper()
        {

        }

        public static SalesforceHelper Instance
        {
            get
            {
                // Creation happens under the lock, so two threads making the first call together
                // still share one instance; every later read also takes the lock.
                lock (Locker)
                {
                    return _instance ?? (_instance = new SalesforceHelper());
                }
            }
        }

        #region Public Methods

        /// <summary>
        /// Refreshes the channel's mapping table from Salesforce. Rows are first bulk-loaded into a
        /// separate import table, which is renamed over the live table only at the end, so the
        /// early returns leave the old table in place. All exceptions are logged and swallowed, so
        /// callers receive no failure signal.
        /// </summary>
        public void SynchronizeSalesforceData(ChannelSalesforce channel, Client client, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                // When this field exists on the channel's object, the download is limited to
                // records where it is null, or also 0 on some databases.
                var contactField = "RPContactId__c";
                string[] headers = null;
                StringBuilder salesForceQuery = null;
                // Pairs each requested field name with whether it exists on the channel's object,
                // and returns the mappings used below to type the Id column. A null result skips
                // both optional steps.
                var fieldExists = client.AreFieldsExists(new[] { contactField, SalesForceFieldNames.Id }, channel, out var fieldMappings);
                string mappingTable;
                // Builds the in-memory shape of the live mapping table and the comma-separated
                // field list for the download. Its name is saved in mappingTable before the table
                // object is renamed.
                var dataTable = CreateDataSynchronizationTable(channel, databaseObjects.QueryGenerator, out var objectFieldsBulder);
                mappingTable = dataTable.TableName;
                // Import table name: a fixed prefix plus a 32-hex-digit GUID, passed through
                // GetDBLimitedFieldName.
                var dataSynchronizationTable = databaseObjects.QueryGenerator.GetDBLimitedFieldName("NORTALIA_SFDataImport" + Guid.NewGuid().ToString("N"));
                var queries = new List<string>();

                // From here on dataTable describes the import table, so the CREATE statements
                // generated below target the GUID name, not the live table.
                dataTable.TableName = dataSynchronizationTable;
                if (fieldExists != null)
                {
                    foreach (var pair in fieldExists)
                    {
                        if (contactField.Equals(pair.Key, StringComparison.InvariantCultureIgnoreCase) && pair.Value)
                        {
                            salesForceQuery = new StringBuilder(128);
                            // Databases with incrementing integer support also match 0, giving "
                            // RPContactId__c = null OR RPContactId__c = 0"; otherwise only null is
                            // matched.
                            salesForceQuery.AppendFormat(databaseObjects.QueryGenerator.IsIncrementingIntSupported ? " {0} = null OR {0} = 0" : " {0} = null", contactField);
                        }
                        if (SalesForceFieldNames.Id.Equals(pair.Key, StringComparison.InvariantCultureIgnoreCase) && pair.Value)
                        {
                            // Takes the first mapping whose name matches case-insensitively;
                            // without one, the Id column is neither created nor requested.
                            var field = fieldMappings.Where(m => m.FieldName.Equals(pair.Key, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                            if (field != null)
                            {
                                // Adds the Id column to the import table and appends the same name
                                // to the download field list, so the CSV and the table both carry
                                // it.
                                dataTable.AddColumn(field.FieldName, field.DataType, databaseObjects.QueryGenerator.GetDatabaseType(field.DataType, field.FieldLength), 0);
                                objectFieldsBulder.AppendFormat(", {0}", field.FieldName);
                            }

                        }
                    }
                }
                //Create salesforce data Table and upload it
                databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, dataTable, string.Empty, string.Empty);
                //Download Data from Salesforce
                var csvStreamList = client.BulkDownloadSalesForceData((SalesforceObjectEnum)channel.SalesForceObjectID, objectFieldsBulder, salesForceQuery);

                // Nothing was downloaded: return before the CREATE statements run, so no import
                // table is created and the live table is untouched.
                if (csvStreamList == null || csvStreamList.Count == 0)
                {
                    return;
                }
                //Generate Temporary Table and Insert Values          
                databaseObjects.DatabaseAccess.Execute(queries);

                //insert data to temp table                
                foreach (var element in csvStreamList)
                {
                    var csvStream = element.Value;
                    // Null streams are skipped; each other stream is read to its end and disposed
                    // by the using block.
                    if (csvStream != null)
                    {
                        using (var reader = new StreamReader(csvStream))
                        {
                            var sbSelect = new StringBuilder(128);
                            //Reads First Line from CSV File
                            DataTable table = null;
                            string line;
                            if (!reader.EndOfStream)
                            {
                                line = reader.ReadLine();
                                // A first line equal to this text, ignoring case and surrounding
                                // spaces, counts as no data. Such a stream, like an empty one,
                                // leaves table null.
                                if (line != null && !"Records not found for this query".Equals(line.Trim(), StringComparison.InvariantCultureIgnoreCase))
                                {
                                    headers = SalesforceCSVParser.Instance.Tokenize(line);
                                    // Builds "schema.table" for the import table, with each part
                                    // quoted by the query generator.
                                    var newTbl = " " + databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(databaseObjects.QueryGenerator.WriteSchema) + "." + databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(dataTable.TableName);
                                    var tblCols = string.Join(",", headers.Select(f => databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(f)).ToArray());
                                    sbSelect.Append("SELECT");
                                    sbSelect.AppendFormat(" {0}", tblCols);
                                    // WHERE 1 = 0 returns no rows, so GetDatatable yields an empty
                                    // DataTable whose columns follow the CSV header order. It
                                    // serves as the typed buffer for the bulk inserts.
                                    sbSelect.AppendFormat(" FROM {0} WHERE 1 = 0", newTbl);
                                    table = databaseObjects.DatabaseAccess.GetDatatable(sbSelect.ToString());
                                }
                            }
                            // A stream with no usable header ends the whole synchronization, not
                            // just this stream. The import table is dropped, a failed drop is only
                            // logged, and the method returns before the swap, so the live table
                            // keeps its old rows.
                            if (table == null)
                            {
                                try
                                {
                                    queries = new List<string>();
                                    databaseObjects.QueryGenerator.GetQueryStrings_DropTable(queries, databaseObjects.QueryGenerator.WriteSchema, dataSynchronizationTable);
                                    databaseObjects.DatabaseAccess.Execute(queries);
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                                return;
                            }


                            //batching insert, 3000 every bundle of insert
                            var rowSize = 0;
                            while (!reader.EndOfStream)
                            {
                                line = reader.ReadLine();
                                var fields = SalesforceCSVParser.Instance.Tokenize(line);
                                var list = new List<object>();
                                // Lines whose field count differs from the header count are
                                // dropped silently. Values are added in header order, and Rows.Add
                                // fills columns by position; this works because the buffer's
                                // columns were selected in that same header order.
                                if (headers != null && fields != null && headers.Length == fields.Length)
                                {
                                    for (var hdrIndex = 0; hdrIndex < headers.Length; hdrIndex++)
                                    {
                                        if (table.Columns.Contains(headers[hdrIndex]))
                                        {
                                            // The CSV text is converted to the column's data type
                                            // before it is stored.
                                            list.Add(GetDataBaseOnDataColumnType(fields[hdrIndex], table.Columns[headers[hdrIndex]]));
                                        }
                                    }
                                    table.Rows.Add(list.ToArray());
                                }

                                //For Memory Total uses 3000 record
                                if (rowSize > 3000 && table.Rows.Count > 0)
                                {
                                    try
                                    {
                                        // A failed batch is logged and its rows are discarded by
                                        // the Clear below; loading continues with the next batch.
                                        databaseObjects.DatabaseAccess.PerformBulkInsert(databaseObjects.QueryGenerator.WriteSchema, dataTable.TableName, table);
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggerHelper.HandleException(ex, "Business Error");
                                    }
                                    table.Rows.Clear();
                                    rowSize = 0;
                                }
                                else
                                {
                                    rowSize++;
                                }
                            }
                            // Flushes the remainder. When the last line itself triggered a flush,
                            // rowSize is 0 and the buffer is empty, so no batch is inserted twice.
                            if (rowSize > 0 && rowSize <= 3000 && table.Rows.Count > 0)
                            {
                                try
                                {
                                    databaseObjects.DatabaseAccess.PerformBulkInsert(databaseObjects.QueryGenerator.WriteSchema, dataTable.TableName, table);
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                                table.Rows.Clear();
                            }
                        }
                    }
                }

                // The swap runs once, after every CSV stream is loaded: drop the live table, rename
                // the freshly loaded table into its place, then drop the import name in case the
                // rename left it behind.
                queries = new List<string>();
                databaseObjects.QueryGenerator.GetQueryStrings_DropTable(queries, databaseObjects.QueryGenerator.WriteSchema, mappingTable);
                queries.AddRange(databaseObjects.QueryGenerator.GetQueryStrings_RenameTable(databaseObjects.QueryGenerator.WriteSchema, dataSynchronizationTable, mappingTable));
                databaseObjects.QueryGenerator.GetQueryStrings_DropTable(queries, databaseObjects.QueryGenerator.WriteSchema, dataSynchronizationTable);
                // The drop, rename and second drop run in one Execute call, only after every
                // stream is loaded; between the drop and the rename, the live table name does not
                // exist.
                databaseObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception ex)
            {
                // Any failure, including one during the swap, is logged and swallowed, unlike the
                // lookup builders, which rethrow.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Downloads CampaignMember rows for this client and for the ids of successful channel
        /// executions into a new lookup table. On success, lookupTableName names the table and
        /// cleanUpQueries holds its DROP statement for the caller to run. When no execution
        /// qualifies, both stay empty and no table is created. Errors are logged and rethrown.
        /// </summary>
        public void BuildCampaignMembersLookUpTable(ChannelSalesforce channel, DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities, Client client,
            out string lookupTableName, out List<string> cleanUpQueries)
        {
            lookupTableName = string.Empty; cleanUpQueries = new List<string>();
            try
            {
                var queryGenerator = databaseObjects.QueryGenerator;
                var customKeyFields = channel.SalesforceFieldMappings.Where(rec => rec.IsLookupKey).ToList();

                var objectQueryString = new StringBuilder(128);
                foreach (var keyField in customKeyFields)
                {
                    objectQueryString.AppendFormat("{0},", keyField.FieldName);
                }
                var channelExecutionIds = new List<int>();
                foreach (var activeFulfillment in activeFulfillmentActivities)
                {
                    // Timed-out executions are skipped before their details are parsed.
                    if (activeFulfillment.ExecutionStatus == ChannelExecutionStatus.TimedOut.ToString())
                        continue;
                    // Details is parsed as XML; a null result means the execution contributes no
                    // ids.
                    XElement details = ContextHelper.ConvertStringtoXML(activeFulfillment.Details);
                    if (details != null)
                    {
                        foreach (var activityMemberStatus in details.Elements())
                        {
                            // Only child elements that have children and a status attribute count.
                            // The id is added once per matching child, so an execution with two
                            // successful children appears twice in the IN list, e.g. 5,5,7.
                            if (activityMemberStatus.HasElements && activityMemberStatus.Attribute("status") != null)
                            {

                                if (activityMemberStatus.Attribute("status")?.Value ==
                                    ChannelExecutionStatus.Successful.ToString())
                                {
                                    channelExecutionIds.Add(activeFulfillment.ChannelExecutionID);
                                    // List of the activities to update.
                                }
                            }
                        }
                    }
                }

                // No successful executions: return with the empty outputs set at the top.
                if (!channelExecutionIds.Any())
                    return;

                objectQueryString.Append(SalesForceFieldNames.Id);
                var whereClause = new StringBuilder(128);

                // Fields requested from CampaignMember; the same array is passed to
                // CreateCampaignMembersLookupTable to define the lookup table's columns.
                var availableFields = new[] { SalesForceFieldNames.Id, SalesForceFieldNames.LeadId, SalesForceFieldNames.ContactId,
                    "NORTALIAAcctRefID__c", "RPContactId__c", "ChannelExecutionID__c" };
                if (channelExecutionIds.Any())
                {
                    // For ids 3 and 8 the clause reads "… IN (3,8) AND …", using the default
                    // column names plus the __c suffix, and is scoped to the current thread's
                    // client id.
                    whereClause = new StringBuilder(
                        $@" {SalesforceDefaultColumns.ChannelExecutionID}__c IN ({string.Join(",", channelExecutionIds)}) AND {SalesforceDefaultColumns.ClientID}__c = '{ClientDetails.ThreadClientID}'");
                }
                var availableFieldsStr = new StringBuilder(string.Join(", ", availableFields));
                var campaignMembersDatatable = client.BulkDownloadSalesForceData(SalesforceObjectEnum.CampaignMember, availableFieldsStr, whereClause);
                // The returned table carries the name and schema used for CREATE and bulk insert,
                // while the out table is the buffer that receives the downloaded rows.
                var lookupTableDataTable = CreateCampaignMembersLookupTable(queryGenerator.WriteSchema, availableFields, out var campaignMembersLookupTable, queryGenerator);
                lookupTableName = lookupTableDataTable.TableName;
                foreach (var element in campaignMembersDatatable)
                {
                    string[] headers = null;
                    var stream = element.Value;
                    //insert data to temp table                                
                    using (var reader = new StreamReader(stream))
                    {
                        // The first line of each stream is its header; a stream with no lines
                        // leaves headers null and adds nothing.
                        if (!reader.EndOfStream)
                        {
                            var line = reader.ReadLine();
                            headers = SalesforceCSVParser.Instance.Tokenize(line);
                        }
                        while (!reader.EndOfStream)
                        {
                            var line = reader.ReadLine();
                            var fields = SalesforceCSVParser.Instance.Tokenize(line);
                            var list = new List<object>();
                            // Lines with no header, or whose field count differs from it, are
                            // skipped.
                            if (headers == null || fields == null || headers.Length != fields.Length)
                            {
                                continue;
                            }

                            for (var hdrIndex = 0; hdrIndex < headers.Length; hdrIndex++)
                            {
                                var col = headers[hdrIndex];
                                if (campaignMembersLookupTable.Columns.Contains(col))
                                {
                                    list.Add(GetDataBaseOnDataColumnType(fields[hdrIndex], campaignMembersLookupTable.Columns[col]));
                                }
                            }
                            // Rows.Add fills columns by position, so values land correctly only
                            // when the CSV header order matches the lookup table's column order;
                            // headers absent from the table are left out.
                            campaignMembersLookupTable.Rows.Add(list.ToArray());
                        }
                    }
                }
                // The table is created only after every stream is read, so all campaign members
                // are held in memory until the single bulk insert below.
                var queries = new List<string>();
                queryGenerator.GetQueryStrings_CreateTable(queries, lookupTableDataTable, string.Empty, string.Empty);
                databaseObjects.DatabaseAccess.Execute(queries);
                // The DROP goes into cleanUpQueries as soon as the table exists; running it is
                // left to the caller.
                queryGenerator.GetQueryStrings_DropTable(cleanUpQueries, queryGenerator.WriteSchema, lookupTableName);
                // Inserts into the schema and name reported by the lookup table object, while the
                // DROP above uses WriteSchema.
                databaseObjects.DatabaseAccess.PerformBulkInsert(lookupTableDataTable.Schema, lookupTableDataTable.TableName, campaignMembersLookupTable);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Rethrows after logging, so the caller sees the original failure.
                throw;
            }
        }

        /// <summary>
        /// Same flow as BuildCampaignMembersLookUpTable, with three differences: executions come
        /// from dcRecords and are selected by Details.AllowUpdate instead of a parsed XML status,
        /// their ids are strings, and the lookup table carries AddressKey__c and ExecutionID__c.
        /// </summary>
        public void BuildCampaignMembersLookUpTableDataTransfer(ChannelSalesforce channel,
            DatabaseAdapterObjects databaseObjects, Client client,
            List<ExecutionRecord> dcRecords, out string lookupTableName, out List<string> cleanUpQueries)
        {
            lookupTableName = string.Empty; cleanUpQueries = new List<string>();
            try
            {
                var queryGenerator = databaseObjects.QueryGenerator;
                var customKeyFields = channel.SalesforceFieldMappings.Where(rec => rec.IsLookupKey).ToList();

                var objectQueryString = new StringBuilder(128);
                foreach (var keyField in customKeyFields)
                {
                    objectQueryString.AppendFormat("{0},", keyField.FieldName);
                }
                var channelExecutionIds = new List<string>();
                foreach (var activeFulfillment in dcRecords)
                {
                    // Only records whose details allow an update contribute their execution id.
                    if (!activeFulfillment.Details.AllowUpdate)
                        continue;

                    channelExecutionIds.Add(activeFulfillment.ExecutionId);
                }

                if (!channelExecutionIds.Any())
                    return;

                objectQueryString.Append(SalesForceFieldNames.Id);
                var whereClause = new StringBuilder(128);

                // AddressKey__c and ExecutionID__c are the pair that GetExecutionIdsDataTransfer
                // later reads from this table.
                var availableFields = new[] { SalesForceFieldNames.Id, SalesForceFieldNames.LeadId, SalesForceFieldNames.ContactId,
                    "AddressKey__c", "ExecutionID__c" };
                if (channelExecutionIds.Any())
                {
                    // Each id is escaped for a quoted literal: backslashes are doubled first, then
                    // every quote gets a backslash, so ab'c becomes ab\'c; doubling first keeps
                    // the added backslashes from being doubled again. A null id yields an empty
                    // literal.
                    var quotedExecutionIds = string.Join("','", channelExecutionIds.Select(id => id?.Replace("\\", "\\\\").Replace("'", "\\'")));
                    // For ids x1 and x2 the clause reads "… IN ('x1','x2') AND …", scoped to the
                    // current thread's client id.
                    whereClause = new StringBuilder(
                        $@" {SalesforceDefaultColumns.ExecutionID}__c IN ('{quotedExecutionIds}') AND {SalesforceDefaultColumns.ClientID}__c = '{ClientDetails.ThreadClientID}'");
                }
                var availableFieldsStr = new StringBuilder(string.Join(", ", availableFields));
                var campaignMembersDatatable = client.BulkDownloadSalesForceData(SalesforceObjectEnum.CampaignMember, availableFieldsStr, whereClause);
                var lookupTableDataTable = CreateCampaignMembersLookupTable(queryGenerator.WriteSchema, availableFields, out var campaignMembersLookupTable, queryGenerator);
                lookupTableName = lookupTableDataTable.TableName;
                foreach (var element in campaignMembersDatatable)
                {
                    string[] headers = null;
                    var stream = element.Value;
                    //insert data to temp table                                
                    using (var reader = new StreamReader(stream))
                    {
                        if (!reader.EndOfStream)
                        {
                            var line = reader.ReadLine();
                            headers = SalesforceCSVParser.Instance.Tokenize(line);
                        }
                        while (!reader.EndOfStream)
                        {
                            var line = reader.ReadLine();
                            var fields = SalesforceCSVParser.Instance.Tokenize(line);
                            var list = new List<object>();
                            if (headers == null || fields == null || headers.Length != fields.Length)
                            {
                                continue;
                            }

                            for (var hdrIndex = 0; hdrIndex < headers.Length; hdrIndex++)
                            {
                                var col = headers[hdrIndex];
                                if (campaignMembersLookupTable.Columns.Contains(col))
                                {
                                    list.Add(GetDataBaseOnDataColumnType(fields[hdrIndex], campaignMembersLookupTable.Columns[col]));
                                }
                            }
                            campaignMembersLookupTable.Rows.Add(list.ToArray());
                        }
                    }
                }
                var queries = new List<string>();
                queryGenerator.GetQueryStrings_CreateTable(queries, lookupTableDataTable, string.Empty, string.Empty);
                databaseObjects.DatabaseAccess.Execute(queries);
                queryGenerator.GetQueryStrings_DropTable(cleanUpQueries, queryGenerator.WriteSchema, lookupTableName);
                databaseObjects.DatabaseAccess.PerformBulkInsert(lookupTableDataTable.Schema, lookupTableDataTable.TableName, campaignMembersLookupTable);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a lookup table of the channel object's Id and RPContactId__c values for this
        /// client, covering records whose contact field is above 0. Reading and inserting are
        /// split: all CSV rows are first queued in batches, then one background task bulk-inserts
        /// the queue under a time limit. Errors are logged and rethrown.
        /// </summary>
        public void BuildSalesforceObjectActivityLookUpTable(ChannelSalesforce channel, DatabaseAdapterObjects databaseObjects, Client client, out string lookupTableName, out List<string> cleanUpQueries)
        {
            lookupTableName = string.Empty; cleanUpQueries = new List<string>();
            // Holds copies of filled buffer batches; it is drained only after all streams are
            // read.
            var taskQueue = new ConcurrentQueue<DataTable>();
            try
            {


                var queryGenerator = databaseObjects.QueryGenerator;
                var contactField = "RPContactId__c";
                var availableFields = new[] { contactField, SalesForceFieldNames.Id };
                // The only extra column is RPContactId__c, typed as an integer; Id is passed
                // separately as the key field.
                var columns = new List<IAttribute>() { new AttributeColumn(contactField, new DatabaseColumn(){ Name = contactField, ColumnName = contactField, DataType = ColumnDataType.Integer})};
                var sfObjectId = (SalesforceObjectEnum)channel.SalesForceObjectID;
                var dataTable = CreateLookupTable(queryGenerator, columns, SalesForceFieldNames.Id, out var temporaryTable);
                lookupTableName = dataTable.TableName;

                var availableFieldsStr = new StringBuilder(string.Join(", ", availableFields));
                // Limits the download to records whose contact field is greater than 0 and which
                // belong to the current thread's client.
                var whereClause = new StringBuilder($" {contactField} > 0");

                whereClause.Append($" AND {SalesforceDefaultColumns.ClientID}__c = '{ClientDetails.ThreadClientID}'");

                var campaignMembersDatatable = client.BulkDownloadSalesForceData(sfObjectId, availableFieldsStr, whereClause);
                foreach (var element in campaignMembersDatatable)
                {
                    string[] headers = null;
                    var stream = element.Value;
                    //insert data to temp table                                
                    using (var reader = new StreamReader(stream))
                    {
                        if (!reader.EndOfStream)
                        {
                            var line = reader.ReadLine();
                            headers = SalesforceCSVParser.Instance.Tokenize(line);
                        }
                        while (!reader.EndOfStream)
                        {
                            var line = reader.ReadLine();
                            var fields = SalesforceCSVParser.Instance.Tokenize(line);
                            var list = new List<object>();
                            if (headers == null || fields == null || headers.Length != fields.Length)
                            {
                                continue;
                            }

                            for (var hdrIndex = 0; hdrIndex < headers.Length; hdrIndex++)
                            {
                                var col = headers[hdrIndex];
                                if (temporaryTable.Columns.Contains(col))
                                {
                                    list.Add(GetDataBaseOnDataColumnType(fields[hdrIndex], temporaryTable.Columns[col]));
                                }
                            }
                            temporaryTable.Rows.Add(list.ToArray());
                            // Every 8000 rows, a copy of the buffer is queued and the buffer
                            // cleared, so 20000 rows in one stream give batches of 8000, 8000 and
                            // 4000.
                            if (temporaryTable.Rows.Count >= 8000)
                            {
                                taskQueue.Enqueue(temporaryTable.Copy());
                                temporaryTable.Clear();
                            }
                        }

                        // Each stream's tail is queued separately, so batch boundaries restart
                        // with every stream.
                        if (temporaryTable.Rows.Count > 0)
                        {
                            taskQueue.Enqueue(temporaryTable.Copy());
                            temporaryTable.Clear();
                        }
                    }
                }

                var queries = new List<string>();
                // The target table is created only after all streams are read and queued.
                queryGenerator.GetQueryStrings_CreateTable(queries, dataTable, string.Empty, string.Empty);
                databaseObjects.DatabaseAccess.Execute(queries);
                queryGenerator.GetQueryStrings_DropTable(cleanUpQueries, queryGenerator.WriteSchema, lookupTableName);
                var startTime = DateTime.Now;
                using (var cancelTasks = new CancellationTokenSource())
                {
                    try
                    {
                        var cancellationToken = cancelTasks.Token;
                        // One consumer drains the queue in order. Because the token is passed to
                        // StartNew, a cancel requested before the task starts leaves it cancelled
                        // without running.
                        var importDataToDB = Task.Factory.StartNew(() =>
                        {
                            cancellationToken.ThrowIfCancellationRequested();
                            DataTable databaseTable;
                            while (taskQueue.TryDequeue(out databaseTable))
                            {
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    break;
                                }
                                // Each batch goes into the lookup table object's schema and name;
                                // a failing insert faults the task, and the remaining batches are
                                // not inserted.
                                databaseObjects.DatabaseAccess.PerformBulkInsert(dataTable.Schema, dataTable.TableName, databaseTable);
                            }
                            return;
                        }, cancellationToken);

                        // The caller polls every 100 ms; after ProcessingTimeout minutes (60)
                        // cancellation is requested, and the consumer stops before its next batch.
                        // A failed insert or the cancel then fails the lookup rather than leave the
                        // table partly filled.
                        while (!Task.WhenAll(importDataToDB).IsCompleted)
                        {
                            if ((DateTime.Now - startTime).TotalMinutes > ProcessingTimeout)
                            {
                                cancelTasks.Cancel();
                            }
                            Thread.Sleep(100);
                        }
                        // Wait rethrows a faulted or cancelled task as an AggregateException,
                        // which is caught below.
                        importDataToDB.Wait();
                        // When the consumer stopped through its break, the task completes
                        // normally, so this check is what turns a timeout into an
                        // OperationCanceledException for the outer catch.
                        cancellationToken.ThrowIfCancellationRequested();
                    }
                    catch (AggregateException me)
                    {
                        LoggerHelper.HandleException(me, "Business Error");
                        // The outer catch logs the flattened exception a second time before
                        // rethrowing it.
                        throw me.Flatten();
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
        /// Maps each RPContactId__c value to its ChannelExecutionID__c for the lookup-table rows
        /// whose object key equals sfObjectId. The key column depends on the channel's object type,
        /// and the table must have the columns downloaded by BuildCampaignMembersLookUpTable.
        /// </summary>
        public Dictionary<string, long> GetExecutionIds(ChannelSalesforce channel, DatabaseAdapterObjects databaseObjects, Client client, string lookupTableName, string sfObjectId)
        {
            IDataReader reader = null;
            IDbConnection connection = null;
            try
            {
                var returnValue = new Dictionary<string, long>();
                var queryGenerator = databaseObjects.QueryGenerator;
                string keyToUse;
                // Contact uses the contact id column, Account uses the account reference field,
                // and every other object type uses the lead id column.
                switch ((SalesforceObjectEnum)channel.SalesForceObjectID)
                {

                    case SalesforceObjectEnum.Contact: keyToUse = SalesForceFieldNames.ContactId; break;
                    case SalesforceObjectEnum.Account: keyToUse = "NORTALIAAcctRefID__c"; break;
                    default: keyToUse = SalesForceFieldNames.LeadId; break;
                }

                var keyColumnName = "RPContactId__c";
                var lookupColumn = "ChannelExecutionID__c";
                // Identifiers are quoted by the query generator. sfObjectId is embedded as a
                // literal with single quotes doubled, so a'b becomes a''b, and a null value leaves
                // the literal empty.
                var selectQuery = string.Format("SELECT {0}, {1} FROM {2}.{3} WHERE {4} = '{5}'",
                     queryGenerator.GetDatabaseObjectIndentifier(keyColumnName),
                    queryGenerator.GetDatabaseObjectIndentifier(lookupColumn),
                    queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema),
                    queryGenerator.GetDatabaseObjectIndentifier(lookupTableName),
                    queryGenerator.GetDatabaseObjectIndentifier(keyToUse),
                    sfObjectId?.Replace("'", "''"));
                //open data reader from input database
                connection = databaseObjects.DatabaseAccess.GetConnection();
                var args = new DatabaseReaderArguments(selectQuery, connection);
                reader = databaseObjects.DatabaseAccess.OpenDataReader(args);
                // The connection is re-read from the arguments after the open, so the finally
                // block closes the connection stored there.
                connection = args.Connection;
                while (reader.Read())
                {
                    // Rows with a null or DBNull key or execution id are skipped.
                    if (reader[keyColumnName] != DBNull.Value && reader[keyColumnName] != null && reader[lookupColumn] != DBNull.Value && reader[lookupColumn] != null)
                    {
                        var contactId = reader[keyColumnName].ToString();
                        // NumberStyles.Any with the current culture accepts forms such as " 42 "
                        // or "+42"; text that does not parse throws, which is logged and rethrown.
                        var executionId = long.Parse(reader[lookupColumn].ToString(), NumberStyles.Any);
                        // For a repeated contact id, the first row the reader returns wins; the
                        // query sets no order.
                        if (!returnValue.ContainsKey(contactId))
                        {
                            returnValue.Add(contactId, executionId);
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Runs on success and failure alike; the reader and connection may still be null
                // if the failure came before they were assigned.
                databaseObjects.DatabaseAccess.CloseDataReader(reader, connection);
            }
        }

        /// <summary>
        /// Same lookup as GetExecutionIds, for tables built by
        /// BuildCampaignMembersLookUpTableDataTransfer: maps AddressKey__c to the ExecutionID__c
        /// text without parsing it as a number.
        /// </summary>
        public Dictionary<string, string> GetExecutionIdsDataTransfer(ChannelSalesforce channel, DatabaseAdapterObjects databaseObjects, Client client, string lookupTableName, string sfObjectId)
        {
            IDataReader reader = null;
            IDbConnection connection = null;
            try
            {
                var returnValue = new Dictionary<string, string>();
                var queryGenerator = databaseObjects.QueryGenerator;
                string keyToUse;
                // Only Contact is distinguished here; Account and every other type use the lead id
                // column.
                if ((SalesforceObjectEnum)channel.SalesForceObjectID == SalesforceObjectEnum.Contact)
                    keyToUse = SalesForceFieldNames.ContactId;
                else
                    keyToUse = SalesForceFieldNames.LeadId;

                var keyColumnName = "AddressKey__c";
                var lookupColumn = "ExecutionID__c";
                // Same quoting as GetExecutionIds: a'b becomes a''b.
                var selectQuery = string.Format("SELECT {0}, {1} FROM {2}.{3} WHERE {4} = '{5}'",
                     queryGenerator.GetDatabaseObjectIndentifier(keyColumnName),
                    queryGenerator.GetDatabaseObjectIndentifier(lookupColumn),
                    queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema),
                    queryGenerator.GetDatabaseObjectIndentifier(lookupTableName),
                    queryGenerator.GetDatabaseObjectIndentifier(keyToUse),
                    sfObjectId?.Replace("'", "''"));
                //open data reader from input database
                connection = databaseObjects.DatabaseAccess.GetConnection();
                var args = new DatabaseReaderArguments(selectQuery, connection);
                reader = databaseObjects.DatabaseAccess.OpenDataReader(args);
                connection = args.Connection;
                while (reader.Read())
                {
                    if (reader[keyColumnName] != DBNull.Value && reader[keyColumnName] != null && reader[lookupColumn] != DBNull.Value && reader[lookupColumn] != null)
                    {
                        var contactId = reader[keyColumnName].ToString();
                        var executionId = reader[lookupColumn].ToString();
                        // For a repeated address key, the first row returned wins.
                        if (!returnValue.ContainsKey(contactId))
                        {
                            returnValue.Add(contactId, executionId);
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Closes the reader and connection in every outcome, including when the query or a
                // read throws.
                databaseObjects.DatabaseAccess.CloseDataReader(reader, connection);
            }
        }
        #endregion
    }
}
