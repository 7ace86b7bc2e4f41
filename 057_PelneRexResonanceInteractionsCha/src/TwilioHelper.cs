/*
 * Imports SMS delivery tracking and keyword-matched inbound survey replies for a Twilio channel,
 * then turns them into fulfillment-state counts on each channel execution. It first works out how
 * far back to ask Twilio for replies, using the channel's retrieval window and the timestamps
 * stored on elemDetails by the previous run. For each execution it gathers the sent message IDs
 * from either the document store or the relational tables and ranks each send's events into one
 * status. It batches the resulting rows into a state table or collection, rolls the states up into
 * results through UpdateResults, and deletes tracking rows that reached a final status. The shared
 * connection, the tidyUp list and the sqlString drop statements live across the whole loop. The
 * outer catch and finally blocks use them for cleanup.
 */
using System.Data;
using System.Xml.Linq;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Storage;
using Twilio;
using Twilio.Clients;
using Twilio.Rest.Api.V2010.Account;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Process.Interactions.Offers;
using Twilio.Types;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    public static partial class TwilioHelper
    {
        /// <summary>
        /// Runs every active execution in one pass over a single opened connection. It reads the
        /// lastSurveySyncOE attribute from elemDetails and rewrites both lastSynchOE and
        /// lastSurveySyncOE on it, so the caller must persist elemDetails for the next run to pick
        /// up where this one stopped. A failure inside one execution's tracking import is logged
        /// and the loop goes on. Any other failure is logged, followed by a best-effort run of the
        /// queued drop statements, and is then rethrown.
        /// </summary>
        public static void ImportSMSTrackingData(this ChannelTwilio channel, Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects,
            string suppressionTable, List<ChannelExecution> activeFulfillmentActivities, InteractionWorkflowDataContext dataContext, XElement elemDetails, string opsConnectionString)
        {
            // Collects drop-table statements for each execution's state table. The outer catch
            // block is the only place that executes them.
            var sqlString = new List<string>();

            var da = databaseObjects.DatabaseAccess;
            // Declared outside the try so the finally block can close and dispose it. It stays
            // null until GetConnection is called, so an exception before that point skips the
            // close.
            IDbConnection? conn = null;
            try
            {
                // Every SQL string below is assembled from this generator's quoted identifiers and
                // its WriteSchema, so table and column names follow the target database's quoting
                // rules.
                IQueryGenerator queryGenerator = databaseObjects.QueryGenerator;
                // Only the completed-execution relational path assigns this list, replacing it
                // each time rather than appending. TidyUp at the end therefore receives whatever
                // the last such execution produced, or this empty list.
                var tidyUp = new List<string>();

                // This is the default look-back for inbound survey replies. It holds when no
                // window is configured and no usable stored timestamp exists.
                var lastSurveySync = DateTime.UtcNow.AddDays(-400);
                var lastSynch = DateTime.UtcNow;
                // A window of zero or less leaves lastSynch at the current time, and the check below
                // then keeps the 400-day default. For example, a 3-month window gives about 90
                // days, which is under 401, so the survey look-back is 3 months.
                if (channel.RetrievalPeriodWindowValue > 0)
                {
                    // Any format other than Months is treated as a number of days. For example, a
                    // window value of 14 in days gives a lastSynch of now minus 14 days.
                    if (channel.RetrievalPeriodTimeFormat == RetrievalPeriodTimeFormat.Months)
                    {
                        lastSynch = DateTime.UtcNow.AddMonths(-channel.RetrievalPeriodWindowValue);
                    }
                    else
                    {
                        lastSynch = DateTime.UtcNow.AddDays(-channel.RetrievalPeriodWindowValue);
                    }
                }

                // The 400-day default is kept when no window is set or the window is 401 days or more.
                if (channel.RetrievalPeriodWindowValue > 0 && (DateTime.UtcNow - lastSynch).TotalDays < 401)
                {
                    // Only lastSurveySync feeds the Twilio query. lastSynch is not read again
                    // after this point.
                    lastSurveySync = lastSynch;
                }

                // A timestamp stored by the previous run takes precedence over the window-derived
                // value. As a result, later runs ask Twilio only for replies sent after the
                // previous run started.
                if (elemDetails.Attribute("lastSurveySyncOE") != null)
                {
                    // This parses the round-trip text written at the end of the execution loop and
                    // normalizes it to UTC, so comparisons use the same clock as DateTime.UtcNow.
                    lastSurveySync = Convert.ToDateTime(elemDetails.Attribute("lastSurveySyncOE")?.Value).ToUniversalTime();
                    // A stored timestamp older than 400 days is replaced. For example, a value 500
                    // days old with a 30-day window becomes now minus 30 days; with no window it
                    // becomes now minus 400 days. The 401-day cap used earlier is not applied on
                    // this branch.
                    if ((DateTime.UtcNow - lastSurveySync).TotalDays > 400)
                    {
                        if (channel.RetrievalPeriodWindowValue > 0)
                        {
                            if (channel.RetrievalPeriodTimeFormat == RetrievalPeriodTimeFormat.Months)
                            {
                                lastSurveySync = DateTime.UtcNow.AddMonths(-channel.RetrievalPeriodWindowValue);
                            }
                            else
                            {
                                lastSurveySync = DateTime.UtcNow.AddDays(-channel.RetrievalPeriodWindowValue);
                            }
                        }
                        else
                        {
                            lastSurveySync = DateTime.UtcNow.AddDays(-400);
                        }
                    }
                }

                // Only relational mode keeps message IDs in a table. The create statements for the
                // table described by CreateMessageIDsTable are generated into messageIdsToTrack
                // and run before any execution reads from it.
                if (!databaseObjects.IsDocumentDatabaseMode)
                {
                    var messageIdsToTrack = new List<string>();
                    var tidyUp_createMessageIdsTable = CreateMessageIDsTable(queryGenerator, queryGenerator.WriteSchema);
                    queryGenerator.GetQueryStrings_CreateTable(messageIdsToTrack, tidyUp_createMessageIdsTable, null, string.Empty, true);

                    databaseObjects.DatabaseAccess.Execute(messageIdsToTrack);
                }

                // Captured before any API call and saved later as lastSurveySyncOE. The next run's
                // reply window therefore starts at this instant, which can overlap this run's
                // fetch rather than leave a gap.
                var apiReceivedSmsStartDate = DateTime.UtcNow;
                // Decrypted once here and reused for every TwilioRestClient built inside the loop.
                var authToken = channel.AuthToken.GetDecryptedPassword();

                // start connection
                conn = da.GetConnection();

                // master import loop
                foreach (var channelExecution in activeFulfillmentActivities)
                {
                    // get the messageID of all sends and poll twilio for the status
                    var apiReceivedSmsRecords = new List<MessageResource>();

                    // Stays null unless survey capture is enabled and the execution's latest offer
                    // yields a template. A null template turns off the Twilio reply fetch, the
                    // SurveyResponse rows and the survey counts further down.
                    SMSTemplate? smsTemplate = null;

                    if (channel.CaptureSurveyResponses)
                    {
                        // When several offer templates for the execution are flagged latest, the
                        // one with the highest OfferTemplateInstanceID wins. ToList materializes
                        // the ordered query before FirstOrDefault picks from it in memory.
                        var latestOfferTemplate = dataContext.ChannelExecutionOfferTemplates
                            .Where(latestOfr => latestOfr.ChannelExecutionID == channelExecution.ChannelExecutionID && latestOfr.IsLatest)
                            .OrderByDescending(latestOfr => latestOfr.OfferTemplateInstanceID)
                            .ToList()
                            .FirstOrDefault();

                        if (latestOfferTemplate != null)
                        {
                            var offerId = latestOfferTemplate.OfferID;
                            // The "as" cast yields null when the stored object is not an Offer.
                            // That case leaves smsTemplate null, and the execution is then treated
                            // as having no survey.
                            var offer = new StorageDataContext(opsConnectionString).GetSerializationObject(offerId, true, null, false, null) as Resonance.Process.Interactions.Offers.Offer;

                            if (offer != null)
                            {
                                var firstTemplate = offer?.GetFirstTemplate(channel.DeliveryMethod);
                                if (firstTemplate != null)
                                {
                                    // This is a direct cast. A first template of another type for
                                    // this delivery method throws InvalidCastException, which
                                    // reaches the outer catch and ends the whole import.
                                    smsTemplate = (SMSTemplate)firstTemplate;
                                }
                            }
                        }

                        if (smsTemplate != null)
                        {
                            // Replies are fetched by the numbers they were sent to. The list
                            // therefore holds the numbers the survey went out from, read from
                            // whichever store is active.
                            var senderNumbersList = new List<string>();

                            if (databaseObjects.IsDocumentDatabaseMode)
                            {
                                //Create a query to get SMS Sender Numbers using execution context
                                //Create DocumentDefinition
                                var docDefinition = GetSurveySenderNumberDocumentDefinition();

                                //Create DocumentDatabaseDecision
                                var decision = new Resonance.Decisions.DocumentDatabaseDecision()
                                {
                                    DocumentDefinition = docDefinition,
                                };
                                // The document path selects sender numbers by ChannelExecutionID.
                                // The relational path below selects them by workflow instead.
                                decision.AddDecisionItem("ChannelExecutionID", null, channelExecution.ChannelExecutionID, Resonance.Decisions.DecisionAttributeNumericOperator.IsEqualTo);

                                var senderNumbersContext = databaseObjects
                                                                .DocumentDatabaseFactory
                                                                .GetDatabaseConnector()
                                                                .GetNewExecutionContext(docDefinition);

                                senderNumbersContext.AddFilterRule(decision);
                                
                                var readerOptions = new Resonance.DatabaseMapping.DocumentDatabase.DataReaderOptions();
                                readerOptions.Attributes.Add(new Resonance.Attribute.AttributeParameter() { Name = "WorkflowID" });
                                readerOptions.Attributes.Add(new Resonance.Attribute.AttributeParameter() { Name = "TwilioNumber" });
                                // WorkflowID and ChannelExecutionID are requested along with
                                // TwilioNumber, but only TwilioNumber is read from each record.
                                readerOptions.Attributes.Add(new Resonance.Attribute.AttributeParameter() { Name = "ChannelExecutionID" });

                                //Fetch Sender Numbers
                                var reader = senderNumbersContext.GetReader(opsConnectionString, readerOptions);
                                // Each element of newBatches is one record's list of attributes.
                                // It is flattened into a name-to-value dictionary so values can be
                                // fetched by attribute name.
                                while (reader.ReadNext(out var newBatches))
                                {
                                    foreach (var batch in newBatches)
                                    {
                                        var values = new Dictionary<string, object>();
                                        foreach (var attribute in batch)
                                        {
                                            // Dictionary.Add throws ArgumentException if the same
                                            // attribute name appears twice in one record.
                                            values.Add(attribute.AttributeName, attribute.Value);
                                        }

                                        // The indexer throws KeyNotFoundException for a record
                                        // that has no TwilioNumber attribute.
                                        senderNumbersList.Add(values["TwilioNumber"].ToString()!);
                                    }
                                }
                            }
                            else
                            {
                                System.Text.StringBuilder tempTn = new(128);
                                // Rows are matched on WorkflowID equal to the execution's
                                // WorkflowAssociationInstanceID. Every sender number registered
                                // for the workflow is polled, not only this execution's numbers.
                                tempTn.Append($"SELECT *  FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier("Twilio_SurveySenderNumbers")} WHERE {queryGenerator.GetDatabaseObjectIndentifier("WorkflowID")} = '{channelExecution.WorkflowAssociationInstanceID}'");
                                DataTable? dt = da.GetDatatable(tempTn.ToString());
                                var view = new DataView(dt);
                                foreach (DataRowView dataRow in view)
                                {
                                    senderNumbersList.Add(dataRow["TwilioNumber"].ToString()!);
                                }
                            }

                            // With no primary keyword, no replies are requested and
                            // apiReceivedSmsRecords stays empty, so no SurveyResponse rows are
                            // produced for this execution.
                            if (!string.IsNullOrWhiteSpace(smsTemplate?.PrimaryKeyword))
                            {
                                foreach (var source in senderNumbersList)
                                {
                                    // Asks Twilio for messages sent to each sender number after
                                    // lastSurveySync, building a new client per number with a
                                    // logging handler when tracing is on. The results are then
                                    // filtered locally to received messages with a non-empty body,
                                    // a DateSent at or after lastSurveySync, and a body containing
                                    // the primary keyword in any case. For example, with keyword
                                    // YES, a reply "yes please" is kept. pageSize sets the number
                                    // of records per API page while the results are enumerated.
                                    var tempMessages = MessageResource.Read(
                                        to: new PhoneNumber(source),
                                        dateSentAfter: lastSurveySync,
                                        client: new TwilioRestClient(channel.AccountSID, authToken, null, null, GetLoggingHandler(channel.TraceEnabled)),
                                        pageSize: PelneRex.Shared.AppSettingsConfig.Plugins.Twilio.ApiCallPageSize
                                    ).Where(message => string.Equals(message.Status?.ToString(), "RECEIVED", StringComparison.InvariantCultureIgnoreCase) &&
                                     !string.IsNullOrEmpty(message.Body) && (message.DateSent >= lastSurveySync) &&
                                     message.Body.Contains(smsTemplate!.PrimaryKeyword, StringComparison.InvariantCultureIgnoreCase)).ToList();

                                    // Add to the result list
                                    apiReceivedSmsRecords.AddRange(tempMessages);
                                }
                            }
                        }
                    }

                    // msgSendList holds every message ID whose status is looked up. invalidSend
                    // holds [MessageID, RPContactID] pairs, filled only on the relational
                    // non-completed path, whose tracking rows are deleted at the end of the
                    // execution.
                    List<string> msgSendList = [];
                    List<string[]> invalidSend = [];
                    // For a completed execution, only sends from the last 30 days are tracked. For
                    // any other status, every tracked send of the execution is read, with no date
                    // limit.
                    if (string.Equals(channelExecution.ExecutionStatus, ChannelExecutionStatus.Completed.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        if (databaseObjects.IsDocumentDatabaseMode)
                        {
                            //Create a query to get messages sent in last 30 days from channel
                            //Create DocumentDefinition
                            var docDefinition = GetMessageIdLookupDocumentDefinition();

                            //Create DocumentDatabaseDecision
                            var decision = new Resonance.Decisions.DocumentDatabaseDecision()
                            {
                                DocumentDefinition = docDefinition,
                            };
                            // All three filters apply together: this execution, this channel (its
                            // ID compared as a string), and a DateSent no more than 30 days before
                            // now in UTC.
                            decision.AddDecisionItem("ChannelExecutionID", null, channelExecution.ChannelExecutionID, Resonance.Decisions.DecisionAttributeNumericOperator.IsEqualTo);
                            decision.AddDecisionItem("ChannelID", null, channel.ID.ToString(), Resonance.Decisions.DecisionAttributeNumericOperator.IsEqualTo);
                            decision.AddDecisionItem("DateSent", null, DateTime.UtcNow.AddDays(-30), Resonance.Decisions.DecisionAttributeNumericOperator.IsGreaterThanOrEqualTo);

                            var messageIdLookupContext = databaseObjects
                                                            .DocumentDatabaseFactory
                                                            .GetDatabaseConnector()
                                                            .GetNewExecutionContext(docDefinition);

                            messageIdLookupContext.AddFilterRule(decision);
                            
                            var readerOptions = new Resonance.DatabaseMapping.DocumentDatabase.DataReaderOptions();
                            readerOptions.Attributes.Add(new Resonance.Attribute.AttributeParameter() { Name = "MessageID" });

                            //Fetch Messages sent in last 30 days
                            foreach (var batch in messageIdLookupContext.ReadAllRows(opsConnectionString, readerOptions, 100000))
                            {
                                if (batch.Count > 0)
                                {
                                    if (batch.First().Value is string id)
                                    {
                                        if (!string.IsNullOrEmpty(id))
                                        {
                                            msgSendList.Add(id);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The relational path builds a data-sampler query over the tracking
                            // table. It returns MessageID for rows of this execution whose
                            // DateSent is at least the cutoff. This path takes the 30-day cutoff
                            // from local time, whereas the document path uses UTC.
                            var tblMessageIds = GetTrackingTable(databaseObjects.QueryGenerator);
                            var columnGroupBy = new AttributeColumn(tblMessageIds.GetColumn("MessageID"));
                            var columnFilterOnState = new AttributeColumn(tblMessageIds.GetColumn("ChannelExecutionID"));
                            var columnDateTime = new AttributeColumn(tblMessageIds.GetColumn("DateSent"));

                            // The attribute group is resolved at the tracking table's default
                            // resolution level for MessageID. The selection rule is created at
                            // that same level so its criteria apply to the same rows.
                            var state = new AttributeGroup(tblMessageIds.GetAsDefaultResolutionLevel("MessageID"));

                            state.Add(columnGroupBy);

                            var ruleWithMessageID = new SelectionRule(string.Empty, state.ResolutionLevel);
                            var filterWithMessageID = new CriteriaList(string.Empty, tblMessageIds);
                            ruleWithMessageID.AddCriteria(filterWithMessageID);
                            // The ChannelExecutionID comparison is built without an explicit
                            // operator, so it uses the constructor's default. The DateSent
                            // comparison names GreaterThanEqualTo explicitly.
                            filterWithMessageID.Add(new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(columnFilterOnState, new AttributeConstant(channelExecution.ChannelExecutionID, PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer)));
                            filterWithMessageID.Add(new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(columnDateTime, new AttributeConstant(DateTime.Now.AddDays(-30), PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime), PelneRex.Resonance.SelectionRules.CriterionOperator.GreaterThanEqualTo));

                            var queryStates = new DataSamplerSelect(state);
                            // Rows come back as the sampler produces them, with no deduplication
                            // step applied.
                            queryStates.DeduplicationRule = Resonance.DataSampler.eDeduplicationRule.NoDeduplication;

                            queryStates.Filters.Add(ruleWithMessageID);

                            // The queries are generated twice from the same sampler. The first set
                            // fetches the data, and the second is handed to GetTidyUpQueries to
                            // produce the cleanup statements that TidyUp runs after the loop.
                            var sqlStrings = queryGenerator.GetDataSampleQueries(queryStates);

                            var tempMessageSendTable = da.GetDatatable(sqlStrings);

                            var tidyUpSqlStrings = queryGenerator.GetDataSampleQueries(queryStates);

                            tidyUp = da.GetTidyUpQueries(tidyUpSqlStrings);

                            foreach (DataRow dataRow in tempMessageSendTable.Rows)
                            {
                                // Rows with a null or DBNull MessageID are skipped rather than
                                // added as empty IDs.
                                if (dataRow["MessageID"] != DBNull.Value && dataRow["MessageID"] != null)
                                {
                                    msgSendList.Add(dataRow["MessageID"].ToString()!);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A non-completed execution in document mode reads every MessageID stored
                        // for it. RPContactID and ChannelExecutionID are requested but not used,
                        // so this path adds nothing to invalidSend.
                        if (databaseObjects.IsDocumentDatabaseMode)
                        {
                            //Create a query to get messages sent and pending repsonse messages
                            //Create DocumentDefinition
                            var docDefinition = GetMessageIdLookupDocumentDefinition();

                            //Create DocumentDatabaseDecision
                            var decision = new Resonance.Decisions.DocumentDatabaseDecision()
                            {
                                DocumentDefinition = docDefinition,
                            };
                            decision.AddDecisionItem("ChannelExecutionID", null, channelExecution.ChannelExecutionID, Resonance.Decisions.DecisionAttributeNumericOperator.IsEqualTo);

                            var messageIdLookupContext = databaseObjects
                                                            .DocumentDatabaseFactory
                                                            .GetDatabaseConnector()
                                                            .GetNewExecutionContext(docDefinition);

                            messageIdLookupContext.AddFilterRule(decision);

                            var readerOptions = new Resonance.DatabaseMapping.DocumentDatabase.DataReaderOptions();
                            readerOptions.Attributes.Add(new Resonance.Attribute.AttributeParameter() { Name = "MessageID" });
                            readerOptions.Attributes.Add(new Resonance.Attribute.AttributeParameter() { Name = "RPContactID" });
                            readerOptions.Attributes.Add(new Resonance.Attribute.AttributeParameter() { Name = "ChannelExecutionID" });

                            //Fetch Messages sent from same campaign
                            var reader = messageIdLookupContext.GetReader(opsConnectionString, readerOptions);
                            while (reader.ReadNext(out var newBatches))
                            {
                                foreach (var batch in newBatches)
                                {
                                    var values = new Dictionary<string, object>();
                                    foreach (var attribute in batch)
                                    {
                                        values.Add(attribute.AttributeName, attribute.Value);
                                    }

                                    msgSendList.Add(values["MessageID"].ToString()!);
                                }
                            }
                        }
                        else
                        {
                            // Tracking rows are joined to this execution's results table on
                            // RPContactID. Because the WHERE clause tests a column of t2, rows
                            // with no match in the results table drop out, so only contacts
                            // present in the results for this execution are returned.
                            var select = $@"SELECT t1.{queryGenerator.GetDatabaseObjectIndentifier("MessageID")}, t1.{queryGenerator.GetDatabaseObjectIndentifier("RPContactID")} FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier("Twilio_MessageIDs")} t1 LEFT JOIN {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(channelExecution.ResultsTableName)} t2 ON t1.{queryGenerator.GetDatabaseObjectIndentifier("RPContactID")} = t2.{queryGenerator.GetDatabaseObjectIndentifier("RPContactID")} WHERE t2.{queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID")} = {channelExecution.ChannelExecutionID}";

                            using (var reader = da.OpenDataReader(new DatabaseReaderArguments(select, conn)))
                            {
                                // The column-name-to-ordinal map is built once per reader, so each
                                // row's GetValue lookups avoid resolving names repeatedly.
                                var cols = reader.GetColumnNameOrdinalMap();
                                while (reader.Read())
                                {
                                    var messageId = reader.GetValue<string>("MessageID", cols);
                                    var rpContactID = reader.GetValue<string>("RPContactID", cols);
                                    if (!string.IsNullOrWhiteSpace(messageId))
                                    {
                                        msgSendList.Add(messageId);

                                        // IDs starting with INVALID in any case stay in
                                        // msgSendList and are also remembered with their contact.
                                        // The pair lets the delete at the end target exactly that
                                        // tracking row.
                                        if (messageId.StartsWith("INVALID", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            string[] tempCollection = [messageId, rpContactID];
                                            invalidSend.Add(tempCollection);
                                        }
                                    }
                                }

                                reader.Close();
                            }
                        }
                    }


                    // completeResultsList gets one Track per send whose status resolves.
                    // trackedIDs keeps only the sends that reached Delivered, Undelivered or
                    // Failed, so their tracking rows are deleted while Queued and Sent sends are
                    // polled again next run.
                    var completeResultsList = new List<Track>();
                    var trackedIDs = new List<string>();
                    PluginLoggerHelper.TraceVerboseInformation(channel, $"{typeof(TwilioHelper).FullName} - Found {msgSendList.Count} SMS sends to track for ChannelExecutionID {channelExecution.ChannelExecutionID}.");
                    foreach (var sendID in msgSendList)
                    {
                        var sendStatus = string.Empty;
                        var userIdentifier = string.Empty;
                        var errorCode = 0;
                        var errorMessage = string.Empty;
                        // This prefix test is case-sensitive and culture-based. Matching IDs skip
                        // the events lookup and are turned into InvalidNumber records whose key
                        // comes from the ID itself.
                        if (sendID.StartsWith("Invalid"))
                        {
                            sendStatus = "INVALIDNUMBER";
                        }
                        else
                        {
                            // A failed lookup for one send is traced and the loop moves on.
                            // sendStatus stays empty in that case, so no Track is added for that
                            // send.
                            try
                            {

                                // A blank ID becomes "error". That value matches no case in the
                                // mapping switch below, so the send produces no Track.
                                if (!string.IsNullOrWhiteSpace(sendID))
                                {
                                    // Events are looked up by SmsSid equal to the send ID, with
                                    // single quotes doubled inside the literal. The reader shares
                                    // the connection opened before the loop.
                                    var eventsQuery = $"SELECT * FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier("NORTALIA_TwilioEvents")} WHERE {queryGenerator.GetDatabaseObjectIndentifier("SmsSid")} = '{sendID.Replace("'", "''")}'";

                                    // Holds the highest-ranked status seen so far across all event
                                    // rows for this send. It stays empty if no row carries a
                                    // recognized status.
                                    var sendStatusBestSoFar = string.Empty;
                                    using (var reader = da.OpenDataReader(new DatabaseReaderArguments(eventsQuery, conn)))
                                    {
                                        var cols = reader.GetColumnNameOrdinalMap();
                                        while (reader.Read())
                                        {
                                            // if any repeated statuses occur, take the highest one... [Prepared, Sent, Delivered, Undelivered, Failed] assuming that final status was to get recorded anyway
                                            var tempSendStatus = reader.GetValue<string>("MessageStatus", cols);
                                            if (!string.IsNullOrWhiteSpace(tempSendStatus))
                                            {
                                                // The recipient number, error code and error message
                                                // are overwritten by each later row that has a
                                                // usable value. They therefore come from the last
                                                // such row, independently of which status wins the
                                                // ranking.
                                                var tempUserIdentifier = reader.GetValue<string>("To", cols);
                                                var tempErrorCode = reader.GetValue<string>("ErrorCode", cols);
                                                var tempErrorMessage = reader.GetValue<string>("ErrorMessage", cols);

                                                if (!string.IsNullOrWhiteSpace(tempUserIdentifier))
                                                {
                                                    userIdentifier = tempUserIdentifier;
                                                }

                                                // A non-numeric or empty ErrorCode leaves the
                                                // previous code, or zero, in place.
                                                if (int.TryParse(tempErrorCode, out var tempErrorCodeInt))
                                                {
                                                    errorCode = tempErrorCodeInt;
                                                }

                                                if (!string.IsNullOrWhiteSpace(tempErrorMessage))
                                                {
                                                    errorMessage = tempErrorMessage;
                                                }

                                                // QUEUED is taken only when nothing has been seen
                                                // yet. SENT replaces nothing or QUEUED. DELIVERED
                                                // and UNDELIVERED replace nothing, QUEUED or SENT.
                                                // FAILED replaces only nothing or QUEUED. Once a
                                                // final status is set nothing replaces it. For
                                                // example, rows SENT, DELIVERED, FAILED give
                                                // DELIVERED, and rows FAILED, SENT give FAILED. The
                                                // query sets no order, so when two final statuses
                                                // exist, the first row read decides.
                                                switch (tempSendStatus.ToUpper())
                                                {
                                                    case "QUEUED":
                                                        if (string.IsNullOrWhiteSpace(sendStatusBestSoFar))
                                                        {
                                                            sendStatusBestSoFar = "QUEUED";
                                                        }
                                                        break;

                                                    case "SENT":
                                                        
                                                        if (string.IsNullOrWhiteSpace(sendStatusBestSoFar) || string.Equals(sendStatusBestSoFar, "QUEUED"))
                                                        {
                                                            sendStatusBestSoFar = "SENT";
                                                        }
                                                        break;

                                                    case "DELIVERED":
                                                        if (string.IsNullOrWhiteSpace(sendStatusBestSoFar) || string.Equals(sendStatusBestSoFar, "QUEUED") || string.Equals(sendStatusBestSoFar, "SENT"))
                                                        {
                                                            sendStatusBestSoFar = "DELIVERED";
                                                        }
                                                        break;

                                                    case "FAILED":
                                                        if (string.IsNullOrWhiteSpace(sendStatusBestSoFar) || string.Equals(sendStatusBestSoFar, "QUEUED"))
                                                        {
                                                            sendStatusBestSoFar = "FAILED";
                                                        }
                                                        break;

                                                    case "UNDELIVERED":
                                                        if (string.IsNullOrWhiteSpace(sendStatusBestSoFar) || string.Equals(sendStatusBestSoFar, "QUEUED") || string.Equals(sendStatusBestSoFar, "SENT"))
                                                        {
                                                            sendStatusBestSoFar = "UNDELIVERED";
                                                        }
                                                        break;

                                                        // any other status types we do not need to consider and can be ignored
                                                }

                                                sendStatus = tempSendStatus;
                                            }
                                        }
                                        // After the reader is drained, the ranked status replaces
                                        // whatever raw status was assigned inside the loop. With
                                        // no rows, or only unrecognized statuses, it is empty and
                                        // the send is not recorded.
                                        sendStatus = sendStatusBestSoFar;
                                        reader.Close();
                                    }
                                }
                                else
                                {
                                    sendStatus = "error";
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Trace.TraceError(typeof(TwilioHelper).FullName + Environment.NewLine + ex);
                            }
                        }

                        // An empty status means that the lookup failed or that no recognized event
                        // exists yet. The send then gets no row in this run.
                        if (sendStatus != string.Empty)
                        {
                            // Upper-cased statuses are mapped to the state names written to the
                            // import table. Error details are carried only for Undelivered and
                            // Failed, and "error" or any other unmatched value adds nothing.
                            switch (sendStatus.ToUpper())
                            {
                                case "QUEUED":
                                    completeResultsList.Add(new Track
                                    {
                                        UniqueId = userIdentifier,
                                        Status = "Queued",
                                    });
                                    break;

                                case "SENT":
                                    completeResultsList.Add(new Track
                                    {
                                        UniqueId = userIdentifier,
                                        Status = "Sent",
                                    });
                                    break;

                                case "DELIVERED":
                                    completeResultsList.Add(new Track
                                    {
                                        UniqueId = userIdentifier,
                                        Status = "Delivered",
                                    });
                                    // Delivered, Undelivered and Failed are final, so these IDs
                                    // are queued for deletion from the tracking table after the
                                    // import.
                                    trackedIDs.Add(sendID);
                                    break;

                                case "UNDELIVERED":
                                    completeResultsList.Add(new Track
                                    {
                                        UniqueId = userIdentifier,
                                        Status = "Undelivered",
                                        ErrorCode = errorCode,
                                        ErrorMessage = errorMessage
                                    });
                                    trackedIDs.Add(sendID);
                                    break;

                                case "FAILED":
                                    completeResultsList.Add(new Track
                                    {
                                        UniqueId = userIdentifier,
                                        Status = "Failed",
                                        ErrorCode = errorCode,
                                        ErrorMessage = errorMessage
                                    });
                                    trackedIDs.Add(sendID);
                                    break;

                                case "INVALIDNUMBER":
                                    string rpContactID = sendID; //based on first part of MessageID the RPContactID gets extracted
                                    string str = "Invalid_";
                                    // The key is the text after an "Invalid_" prefix, up to the
                                    // first underscore. For example, "Invalid_12345_7" becomes
                                    // "12345_7" and then "12345". An ID such as "Invalid12345",
                                    // which lacks the underscore, is used unchanged because it
                                    // contains no underscore.
                                    if (sendID.StartsWith(str, StringComparison.OrdinalIgnoreCase))
                                        rpContactID = sendID.Substring(str.Length);
                                    // Replace removes every occurrence of the tail that starts at
                                    // the first underscore. That tail can only occur at the end,
                                    // so the result is the text before the first underscore.
                                    if (rpContactID.Contains('_'))
                                        rpContactID = rpContactID.Replace(rpContactID.Substring(rpContactID.IndexOf("_", StringComparison.Ordinal)), string.Empty);
                                    completeResultsList.Add(new Track
                                    {
                                        UniqueId = rpContactID,
                                        Status = "InvalidNumber",
                                    });
                                    break;
                            }
                        }
                    }

                    // clean up
                    var removeArray = new List<string>();
                    // In document mode this empty table is never populated, but its TableName is
                    // still passed into the state import queries generated further down.
                    var stateTable = new DatabaseTable();

                    if (!databaseObjects.IsDocumentDatabaseMode)
                    {
                        // get the database import table
                        stateTable = CreateStateTable(channel, queryGenerator.WriteSchema, queryGenerator, channelExecution.ChannelExecutionID.ToString());

                        // setup table columns and drop old temp table
                        queryGenerator.GetQueryStrings_DropTable(sqlString, stateTable.Schema, stateTable.TableName);
                        // The drop statement goes into sqlString, which only the outer catch runs.
                        // The create statements go into removeArray, which is executed just before
                        // the first bulk insert and then emptied, so the state table is created
                        // once per execution.
                        queryGenerator.GetQueryStrings_CreateTable(removeArray, stateTable, null, string.Empty, true);
                    }
                    // Rows for both tracking results and survey replies are staged in this one
                    // DataTable and flushed in batches. It is cleared after every flush and keeps
                    // its columns.
                    var smsImportTable = CreateSMSImportTable();

                    // tableHasData gates the state import and all result counting below.
                    // stateMachineImportDataTime is updated only by tracking rows and is saved as
                    // lastSynchOE, so it stays at this start time when only survey rows, or no
                    // rows, were produced.
                    var tableHasData = false;
                    var stateMachineImportDataTime = DateTime.Now;
                    try
                    {
                        // import back into generic table which can be read by the import process
                        int maxBatchSize = channel.EventImportBatchSize;
                        int loopCount = 0;
                        PluginLoggerHelper.TraceVerboseInformation(channel, $"{typeof(TwilioHelper).FullName} - Processing {completeResultsList.Count} SMS send tracking records for ChannelExecutionID {channelExecution.ChannelExecutionID}.");

                        foreach (var item in completeResultsList)
                        {
                            loopCount++;
                            var targetItemRow = smsImportTable.NewRow();

                            targetItemRow["AddressKey"] = item.UniqueId;
                            targetItemRow["FulfillmentState"] = item.Status;
                            targetItemRow["ChannelExecutionID"] = channelExecution.ChannelExecutionID;
                            targetItemRow["ResultsTableName"] = channelExecution.ResultsTableName;
                            // The staged timestamp uses local time, while the Twilio reply window
                            // is kept in UTC.
                            targetItemRow["Timestamp"] = DateTime.Now;

                            var sendEventDescription = string.Empty;
                            // The description combines code and message as "code : message", uses
                            // either one alone when only one is present, and is cut to 255
                            // characters. For example, code 30003 with message "Unreachable" gives
                            // "30003 : Unreachable". A zero code is left out.
                            if (item.ErrorCode > 0)
                            {
                                sendEventDescription = item.ErrorCode.ToString();
                            }
                            if (!string.IsNullOrWhiteSpace(item.ErrorMessage))
                            {
                                if (!string.IsNullOrWhiteSpace(sendEventDescription))
                                {
                                    sendEventDescription = sendEventDescription + " : " + item.ErrorMessage;
                                }
                                else
                                {
                                    sendEventDescription = item.ErrorMessage;
                                }
                            }
                            if (sendEventDescription.Length > 255)
                            {
                                sendEventDescription = sendEventDescription.Substring(0, 255);
                            }
                            targetItemRow["EventName"] = sendEventDescription;

                            smsImportTable.Rows.Add(targetItemRow);
                            stateMachineImportDataTime = DateTime.Now;
                            tableHasData = true;

                            if (smsImportTable.Rows.Count >= maxBatchSize || loopCount == completeResultsList.Count)
                            {
                                // import what we have collected, either one event at a time or a bulk insert
                                if (databaseObjects.IsDocumentDatabaseMode)
                                {
                                    //Create execution context with NO definition
                                    var executionContext = databaseObjects
                                        .DocumentDatabaseFactory
                                        .GetDatabaseConnector()
                                        .GetNewExecutionContextNoDefinition();

                                    foreach (DataRow dataRow in smsImportTable.Rows)
                                    {
                                        var docToInsert = new Resonance.DatabaseMapping.DocumentDatabase.DocumentElementList()
                                        {
                                            { "AddressKey", dataRow["AddressKey"] },
                                            { "FulfillmentState", dataRow["FulfillmentState"] },
                                            { "ChannelExecutionID", targetItemRow["ChannelExecutionID"] },
                                            { "EventName", dataRow["EventName"] },
                                            { "ResultsTableName", dataRow["ResultsTableName"] }                                
                                        };

                                        executionContext.InsertIntoCollection(
                                            QueryGeneratorHelper.RemoveIllegalCharacters("NORTALIA_TwilioStates_" + channel.Name),
                                            [docToInsert]);
                                    }
                                }
                                else
                                {
                                    // The first flush runs the pending create statements and swaps
                                    // in an empty list, so later flushes execute nothing before
                                    // their bulk insert.
                                    da.Execute(removeArray);
                                    removeArray = new List<string>();
                                    da.PerformBulkInsert(stateTable.Schema, stateTable.TableName, smsImportTable);
                                }
                                // Clearing keeps already-flushed rows from being inserted again by
                                // the next batch or by the survey loop below.
                                smsImportTable.Rows.Clear();
                            }
                        }

                        // Survey rows are built per additional keyword from the replies already
                        // fetched. A reply whose body contains the primary keyword and several
                        // additional keywords produces one row per matching keyword.
                        if (channel.CaptureSurveyResponses && smsTemplate != null)
                        {
                            foreach (var additionalKeyword in smsTemplate.AdditionalKeywords)
                            {
                                var matchInboundMsgs = apiReceivedSmsRecords.Where((Func<MessageResource, bool>)
                                       ((MessageResource message) => string.Equals(message.Status?.ToString(), "RECEIVED", StringComparison.InvariantCultureIgnoreCase) &&
                                         message.Body.Contains(smsTemplate.PrimaryKeyword, StringComparison.InvariantCultureIgnoreCase) &&
                                        message.Body.Contains(additionalKeyword.Keyword, StringComparison.InvariantCultureIgnoreCase))).ToList();

                                // This counter restarts for each keyword, so the final flush for a
                                // keyword happens at its last matching reply. A keyword with no
                                // matches flushes nothing.
                                var loopCount2 = 0;
                                foreach (var message in matchInboundMsgs)
                                {
                                    loopCount2++;
                                    var targetItemRow = smsImportTable.NewRow();

                                    // The reply's sender number becomes the AddressKey. The
                                    // keyword is stored in EventName so the per-keyword counts can
                                    // filter on it.
                                    targetItemRow["AddressKey"] = message.From;
                                    targetItemRow["FulfillmentState"] = "SurveyResponse";
                                    targetItemRow["ChannelExecutionID"] = channelExecution.ChannelExecutionID;
                                    targetItemRow["EventName"] = additionalKeyword.Keyword;
                                    targetItemRow["ResultsTableName"] = channelExecution.ResultsTableName;
                                    targetItemRow["Timestamp"] = DateTime.Now;

                                    smsImportTable.Rows.Add(targetItemRow);
                                    tableHasData = true;
                                    if (smsImportTable.Rows.Count >= maxBatchSize || loopCount2 == matchInboundMsgs.Count)
                                    {
                                        // import what we have collected, either one event at a time or a bulk insert
                                        if (databaseObjects.IsDocumentDatabaseMode)
                                        {
                                            //Create execution context with NO definition
                                            var executionContext = databaseObjects
                                                .DocumentDatabaseFactory
                                                .GetDatabaseConnector()
                                                .GetNewExecutionContextNoDefinition();

                                            foreach (DataRow dataRow in smsImportTable.Rows)
                                            {
                                                // These documents carry no EventName, so the matched
                                                // keyword is kept only in the relational rows.
                                                var docToInsert = new Resonance.DatabaseMapping.DocumentDatabase.DocumentElementList()
                                                {
                                                    { "AddressKey", dataRow["AddressKey"] },
                                                    { "FulfillmentState", dataRow["FulfillmentState"] },
                                                    { "ChannelExecutionID", targetItemRow["ChannelExecutionID"] },
                                                    { "ResultsTableName", dataRow["ResultsTableName"] }
                                                };

                                                executionContext.InsertIntoCollection(
                                                    QueryGeneratorHelper.RemoveIllegalCharacters("NORTALIA_TwilioStates_" + channel.Name),
                                                    [docToInsert]);
                                            }
                                        }
                                        else
                                        {
                                            da.Execute(removeArray);
                                            removeArray = new List<string>();
                                            da.PerformBulkInsert(stateTable.Schema, stateTable.TableName, smsImportTable);
                                        }
                                        smsImportTable.Rows.Clear();
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception trackingException)
                    {
                        // The exception is not rethrown. Processing continues into the state
                        // import with whatever rows were already flushed, and the sync timestamps
                        // are still written.
                        LogErrorMessage(channel, "Error getting Twilio send results");

                        // the update needs to be running, so go into error handler ensuring that it will run regardless of what we did or did not download from Twilio
                        LoggerHelper.HandleException(trackingException, "Business Error");
                    }

                    // Transfer the state table data into the state machine processing (move out to seperate area), ignore if the state machine processing fails
                    if (tableHasData)
                    {
                        // This aliases removeArray. After any relational flush it is a fresh empty
                        // list, so the generated state-import statements are appended to it rather
                        // than to leftover create statements.
                        var ciStatesToImport = removeArray;

                        // This groups by ResultsTableName across all active executions, not only
                        // the current one. On every pass the import is generated for each distinct
                        // results table.
                        var activeFulfillmentActivitiesDistinctList = activeFulfillmentActivities.GroupBy(chEx => chEx.ResultsTableName).Select(chExG => chExG.Key).ToList();

                        foreach (var resultTableName in activeFulfillmentActivitiesDistinctList)
                        {
                            string identityInsertColumns = string.Empty;
                            string identityInsertValuesPlaceholder = string.Empty;
                            string addressKeyColumn = queryGenerator.GetDatabaseObjectIndentifier("AddressKey") ?? "";
                            // The column name is passed unquoted as the date-time column of the
                            // generated import queries, matching the Timestamp column staged
                            // above.
                            string inboundLinkClickDateTimeColumn = "Timestamp";

                            // For databases without identity columns, an initialization step is
                            // added before the insert and a finalization step after it. The insert
                            // also names EventID explicitly and fills it with the generator's
                            // identity function.
                            if (!queryGenerator.IsIdentityFieldSupported)
                            {
                                queryGenerator.AddIdentityInitializationQueries(ciStatesToImport, queryGenerator.WriteSchema, resultTableName + "_States", "EventID");
                                identityInsertColumns = queryGenerator.GetDatabaseObjectIndentifier("EventID") + ", ";
                                identityInsertValuesPlaceholder = queryGenerator.GetIdentityFunction(queryGenerator.WriteSchema, resultTableName + "_States", "EventID") + ",";
                            }

                            // The generator appends the statements that move the staged state
                            // table's rows into the results table's _States table, keyed on the
                            // quoted AddressKey column.
                            queryGenerator.GetQueryStrings_OfferHistoryStatesImportQueries(ciStatesToImport, resultTableName, resultTableName + "_States", stateTable.TableName, identityInsertColumns, identityInsertValuesPlaceholder, addressKeyColumn, false, queryGenerator.WriteSchema, inboundLinkClickDateTimeColumn);
                            if (!queryGenerator.IsIdentityFieldSupported)
                            {
                                queryGenerator.AddIdentityFinalizationQueries(ciStatesToImport, queryGenerator.WriteSchema, resultTableName + "_States", "EventID");
                            }

                            if (!databaseObjects.IsDocumentDatabaseMode)
                            {
                                // The statements run and the list is cleared for each results
                                // table, so each table's import starts from an empty list.
                                da.Execute(ciStatesToImport);
                                ciStatesToImport.Clear();
                            }
                        }


                        // Document mode starts every state except Targeted and the exclude states
                        // at zero, then overwrites the states found in the grouped counts. For
                        // example, states Sent, Delivered and Failed with one grouped row
                        // "Delivered, 12" give Sent 0, Delivered 12 and Failed 0, and each is sent
                        // to UpdateResults.
                        if (databaseObjects.IsDocumentDatabaseMode)
                        {
                            //1. Generate query to get counts
                            var groupByTable = new StateGroupByCounter(opsConnectionString).GetGroupByTable(databaseObjects, channelExecution);

                            //2. Convert from Table --> Dictionary
                            //Consolidate metric values and dmap results
                            var metricNameToCountMap = new Dictionary<string, long>();
                            foreach (var metric in channel.ChannelFulfillmentStates.GetAllStates())
                            {
                                // Skip any targeted state
                                if (metric.Name == "Targeted")
                                {
                                    continue;
                                }

                                if (metric is ChannelFulfillmentState { IsExcludeState: true })
                                {
                                    continue;
                                }

                                metricNameToCountMap[metric.Name] = 0;
                            }

                            //3. Loop over table filtered data
                            foreach (DataRow dataRow in groupByTable.Rows)
                            {
                                // Column 0 holds the state's database name and column 1 its count.
                                // Rows with a null in either are skipped, as are names that no
                                // channel state matches.
                                if (dataRow[0] is not DBNull && dataRow[1] is not DBNull)
                                {
                                    var metric = channel.ChannelFulfillmentStates.GetStateOnDBName(dataRow[0].ToString());
                                    var count = Convert.ToInt64(dataRow[1]);

                                    if (metric != null)
                                    {
                                        // Assignment through the indexer adds a key when missing.
                                        // A grouped state that was skipped above, such as
                                        // Targeted, is still counted when it appears in the table.
                                        metricNameToCountMap[metric.Name] = count;
                                    }
                                }
                            }

                            //4. Update results from given map
                            foreach (var metric in metricNameToCountMap)
                            {
                                UpdateResults(channel, dataContext, channelExecution, metric.Key, metric.Value, false);
                            }
                        }
                        else
                        {
                            // convert our results into a form that the fulfillment state calculations on the results table can complete against, or write them to the results table if they do not map to a fulfillment states in the results table
                            string sql = "SELECT COUNT(DISTINCT {5}) CNT, {0} FROM {1}.{2} WHERE {3} = {4} GROUP BY {0}";
                            sql = string.Format(sql,
                                queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState"),
                                queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema),
                                queryGenerator.GetDatabaseObjectIndentifier(channelExecution.ResultsTableName + "_States"),
                                queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                                channelExecution.ChannelExecutionID.ToString(),
                                queryGenerator.GetDatabaseObjectIndentifier("RPContactID"));

                            DataTable stateTableGrouped = da.GetDatatable(sql);

                            foreach (var metric in channel.ChannelFulfillmentStates.GetAllStates())
                            {
                                long count = 0;
                                // Survey Response is skipped here because its count and keyword
                                // breakdown are written separately below.
                                if (!string.Equals(metric.Name, "Survey Response", StringComparison.OrdinalIgnoreCase))
                                {
                                    DataView dataView = new DataView(stateTableGrouped);
                                    // The cast to ChannelFulfillmentState throws for a state of
                                    // another type. A state with no grouped row keeps a count of
                                    // zero. For example, grouped rows (5, Delivered) and (2,
                                    // Failed) give Delivered 5, Failed 2 and every other state 0.
                                    dataView.RowFilter = "FulfillmentState = '" + ((ChannelFulfillmentState)metric).DBFieldName + "'";
                                    if (dataView.Count > 0 && dataView[0]["FulfillmentState"] != null && dataView[0]["FulfillmentState"] != DBNull.Value)
                                    {
                                        count = Convert.ToInt64(dataView[0]["CNT"].ToString());
                                    }

                                    PluginLoggerHelper.TraceVerboseInformation(channel, $"{typeof(TwilioHelper).FullName} - State: {metric.Name}, Count: {count} for ChannelExecutionID {channelExecution.ChannelExecutionID}.");
                                    // The count > 0 argument is passed along to UpdateResults
                                    // together with the count for each state.
                                    UpdateResults(channel, dataContext, channelExecution, metric.Name, count, false, count > 0, null);
                                }

                            }

                            // Persists the state counts before the survey counts are calculated
                            // and written.
                            dataContext.SubmitChanges();


                            // Survey counts are produced only when the execution had a template.
                            // The loop stops after the first state named Survey Response.
                            if (smsTemplate != null)
                            {
                                foreach (var metric in channel.ChannelFulfillmentStates.GetAllStates())
                                {
                                    if (string.Equals(metric.Name, "Survey Response", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // The primary count is COUNT(*) over SurveyResponse rows
                                        // rather than distinct contacts. A reply matching two
                                        // additional keywords was staged twice, so it counts twice
                                        // here.
                                        var sqlPrimaryCntQuery = "SELECT COUNT(*) FROM {4}.{0} WHERE {2} = 'SurveyResponse' AND {3} = {1}";
                                        sqlPrimaryCntQuery = string.Format(sqlPrimaryCntQuery,
                                       queryGenerator.GetDatabaseObjectIndentifier(channelExecution.ResultsTableName + "_States"),
                                       channelExecution.ChannelExecutionID.ToString(),
                                       queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState"),
                                       queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                                       queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema));
                                        var primarySurveyCount = (long)da.GetCount(sqlPrimaryCntQuery);

                                        // The Details element gathers BreakDown children, each
                                        // with n as the keyword and c as its count. The first
                                        // child is for the primary keyword and one more follows
                                        // for each additional keyword.
                                        XElement detailsElement = new XElement("Details");
                                        XElement breakdownElement = new XElement("BreakDown");
                                        detailsElement.Add(breakdownElement);
                                        if (smsTemplate is not null)
                                        {
                                            breakdownElement.SetAttributeValue("n", smsTemplate.PrimaryKeyword ?? string.Empty);
                                        }
                                        breakdownElement.SetAttributeValue("c", primarySurveyCount);

                                        // The same detailsElement is passed to every later
                                        // UpdateResults call. Each call after a keyword therefore
                                        // sees the breakdown accumulated up to that point.
                                        UpdateResults(channel, dataContext, channelExecution, "Survey Response", (long)primarySurveyCount, false, false, detailsElement);

                                        if (smsTemplate != null)
                                        {
                                            foreach (var additionalKeyword in smsTemplate.AdditionalKeywords)
                                            {
                                                // The keyword count adds a filter on EventName equal
                                                // to the keyword, with single quotes doubled inside
                                                // the literal.
                                                var sqlSecondaryCntQuery = "SELECT COUNT(*) FROM {4}.{0} WHERE {2} = 'SurveyResponse' AND {5} = '{6}' AND {3} = {1}";
                                                sqlSecondaryCntQuery = string.Format(sqlSecondaryCntQuery,
                                                   queryGenerator.GetDatabaseObjectIndentifier(channelExecution.ResultsTableName + "_States"),
                                                   channelExecution.ChannelExecutionID.ToString(),
                                                   queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState"),
                                                   queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                                                   queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema),
                                                   queryGenerator.GetDatabaseObjectIndentifier("EventName"),
                                                   additionalKeyword.Keyword.Replace("'", "''"));

                                                var secondarySurveyCount = (long)da.GetCount(sqlSecondaryCntQuery);

                                                breakdownElement = new XElement("BreakDown");
                                                detailsElement.Add(breakdownElement);

                                                breakdownElement.SetAttributeValue("n", additionalKeyword.Keyword);
                                                breakdownElement.SetAttributeValue("c", secondarySurveyCount);

                                                UpdateResults(channel, dataContext, channelExecution, "Survey Response", secondarySurveyCount, false, false, detailsElement);
                                            }
                                        }

                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // delete any tracking time then get the ready to use Twilio_MessageIDs ready to compare
                    if (trackedIDs.Count > 0)
                    {
                        // One DELETE is built per final-status send, so those IDs are not polled
                        // again. Queued and Sent sends stay in the table for the next run. These
                        // statements run in either storage mode.
                        var deleteStateMachineArray = new List<string>();
                        foreach (var processedID in trackedIDs)
                        {
                            var deleteStateMachineKey = $"DELETE FROM {databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(databaseObjects.QueryGenerator.WriteSchema)}.{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("Twilio_MessageIDs")} WHERE {databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("MessageID")} = '{processedID.Replace("'", "''")}'";
                            deleteStateMachineArray.Add(deleteStateMachineKey);
                        }
                        databaseObjects.DatabaseAccess.Execute(deleteStateMachineArray);
                        deleteStateMachineArray.Clear();
                    }

                    if (invalidSend.Count > 0)
                    {
                        var deleteStateMachineArray = new List<string>();
                        foreach (var invalidArray in invalidSend)
                        {
                            // Each pair was built with two entries. A null contact ID interpolates
                            // as an empty string, so the delete then matches rows whose
                            // RPContactID is an empty literal.
                            if (invalidArray.Length == 2)
                            {
                                var deleteStateMachineKey = $"DELETE FROM {databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(databaseObjects.QueryGenerator.WriteSchema)}.{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("Twilio_MessageIDs")} WHERE {databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("MessageID")} = '{invalidArray[0]?.Replace("'", "''")}' AND {databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("RPContactID")} = '{invalidArray[1]?.Replace("'", "''")}'";
                                deleteStateMachineArray.Add(deleteStateMachineKey);
                            }
                        }
                        databaseObjects.DatabaseAccess.Execute(deleteStateMachineArray);
                        deleteStateMachineArray.Clear();
                    }

                    // save the current time to element for next time
                    if (elemDetails.Attribute("lastSynchOE") == null)
                    {
                        // Written in round-trip "o" format after every execution, so the value
                        // left after the loop is the last execution's. This method does not read
                        // it back.
                        elemDetails.SetAttributeValue("lastSynchOE", stateMachineImportDataTime.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSynchOE")!.Value = stateMachineImportDataTime.ToString("o");
                    }

                    if (elemDetails.Attribute("lastSurveySyncOE") == null)
                    {
                        // Every execution writes the same start time captured before the loop. The
                        // next run reads it back as its reply look-back.
                        elemDetails.SetAttributeValue("lastSurveySyncOE", apiReceivedSmsStartDate.ToString("o"));
                    }
                    else
                    {
                        elemDetails.Attribute("lastSurveySyncOE")!.Value = apiReceivedSmsStartDate.ToString("o");
                    }
                }


                // do some housekeeping after a completed activity
                if (!databaseObjects.IsDocumentDatabaseMode)
                {
                    // Runs the cleanup statements held in tidyUp against the shared connection. It
                    // is skipped in document mode, where no relational tidy-up queries are
                    // produced.
                    TidyUp(tidyUp, da, conn);
                }

                // Resets the Twilio library's static default client. The API calls above used
                // explicit client instances, which are not affected.
                TwilioClient.Invalidate();
                conn.Close();
            }
            catch (Exception maximpex)
            {
                //er update every that was running, then handle the overal exception
                LoggerHelper.HandleException(maximpex, "Business Error");
                try
                {
                    da.Execute(sqlString);
                }
                catch (Exception)
                {
                    // it has already thrown an exception and failed and we are handling the erro in query generation, no point handling an exception in another exception handler is there!
                }
                throw;
            }
            finally
            {
                // Closing an already closed connection is tolerated, so this runs after the Close
                // at the end of the try without harm. Dispose then releases it whether the method
                // succeeded or failed.
                if (conn != null)
                {
                    conn.Close();
                }
                if (conn != null)
                {
                    conn.Dispose();
                }
            }
        }
    }
}
