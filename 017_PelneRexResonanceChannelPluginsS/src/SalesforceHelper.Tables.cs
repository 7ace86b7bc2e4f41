/*
 * Defines the working tables the Salesforce channel keeps in the query generator's write schema,
 * and provides a few channel helpers around them. Each Get...Table method only describes a
 * DatabaseTable, with column types resolved through the query generator. The matching Create...
 * method turns that description into create-table and clustered-index statements and runs them as
 * one batch through DatabaseAccess. AddExecutionRecordToTable inserts into the execution-record
 * table using the same description, so that table must be created first. The other helpers fetch
 * campaigns after authenticating, write fulfillment metrics, work out the last sync date from
 * execution XML, and build comma-separated Salesforce field lists with matching DataColumns or
 * table columns. Every catch block logs through LoggerHelper; only the campaign fetch swallows the
 * exception, and all the others rethrow it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;

using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels;
using PelneRex.Shared;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API;
using PelneRex.Resonance.ChannelPlugins.Salesforce;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;


using Newtonsoft.Json;
using PelneRex.Resonance.Process.Interactions;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.ServiceModel.Channels;
using System.Net.Http;
using System.Xml.XPath;



namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    /// <summary>
    /// Helper for tasks associated with Salesforce.com
    /// </summary>
    internal sealed partial class SalesforceHelper
    {

        #region Public_Methods

        /// <summary>
        /// Retreive all campaigns that's a child of the currently specified parent campaign, using the login and password details stored in the specified Resonance channel object.
        /// </summary>
        /// <param name="channel">Channel object to retriece authentication details from.</param>
        /// <returns>A list of campaigns.</returns>
        public List<SalesforceCampaignMapping> GetChannelSpecificCampaign(ChannelSalesforce channel)
        {
            // The list starts empty, so missing credentials, a failed authentication or an
            // exception all give the caller an empty list rather than null.
            List<SalesforceCampaignMapping> sfCampaigns = new List<SalesforceCampaignMapping>();
            try
            {
                // All three credentials must be non-empty before any connection is made. A null
                // channel or a null LoginPassword throws here and ends in the catch below. After
                // authentication, campaigns are fetched only when the returned status equals "ok"
                // compared case-insensitively. Any other status returns the empty list without
                // logging anything.
                if ((string.IsNullOrEmpty(channel.LoginName) == false) &&
                    (string.IsNullOrEmpty(channel.LoginPassword.EncryptedPassword) == false) &&
                    (string.IsNullOrEmpty(channel.SecurityToken) == false))
                {
                    //connect to Salesforce.com
                    PelneRex.Resonance.ChannelPlugins.Salesforce.API.Client client = new PelneRex.Resonance.ChannelPlugins.Salesforce.API.Client(channel);

                    // Authenticate with Salesforce.com using the specified login, password and security token
                    string sfStatus = client.Authenticate();

                    // Successful authentication?
                    if ("ok".Equals(sfStatus, StringComparison.InvariantCultureIgnoreCase))
                    {
                        //retrieve campaigns
                        sfCampaigns = client.GetSalesForceCampaignList();
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the table methods in this file, this catch does not rethrow. If
                // GetSalesForceCampaignList throws, sfCampaigns is still the empty list from the
                // start.
                LoggerHelper.HandleException(e, "Business Error");
            }

            return sfCampaigns;
        }



        /// <summary>
        /// Write a metrics value for the specified channel execution and state.
        /// </summary>
        /// <param name="channel">The Resonance channel instance. This is used to find the relevant IFulfillmentMetric using the state.</param>
        /// <param name="dataContext">The data context to write the metric to.</param>
        /// <param name="channelExecution">The channel execution in which to write the metric.</param>
        /// <param name="stateName">The state of the ifulfillment metric to match.</param>
        /// <param name="count">The value of the metric metric to write.</param>
        /// <param name="isAddAsIncrement">If true, the value is added to the existing value. If false, the value is written directly.</param>
        /// <param name="allowCountDecrease">Determines whether total can be decreased..</param>
        public void UpdateMetricResults(IChannelDataflow channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement, bool allowCountDecrease)
        {
            // The metric is looked up by state name in the channel's fulfillment metrics. When no
            // metric matches, the method returns without writing anything.
            IFulfillmentMetric metric = channel.ChannelFulfillmentMetrics.GetState(stateName);
            if (metric != null)
            {
                // The current UTC time is stamped on the update. The increment and decrease flags
                // are passed through unchanged, and the last argument is passed as null.
                PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution,
                    metric.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement, allowCountDecrease, null);
            }
        }


        /// <summary>
        /// Linear scan that compares only the first element of each array with a case-sensitive
        /// ordinal ==, stopping at the first hit. An empty list returns false. A null entry or a
        /// zero-length array throws. Example: for [["Email","x"],["LastName","y"]], "LastName"
        /// matches on the second entry and returns true, while "lastname" returns false.
        /// </summary>
        public bool FieldNameExists(List<string[]> fields, string fieldToFind)
        {
            bool fieldNameExists = false;
            foreach (string[] s1 in fields)
            {
                if (s1[0] == fieldToFind)
                {
                    fieldNameExists = true;
                    break;
                }
            }
            return fieldNameExists;
        }

        #endregion

        #region Private_Methods


        #region Create Tables

        /// <summary>
        /// Gets the table that stores the Last Stage Id of a campaign.
        /// </summary>
        public static DatabaseTable GetStageOperationalActivityTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                // The table name is fixed, so every campaign shares this one table in the write
                // schema.
                DatabaseTable table = new DatabaseTable()
                {
                    TableName = "SFCRMListnerQueueStageOpAsset",
                    Schema = dbObjects.QueryGenerator.WriteSchema,
                };

                // CampaignID is the column the clustered index in
                // CreateStateOperationalActivityTable's batch is built on.
                table.AddColumn("CampaignID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                table.AddColumn("ExpectedCRMKeyName", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                table.AddColumn("DateCreated", ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);

                return table;
            }
            catch (Exception e)
            {
                // Logging then rethrowing with a bare throw keeps the original stack trace, so
                // callers still see the failure.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Creates the Last Stage Id of a campaign.
        /// </summary>
        public static void CreateStageOperationalActivityTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                // The create statements are built from the same definition the getter returns, so
                // their columns always match it.
                var table = GetStageOperationalActivityTable(dbObjects);

                var queries = new List<string>();
                // First in the case of an update we drop the table. Fortunatelly we need only the latest values.
                dbObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, table, null, null, true);

                // Non-unique clustered index on CampaignID, so many rows per campaign are allowed.
                // The table name literal here must stay in step with the one in
                // GetStageOperationalActivityTable.
                dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(
                    queries,
                    dbObjects.QueryGenerator.WriteSchema,
                    "SFCRMListnerQueueStageOpAsset",
                    new DatabaseIndex("IX_SFCRMListnerQueueStageOpAsset", new List<string>() { "CampaignID" }) { IsUnique = false, IsClustered = true });

                // Statements run in the order they were appended, so the create-table statements
                // come before the index that depends on them.
                dbObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same create-then-index pattern as the stage table, applied to the tracking table. The
        /// clustered, non-unique index is on MemberID.
        /// </summary>
        public static void CreateTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                var table = GetTrackingTable(dbObjects);

                var queries = new List<string>();
                // First in the case of an update we drop the table. Fortunatelly we need only the latest values.
                dbObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, table, null, null, true);

                dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(
                   queries,
                   dbObjects.QueryGenerator.WriteSchema,
                   "OfferHistory_SFCRMTracking",
                   new DatabaseIndex("IX_OfferHistory_SFCRMTracking", new List<string>() { "MemberID" }) { IsUnique = false, IsClustered = true });

                dbObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Defines the tracking table. CampaignID is the only column whose type is requested with
        /// the flag set to true, while the other string columns are 50 long.
        /// </summary>
        public static DatabaseTable GetTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                DatabaseTable table = new DatabaseTable()
                {
                    TableName = "OfferHistory_SFCRMTracking",
                    Schema = dbObjects.QueryGenerator.WriteSchema,
                };

                table.AddColumn("MemberID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, false), 0);
                table.AddColumn("TargetEntity", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, false), 0);
                table.AddColumn("CampaignID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, true), 0);
                table.AddColumn("ChannelExecutionID", ColumnDataType.Integer, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                table.AddColumn("DateSent", ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);

                return table;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Query building is split into a helper that needs only a query generator. This method
        /// just executes what the helper returns.
        /// </summary>
        public static void CreateExecutionRecordTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                var queries = GetDataConnectorExecutionRecordTableQueries(dbObjects.QueryGenerator);
                dbObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Builds the create statements for the execution-record table. The helper uses the same
        /// definition that AddExecutionRecordToTable inserts against.
        /// </summary>
        private static List<string> GetDataConnectorExecutionRecordTableQueries(IQueryGenerator queryGenerator)
        {
            try
            {
                var table = GetExecutionRecordTable(queryGenerator);

                var queries = new List<string>();
                // First in the case of an update we drop the table. Fortunatelly we need only the latest values.
                queryGenerator.GetQueryStrings_CreateTable(queries, table, null, null, true);

                // Composite clustered index ordered ChannelId then ExecutionID. It is not unique,
                // so the same channel and execution pair may be recorded more than once.
                queryGenerator.GetQueryStrings_IndexColumn(
                    queries,
                    queryGenerator.WriteSchema,
                    "NORTALIA_DataConnectorExecution",
                    new DatabaseIndex("IX_" + "NORTALIA_DataConnectorExecution", new List<string>() { "ChannelId", "ExecutionID" }) { IsUnique = false, IsClustered = true });

                return queries;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Inserts one row describing a channel execution. The column names in the constants must
        /// match GetExecutionRecordTable, because the insert statement is generated from that
        /// definition.
        /// </summary>
        public static void AddExecutionRecordToTable(
            DatabaseAdapterObjects dbObjects,
            string channelId,
            DateTime executionDate,
            string executionId,
            ExecutionDetail details)
        {
            try
            {
                // Formatting.None produces compact one-line JSON. A null details object serializes
                // to the text "null" rather than failing.
                string jsonDetails = JsonConvert.SerializeObject(details, Formatting.None);

                // The insert is a single statement executed immediately; no batching is involved.
                dbObjects.DatabaseAccess.Execute(dbObjects.QueryGenerator.GetQueryString_InsertValueRow(GetExecutionRecordTable(dbObjects.QueryGenerator),
                    new List<AttributeConstant>()
                    {
                        new AttributeConstant("ChannelId", channelId, ColumnDataType.String),
                        new AttributeConstant("ExecutionID", executionId, ColumnDataType.String),
                        new AttributeConstant("ExecutionDate", executionDate, ColumnDataType.DateTime),
                        new AttributeConstant("Details", jsonDetails, ColumnDataType.String),
                    }));
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }



        /// <summary>
        /// The schema of the table
        /// </summary>
        public static DatabaseTable GetExecutionRecordTable(IQueryGenerator queryGenerator)
        {
            // Shared by both table creation and row insertion, so any change to these columns
            // affects both.
            try
            {
                DatabaseTable table = new DatabaseTable()
                {
                    TableName = "NORTALIA_DataConnectorExecution",
                    Schema = queryGenerator.WriteSchema,
                };

                table.AddColumn("ChannelId", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, false), 0);
                table.AddColumn("ExecutionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, false), 0);
                // Holds the JSON text produced by AddExecutionRecordToTable. The type is requested
                // as String with length 8001.
                table.AddColumn("Details", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.String, 8001, false), 0);
                table.AddColumn("ExecutionDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);

                return table;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Besides creating the database table, this method hands back through recordTable an
        /// in-memory DataTable with the same three column names. Only the DatabaseTable is turned
        /// into SQL; the DataTable is left empty for the caller to fill.
        /// </summary>
        public static void CreateExecutionRecordHistoryTable(DatabaseAdapterObjects dbObjects, out DataTable recordTable)
        {
            try
            {
                var table = GetExecutionRecordHistoryTable(dbObjects, out recordTable);

                var queries = new List<string>();
                // The index is defined before any statements are generated. It uses the same
                // ChannelId then ExecutionID order as the execution-record table.
                var tableIndex = new DatabaseIndex("IX_" + "NORTALIA_DataConnectorTracking", new List<string>() { "ChannelId", "ExecutionID" }) { IsUnique = false, IsClustered = true };

                dbObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, table, null, null, true);
                dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(queries, dbObjects.QueryGenerator.WriteSchema, "NORTALIA_DataConnectorTracking", tableIndex);

                dbObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The schema of the table
        /// </summary>
        public static DatabaseTable GetExecutionRecordHistoryTable(DatabaseAdapterObjects dbObjects, out DataTable recordTable)
        {
            try
            {
                // The "n" GUID format appends 32 hex digits with no dashes, so each call names its
                // DataTable differently. The database table name itself has no suffix.
                recordTable = new DataTable("NORTALIA_DataConnectorTracking" + Guid.NewGuid().ToString("n"));
                recordTable.Columns.Add(new DataColumn("ChannelId", typeof(string)));
                recordTable.Columns.Add(new DataColumn("ExecutionID", typeof(string)));
                recordTable.Columns.Add(new DataColumn("AddressKey", typeof(string)));

                DatabaseTable table = new DatabaseTable()
                {
                    TableName = "NORTALIA_DataConnectorTracking",
                    Schema = dbObjects.QueryGenerator.WriteSchema,
                };

                // The database columns mirror the three DataTable columns above by name, so rows
                // built in recordTable line up with this table.
                table.AddColumn("ChannelId", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, false), 0);
                table.AddColumn("ExecutionID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, false), 0);
                table.AddColumn("AddressKey", ColumnDataType.Integer, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);

                return table;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public static DatabaseTable GetLeadActivityTempTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                // The first four hex characters of a fresh GUID are appended, for example
                // "OfferHistory_SFCRMLeadActivity3fa1". Every call returns a new name, so callers
                // must keep the returned definition to refer to that table.
                string tableNo = System.Guid.NewGuid().ToString("N").Substring(0, 4);

                DatabaseTable table = new DatabaseTable()
                {
                    TableName = "OfferHistory_SFCRMLeadActivity" + tableNo,
                    Schema = dbObjects.QueryGenerator.WriteSchema,
                };

                table.AddColumn("OfferName", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                table.AddColumn("OfferChannelSubName", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                table.AddColumn("Timestamp", ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 50, true), 0);
                table.AddColumn("AddressKey", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true), 0);
                table.AddColumn("Subject", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 1000, false), 0);
                table.AddColumn("ChannelExecutionID", ColumnDataType.Integer, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                // RPContactID is always BigInteger here, whereas CreateStateTable chooses between
                // a string and BigInteger depending on the query generator.
                table.AddColumn("RPContactID", ColumnDataType.BigInteger, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, false), 0);

                return table;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Determines what is the Last Sync Executed datetime to be passed to Lead Activity Synchronization
        /// </summary>
        /// <param name="activeFulfillmentActivities">collection of active fulfillment of the campaign.</param>
        /// <param name="elemDetails"></param>
        /// <param name="isLastSynchSet"></param>
        /// <param name="channelExecution"></param>
        /// <returns>a datetime for the lastSynch</returns>
        private static DateTime GetLastSyncExecuted(IEnumerable<ChannelExecution> activeFulfillmentActivities, XElement elemDetails, out bool isLastSynchSet, out ChannelExecution channelExecution)
        {
            // Stays false unless a date is taken from the execution history below. It is also
            // false when the date came straight from elemDetails.
            isLastSynchSet = false;
            // Picks the earliest non-cancelled execution by ascending ChannelExecutionID,
            // comparing status text with the enum name. The result is null when every execution is
            // cancelled or the collection is empty.
            channelExecution = activeFulfillmentActivities.Where(f => f.ExecutionStatus != ChannelExecutionStatus.Cancelled.ToString()).OrderBy(a => a.ChannelExecutionID).FirstOrDefault();

            // The history fallback below runs only when this value equals 1 January 1900 and an
            // execution was found. Any other date from elemDetails is returned as-is.
            DateTime lastSync = GetLastSyncDate(elemDetails, "lastSynch");

            if (channelExecution != null && lastSync == new DateTime(1900, 1, 1))
            {
                // The execution's Details string is parsed as XML. The null check below covers
                // details that cannot be converted.
                XElement elemExecDetails = ContextHelper.ConvertStringtoXML(channelExecution.Details);

                if (elemExecDetails != null)
                {
                    #region MyRegion

                    //we will only read the last sql execution and see ifthere is LastSynch attribute...
                    foreach (var eLastSync in elemExecDetails.Elements().Reverse())
                    {
                        // Root children are walked from last to first, and only children that
                        // carry attributes are searched. Within such a child, the first grandchild
                        // with both SalesforceUploadDateCompleted and JobId supplies the date.
                        // Example: with children A then B both holding a matching grandchild, B is
                        // checked first and its date wins.
                        if (eLastSync.HasAttributes)
                        {
                            foreach (var eElem in eLastSync.Elements())
                            {
                                if (eElem.HasAttributes && eElem.Attribute("SalesforceUploadDateCompleted") != null && eElem.Attribute("JobId") != null)
                                {
                                    // DateTime.Parse uses the current culture and throws on
                                    // malformed text, which is not caught here. ToUniversalTime
                                    // treats an unspecified-kind result as local time.
                                    lastSync = DateTime.Parse(eElem.Attribute("SalesforceUploadDateCompleted").Value).ToUniversalTime();

                                    // Marks the date as coming from execution history. The breaks
                                    // that follow stop both loops at the first match.
                                    isLastSynchSet = true;

                                    break;
                                }
                            }
                        }

                        // Leaves the outer loop as soon as the inner loop has found a date.
                        if (isLastSynchSet)
                        {
                            break;
                        }
                    }

                    #endregion
                }
            }

            // Returns the 1900 value unchanged when neither elemDetails nor the execution history
            // supplies a date.
            return lastSync;
        }

        /// <summary>
        /// Contructs the field list of the mapping used to update SF
        /// </summary>
        /// <param name="channel">The salesforce  channel.</param>
        /// <param name="columns">The column data types to be appended in the DataTable for Salesforce upload.</param>
        /// <returns> a string of the field of the mapping</returns>
        private static StringBuilder GetSalesforceMappingFieldList(ChannelSalesforce channel, List<DataColumn> columns)
        {
            // The parameter is passed by value, so a list created here is not seen by a caller who
            // passed null. The DataColumns then only feed this call.
            if (columns == null)
            {
                // Just in case a referencde was not provided.
                columns = new List<DataColumn>();
            }

            // Last name does not need to exist if the object type is company.
            SalesforceFieldMapping fieldLastName = channel.SalesforceFieldMappings.Where(m => m.FieldName == "LastName").FirstOrDefault();
            // For Account objects the reference field is Name instead of LastName. The reference
            // decides which database table the mapped fields must come from.
            if (channel.SalesForceObjectID == (int)SalesforceObjectTypeENUM.SalesForceAccount)
            {
                fieldLastName = channel.SalesforceFieldMappings.Where(m => m.FieldName == "Name").FirstOrDefault();
            }

            // Fields are appended with a trailing comma each; the final comma is trimmed after the
            // loop.
            StringBuilder sfFields = new StringBuilder(128);
            foreach (var element in channel.SalesforceFieldMappings)
            {
                // Id needs to be excluded here since it is not writable.
                if (element.FieldName == "Id")
                {
                    // Skipping Id keeps it out of both the field string and the DataColumn list.
                    continue;
                }

                // If we have a last name add the field to the string and the datatable
                if (fieldLastName?.Attribute != null && element.FieldName != "Status" &&
                    element.Attribute != null && string.Equals(element.Attribute.DatabaseTable.Name, fieldLastName.Attribute.DatabaseTable.Name, StringComparison.InvariantCultureIgnoreCase) &&
                    element.Attribute is AttributeColumn)
                {
                    // A field is written only when the reference mapping has an attribute, the
                    // field is not Status, and its attribute is an AttributeColumn from the same
                    // database table, compared case-insensitively. If there is no reference
                    // mapping, nothing is added. Each accepted field adds one DataColumn in the
                    // same order as the field string.
                    sfFields.AppendFormat("{0},", element.FieldName);

                    // Maps each column data type to a CLR type: Integer to int, BigInteger to
                    // long, Bool to bool, Money to decimal, Date and DateTime to DateTime, and
                    // Time to TimeSpan. Anything else becomes a string limited to the attribute's
                    // length.
                    switch (element.Attribute.DataType)
                    {
                        case ColumnDataType.Integer:
                            columns.Add(new DataColumn() { ColumnName = element.Attribute.DatabaseColumnName, DataType = typeof(int) });// Up to 2,147,483,647
                            break;
                        case ColumnDataType.BigInteger:
                            columns.Add(new DataColumn() { ColumnName = element.Attribute.DatabaseColumnName, DataType = typeof(long) });// up to 9,223,372,036,854,775,807.
                            break;
                        case ColumnDataType.Bool:
                            columns.Add(new DataColumn() { ColumnName = element.Attribute.DatabaseColumnName, DataType = typeof(bool) });// bool or 0 / 1 => depende from the CRM.
                            break;
                        case ColumnDataType.Money:
                            columns.Add(new DataColumn() { ColumnName = element.Attribute.DatabaseColumnName, DataType = typeof(decimal) });
                            break;
                        case ColumnDataType.Date:
                        case ColumnDataType.DateTime:
                            columns.Add(new DataColumn() { ColumnName = element.Attribute.DatabaseColumnName, DataType = typeof(DateTime) });
                            break;
                        case ColumnDataType.Time:
                            columns.Add(new DataColumn() { ColumnName = element.Attribute.DatabaseColumnName, DataType = typeof(TimeSpan) });
                            break;
                        default:
                            columns.Add(new DataColumn() { ColumnName = element.Attribute.DatabaseColumnName, DataType = typeof(string), MaxLength = element.Attribute.Length });
                            break;
                    }
                }
            }

            // remove the extra comma
            if (sfFields.ToString().EndsWith(","))
            {
                // Drops only the single trailing comma.
                sfFields.Remove(sfFields.Length - 1, 1);
            }

            // A line break is appended after the list, so fields FirstName and Email give
            // "FirstName,Email" followed by Environment.NewLine. With no fields, the result is
            // just the line break.
            sfFields.AppendLine();
            return sfFields;
        }

        /// <summary>
        /// The collection initializer calls Columns.Add(name, type) for each pair. This gives six
        /// string columns in fixed order.
        /// </summary>
        private static DataTable CreateLeadActivityTable()
        {
            var dataTable = new DataTable()
            {
                Columns =
                {
                    {"WhoId", typeof(string)},
                    {"WhatId", typeof(string)},
                    {"Status", typeof(string)},
                    {"Priority", typeof(string)},
                    {"Subject", typeof(string)},
                    {"Description", typeof(string)},
                },
            };
            return dataTable;
        }


        /// <summary>
        /// RPContactID is long when the database supports incrementing integers and string
        /// otherwise, the same choice CreateStateTable makes. This in-memory table has no
        /// MetricValue column.
        /// </summary>
        private static DataTable CreateChannelFulfillmentStateTable(IQueryGenerator queryGenerator)
        {
            var dataTable = new DataTable()
            {
                Columns =
                {
                    {"RPContactID", queryGenerator.IsIncrementingIntSupported == true ? typeof(long) : typeof(string)},
                    {"ChannelExecutionID", typeof(int)},
                    {"FulfillmentState", typeof(string)},
                    {"EventName", typeof(string)},
                    {"Timestamp", typeof(DateTime)},
                    {"ResultsTableName", typeof(string)},
                },
            };

            return dataTable;
        }


        private static DatabaseTable CreateStateTable(ChannelSalesforce channel, IQueryGenerator queryGenerator)
        {
            DatabaseTable table = new DatabaseTable();

            // The state table is per channel: the prefix plus the channel name with illegal
            // characters removed, shortened by GetDBLimitedFieldName. Channels whose cleaned names
            // are equal resolve to the same table name.
            table.TableName = queryGenerator.GetDBLimitedFieldName("NORTALIA_SFStates_" + QueryGeneratorHelper.RemoveIllegalCharacters(channel.Name));
            table.Schema = queryGenerator.WriteSchema;

            // The RPContactID type follows the same rule as CreateChannelFulfillmentStateTable, so
            // rows from that DataTable fit this column.
            if (queryGenerator.IsIncrementingIntSupported == false)
            {
                table.AddColumn("RPContactID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 30, true), 0);
            }
            else
            {
                table.AddColumn("RPContactID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, true), 0);
            }
            table.AddColumn("ChannelExecutionID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true), 0);
            table.AddColumn("FulfillmentState", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true), 0);
            table.AddColumn("EventName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 255, true), 0);
            table.AddColumn("Timestamp", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, true), 0);
            table.AddColumn("ResultsTableName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, true), 0);
            // MetricValue uses the two-argument GetDatabaseType overload, unlike the other
            // columns.
            table.AddColumn("MetricValue", ColumnDataType.Money, queryGenerator.GetDatabaseType(ColumnDataType.Money, 0), 0);

            return table;
        }



        /// <summary>
        /// Describes the per-channel synchronization table and returns, through sfFields, the
        /// comma-separated names of the same columns with Id excluded.
        /// </summary>
        private static DatabaseTable CreateDataSynchronizationTable(ChannelSalesforce channel, IQueryGenerator queryGenerator, out StringBuilder sfFields)
        {
            sfFields = new StringBuilder(128);
            // Any object type other than Lead, including Account, gets the NORTALIA_SFCONTACT prefix.
            string table_name = (channel.SalesForceObjectID == (int)SalesforceObjectTypeENUM.SalesForceLead) ? "NORTALIA_SFLEAD" : "NORTALIA_SFCONTACT";

            // Dashes are removed from the channel ID's string form before it is limited.
            string channelID = queryGenerator.GetDBLimitedFieldName(channel.ID.ToString().Replace("-", String.Empty));
            string SFtableName = queryGenerator.GetDBLimitedFieldName(channel.SalesForceTableName);
            // Each part is limited separately, then again when joined with the prefix. The final
            // name is the limited form of prefix plus limited(table name plus ID).
            string tableCorrelation = queryGenerator.GetDBLimitedFieldName(SFtableName + channelID);

            string name = queryGenerator.GetDBLimitedFieldName(table_name + tableCorrelation);

            DatabaseTable syntable = new DatabaseTable();
            syntable.TableName = name;
            syntable.Schema = queryGenerator.WriteSchema;

            // Mappings without an Attribute are skipped. Unlike GetSalesforceMappingFieldList,
            // there is no same-table or Status filter here. Column types come from the mapping's
            // own DataType and FieldLength.
            foreach (SalesforceFieldMapping sfm in channel.SalesforceFieldMappings.Where(m => m.Attribute != null))
            {
                if (sfm.FieldName == "Id")
                {
                    continue;
                }
                syntable.AddColumn(sfm.FieldName, sfm.DataType, queryGenerator.GetDatabaseType(sfm.DataType, sfm.FieldLength), 0);
                sfFields.AppendFormat("{0},", sfm.FieldName);
            }

            // The trailing comma is removed, but unlike GetSalesforceMappingFieldList no line
            // break is appended.
            if (sfFields.ToString().EndsWith(","))
            {
                sfFields = sfFields.Remove(sfFields.Length - 1, 1);
            }

            return syntable;
        }



        #endregion

        #endregion

    }
}
