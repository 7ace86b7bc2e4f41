/*
 * Turns delivery results into Salesforce records and pulls Salesforce job metrics back into
 * channel executions. UploadLeadActivityHistory copies matching Email, SMS and Data Extract
 * activity into a temporary table, joins it to a Salesforce id lookup table, and turns the rows
 * into completed Task rows. Those rows are queued in batches on the taskQueue field, and
 * ProcessSalesforceTaskAction runs on a background task with the taskClient and
 * taskCancellationToken fields set just before it starts. ImportSendLevelReportingData either
 * counts tracking rows for failed executions or reads bulk job metrics per job id. Both methods
 * keep per-execution sync dates in the elementDetails XML, under separate keys.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    internal sealed partial class SalesforceHelper
    {
        /// <summary>
        /// Uploads the activity history of Email, SMS and Data Extract deliveries as tasks.
        /// </summary>
        public void UploadLeadActivityHistory(InteractionWorkflowDataContext dataContext, Client client, DatabaseAdapterObjects databaseObjects,
            string opsConnectionString, List<ChannelExecution> activeFulfillmentActivities, XElement elementDetails, ChannelSalesforce channel)
        {
            // Collects cleanup statements, such as the temp table drops, which the outer finally
            // block runs whether the upload succeeds or fails.
            List<string> queries = new List<string>();
            try
            {
                // The same query generator builds every identifier, date and boolean literal
                // below, so the SQL follows the connected database's dialect.
                var queryGen = databaseObjects.QueryGenerator;

                // This table is only a buffer: each full batch is copied into the queue and the
                // buffer is cleared for reuse.
                using (var dataTable = SalesforceHelper.CreateLeadActivityTable())
                {
                    // Holds one entry per channel execution that produced task rows, with the
                    // latest timestamp seen plus one second.
                    List<LeadActivitySynch> leadActivitySynches = new List<LeadActivitySynch>();
                    // Starts with the temp table CREATE statement, then gets one INSERT per
                    // execution, and all of them run together in a single Execute call.
                    var trackingStatements = new List<string>();

                    // A new queue is made on every call, so batches left over from an earlier run
                    // are never uploaded again.
                    this.taskQueue = new ConcurrentQueue<DataTable>();
                    // The background action has no parameters, so the client it uses must be
                    // stored in this field before the task starts.
                    this.taskClient = client;

                    string salesforceMemberIdColumn;
                    List<string> tempTables;
                    // The out column name is later used as the table name of the Salesforce id
                    // lookup in the final SELECT. The statements returned in tempTables join the
                    // cleanup list.
                    this.BuildSalesforceObjectActivityLookUpTable(channel, databaseObjects, client, out salesforceMemberIdColumn, out tempTables);
                    queries.AddRange(tempTables);
                    var leadActivityTempTable = SalesforceHelper.GetLeadActivityTempTable(databaseObjects);
                    // The CREATE must be the first tracking statement so that every later INSERT
                    // has a table to write into. The matching DROP is added to the cleanup list
                    // instead.
                    databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(trackingStatements, leadActivityTempTable, null, null, true);
                    queryGen.GetQueryStrings_DropTable(queries, queryGen.WriteSchema, leadActivityTempTable.TableName);

                    // This sorts the caller's list in place, in ascending execution id order, so
                    // statements and sync dates are handled in a fixed order.
                    activeFulfillmentActivities.Sort((x, y) => x.ChannelExecutionID.CompareTo(y.ChannelExecutionID));
                    foreach (var sfChannelExecution in activeFulfillmentActivities)
                    {
                        // Finds the dataflow template that belongs to this execution.
                        // SingleOrDefault throws if two templates share the id, and gives null if
                        // none does.
                        var columnCodeName =
                            PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<PelneRex.Resonance.Process.Dataflow.DataflowTemplateDefinitions>(opsConnectionString, false)
                                .Where(a => a.DataflowTemplateID == sfChannelExecution.DataflowTemplateID)
                                .Select(datum => datum.Column)
                                .SingleOrDefault();

                        // An execution whose template has no column gets no INSERT, so its
                        // activity is skipped on this run.
                        if (columnCodeName != null)
                        {
                            var columnName = columnCodeName.ColumnName;
                            //Get last date the activity was sent from the IC task record
                            bool syncDateExists;
                            // Returns the stored task sync date for this execution under the
                            // "jobTaskLastSynch" key. The flag tells whether one was stored.
                            DateTime lastActivitySentDate = GetLastActivityHistorySyncDate(elementDetails, "jobTaskLastSynch", sfChannelExecution.ChannelExecutionID, out syncDateExists);

                            //Get last synch datetime if this is an interactive
                            if (!syncDateExists)
                            {
                                // With no stored date, this scans the details XML of every
                                // execution in the list, not only the current one. If several
                                // executions yield a date, the one latest in the sorted list wins.
                                foreach (var channelExe in activeFulfillmentActivities)
                                {
                                    var details = ContextHelper.ConvertStringtoXML(channelExe.Details);
                                    if (details != null)
                                    {
                                        // Steps are read from last to first. The first step that
                                        // has both attributes and children settles the result for
                                        // that execution.
                                        foreach (var stepNode in Enumerable.Reverse(details.Elements()))
                                        {
                                            //Process Step Node
                                            if (stepNode.HasAttributes && stepNode.HasElements)
                                            {
                                                XElement instanceNode = stepNode.Elements().First();

                                                //Process Instance Node
                                                if (instanceNode.HasAttributes)
                                                {
                                                    // If the step's first instance node has no
                                                    // MachineDate, the search stops for that execution
                                                    // and the date is left as it was.
                                                    if (instanceNode.Attribute("MachineDate") == null)
                                                    {
                                                        break;
                                                    }
                                                    else if (instanceNode.Attribute("MachineDate")?.Value != "0001-01-01 00:00:00")
                                                    {
                                                        // The literal "0001-01-01 00:00:00" is treated as
                                                        // "no date" and ignored. Any other value becomes the
                                                        // lower time bound for the INSERT.
                                                        lastActivitySentDate = DateTime.Parse(instanceNode.Attribute("MachineDate")?.Value);
                                                    }
                                                    // An instance node without attributes does not hit
                                                    // this break, so the scan moves on to the step
                                                    // before it.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Copies rows from results table A that pass three tests: the
                            // timestamp is after the bound, Selected is true, and the delivery
                            // method in the _Details table is Email, SMS or Data Extract. B holds
                            // this execution's rows of the same table. A is joined to B on the
                            // template column, so A rows from other executions sharing that value
                            // are also copied, but they are tagged with B's execution id and
                            // RPContactID. DeliveryMethod is stored under the Subject alias.
                            var statement =
                                "INSERT INTO {10}.{12} " +
                                "SELECT A.{4}, A.{5}, A.{6}, B.{7}, C.{16} {13}, B.{8}, B.{14} FROM {10}.{1} A " +
                                    "INNER JOIN {10}.{15} C ON C.{8} = A.{8}" +
                                ", " +
                                    "(SELECT {0}, {7}, {14}, {8} FROM {10}.{1} WHERE {8} = {2}) B " +
                                    "WHERE A.{0} = B.{0} AND A.{6} > '{3}' AND A.{9} = {11} AND C.{16} in ('Email','SMS','Data Extract')";
                            //Table Names
                            var builtStatement = string.Format(statement,
                                queryGen.GetDatabaseObjectIndentifier(columnName),
                                queryGen.GetDatabaseObjectIndentifier(sfChannelExecution.ResultsTableName),
                                sfChannelExecution.ChannelExecutionID.ToString(),
                                queryGen.GetFormattedDateTime(lastActivitySentDate),
                                queryGen.GetDatabaseObjectIndentifier("OfferName"),
                                queryGen.GetDatabaseObjectIndentifier("OfferChannelSubName"),
                                queryGen.GetDatabaseObjectIndentifier("Timestamp"),
                                queryGen.GetDatabaseObjectIndentifier("AddressKey"),
                                queryGen.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                                queryGen.GetDatabaseObjectIndentifier("Selected"),
                                queryGen.GetDatabaseObjectIndentifier(queryGen.WriteSchema),
                                queryGen.GetBoolConstantValue(true),
                                queryGen.GetDatabaseObjectIndentifier(leadActivityTempTable.TableName),
                                queryGen.GetDatabaseObjectIndentifier("Subject"),
                                queryGen.GetDatabaseObjectIndentifier("RPContactID"),
                                queryGen.GetDatabaseObjectIndentifier(sfChannelExecution.ResultsTableName + "_Details"),
                                queryGen.GetDatabaseObjectIndentifier("DeliveryMethod"));

                            // Only queued here. Nothing runs until every execution has its
                            // statement.
                            trackingStatements.Add(builtStatement);
                        }
                    }

                    // Runs the CREATE and all INSERTs in one call.
                    databaseObjects.DatabaseAccess.Execute(trackingStatements);

                    // The comma join with the WHERE clause acts as an inner join. Temp rows whose
                    // RPContactID has no RPContactId__c match in the lookup table are dropped, and
                    // each match adds that record's Salesforce Id.
                    var selectStatement = "SELECT A.{0}, A.{1}, A.{2}, A.{3}, A.{4}, A.{5}, B.{8} FROM {6}.{7} A, (SELECT {8}, {9} FROM {6}.{10}) B WHERE B.{9} = A.{11}";
                    var selectObject = string.Format(selectStatement,
                        queryGen.GetDatabaseObjectIndentifier("OfferName"),
                        queryGen.GetDatabaseObjectIndentifier("OfferChannelSubName"),
                        queryGen.GetDatabaseObjectIndentifier("Timestamp"),
                        queryGen.GetDatabaseObjectIndentifier("AddressKey"),
                        queryGen.GetDatabaseObjectIndentifier("Subject"),
                        queryGen.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                        queryGen.GetDatabaseObjectIndentifier(queryGen.WriteSchema),
                        queryGen.GetDatabaseObjectIndentifier(leadActivityTempTable.TableName),
                        queryGen.GetDatabaseObjectIndentifier("Id"),
                        queryGen.GetDatabaseObjectIndentifier("RPContactId__c"),
                        queryGen.GetDatabaseObjectIndentifier(salesforceMemberIdColumn),
                        queryGen.GetDatabaseObjectIndentifier("RPContactID"));

                    //Open a datareader that we can read from as much as possible which saves having to read all results into memory before processing them)
                    var salesforcieObject = (SalesforceObjectEnum)channel.SalesForceObjectID;
                    // The reader and the captured exception are declared outside the try so the
                    // finally block can close the reader before any error is rethrown.
                    IDataReader reader = null;
                    Exception ex = null;

                    try
                    {
                        // Rows are streamed from the reader rather than loaded into one table, so
                        // memory holds at most one batch plus the queued copies.
                        reader = databaseObjects.DatabaseAccess.OpenDataReader(new DatabaseReaderArguments(selectObject, databaseObjects.DatabaseAccess.GetConnection()));

                        while (reader.Read())
                        {
                            // int.Parse throws on a null or non-numeric id. Ids of zero or less
                            // make no Task row.
                            var sfChannelExecutionId = int.Parse(reader["ChannelExecutionID"].ToString());
                            if (sfChannelExecutionId > 0)
                            {
                                //Add record
                                DataRow dataRowNew = dataTable.NewRow();
                                // The timestamp goes through a string, so it is parsed with the
                                // current culture's date format.
                                DateTime timestamp = DateTime.Parse(reader["Timestamp"].ToString());
                                string subject = reader["Subject"].ToString();
                                // Example: offer "Spring" on channel "Email A" gives "Spring via
                                // Channel Email A on " followed by the timestamp.
                                string description = $"{reader["OfferName"]} via Channel {reader["OfferChannelSubName"]} on {timestamp}";

                                // For the Account object the Salesforce Id goes to WhatId. For any
                                // other object it goes to WhoId. The unused field is set to an
                                // empty string.
                                if (salesforcieObject == SalesforceObjectEnum.Account)
                                {
                                    dataRowNew["WhoId"] = string.Empty;
                                    dataRowNew["WhatId"] = reader["Id"];
                                }
                                else
                                {
                                    dataRowNew["WhoId"] = reader["Id"];
                                    dataRowNew["WhatId"] = string.Empty;
                                }
                                dataRowNew["Status"] = "Completed";
                                dataRowNew["Priority"] = "Normal";
                                dataRowNew["Subject"] = subject;
                                dataRowNew["Description"] = description;
                                dataTable.Rows.Add(dataRowNew);

                                //Update sync time for instanceID or add it
                                var synch = leadActivitySynches.SingleOrDefault(a => a.SalesForceChannelExecutionID == sfChannelExecutionId);
                                if (synch != null)
                                {
                                    if (synch.LastTaskSynch < timestamp)
                                    {
                                        //Add 1 second to the last synch time, this is to ensure the processing excludes the last task history from the search
                                        synch.LastTaskSynch = timestamp.AddSeconds(1);
                                    }
                                }
                                else
                                {
                                    leadActivitySynches.Add(new LeadActivitySynch()
                                    {
                                        SalesForceChannelExecutionID = sfChannelExecutionId,
                                        //Add 1 second to the last synch time, this is to ensure the processing excludes the last task history from the search
                                        LastTaskSynch = timestamp.AddSeconds(1)
                                    });
                                }

                                // At 8000 rows, a copy is queued and the buffer is emptied. The
                                // queue owns independent copies, so clearing the buffer cannot
                                // affect them.
                                if (dataTable.Rows.Count >= 8000)
                                {
                                    this.taskQueue.Enqueue(dataTable.Copy());
                                    dataTable.Clear();
                                }
                            }
                        }

                        // Queues the last partial batch. When no rows were read, nothing is
                        // queued.
                        if (dataTable.Rows.Count > 0)
                        {
                            this.taskQueue.Enqueue(dataTable.Copy());
                            dataTable.Clear();
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception is held back so the reader is closed first, then thrown
                        // after the finally block.
                        ex = e;
                    }
                    finally
                    {
                        try
                        {
                            if (reader != null)
                            {
                                reader.Close();
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure to close the reader is only traced. It neither hides nor
                            // replaces the captured exception.
                            PluginLoggerHelper.TraceVerboseInformation(channel, typeof(ChannelSalesforce).FullName + Environment.NewLine + e);
                        }
                    }
                    if (ex != null)
                    {
                        throw ex;
                    }

                    // When no batch was queued, nothing is uploaded and no sync date is changed.
                    if (this.taskQueue.Count > 0)
                    {
                        // Start of the 60-minute limit, measured in local clock time.
                        var _startTime = DateTime.Now;

                        using (CancellationTokenSource _tokenSource = new CancellationTokenSource())
                        {
                            try
                            {
                                // StartNew's token only stops a task that has not started yet.
                                // Once the action is running, cancelling has an effect only where
                                // it checks this field.
                                this.taskCancellationToken = _tokenSource.Token;
                                Task _processSalesforceTask = Task.Factory.StartNew(this.ProcessSalesforceTaskAction, this.taskCancellationToken);

                                var tasks = new[] { _processSalesforceTask };
                                // Polls every 100 ms. Once more than 60 minutes have passed,
                                // Cancel is called again on each poll until the task ends.
                                while (!System.Threading.Tasks.Task.WhenAll(tasks).IsCompleted)
                                {
                                    if ((DateTime.Now - _startTime).TotalMinutes > 60)
                                    {
                                        _tokenSource.Cancel();
                                    }

                                    Thread.Sleep(100);
                                }

                                // A failed upload is rethrown here, and batches still queued after the
                                // time limit stop the method too, so no sync date moves past unsent rows.
                                _processSalesforceTask.Wait();
                                // Batches left in the queue mean the upload did not finish, so
                                // this throws instead of saving sync dates.
                                if (!this.taskQueue.IsEmpty)
                                {
                                    // This exception is not an AggregateException, so it skips the
                                    // handler below and goes straight to the outer catch.
                                    throw new OperationCanceledException(this.taskCancellationToken);
                                }
                            }
                            catch (AggregateException ae)
                            {
                                // A failure from the upload task arrives wrapped by Wait. It is
                                // logged here, flattened, rethrown, and then logged again by the
                                // outer catch.
                                LoggerHelper.HandleException(ae, "Business Error");
                                throw ae.Flatten();
                            }
                        }

                        dataTable.Clear();
                        trackingStatements.Clear();

                        // Sync dates are saved only after the upload task has sent every batch, and
                        // they are written in ascending execution order.
                        if (leadActivitySynches.Any())
                        {
                            leadActivitySynches.Sort((x, y) => x.SalesForceChannelExecutionID.CompareTo(y.SalesForceChannelExecutionID));
                            foreach (var leadActivitySynch in leadActivitySynches)
                            {
                                // Stores each execution's timestamp-plus-one-second under
                                // "jobTaskLastSynch", so the next run's INSERT only picks up later
                                // activity.
                                SetLastSyncDate(elementDetails, "jobTaskLastSynch", leadActivitySynch.SalesForceChannelExecutionID, leadActivitySynch.LastTaskSynch);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the error and rethrows with the original stack. The finally block below
                // still drops the temp tables.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
            finally
            {
                // Runs even after a failure, so the temp tables made on this call do not outlive
                // it.
                if (queries.Any())
                {
                    databaseObjects.DatabaseAccess.Execute(queries);
                }
            }
        }

        /// <summary>
        /// Import Send Level Reporting.
        /// </summary>
        public void ImportSendLevelReportingData(InteractionWorkflowDataContext dataContext, ChannelSalesforce channel, Client client, DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities, XElement elementDetails)
        {
            // Every error from the loop is logged once in the outer catch and then rethrown to the
            // caller.
            try
            {
                // One list is reused for all executions and is cleared before each non-failed
                // execution gathers its jobs.
                List<SalesforceRetrieveJob> salesforceJobInfo = new List<SalesforceRetrieveJob>();

                foreach (ChannelExecution sfChannelExecution in activeFulfillmentActivities)
                {
                    // Compares the status string with the enum name. An execution that failed to
                    // send has no job ids, so its counts come from the tracking table.
                    if (sfChannelExecution.ExecutionStatus == ChannelExecutionStatus.FailedToSend.ToString())
                    {
                        //We have to manually process the resultset to summarize it
                        var trackingTable = GetTrackingTable(databaseObjects);
                        var memberIDAttribute = new AttributeColumn(trackingTable.GetColumn("MemberID"));
                        var channelExecutionIdAttribute = new AttributeColumn(trackingTable.GetColumn("ChannelExecutionID"));
                        var dateSentAttribute = new AttributeColumn(trackingTable.GetColumn("DateSent"));
                        // The sample is resolved at MemberID level, and only MemberID is returned.
                        var returnAttributeGroup = new AttributeGroup(trackingTable.GetAsDefaultResolutionLevel("MemberID"));
                        returnAttributeGroup.Add(memberIDAttribute);
                        // Filters tracking rows to this execution with a DateSent later than 30
                        // days before the current local time.
                        var queryFilter = new SelectionRule(String.Empty, returnAttributeGroup.ResolutionLevel);
                        var outerCriteriaList = new CriteriaList(String.Empty, trackingTable);
                        queryFilter.AddCriteria(outerCriteriaList);
                        outerCriteriaList.Add(new CriterionAttributeComparison(channelExecutionIdAttribute,
                            new AttributeConstant(sfChannelExecution.ChannelExecutionID, ColumnDataType.Integer)));
                        outerCriteriaList.Add(new CriterionAttributeComparison(dateSentAttribute,
                            new AttributeConstant(DateTime.Now.AddDays(-30), ColumnDataType.DateTime), CriterionOperator.GreaterThan));

                        //Build the sample with the design
                        DataSamplerSelect dataSampler = new DataSamplerSelect(returnAttributeGroup);
                        // No deduplication, so every matching tracking row comes back and is
                        // counted.
                        dataSampler.DeduplicationRule = eDeduplicationRule.NoDeduplication;

                        //Add the filters and sort operations
                        dataSampler.Filters.Add(queryFilter);

                        //Get the sample queries to summarize the result set
                        var sampleQuery = databaseObjects.QueryGenerator.GetDataSampleQueries(dataSampler);
                        // Each returned row is counted as one processed member.
                        var sumOfTotalProcessed = databaseObjects.DatabaseAccess.GetDatatable(sampleQuery);
                        long processed = 0;
                        foreach (DataRow row in sumOfTotalProcessed.Rows)
                        {
                            // Rows with a null MemberID are not counted. Example: 5 rows with one
                            // null MemberID gives processed = 4.
                            if (row["MemberID"] != DBNull.Value && row["MemberID"] != null)
                            {
                                processed++;
                            }
                        }

                        // The same count is written as both Processed and Uploaded, with zero
                        // invalid leads and zero errors. This branch passes false for the first
                        // flag, while the job branch passes true.
                        this.UpdateMetricResults(channel, dataContext, sfChannelExecution, "Processed", processed, false, false);
                        this.UpdateMetricResults(channel, dataContext, sfChannelExecution, "Uploaded", processed, false, false);
                        this.UpdateMetricResults(channel, dataContext, sfChannelExecution, "Invalid Leads", 0, false, false);
                        this.UpdateMetricResults(channel, dataContext, sfChannelExecution, "Total Errors", 0, false, false);
                    }
                    else
                    {
                        salesforceJobInfo.Clear();

                        //Get last synch datetime
                        bool syncDateExists;
                        // Uses the "jobLastSynch" key, which is separate from the task upload key,
                        // so the two sync processes never move each other's dates.
                        DateTime lastSynch = GetLastSyncDate(elementDetails, "jobLastSynch", sfChannelExecution.ChannelExecutionID, out syncDateExists);

                        //Returns list of Salesforce job ids
                        if (syncDateExists)
                        {
                            var details = ContextHelper.ConvertStringtoXML(sfChannelExecution.Details);
                            if (details != null)
                            {
                                // Collects jobs from every attributed child of every attributed
                                // step that carries both JobId and JobDateCreated. Creation dates
                                // are converted to UTC, and only jobs created after the stored
                                // sync date are kept.
                                salesforceJobInfo.AddRange(from stepNode in details.Elements().Reverse()
                                                           where stepNode.HasAttributes
                                                           from instanceNode in stepNode.Elements()
                                                           where instanceNode.HasAttributes && instanceNode.Attribute("JobId") != null && instanceNode.Attribute("JobDateCreated") != null //NOSONAR
                                                           let jobDateCompleted = DateTime.Parse(instanceNode.Attribute("JobDateCreated")?.Value).ToUniversalTime()
                                                           where jobDateCompleted > lastSynch
                                                           select new SalesforceRetrieveJob
                                                           {
                                                               JobID = instanceNode.Attribute("JobId")?.Value,
                                                               LastJobDateCreated = jobDateCompleted
                                                           });
                            }
                        }
                        else
                        {
                            // With no stored date, the same search keeps every job, however old.
                            var details = ContextHelper.ConvertStringtoXML(sfChannelExecution.Details);
                            if (details != null)
                            {
                                salesforceJobInfo.AddRange(from stepNode in details.Elements().Reverse()
                                                           where stepNode.HasAttributes
                                                           from instanceNode in stepNode.Elements()
                                                           where instanceNode.HasAttributes && instanceNode.Attribute("JobId") != null && instanceNode.Attribute("JobDateCreated") != null //NOSONAR
                                                           select new SalesforceRetrieveJob
                                                           {
                                                               JobID = instanceNode.Attribute("JobId")?.Value,
                                                               LastJobDateCreated = DateTime.Parse(instanceNode.Attribute("JobDateCreated")?.Value).ToUniversalTime()
                                                           });
                            }
                        }

                        //Update metrics
                        if (salesforceJobInfo.Count > 0)
                        {
                            // Each job is fetched and recorded on its own, so a failed job does
                            // not stop the ones after it.
                            foreach (SalesforceRetrieveJob jobInfo in salesforceJobInfo)
                            {
                                try
                                {
                                    // The results are not returned. They are read back from
                                    // client.JobResults after the call.
                                    client.GetMetricResults(jobInfo.JobID);

                                    JobInfo metrics = client.JobResults.Job;

                                    //Get the metrics as long datatypes, fix for times when we deliver such large volumes that SF sends data in unsigned longs which overrun the int capacity
                                    long numberRecordsProcessed = metrics.NumberRecordsProcessed;
                                    long numberRecordsFailed = metrics.NumberRecordsFailed;
                                    // Successful uploads are processed minus failed. Example: 1000
                                    // processed and 25 failed gives Uploaded 975, with Invalid
                                    // Leads and Total Errors both 25.
                                    long recordsSuccessfull = (numberRecordsProcessed - numberRecordsFailed);
                                    long totalErrors = numberRecordsFailed;
                                    DateTime lastJobDateCreated = jobInfo.LastJobDateCreated;

                                    this.UpdateMetricResults(channel, dataContext, sfChannelExecution, "Processed", numberRecordsProcessed, true, false);
                                    this.UpdateMetricResults(channel, dataContext, sfChannelExecution, "Invalid Leads", numberRecordsFailed, true, false);
                                    this.UpdateMetricResults(channel, dataContext, sfChannelExecution, "Uploaded", recordsSuccessfull, true, false);
                                    this.UpdateMetricResults(channel, dataContext, sfChannelExecution, "Total Errors", totalErrors, true, false);

                                    // The sync date is stored after each job's metrics are
                                    // written. A job that throws leaves the date unchanged.
                                    SetLastSyncDate(elementDetails, "jobLastSynch", sfChannelExecution.ChannelExecutionID, lastJobDateCreated);
                                }
                                catch (SalesforcePelneRexException e)
                                {
                                    // Errors mentioning "Invalid job id" are dropped without
                                    // logging, while other Salesforce errors are logged. Either
                                    // way the loop goes on. Exceptions of other types go to the
                                    // outer catch.
                                    if (!e.Message.Contains("Invalid job id"))
                                    {
                                        LoggerHelper.HandleException(e, "Business Error");
                                    }
                                }
                            }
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
        /// Makes its own client and authenticates it. The Salesforce lead status list is fetched
        /// only if authentication returns "ok" (any letter case) and the login name, encrypted
        /// password and security token are all non-empty. In every other case an empty list is
        /// returned.
        /// </summary>
        public List<SalesforceLeadStatusMapping> GetChannelSpecificLeadStatus(ChannelSalesforce channel)
        {
            var salesforceLeadStatusMappings = new List<SalesforceLeadStatusMapping>();

            try
            {
                var client = new Client(channel);
                var authenticationResult = client.Authenticate();

                if ("ok".Equals(authenticationResult, StringComparison.InvariantCultureIgnoreCase) &&
                    !string.IsNullOrEmpty(channel.LoginName) && !string.IsNullOrEmpty(channel.LoginPassword.EncryptedPassword) && !string.IsNullOrEmpty(channel.SecurityToken))
                {
                    salesforceLeadStatusMappings = client.GetSalesForceLeadStatusList();
                }
            }
            catch (Exception ex)
            {
                // Errors here, including authentication failures, are logged and swallowed. The
                // caller gets an empty list rather than an exception.
                LoggerHelper.HandleException(ex, "Business Error");
            }

            return salesforceLeadStatusMappings;
        }
    }
}
