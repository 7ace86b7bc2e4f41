/*
 * Tracks Facebook offline event uploads per channel execution and turns them into reporting
 * figures. The writers record each sent offline event id, and each contact whose event was
 * rejected, either as a document in a collection or as a row in a relational table, depending on
 * IsDocumentDatabaseMode. Matching table and document definitions describe those stores, and in
 * relational mode the Create methods must build the tables before any insert.
 * ImportSendLevelReportingData later reads the last 30 days of both stores back by the same field
 * names, queues rejected contacts into fulfillment states, asks the FacebookConnection for each
 * event id's statistics, stores them as channel metrics and recounts state totals. The remaining
 * helpers parse Facebook error JSON and OAuth redirect URLs, hash strings with SHA-256, check host
 * reachability and clean attribute names.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    /// <summary>
    /// Holds no instance state; apart from the read-only event name array it is all static methods.
    /// Most methods log a failure through LoggerHelper.HandleException and rethrow it.
    /// LogErrorMessage, GetFacebookError and CanAccessHost swallow their errors instead, and
    /// ReformatAttributeName has no handler.
    /// </summary>
    class FacebookHelper
    {
        /// <summary>
        /// The 18 standard offline event names. The import does not read this array; it lists the
        /// same 18 counters of the event stats explicitly, one UpdateMetricResults call each, so a
        /// name added here gets no metric unless a call is added there too.
        /// </summary>
        public static readonly string[] ValidEventNames = new[]
        {
            "ViewContent", "Search", "AddToCart", "AddToWishlist", "InitiateCheckout", "AddPaymentInfo",
            "Purchase", "Lead", "CompleteRegistration", "Other", "Contact", "CustomizeProduct", "Donate",
            "FindLocation", "Schedule", "StartTrial", "SubmitApplication", "Subscribe"
        };

        /// <summary>
        /// Records one sent offline event for a channel execution, either as a document in
        /// PelneRexFBOfflineEvents or as a row in the relational tracking table; the field names
        /// must match GetTrackingTable and GetOfflineEventLookupDocumentDefinition, since the
        /// import reads them back by name.
        /// </summary>
        public static void AddOfflineEventIdToTrackingTable(
            DatabaseAdapterObjects dbObjects,
            System.String offlineEventId,
            System.DateTime lastExecuted,
            Int32 channelExecutionId,
            Guid channelId)
        {
            try
            {
                // Document mode inserts one document and returns before the relational insert, so
                // exactly one store receives each record.
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    // A context without a definition is enough for an insert; the import, which
                    // filters by field, builds its context from
                    // GetOfflineEventLookupDocumentDefinition instead.
                    var exectionContext =
                        dbObjects.DocumentDatabaseFactory.GetDatabaseConnector()
                            .GetNewExecutionContextNoDefinition();
                    // ChannelID is stored as the Guid's string form in both branches because the
                    // import compares it with channel.ID.ToString(); storing the Guid itself would
                    // stop those filters from matching.
                    var newDocument = new DocumentElementList()
					{
						{ "OfflineEventID", offlineEventId },
						{ "ChannelExecutionID", channelExecutionId },
						{ "DateSent", lastExecuted },
						{ "ChannelID", channelId.ToString() }
					};
                    exectionContext.InsertIntoCollection("PelneRexFBOfflineEvents",
                        new List<DocumentElementList> {newDocument});
                    return;
                }

                // The row is shaped by GetTrackingTable, so the table must already exist (see
                // CreateTrackingTable) and every column name given here must match a column name
                // there.
                dbObjects.DatabaseAccess.Execute(
                    dbObjects.QueryGenerator.GetQueryString_InsertValueRow(
                        GetTrackingTable(dbObjects),
                        new List<Attribute.AttributeConstant>
                        {
                            new Attribute.AttributeConstant("OfflineEventID", offlineEventId,
                                DatabaseObjects.ColumnDataType.String),
                            new Attribute.AttributeConstant("ChannelExecutionID", channelExecutionId,
                                DatabaseObjects.ColumnDataType.Integer),
                            new Attribute.AttributeConstant("DateSent", lastExecuted,
                                DatabaseObjects.ColumnDataType.DateTime),
                            new Attribute.AttributeConstant("ChannelID", channelId.ToString(),
                                DatabaseObjects.ColumnDataType.String)
                        }));
            }
            catch (Exception exception)
            {
                // Logged here, then rethrown with `throw;` so the stack trace stays intact and the
                // caller's send step fails as well.
                LoggerHelper.HandleException(exception);
                throw;
            }
        }

        /// <summary>
        /// Builds only the in-memory description of the sent-event table; it runs no query. The
        /// insert, the create statements and the import's selection all resolve columns through
        /// this description, so a renamed column must also be renamed in the document definition
        /// and in every literal column name in this class.
        /// </summary>
        public static DatabaseTable GetTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                // Schema comes from the generator's WriteSchema, the same schema
                // CreateTrackingTable indexes into.
                var table = new DatabaseTable { TableName = "OfferHistory_FBOfflineEventsTracking", Schema = dbObjects.QueryGenerator.WriteSchema };
                // String columns are sized 100 through the generator's type mapping; the integer
                // and date columns pass a size of 0.
                table.AddColumn("OfflineEventID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                table.AddColumn("ChannelExecutionID", ColumnDataType.Integer, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                table.AddColumn("DateSent", ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);
                table.AddColumn("ChannelID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                return table;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception);
                throw;
            }
        }

        /// <summary>
        /// Issues the create and index statements for the sent-event table in relational mode; in
        /// document mode it does nothing.
        /// </summary>
        public static void CreateTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                if (!dbObjects.IsDocumentDatabaseMode)
                {
                    var trackingTable = GetTrackingTable(dbObjects);
                    var sqlCommands = new List<string>();

                    // The create statements are appended to sqlCommands rather than run, so table
                    // and index reach the database together in the single Execute call below.
                    dbObjects.QueryGenerator.GetQueryStrings_CreateTable(sqlCommands, trackingTable, null,
                        null, true);

                    // The interpolation produces the fixed index name
                    // IX_OfferHistory_FBOfflineEventsTracking.
                    dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(sqlCommands,
                                dbObjects.QueryGenerator.WriteSchema, "OfferHistory_FBOfflineEventsTracking",
                                new DatabaseIndex(
                                    $"IX_{"OfferHistory_FBOfflineEventsTracking"}",
                                    new List<string>() { "OfflineEventID" })
                                {
                                    // Clustered but not unique on OfflineEventID, so the same
                                    // event id can be recorded more than once, for example under
                                    // different executions or channels.
                                    IsUnique = false,
                                    IsClustered = true
                                });

                    dbObjects.DatabaseAccess.Execute(sqlCommands);
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception);
                throw;
            }
        }

        /// <summary>
        /// Describes the PelneRexFBOfflineEvents documents so filters and reads can resolve
        /// OfflineEventID, ChannelExecutionID, DateSent and ChannelID by path.
        /// </summary>
        public static DocumentDatabaseDefinition GetOfflineEventLookupDocumentDefinition()
        {
            try
            {
                // Name and CollectionName both match the collection
                // AddOfflineEventIdToTrackingTable inserts into, so filters built on this
                // definition find those documents.
                var definition = new DocumentDatabaseDefinition
                {
                    Name = "PelneRexFBOfflineEvents",
                    CollectionName = "PelneRexFBOfflineEvents"
                };



                // A flat root object with no embedded objects; each element's PathName is its
                // top-level field name, the same key the writer uses.
                var rootObject = new DocumentDatabaseObject
                {
                    DisplayName = "PelneRexFBOfflineEvents",
                    Name = "PelneRexFBOfflineEvents",
                    Elements = new System.Collections.ObjectModel.ObservableCollection<DocumentElement>(),
                    EmbeddedObjects =
                        new System.Collections.ObjectModel.ObservableCollection<DocumentDatabaseObject>()
                };

                rootObject.Elements.Add(new DocumentElement
                {
                    DisplayName = "OfflineEventID",
                    Name = "OfflineEventID",
                    DataType = ColumnDataType.String,
                    PathName = "OfflineEventID"
                });
                rootObject.Elements.Add(new DocumentElement()
                {
                    DisplayName = "ChannelExecutionID",
                    Name = "ChannelExecutionID",
                    DataType = ColumnDataType.Integer,
                    PathName = "ChannelExecutionID"
                });
                rootObject.Elements.Add(new DocumentElement()
                {
                    DisplayName = "DateSent",
                    Name = "DateSent",
                    DataType = ColumnDataType.DateTime,
                    PathName = "DateSent"
                });
                rootObject.Elements.Add(new DocumentElement()
                {
                    DisplayName = "ChannelID",
                    Name = "ChannelID",
                    DataType = ColumnDataType.String,
                    PathName = "ChannelID"
                });

                // The element tree is kept on the definition as JSON text, not as objects.
                definition.JSONDocumentDefinition = JsonConvert.SerializeObject(rootObject);
                return definition;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception);
                throw;
            }
        }

        /// <summary>
        /// Records one contact whose event was rejected for a channel execution, in
        /// PelneRexFBOfflineInvalidEvents or in the relational invalid-event table. The import
        /// reads RPContactID, EventName and DateSent back by these exact names and filters on
        /// ChannelExecutionID, ChannelID and DateSent, so the names here, in
        /// GetInvalidTrackingTable and in GetOfflineInvalidEventLookupDocumentDefinition must stay
        /// identical.
        /// </summary>
        public static void AddOfflineInvalidEventToTrackingTable(
                    DatabaseAdapterObjects dbObjects,
                    string rpContactId,
                    System.String eventName,
                    System.DateTime lastExecuted,
                    Int32 channelExecutionID,
                    Guid channelID)
        {
            try
            {

                // Same split as the sent-event writer: document mode inserts and returns early, so
                // the relational insert below runs only otherwise.
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    var exectionContext =
                        dbObjects.DocumentDatabaseFactory.GetDatabaseConnector()
                            .GetNewExecutionContextNoDefinition();
                    var newDocument = new DocumentElementList()
					{
						{ "RPContactID", rpContactId },
						{ "EventName", eventName },
						{ "ChannelExecutionID", channelExecutionID },
						{ "DateSent", lastExecuted },
						{ "ChannelID", channelID.ToString() }
					};
                    exectionContext.InsertIntoCollection("PelneRexFBOfflineInvalidEvents",
                        new List<DocumentElementList> { newDocument });
                    return;
                }
                // Needs the table from CreateInvalidTrackingTable to exist; every constant's name
                // must match a column of GetInvalidTrackingTable.
                dbObjects.DatabaseAccess.Execute(dbObjects.QueryGenerator.GetQueryString_InsertValueRow(
                                GetInvalidTrackingTable(dbObjects),
                                new List<Attribute.AttributeConstant>
                                {
                                    new Attribute.AttributeConstant("RPContactID", rpContactId,
                                        DatabaseObjects.ColumnDataType.String),
                                    new Attribute.AttributeConstant("EventName", eventName,
                                        DatabaseObjects.ColumnDataType.String),
                                    new Attribute.AttributeConstant("ChannelExecutionID", channelExecutionID,
                                        DatabaseObjects.ColumnDataType.Integer),
                                    new Attribute.AttributeConstant("DateSent", lastExecuted,
                                        DatabaseObjects.ColumnDataType.DateTime),
                                    new Attribute.AttributeConstant("ChannelID", channelID.ToString(),
                                        DatabaseObjects.ColumnDataType.String)
                                }));
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Describes the invalid-event table: five columns, with the string ones sized 100. Like
        /// GetTrackingTable it only builds the description and touches no database.
        /// </summary>
        public static DatabaseTable GetInvalidTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                var table = new DatabaseTable { TableName = "OfferHistory_FBOfflineInvalidEventsTracking", Schema = dbObjects.QueryGenerator.WriteSchema };
                table.AddColumn("RPContactID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                table.AddColumn("EventName", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                table.AddColumn("ChannelExecutionID", ColumnDataType.Integer, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                table.AddColumn("DateSent", ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);
                table.AddColumn("ChannelID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                return table;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception);
                throw;
            }
        }

        /// <summary>
        /// Relational-only: the create and index statements are batched into one list and run with
        /// a single Execute; in document mode it does nothing.
        /// </summary>
        public static void CreateInvalidTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                if (!dbObjects.IsDocumentDatabaseMode)
                {
                    var trackingTable = GetInvalidTrackingTable(dbObjects);
                    var sqlCommands = new List<string>();

                    dbObjects.QueryGenerator.GetQueryStrings_CreateTable(sqlCommands, trackingTable, null,
                        null, true);

                    // Clustered, non-unique index named
                    // IX_OfferHistory_FBOfflineInvalidEventsTracking on RPContactID, so one
                    // contact can hold many rejected events.
                    dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(sqlCommands,
                                dbObjects.QueryGenerator.WriteSchema, "OfferHistory_FBOfflineInvalidEventsTracking",
                                new DatabaseIndex(
                                    $"IX_{"OfferHistory_FBOfflineInvalidEventsTracking"}",
                                    new List<string>() { "RPContactID" })
                                {
                                    IsUnique = false,
                                    IsClustered = true
                                });

                    dbObjects.DatabaseAccess.Execute(sqlCommands);
                }

            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Document-mode counterpart of GetInvalidTrackingTable: the import's invalid-event filter
        /// and read list resolve RPContactID, EventName, ChannelExecutionID, DateSent and ChannelID
        /// through this flat definition.
        /// </summary>
        public static DocumentDatabaseDefinition GetOfflineInvalidEventLookupDocumentDefinition()
        {
            try
            {
                var definition = new DocumentDatabaseDefinition
                {
                    Name = "PelneRexFBOfflineInvalidEvents",
                    CollectionName = "PelneRexFBOfflineInvalidEvents"
                };

                var rootObject = new DocumentDatabaseObject
                {
                    DisplayName = "PelneRexFBOfflineInvalidEvents",
                    Name = "PelneRexFBOfflineInvalidEvents",
                    Elements = new System.Collections.ObjectModel.ObservableCollection<DocumentElement>(),
                    EmbeddedObjects =
                        new System.Collections.ObjectModel.ObservableCollection<DocumentDatabaseObject>()
                };

                rootObject.Elements.Add(new DocumentElement
                {
                    DisplayName = "RPContactID",
                    Name = "RPContactID",
                    DataType = ColumnDataType.String,
                    PathName = "RPContactID"
                });
                rootObject.Elements.Add(new DocumentElement
                {
                    DisplayName = "EventName",
                    Name = "EventName",
                    DataType = ColumnDataType.String,
                    PathName = "EventName"
                });
                rootObject.Elements.Add(new DocumentElement()
                {
                    DisplayName = "ChannelExecutionID",
                    Name = "ChannelExecutionID",
                    DataType = ColumnDataType.Integer,
                    PathName = "ChannelExecutionID"
                });
                rootObject.Elements.Add(new DocumentElement()
                {
                    DisplayName = "DateSent",
                    Name = "DateSent",
                    DataType = ColumnDataType.DateTime,
                    PathName = "DateSent"
                });
                rootObject.Elements.Add(new DocumentElement()
                {
                    DisplayName = "ChannelID",
                    Name = "ChannelID",
                    DataType = ColumnDataType.String,
                    PathName = "ChannelID"
                });

                definition.JSONDocumentDefinition = JsonConvert.SerializeObject(rootObject);
                return definition;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the SHA-256 of the UTF-8 bytes of content as lowercase hex. With normalize set,
        /// the string first goes through string.Normalize(), which uses Unicode form C, so composed
        /// and decomposed spellings of the same text hash alike; without it they give different
        /// hashes.
        /// </summary>
        public static String ToSha256(String content, bool normalize)
        {
            try
            {
                if (normalize)
                {
                    content = content.Normalize();
                }
                var crypt = SHA256.Create();
                // The 32 hash bytes each become two hex digits through x2 (a byte of 10 becomes
                // 0a), so the result is always 64 characters; 256 is only the starting capacity.
                var hash = new StringBuilder(256);
                // A null content throws in Normalize or GetBytes, and that exception is logged and
                // rethrown.
                foreach (var bit in crypt.ComputeHash(Encoding.UTF8.GetBytes(content)))
                {
                    hash.Append(bit.ToString("x2"));
                }
                return hash.ToString();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Writes an Error-level entry built from the Shared.LogErrorMessage format, with message,
        /// channel name and channel id as arguments 0, 1 and 2. A failure while logging is handled
        /// and written to Trace but never rethrown, so callers can use this inside their own catch
        /// blocks.
        /// </summary>
        public static void LogErrorMessage(ChannelDataflowBase channel, string message)
        {
            try
            {
                LoggerHelper.Log(string.Format(Shared.LogErrorMessage, message, channel.Name, channel.ID), System.Diagnostics.TraceEventType.Error);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                Trace.TraceError(typeof(FacebookHelper).FullName + Environment.NewLine + e);
            }
        }

        /// <summary>
        /// Refreshes reporting for each given execution in three stages: it queues contacts
        /// recorded as invalid events into the fulfillment states, pulls Facebook statistics for
        /// every offline event id recorded in the last 30 days, and recounts the fulfillment state
        /// totals. Document reads and the recount are caught and logged so later work continues;
        /// any other failure is logged and rethrown, ending the whole call.
        /// </summary>
        public static void ImportSendLevelReportingData(InteractionWorkflowDataContext dataContext, ChannelDataflowBase channel, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, XElement elemConfig, string opsConnection, string suppressionTable, FacebookConnection connection)
        {
            try
            {
                //Fill in the reporting data for execution
                for (var i = activeFulfillmentActivities.Count - 1; i >= 0; i--)
                {
                    // Walks the activities from the last one to the first; each StateImportData
                    // still receives the whole list.
                    var currentActivity = activeFulfillmentActivities[i];
                    StateImportData stateImportData;

                    // Only the fourth argument differs: true when the execution's status string
                    // equals ContactsSent, false for any other status.
                    if (currentActivity.ExecutionStatus == ChannelExecutionStatus.ContactsSent.ToString())
                    {
                        stateImportData = new StateImportData(databaseObjects, opsConnection, activeFulfillmentActivities, true, channel, string.Empty, suppressionTable, false);
                    }
                    else
                    {
                        stateImportData = new StateImportData(databaseObjects, opsConnection, activeFulfillmentActivities, false, channel, string.Empty, suppressionTable, false);

                    }

                    // Stage one in document mode: find invalid-event documents for this execution
                    // and channel.
                    if (databaseObjects.IsDocumentDatabaseMode)
                    {
                        try
                        {
                            var documentDefinition = GetOfflineInvalidEventLookupDocumentDefinition();
                            var documentDecision = new DocumentDatabaseDecision() { DocumentDefinition = documentDefinition };
                            // ChannelID is matched as a string, which works because the writer
                            // stored channelID.ToString().
                            documentDecision.AddDecisionItem("ChannelExecutionID", null, currentActivity.ChannelExecutionID, DecisionAttributeNumericOperator.IsEqualTo);
                            documentDecision.AddDecisionItem("ChannelID", null, channel.ID.ToString(), DecisionAttributeNumericOperator.IsEqualTo);

                            // Keeps documents sent strictly after 30 days before now in UTC; the
                            // relational branch below uses local time and an inclusive bound
                            // instead.
                            documentDecision.AddDecisionItem("DateSent", null, DateTime.UtcNow.AddDays(-30), DecisionAttributeNumericOperator.IsGreaterThan);

                            var context =
                                databaseObjects
                                    .DocumentDatabaseFactory
                                    .GetDatabaseConnector()
                                    .GetNewExecutionContext(documentDefinition);

                            context.AddFilterRule(documentDecision);
                            var dataReaderOptions = new DataReaderOptions();
                            dataReaderOptions.Attributes.Add(new Attribute.AttributeParameter() { Name = "RPContactID" });
                            dataReaderOptions.Attributes.Add(new Attribute.AttributeParameter() { Name = "EventName" });
                            dataReaderOptions.Attributes.Add(new Attribute.AttributeParameter() { Name = "DateSent" });

                            // Each item ReadAllRows yields is treated as one document's list of
                            // attribute values, searched by attribute name.
                            foreach (var page in context.ReadAllRows(opsConnection, dataReaderOptions, 100000))
                            {
                                var rpContactIdAttribute = page.FirstOrDefault(rec => rec.AttributeName == "RPContactID");
                                var eventName = page.FirstOrDefault(rec => rec.AttributeName == "EventName");
                                var dateSent = page.FirstOrDefault(rec => rec.AttributeName == "DateSent");
                                // Every invalid event is queued under the state name InvalidEvent,
                                // with its event name and original send date carried alongside.
                                stateImportData.Add(rpContactIdAttribute.Value.ToString() ?? string.Empty, "InvalidEvent", currentActivity.ChannelExecutionID, (DateTime)dateSent.Value, eventName.Value.ToString() ?? string.Empty, false);

                            }
                        }
                        catch (Exception e)
                        {
                            // A failure while reading documents is logged and dropped; Import
                            // below still runs with whatever was queued before it.
                            LoggerHelper.HandleException(e);
                        }
                    }
                    else
                    {
                        // Stage one in relational mode: select RPContactID, EventName and DateSent
                        // from the invalid-event table at the RPContactID resolution level.
                        var trackingTable = GetInvalidTrackingTable(databaseObjects);
                        var rpContactIdColumn = new Attribute.AttributeColumn(trackingTable.GetColumn("RPContactID"));
                        var eventNameColumn = new Attribute.AttributeColumn(trackingTable.GetColumn("EventName"));
                        var channelId = new Attribute.AttributeColumn(trackingTable.GetColumn("ChannelID"));

                        var channelExecutionIdColumn = new Attribute.AttributeColumn(trackingTable.GetColumn("ChannelExecutionID"));
                        var dateSentColumn = new Attribute.AttributeColumn(trackingTable.GetColumn("DateSent"));

                        var uniqueEventIdExport = new Attribute.AttributeGroup(trackingTable.GetAsDefaultResolutionLevel("RPContactID"));
                        uniqueEventIdExport.Add(rpContactIdColumn);
                        uniqueEventIdExport.Add(eventNameColumn);
                        uniqueEventIdExport.Add(dateSentColumn);
                        var uniqueConsumerExecutionIdExport = uniqueEventIdExport;

                        var excludeConsumerExecutionFilter =
                            new SelectionRules.SelectionRule(string.Empty,
                                uniqueConsumerExecutionIdExport.ResolutionLevel);
                        var excludeConsumerCriteria = new CriteriaList(string.Empty, trackingTable);
                        excludeConsumerExecutionFilter.AddCriteria(excludeConsumerCriteria);
                        // One criteria list holds three conditions: ChannelExecutionID equals this
                        // execution, ChannelID equals the channel's Guid string, and DateSent is
                        // on or after local now minus 30 days. A run at noon therefore keeps rows
                        // sent from noon thirty days earlier onward.
                        excludeConsumerCriteria.Add(new CriterionAttributeComparison(channelExecutionIdColumn,
                            new Attribute.AttributeConstant(currentActivity.ChannelExecutionID,
                                DatabaseObjects.ColumnDataType.Integer)));
                        excludeConsumerCriteria.Add(new CriterionAttributeComparison(channelId,
                            new Attribute.AttributeConstant(channel.ID.ToString(), DatabaseObjects.ColumnDataType.String)));
                        excludeConsumerCriteria.Add(new CriterionAttributeComparison(dateSentColumn,
                            new Attribute.AttributeConstant(DateTime.Now.AddDays(-30), DatabaseObjects.ColumnDataType.DateTime), CriterionOperator.GreaterThanEqualTo));

                        var sampler = new DataSamplerSelect(uniqueConsumerExecutionIdExport);
                        sampler.DeduplicationRule = DataSampler.eDeduplicationRule.DesiredCountMaintainOrder;
                        sampler.Filters.Add(excludeConsumerExecutionFilter);
                        var sqlSampler = databaseObjects.QueryGenerator.GetDataSampleQueries(sampler);
                        foreach (DataRow row in databaseObjects.DatabaseAccess.GetDatatable(sqlSampler).Rows)
                        {
                            // Rows whose RPContactID is DBNull are skipped; EventName and DateSent
                            // are then read without checks, so DateSent must hold a value for the
                            // DateTime cast to succeed.
                            if (row["RPContactID"] != DBNull.Value && row["RPContactID"] != null)
                            {
                                var rpContactId = row["RPContactID"].ToString();
                                var eventName = row["EventName"].ToString();
                                var dateSent = (DateTime)row["DateSent"];
                                stateImportData.Add(rpContactId ?? string.Empty, "InvalidEvent", currentActivity.ChannelExecutionID, dateSent, eventName, false);
                            }
                        }
                    }

                    // Import runs once per activity, after whichever branch ran, and pushes all
                    // queued invalid-event contacts in one go.
                    stateImportData.Import();

                    // Stage two collects the offline event ids recorded for this execution and
                    // channel in the last 30 days.
                    List<string> eventsList = new();

                    if (databaseObjects.IsDocumentDatabaseMode)
                    {
                        try
                        {
                            var documentDefinition = GetOfflineEventLookupDocumentDefinition();
                            var documentDecision = new DocumentDatabaseDecision() { DocumentDefinition = documentDefinition };
                            documentDecision.AddDecisionItem("ChannelExecutionID", null, currentActivity.ChannelExecutionID, DecisionAttributeNumericOperator.IsEqualTo);
                            documentDecision.AddDecisionItem("ChannelID", null, channel.ID.ToString(), DecisionAttributeNumericOperator.IsEqualTo);

                            documentDecision.AddDecisionItem("DateSent", null, DateTime.UtcNow.AddDays(-30), DecisionAttributeNumericOperator.IsGreaterThan);

                            var context =
                                databaseObjects
                                    .DocumentDatabaseFactory
                                    .GetDatabaseConnector()
                                    .GetNewExecutionContext(documentDefinition);

                            context.AddFilterRule(documentDecision);
                            var dataReaderOptions = new DataReaderOptions();
                            // Only OfflineEventID is requested, which is why the loop below can
                            // take the first value of each item without looking it up by name.
                            dataReaderOptions.Attributes.Add(new Attribute.AttributeParameter() { Name = "OfflineEventID" });

                            foreach (var page in context.ReadAllRows(opsConnection, dataReaderOptions, 100000))
                            {
                                var offlineEventIdAttribute = (string)page.First().Value;
                                eventsList.Add(offlineEventIdAttribute);
                            }
                        }
                        catch (Exception e)
                        {
                            LoggerHelper.HandleException(e);
                        }
                    }
                    else
                    {
                        // Same selection as in stage one, run against the sent-event table with
                        // OfflineEventID as the resolution level and the same three criteria.
                        var trackingTable = GetTrackingTable(databaseObjects);
                        var offlineEventIdColumn = new Attribute.AttributeColumn(trackingTable.GetColumn("OfflineEventID"));
                        var channelExecutionIdColumn = new Attribute.AttributeColumn(trackingTable.GetColumn("ChannelExecutionID"));
                        var channelId = new Attribute.AttributeColumn(trackingTable.GetColumn("ChannelID"));
                        var dateSentColumn = new Attribute.AttributeColumn(trackingTable.GetColumn("DateSent"));

                        var uniqueEventIdExport = new Attribute.AttributeGroup(trackingTable.GetAsDefaultResolutionLevel("OfflineEventID"));
                        uniqueEventIdExport.Add(offlineEventIdColumn);
                        uniqueEventIdExport.Add(dateSentColumn);
                        var uniqueConsumerExecutionIdExport = uniqueEventIdExport;

                        var excludeConsumerExecutionFilter =
                            new SelectionRules.SelectionRule(string.Empty,
                                uniqueConsumerExecutionIdExport.ResolutionLevel);
                        var excludeConsumerCriteria = new CriteriaList(string.Empty, trackingTable);
                        excludeConsumerExecutionFilter.AddCriteria(excludeConsumerCriteria);
                        excludeConsumerCriteria.Add(new CriterionAttributeComparison(channelExecutionIdColumn,
                            new Attribute.AttributeConstant(currentActivity.ChannelExecutionID,
                                DatabaseObjects.ColumnDataType.Integer)));
                        excludeConsumerCriteria.Add(new CriterionAttributeComparison(channelId,
                            new Attribute.AttributeConstant(channel.ID.ToString(), DatabaseObjects.ColumnDataType.String)));
                        excludeConsumerCriteria.Add(new CriterionAttributeComparison(dateSentColumn,
                            new Attribute.AttributeConstant(DateTime.Now.AddDays(-30), DatabaseObjects.ColumnDataType.DateTime), CriterionOperator.GreaterThanEqualTo));

                        var sampler = new DataSamplerSelect(uniqueConsumerExecutionIdExport);
                        sampler.DeduplicationRule = DataSampler.eDeduplicationRule.DesiredCountMaintainOrder;
                        sampler.Filters.Add(excludeConsumerExecutionFilter);
                        var sqlSampler = databaseObjects.QueryGenerator.GetDataSampleQueries(sampler);
                        foreach (DataRow row in databaseObjects.DatabaseAccess.GetDatatable(sqlSampler).Rows)
                        {
                            // Null event ids are dropped here; the loop below also skips a null
                            // entry that comes from the document branch.
                            if (row["OfflineEventID"] != DBNull.Value && row["OfflineEventID"] != null)
                            {
                                eventsList.Add(row["OfflineEventID"].ToString());
                            }
                        }
                    }

                    // This cast is a precondition: a channel of any other type throws
                    // InvalidCastException, which reaches the outer handler and aborts the whole
                    // import.
                    var facebookAudience = (ChannelFacebookAudience)channel;
                    foreach (var eventId in eventsList)
                    {
                        if (eventId == null)
                        {
                            continue;
                        }
                        // The id sent to Facebook is the second underscore-separated part whenever
                        // an underscore exists: abc_123 becomes 123, a_b_c becomes b, and 123
                        // stays 123. An id ending in an underscore, such as abc_, yields an empty
                        // string.
                        var offEventId = eventId;
                        if (eventId.Contains("_"))
                        {
                            var splitEvents = eventId.Split('_');
                            if (splitEvents.Length > 1)
                            {
                                offEventId = splitEvents[1];
                            }
                        }



                        // One request per event id; nothing in this loop catches an exception from
                        // the connection, so one escapes to the outer handler and skips the
                        // remaining activities.
                        var stats = connection.GetOfflineEventDetails(offEventId);
                        var eventStats = stats.EventStats;

                        // Each count goes only to a channel metric of the same name, and a name
                        // with no configured metric is silently skipped. The defaults pass
                        // isAddAsIncrement and allowCountDecrease as false.
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.MatchedEntries, stats.MatchedEntries);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.ValidEntries, stats.ValidEntries);

                        // These 18 counters mirror ValidEventNames one for one.
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.AddPaymentInfo, eventStats.AddPaymentInfo);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.AddToCart, eventStats.AddToCart);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.AddToWishlist, eventStats.AddToWishlist);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.CompleteRegistration, eventStats.CompleteRegistration);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.InitiateCheckout, eventStats.InitiateCheckout);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.Lead, eventStats.Lead);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.Other, eventStats.Other);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.Purchase, eventStats.Purchase);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.Search, eventStats.Search);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.ViewContent, eventStats.ViewContent);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.Contact, eventStats.Contact);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.CustomizeProduct, eventStats.CustomizeProduct);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.Donate, eventStats.Donate);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.FindLocation, eventStats.FindLocation);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.Schedule, eventStats.Schedule);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.StartTrial, eventStats.StartTrial);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.SubmitApplication, eventStats.SubmitApplication);
                        UpdateMetricResults(channel, dataContext, currentActivity, Shared.Subscribe, eventStats.Subscribe);

                        // Changes are submitted after each event id, so earlier ids stay saved if
                        // a later request fails.
                        dataContext.SubmitChanges();
                    }

                    //Get the Fulfilled and Blocked counts from Fulfillment_States (Fulfillment Perspective)
                    try
                    {
                        // Stage three: group-by counts of fulfillment states for this execution;
                        // column 0 holds the state's database name and column 1 its count.
                        var importData = new StateGroupByCounter(opsConnection);
                        var dtDataImport = importData.GetGroupByTable(databaseObjects, currentActivity);

                        // Every state except Targeted (matched ignoring case) and exclude states
                        // starts at 0, so a state missing from the group-by result is still
                        // written, as 0.
                        var stateCountDictionary = new Dictionary<string, long>();
                        foreach (var fulfillmentState in channel.ChannelFulfillmentStates.GetAllStates())
                        {
                            if (string.Equals(fulfillmentState.Name, "Targeted", StringComparison.InvariantCultureIgnoreCase))
                            {
                                continue;
                            }
                            if (fulfillmentState is ChannelFulfillmentState channelFulfillmentState)
                            {
                                if (channelFulfillmentState.IsExcludeState)
                                {
                                    continue;
                                }
                            }
                            stateCountDictionary[fulfillmentState.Name] = 0;
                        }

                        foreach (DataRow dataRow in dtDataImport.Rows)
                        {
                            // Rows with a null name or count are ignored, as are names
                            // GetStateOnDBName does not resolve. The indexer adds missing keys, so
                            // a Targeted or exclude state that does appear in the result is
                            // written too. For states Sent and Bounced with a result of only
                            // Sent=120, Sent is written as 120 and Bounced as 0.
                            if (dataRow[0] != DBNull.Value && dataRow[1] != DBNull.Value)
                            {
                                var fulfillmentState =
                                    channel.ChannelFulfillmentStates.GetStateOnDBName(dataRow[0].ToString());
                                var storedAmount = Convert.ToInt64(dataRow[1]);
                                if (fulfillmentState != null)
                                {
                                    stateCountDictionary[fulfillmentState.Name] = storedAmount;
                                }
                            }
                        }
                        foreach (var pair in stateCountDictionary)
                        {
                            // Totals are passed as values rather than increments, and with
                            // allowCountDecrease set to true, unlike the metric updates above.
                            UpdateResults(channel, dataContext, currentActivity, pair.Key, pair.Value, false, allowCountDecrease: true);
                        }

                        dataContext.SubmitChanges();


                    }
                    catch (Exception e)
                    {
                        // A recount failure is logged twice, as a channel error with the execution
                        // id and as a handled exception, and the loop moves on to the next
                        // activity.
                        LogErrorMessage(channel, string.Format(Shared.ErrorUpdatingFacebookOfflineEventReportDatabaseDataID0Error1, currentActivity.ChannelExecutionID.ToString(), e.Message));
                        LoggerHelper.HandleException(e);
                    }
                }

            }
            catch (Exception e)
            {
                // Anything else is logged and rethrown; activities already processed keep the
                // changes they submitted.
                LoggerHelper.HandleException(e);
                throw;
            }
        }



        /// <summary>
        /// Parses a Facebook error body and returns its error object. It returns null when the JSON
        /// has no error key, when the error has no message, or when parsing fails for any reason.
        /// </summary>
        public static FacebookError GetFacebookError(string errorMessage)
        {
            try
            {
                //{"error":{"message":"(#100) This page does not have enough identifiers","type":"OAuthException","code":100,"error_subcode":2446346,"is_transient":false,"error_user_title":"You Need More Customer Identifiers","error_user_msg":"The page does not meet the minimum amount of customer match keys. Please check Custom Audience guidelines.","fbtrace_id":"AFnrQF84nbtZDJ-hsHb8fKg"}}
                var errorResult = JsonConvert.DeserializeObject<Dictionary<string, Object>>(errorMessage);
                FacebookError error = null;
                if (errorResult.ContainsKey("error"))
                {
                    // Nested values deserialize into a Dictionary<string, object> as JSON tokens,
                    // so ToString re-emits the error's JSON for a second, typed deserialization.
                    error = JsonConvert.DeserializeObject<FacebookError>(errorResult["error"].ToString()!);
                }

                return string.IsNullOrEmpty(error?.Message) ? null : error;
            }
            catch
            {
                //Dont process as it is not the expected result or has another structure
                return null;
            }
        }

        /// <summary>
        /// Returns a new two-element array, CUSTOM and ENGAGEMENT, on each call, so a caller can
        /// change its copy without affecting others.
        /// </summary>
        public static string[] GetCustomAudienceTypeFilter()
        {
            try
            {
                return "CUSTOM,ENGAGEMENT".Split(',');
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Looks stateName up first among fulfillment states, then among metrics, and forwards the
        /// count stamped with the current UTC time; a name found in neither is silently ignored.
        /// </summary>
        static void UpdateResults(IChannelDataflow channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement = false, bool allowCountDecrease = false)
        {
            try
            {
                var fulfillmentState = channel.ChannelFulfillmentStates.GetState(stateName) ?? channel.ChannelFulfillmentMetrics.GetState(stateName);
                if (fulfillmentState != null)
                {
                    PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, fulfillmentState.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement, allowCountDecrease);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Like UpdateResults but searches only the metrics, so a fulfillment state with the same
        /// name is never updated through this path.
        /// </summary>
        static void UpdateMetricResults(IChannelDataflow channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement = false, bool allowCountDecrease = false)
        {
            try
            {

                var fulfillmentState = channel.ChannelFulfillmentMetrics.GetState(stateName);
                if (fulfillmentState != null)
                {
                    PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, fulfillmentState.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement, allowCountDecrease);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Get the access token to extract your custom audience results
        /// </summary>
        /// <param name="url">Url used to extract access token</param>
        /// <param name="channel">Channel executed</param>
        /// <param name="error">error</param>
        /// <returns>returns true when the access token was stored on the channel, otherwise false with the error set</returns>
        public static bool GetAccessToken(string url, IChannelFacebook channel, out string error)
        {
            try
            {
                error = string.Empty;
                Uri verificationUrl;
                // A string that fails Uri parsing gets the InvalidURL message and false.
                if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out verificationUrl))
                {
                    var queryPart = HttpUtility.ParseQueryString(verificationUrl.Query);
                    // A token response carries its values after the #, so the fragment is parsed
                    // instead of the query whenever the URL contains #access_token.
                    if (url.Contains("#access_token"))
                    {
                        queryPart = HttpUtility.ParseQueryString(verificationUrl.Fragment);
                    }
                    var authenticationCode = queryPart.Get("code");
                    var errorReason = queryPart.Get("error_reason");
                    // Uri.Fragment keeps its leading #, so in #access_token=xyz&expires_in=60 the
                    // first key parsed is literally #access_token, which is why the lookup key
                    // includes the #.
                    var accessToken = queryPart.Get("#access_token");

                    // Checked first: an error_reason wins over any token or code in the same URL.
                    if (!String.IsNullOrWhiteSpace(errorReason))
                    {
                        error = errorReason;
                        // If reason is not empty then we ignore the fact the url is wrong
                        return false;
                    }

                    //If we directly have the access token we store it
                    if (!string.IsNullOrEmpty(accessToken))
                    {
                        channel.SetAuthenticationToken(accessToken);
                        return true;
                    }

                    // The code path runs only when there is no error and no token; a missing code
                    // yields the extraction message and false.
                    if (String.IsNullOrWhiteSpace(authenticationCode))
                    {
                        error =Shared.UnableToExtractAuthenticationCodeFromTheSpecifiedURL;
                        return false;
                    }

                    //If we have the code we exchange it to access token
                    channel.ExchangeAuthenticationCodeToAccessToken(authenticationCode);
                    // true is returned once the exchange call returns; an exception from it is
                    // logged and rethrown instead.
                    return true;
                }
                error = Shared.InvalidURL;
                return false;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }


        /// <summary>
        /// Returns the token from a URL whose fragment carries #access_token, parsed as in
        /// GetAccessToken, and ignores code and error_reason. A URL that cannot be parsed, or that
        /// has no non-empty token, throws InvalidVerificationURL, which is logged as well.
        /// </summary>
        public static string GetAccessTokenFromUrl(string url)
        {
            try
            {
                Uri verificationUrl;
                if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out verificationUrl))
                {
                    var queryPart = HttpUtility.ParseQueryString(verificationUrl.Query);
                    if (url.Contains("#access_token"))
                    {
                        queryPart = HttpUtility.ParseQueryString(verificationUrl.Fragment);
                    }
                    var accessToken = queryPart.Get("#access_token");

                    //If we directly have the access token we return it
                    if (!string.IsNullOrEmpty(accessToken))
                    {
                        return accessToken;
                    }
                }
                throw FacebookPelneRexException.InvalidVerificationURL();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Resolves host through DNS and reports whether any resolved address answers a ping. Each
        /// address gets up to four echo requests with a one-second timeout, a 32-byte zero buffer,
        /// TTL 128 and don't-fragment set.
        /// </summary>
        public static bool CanAccessHost(string host)
        {
            try
            {
                bool breturn = false;
                IPHostEntry hostInfo = System.Net.Dns.GetHostEntry(host);
                // Check Ping
                System.Net.NetworkInformation.PingOptions dnsPingOptions = new System.Net.NetworkInformation.PingOptions(128, true);
                System.Net.NetworkInformation.Ping dnsPingSender = new System.Net.NetworkInformation.Ping();


                byte[] dnsBuffer = new byte[32];
                // With no network available, nothing is pinged and the result stays false.
                bool networkUp = System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
                // Ping.
                if (networkUp == true)
                {
                    foreach (IPAddress address in hostInfo.AddressList)
                    {
                        if (address != null)
                            for (int loop = 0; loop < 4; loop++)
                            {
                                System.Net.NetworkInformation.PingReply reply = dnsPingSender.Send(address, 1000, dnsBuffer, dnsPingOptions);
                                if (reply?.Status == System.Net.NetworkInformation.IPStatus.Success)
                                {
                                    breturn = true;
                                    // This break leaves only the retry loop; later addresses are
                                    // still pinged, but a success already found cannot be undone.
                                    break;
                                }
                            }
                    }
                }
                return breturn;
            }
            catch (Exception e)
            {
                // Any failure, including a host name that does not resolve, is logged and reported
                // as false rather than thrown.
                LoggerHelper.HandleException(e);
                return false;
            }
        }

        /// <summary>
        /// Turns spaces into underscores, then applies
        /// QueryGeneratorHelper.RemoveIllegalCharacters; First Name becomes First_Name before that
        /// step. A null name skips the replacement and goes straight to RemoveIllegalCharacters.
        /// </summary>
        public static string? ReformatAttributeName(string? attributeName)
        {
            if (attributeName?.Contains(' ')==true)
            {
                attributeName = attributeName.Replace(' ', '_');
            }
            return QueryGeneratorHelper.RemoveIllegalCharacters(attributeName);
        }
    }
}
