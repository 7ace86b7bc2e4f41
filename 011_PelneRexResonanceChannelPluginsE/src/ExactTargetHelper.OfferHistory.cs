/*
 * Copies email tracking results into per-results-table state tables and adds unsubscribed and
 * hard-bounced addresses to a suppression table. Both overloads follow the same path. First they
 * gather send IDs into a lookup table that links each send ID to a channel execution. Then they
 * join each distinct results table with that lookup and the imported results table to insert new
 * state rows. Last, they queue two suppression inserts. The first overload fills a lookup table
 * from a tracking table, while the second reads email names from each execution's Details XML,
 * fetches their send IDs through the SOAP client, bulk-loads them into a new lookup table and
 * drops it at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels;
using System.Xml.Linq;
using System.Net.Http;
using System.Web;
using System.Data;
using Newtonsoft.Json;
using PelneRex.Shared;
using PelneRex.Resonance.QueryGenerator;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ExactTargetHelper
    {
        /// <summary>
        /// Refreshes the lookup table from the tracking table, then writes states and suppressions.
        /// Failures while refreshing the lookup are logged and swallowed by the inner try, so the
        /// state and suppression inserts still run against whatever the lookup table already holds.
        /// </summary>
        private static void UpdateOfferHistoryFromDMImport(
            ChannelExactTargetEmail channel,
            DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities,
            string suppressionTable,
            DatabaseTable resultsTable,
            string opsConnection,
            XElement elemDetails)
        {
            try
            {
                // Runs first so that whatever it imports is in place before the lookup and
                // tracking tables are queried below.
                ImportSendIds(channel, databaseObjects, activeFulfillmentActivities, elemDetails);

                var dbqg = databaseObjects.QueryGenerator;
                var sendIdLookupTable = GetSendIdLookupTable(databaseObjects);

                try
                {
                    var trackingTable = GetTrackingTable(databaseObjects);
                    // The descending ChannelExecutionID order only sets the order of the inserts.
                    // Each insert filters on its own execution ID, so the resulting rows do not
                    // depend on it.
                    foreach (var chEx in activeFulfillmentActivities.OrderByDescending(chex => chex.ChannelExecutionID))
                    {
                        // Copies one execution's tracking rows sent within the last 30 days into
                        // the lookup table, with the execution's ChannelID written as a literal.
                        // The NOT IN subquery skips a SendID already paired with the same
                        // ChannelExecutionID, so a rerun adds no duplicates. Example: the cutoff
                        // is DateTime.Now minus 30 days, so a row sent 31 days ago is skipped and
                        // one sent 29 days ago is copied.
                        string query = "INSERT INTO {0}.{1} ({2}, {3}, {4}, {5} ) " +
                                    "SELECT i.{2}, i.{3}, i.{4}, '{9}' FROM {0}.{6} i " +
                                    "WHERE i.{3} = {7} AND i.{4} >= '{8}' " +
                                    "AND i.{2} NOT IN (SELECT {2} FROM {0}.{1} WHERE {2} = i.{2} AND {3} = i.{3})";
                        // Placeholders 0 to 9 map to the schema, the lookup table, four column
                        // names, the tracking table, the execution ID, the cutoff time and the
                        // channel ID. The two IDs are formatted straight into the SQL text.
                        var formattedQuery = string.Format(query,
                            dbqg.GetDatabaseObjectIndentifier(dbqg.WriteSchema),
                            dbqg.GetDatabaseObjectIndentifier(sendIdLookupTable.TableName), //1
                            dbqg.GetDatabaseObjectIndentifier("SendID"),
                            dbqg.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                            dbqg.GetDatabaseObjectIndentifier("DateSent"),
                            dbqg.GetDatabaseObjectIndentifier("ChannelID"),
                            dbqg.GetDatabaseObjectIndentifier(trackingTable.TableName), //6
                            chEx.ChannelExecutionID,
                            dbqg.GetFormattedDateTime(DateTime.Now.AddDays(-30)), chEx.ChannelID);
                        databaseObjects.DatabaseAccess.Execute(formattedQuery);
                    }
                }
                catch (Exception ex)
                {
                    // Swallowed rather than rethrown, so a failed lookup refresh does not stop the
                    // state and suppression updates that follow.
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // One list is reused for each results table and cleared after each run, so after
                // the loop it holds only the two suppression inserts.
                var queries = new List<string>();
                // Distinct results table names, so executions that share a name get one state
                // insert. Example: three executions writing to two tables give two iterations.
                var resultsTables = activeFulfillmentActivities.GroupBy(chEx => chEx.ResultsTableName).Select(chExG => chExG.Key).ToList();
                foreach (var resultsTableX in resultsTables)
                {
                    string primaryKey = string.Empty;
                    string primaryKeyIdentityFunction = string.Empty;
                    // Where the database has no identity columns, EventID is filled explicitly.
                    // Setup queries go before the insert, and the column and select lists gain a
                    // leading EventID and identity call.
                    if (!dbqg.IsIdentityFieldSupported)
                    {
                        dbqg.AddIdentityInitializationQueries(queries, dbqg.WriteSchema, string.Format("{0}_States", resultsTableX), "EventID");
                        // The trailing comma and space let the value sit directly before
                        // RPContactID, giving "EventID, RPContactID". With identity support both
                        // strings stay empty and the lists start at RPContactID.
                        primaryKey = string.Format("{0}, ", dbqg.GetDatabaseObjectIndentifier("EventID"));
                        primaryKeyIdentityFunction = string.Format("{0},", dbqg.GetIdentityFunction(dbqg.WriteSchema, string.Format("{0}_States", resultsTableX), "EventID"));
                    }

                    // Joins the results table (r1), the lookup (l1) and the imported results (a1).
                    // A contact matches when its AddressKey equals the imported EMAILADDRESS, the
                    // imported SENDID is in the lookup, and the lookup's execution equals the
                    // contact's. NOT EXISTS skips a contact that already has the same state for
                    // that execution, so a rerun adds only new states. State, event name and event
                    // date come from the imported row.
                    queries.Add(string.Format("INSERT INTO {18}.{2} ({9}{3}, {4}, {5}, {6}, {14} ) " +
                        "SELECT {10}r1.{3}, l1.{4}, a1.{15}, a1.{16}, a1.{7} " +
                        "From {18}.{0} r1, {18}.{13} l1, {18}.{1} a1 Where r1.{8}=a1.{11} AND a1.{17}=l1.{12} AND r1.{4}=l1.{4} AND Not Exists (Select * From {18}.{2} s1 Where s1.{4} = r1.{4} AND s1.{3} = r1.{3} AND s1.{5} = a1.{15})"
                                                , dbqg.GetDatabaseObjectIndentifier(resultsTableX)
                                                , dbqg.GetDatabaseObjectIndentifier(resultsTable.TableName)
                                                , dbqg.GetDatabaseObjectIndentifier(string.Format("{0}_States", resultsTableX))
                                                , dbqg.GetDatabaseObjectIndentifier("RPContactID")
                                                , dbqg.GetDatabaseObjectIndentifier("ChannelExecutionID")
                                                , dbqg.GetDatabaseObjectIndentifier("FulfillmentState")
                                                , dbqg.GetDatabaseObjectIndentifier("EventName")
                                                , dbqg.GetDatabaseObjectIndentifier("EVENTDATE")
                                                , dbqg.GetDatabaseObjectIndentifier("AddressKey")
                                                , primaryKey
                                                , primaryKeyIdentityFunction
                                                , dbqg.GetDatabaseObjectIndentifier("EMAILADDRESS")
                                                , dbqg.GetDatabaseObjectIndentifier("SendID")
                                                ,  dbqg.GetDatabaseObjectIndentifier(sendIdLookupTable.TableName)
                                                , dbqg.GetDatabaseObjectIndentifier("Timestamp")
                                                , dbqg.GetDatabaseObjectIndentifier("FULFILLMENTSTATE")
                                                , dbqg.GetDatabaseObjectIndentifier("EVENTNAME")
                                                , dbqg.GetDatabaseObjectIndentifier("SENDID")
                                                , dbqg.GetDatabaseObjectIndentifier(dbqg.WriteSchema)));
                    // Remove identity fields
                    if (!dbqg.IsIdentityFieldSupported)
                    {
                        // Queued after the insert so that the identity setup is undone only after
                        // EventID values have been assigned.
                        dbqg.AddIdentityFinalizationQueries(queries, dbqg.WriteSchema, string.Format("{0}_States", resultsTableX), "EventID");
                    }
                    // Each states table gets its own state queue instance. It runs the setup,
                    // insert and finalization queries built for that table in this iteration.
                    var stateQueue = new StateQueueInsertInstance(opsConnection, databaseObjects.DatabaseAccess, dbqg, string.Format("{0}_States", resultsTableX));
                    stateQueue.ExecuteQueries(queries);
                    // Clearing stops one states table's queries from running again with the next
                    // table.
                    queries.Clear();
                }

                // Adds each distinct unsubscribed address not yet suppressed, stamped with the
                // current time and the method 'User Request'. The placeholders are: 0 suppression
                // table, 1 imported results, 2 to 4 target columns, 5 state column, 6 timestamp
                // expression, 7 address column, 8 schema.
                queries.Add(string.Format("INSERT INTO {8}.{0} ({2}, {3}, {4}) " +
                        "Select DISTINCT {7}, {6}, 'User Request' " +
                        "From {8}.{1} a1 Where NOT EXISTS (Select * From {8}.{0} s1 Where a1.{7}=s1.{2}) AND a1.{5} = 'Unsubscribed'"
                        , dbqg.GetDatabaseObjectIndentifier(suppressionTable)
                        , dbqg.GetDatabaseObjectIndentifier(resultsTable.TableName)
                        , dbqg.GetDatabaseObjectIndentifier("EmailAddress")
                        , dbqg.GetDatabaseObjectIndentifier("DateUnsubscribed")
                        , dbqg.GetDatabaseObjectIndentifier("UnsubscribedMethod")
                        , dbqg.GetDatabaseObjectIndentifier("FULFILLMENTSTATE")
                        , dbqg.GetQueryString_CurrentTimeStamp()
                        , dbqg.GetDatabaseObjectIndentifier("EMAILADDRESS")
                        , dbqg.GetDatabaseObjectIndentifier(dbqg.WriteSchema)
                        ));

                // The same insert for hard bounces, with the method 'Hard Bounce'. Because it runs
                // after the unsubscribe insert, an address in both states is suppressed once, as a
                // user request.
                queries.Add(string.Format("INSERT INTO {8}.{0} ({2}, {3}, {4}) " +
                        "Select DISTINCT {7}, {6}, 'Hard Bounce' " +
                        "From {8}.{1} a1 Where NOT EXISTS (Select * From {8}.{0} s1 Where a1.{7}=s1.{2}) AND a1.{5} = 'HardBounced'"
                        , dbqg.GetDatabaseObjectIndentifier(suppressionTable)
                        , dbqg.GetDatabaseObjectIndentifier(resultsTable.TableName)
                        , dbqg.GetDatabaseObjectIndentifier("EmailAddress")
                        , dbqg.GetDatabaseObjectIndentifier("DateUnsubscribed")
                        , dbqg.GetDatabaseObjectIndentifier("UnsubscribedMethod")
                        , dbqg.GetDatabaseObjectIndentifier("FULFILLMENTSTATE")
                        , dbqg.GetQueryString_CurrentTimeStamp()
                        , dbqg.GetDatabaseObjectIndentifier("EMAILADDRESS")
                        , dbqg.GetDatabaseObjectIndentifier(dbqg.WriteSchema)
                        ));

                // Both suppression inserts run in one call, after every states table has been
                // processed.
                databaseObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so the caller still sees the failure. An exception
                // swallowed by the inner catch never reaches here.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a new lookup table from send IDs fetched through the SOAP client instead of from
        /// a tracking table. Unlike the other overload, a failure while collecting send IDs stops
        /// the whole update.
        /// </summary>
        [Localizable(false)]
        private static void UpdateOfferHistoryFromDMImport(
            IExactTargetChannel channel,
            DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities,
            string suppressionTable,
            DatabaseTable resultsTable,
            string dMTableSuffix,
            SoapClient client,
            string opsConnection)
        {
            try
            {
                var dbqg = databaseObjects.QueryGenerator;

                string sendIDTable = "NORTALIA_ET_SendID_Lookup";
                // A suffix gives each import its own lookup table. For example, suffix "abc" gives
                // "NORTALIA_ET_SendID_Lookup_ABC", which is then passed through the generator's name
                // limiter.
                if (!string.IsNullOrEmpty(dMTableSuffix))
                {
                    sendIDTable = dbqg.GetDBLimitedFieldName(string.Format("{0}_{1}", sendIDTable, dMTableSuffix.ToUpper()));
                }

                // The table definition and the DataTable below carry the same two integer columns,
                // because the rows built in memory are bulk-loaded into this table.
                var sendIdLookupTable = new DatabaseTable()
                {
                    TableName = sendIDTable,
                    Schema = dbqg.WriteSchema
                };

                sendIdLookupTable.AddColumn("SendID", ColumnDataType.Integer, dbqg.GetDatabaseType(ColumnDataType.Integer, 0), 0);
                sendIdLookupTable.AddColumn("ChannelExecutionID", ColumnDataType.Integer, dbqg.GetDatabaseType(ColumnDataType.Integer, 0), 0);

                // Rows collected here are held in memory and written only after the table has been
                // created.
                var ds = new DataTable(sendIdLookupTable.TableName);
                ds.Columns.Add("SendID", typeof(int));
                ds.Columns.Add("ChannelExecutionID", typeof(int));

                var exactTargetSendCompletedJobs = new List<ExactTargetSendJob>();

                // Each execution's Details string is parsed as XML. A job whose Details yields no
                // element is skipped.
                foreach (ChannelExecution fulfillmentJob in activeFulfillmentActivities)
                {
                    var elemDetails = ContextHelper.ConvertStringtoXML(fulfillmentJob.Details);

                    if (elemDetails != null)
                    {
                        var elemEmails = elemDetails.Elements();

                        // Each child of the root that has children of its own is treated as one
                        // email, and its first child is the header carrying the emailName
                        // attribute. Children without elements, and headers with a missing or
                        // blank emailName, add nothing.
                        foreach (var elemEmail in elemEmails)
                        {
                            if (elemEmail.HasElements)
                            {
                                var elemEmailHeader = elemEmail.Elements().First();
                                var emailName = elemEmailHeader.Attribute("emailName");
                                if (!string.IsNullOrWhiteSpace(emailName?.Value))
                                {
                                    // Every send ID returned for the email name adds one lookup
                                    // row and one send-job record. An email name with several
                                    // sends therefore links all of its send IDs to this execution.
                                    foreach (int sendID in GetSendID(channel, client, emailName.Value, false))
                                    {
                                        var dr = ds.NewRow();
                                        dr["SendID"] = sendID;
                                        dr["ChannelExecutionID"] = fulfillmentJob.ChannelExecutionID;
                                        ds.Rows.Add(dr);

                                        // These records are used only by the send tracking step
                                        // below.
                                        exactTargetSendCompletedJobs.Add(new ExactTargetSendJob()
                                        {
                                            ChannelExecutionID = fulfillmentJob.ChannelExecutionID,
                                            SendID = sendID,
                                            ResultsTableName = fulfillmentJob.ResultsTableName,
                                            EmailName = emailName.Value
                                        });
                                    }
                                }
                            }
                        }
                    }
                }

                // Track Email Sends see DEV-38555
                if (channel is EmailDataTransfer.ChannelEmailDataTransfer emailDTChannel)
                {
                    // Send tracking runs only for the email data transfer channel with tracking
                    // enabled. It runs before the lookup table is created, so an exception from it
                    // reaches the outer catch before any table is written.
                    if (emailDTChannel.TrackEmailSend)
                    {
                        TrackEmailSend(emailDTChannel, client, databaseObjects, exactTargetSendCompletedJobs);
                    }
                }


                var queries = new List<string>();
                // The create statement runs on its own before the bulk insert, because the rows
                // need the table to exist.
                dbqg.GetQueryStrings_CreateTable(queries, sendIdLookupTable, string.Empty, string.Empty);
                databaseObjects.DatabaseAccess.Execute(queries);

                // Loads all collected rows in one operation. If no send IDs were found, the table
                // stays empty and the state inserts below match nothing.
                databaseObjects.DatabaseAccess.PerformBulkInsert(dbqg.WriteSchema, sendIdLookupTable.TableName, ds);

                queries = new List<string>();
                // From here the states and suppression steps match the other overload, but they
                // join against this call's lookup table.
                var resultsTables = activeFulfillmentActivities.GroupBy(chEx => chEx.ResultsTableName).Select(chExG => chExG.Key).ToList();
                foreach (var resultsTableX in resultsTables)
                {
                    string primaryKey = string.Empty;
                    string primaryKeyIdentityFunction = string.Empty;
                    if (!dbqg.IsIdentityFieldSupported)
                    {
                        dbqg.AddIdentityInitializationQueries(queries, dbqg.WriteSchema, string.Format("{0}_States", resultsTableX), "EventID");
                        primaryKey = string.Format("{0}, ", dbqg.GetDatabaseObjectIndentifier("EventID"));
                        primaryKeyIdentityFunction = string.Format("{0},", dbqg.GetIdentityFunction(dbqg.WriteSchema, string.Format("{0}_States", resultsTableX), "EventID"));
                    }

                    // Same join as the other overload: imported rows match contacts by address and
                    // by send ID through the lookup. States that already exist for the same
                    // contact, execution and state are skipped.
                    queries.Add(string.Format("INSERT INTO {18}.{2} ({9}{3}, {4}, {5}, {6}, {14} ) " +
                        "SELECT {10}r1.{3}, l1.{4}, a1.{15}, a1.{16}, a1.{7} " +
                        "From {18}.{0} r1, {18}.{13} l1, {18}.{1} a1 Where r1.{8}=a1.{11} AND a1.{17}=l1.{12} AND r1.{4}=l1.{4} AND Not Exists (Select * From {18}.{2} s1 Where s1.{4} = r1.{4} AND s1.{3} = r1.{3} AND s1.{5} = a1.{15})"
                                                , dbqg.GetDatabaseObjectIndentifier(resultsTableX)
                                                , dbqg.GetDatabaseObjectIndentifier(resultsTable.TableName)
                                                , dbqg.GetDatabaseObjectIndentifier(string.Format("{0}_States", resultsTableX))
                                                , dbqg.GetDatabaseObjectIndentifier("RPContactID")
                                                , dbqg.GetDatabaseObjectIndentifier("ChannelExecutionID")
                                                , dbqg.GetDatabaseObjectIndentifier("FulfillmentState")
                                                , dbqg.GetDatabaseObjectIndentifier("EventName")
                                                , dbqg.GetDatabaseObjectIndentifier("EVENTDATE")
                                                , dbqg.GetDatabaseObjectIndentifier("AddressKey")
                                                , primaryKey
                                                , primaryKeyIdentityFunction
                                                , dbqg.GetDatabaseObjectIndentifier("EMAILADDRESS")
                                                , dbqg.GetDatabaseObjectIndentifier("SendID")
                                                ,  dbqg.GetDatabaseObjectIndentifier(sendIdLookupTable.TableName)
                                                , dbqg.GetDatabaseObjectIndentifier("Timestamp")
                                                , dbqg.GetDatabaseObjectIndentifier("FULFILLMENTSTATE")
                                                , dbqg.GetDatabaseObjectIndentifier("EVENTNAME")
                                                , dbqg.GetDatabaseObjectIndentifier("SENDID")
                                                , dbqg.GetDatabaseObjectIndentifier(dbqg.WriteSchema)));
                    // Remove identity fields
                    if (!dbqg.IsIdentityFieldSupported)
                    {
                        dbqg.AddIdentityFinalizationQueries(queries, dbqg.WriteSchema, string.Format("{0}_States", resultsTableX), "EventID");
                    }
                    // One queue instance for each states table runs that table's queries.
                    var stateQueue = new StateQueueInsertInstance(opsConnection, databaseObjects.DatabaseAccess, dbqg, string.Format("{0}_States", resultsTableX));
                    stateQueue.ExecuteQueries(queries);
                    queries.Clear();
                }

                // Unsubscribed addresses are added to the suppression table with the method 'User
                // Request'.
                queries.Add(string.Format("INSERT INTO {8}.{0} ({2}, {3}, {4}) " +
                        "Select DISTINCT {7}, {6}, 'User Request' " +
                        "From {8}.{1} a1 Where NOT EXISTS (Select * From {8}.{0} s1 Where a1.{7}=s1.{2}) AND a1.{5} = 'Unsubscribed'"
                        , dbqg.GetDatabaseObjectIndentifier(suppressionTable)
                        , dbqg.GetDatabaseObjectIndentifier(resultsTable.TableName)
                        , dbqg.GetDatabaseObjectIndentifier("EmailAddress")
                        , dbqg.GetDatabaseObjectIndentifier("DateUnsubscribed")
                        , dbqg.GetDatabaseObjectIndentifier("UnsubscribedMethod")
                        , dbqg.GetDatabaseObjectIndentifier("FULFILLMENTSTATE")
                        , dbqg.GetQueryString_CurrentTimeStamp()
                        , dbqg.GetDatabaseObjectIndentifier("EMAILADDRESS")
                        , dbqg.GetDatabaseObjectIndentifier(dbqg.WriteSchema)
                        ));

                // Hard-bounced addresses follow with the method 'Hard Bounce'. An address already
                // added above is not added again.
                queries.Add(string.Format("INSERT INTO {8}.{0} ({2}, {3}, {4}) " +
                        "Select DISTINCT {7}, {6}, 'Hard Bounce' " +
                        "From {8}.{1} a1 Where NOT EXISTS (Select * From {8}.{0} s1 Where a1.{7}=s1.{2}) AND a1.{5} = 'HardBounced'"
                        , dbqg.GetDatabaseObjectIndentifier(suppressionTable)
                        , dbqg.GetDatabaseObjectIndentifier(resultsTable.TableName)
                        , dbqg.GetDatabaseObjectIndentifier("EmailAddress")
                        , dbqg.GetDatabaseObjectIndentifier("DateUnsubscribed")
                        , dbqg.GetDatabaseObjectIndentifier("UnsubscribedMethod")
                        , dbqg.GetDatabaseObjectIndentifier("FULFILLMENTSTATE")
                        , dbqg.GetQueryString_CurrentTimeStamp()
                        , dbqg.GetDatabaseObjectIndentifier("EMAILADDRESS")
                        , dbqg.GetDatabaseObjectIndentifier(dbqg.WriteSchema)
                        ));

                // Dropping the lookup table is queued last in the same batch, so it runs only
                // after both suppression inserts.
                queries.Add(string.Format("DROP TABLE {1}.{0}", databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(sendIdLookupTable.TableName), dbqg.GetDatabaseObjectIndentifier(dbqg.WriteSchema)));
                // A single call runs both suppression inserts and the drop, after every states
                // table has been processed.
                databaseObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception ex)
            {
                // Logged and rethrown to the caller, including failures from the SOAP lookups and
                // the bulk insert.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
