/*
 * Pulls callback-service messages off a queue, turns each one into typed records for its channel,
 * and writes those records either into document collections or into SQL tables through a temp
 * table and a bulk insert. PerformTask first builds one import definition per callback-capable
 * channel label, and it starts the base queue processing only if at least one definition exists.
 * ReadJsonMessage and ReadMessage pass message text to EnqueueCallbackServiceRecords, which fills
 * a shared concurrent queue. A task started by RunMessageProcessingTasks drains that queue in
 * ImportCallbackServiceData, batching SQL rows per record type and flushing at 10,000 rows and
 * once more when the loop ends. IsSleepQueueReadingSleepRequired reports back-pressure when the
 * in-memory backlog passes 25,000 packages.
 */
namespace PelneRex.Resonance.Process.Interactions.Channels
{
    using System.Linq;
    using Newtonsoft.Json.Linq;

    public class CallbackServiceTaskProcessor : Resonance.Tasks.TaskMultiWorkerQueueReaderBase
    {
        /// <summary>
        /// Producer/consumer hand-off between the message readers, which enqueue, and the import
        /// task, which dequeues. PerformTask replaces it with a new empty queue each time it runs.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentQueue<CallbackServicePackage> _callbackServicePackages;
        /// <summary>
        /// Set once per PerformTask run and only read afterwards. While it is still null,
        /// EnqueueCallbackServiceRecords drops incoming messages.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<CallbackServiceImportDefinition> _channelsImportDefinitions;
        /// <summary>
        /// Start of the current 60-second backlog-check window. It stays null until the first call
        /// to IsSleepQueueReadingSleepRequired.
        /// </summary>
        private System.Nullable<System.DateTime> _lastQueueSizeCheck;
        /// <summary>
        /// Lazily built cache behind InitializationConfigSettingsNames.
        /// </summary>
        private System.Collections.Generic.List<string> _initializationConfigSettingsNames;

        protected override string QueueConfigurationName => "CallbackServiceQueuePath";

        protected override string QueueType => "Callback service processing";

        protected override string NumReaderThreadsConfigName => "CallbackServiceProcessorNumReaders";

        /// <summary>
        /// Reports that this reader accepts JSON messages, which ReadJsonMessage handles alongside
        /// the XML path in ReadMessage.
        /// </summary>
        protected override bool SupportsJsonRead => true;

        /// <summary>
        /// Callback messages are read from the connector flagged for the callback service (the web
        /// queue connector when none is flagged).
        /// </summary>
        protected override PelneRex.Shared.Queues.IQueueConnector GetQueueConnector(PelneRex.Shared.Queues.QueueConnectors queues)
        {
            // A null connector collection yields a null connector rather than an exception.
            return queues?.GetCallBackServiceConnector();
        }

        protected override System.Collections.Generic.List<string> InitializationConfigSettingsNames
        {
            get
            {
                // The list is built on first read and cached, so every later read returns the same
                // instance.
                if (_initializationConfigSettingsNames == null)
                {
                    var settingsNames = new System.Collections.Generic.List<System.String>();
                    settingsNames.Add("CallbackServiceProcessorNumReaders");
                    _initializationConfigSettingsNames = settingsNames;
                }
                return _initializationConfigSettingsNames;
            }
        }

        protected override void ReadJsonMessage(string jsonMessage, Resonance.Tasks.QueueReadingArguments queueArguments)
        {
            try
            {
                // The raw JSON text goes straight to the enqueue step. Failures are logged and
                // then rethrown, so the caller still sees them.
                this.EnqueueCallbackServiceRecords(jsonMessage);
            }
            catch (System.Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }

        protected override void ReadMessage(System.Xml.Linq.XElement elemDetails, Resonance.Tasks.QueueReadingArguments queueArguments)
        {
            try
            {
                // The element is serialized to text and follows the same path as JSON messages.
                // Enqueue parses that text as JSON, and text that fails to parse is logged and
                // dropped there rather than thrown.
                this.EnqueueCallbackServiceRecords(elemDetails.ToString());
            }
            catch (System.Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Returns true only when a check made more than 60 seconds after the window opened finds
        /// more than 25,000 queued packages. In that case the window is not reset, so every later
        /// call keeps returning true until the count falls to 25,000 or below. For example, with
        /// 30,000 packages queued 61 s after the last reset, the method returns true; once the
        /// count drops to 20,000, the next call resets the window and returns false. Any error also
        /// yields false.
        /// </summary>
        protected override bool IsSleepQueueReadingSleepRequired()
        {
            try
            {
                // The count is logged as 0 before PerformTask has created the queue.
                PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}] [{1}] [{2}] Concurrent Queue Message Count:- {3}, Last Queue Checked:- {4}", this._databaseObjects.ClientID, this.QueueType, "IsSleepQueueReadingSleepRequired", this._callbackServicePackages?.Count ?? 0, this._lastQueueSizeCheck), System.Diagnostics.TraceEventType.Information);
                if (this._lastQueueSizeCheck.HasValue == false)
                {
                    // On the first call the method only opens the window and never asks for a
                    // pause.
                    this._lastQueueSizeCheck = new System.Nullable<System.DateTime>(System.DateTime.Now);
                }
                else if (System.DateTime.Now.Subtract(this._lastQueueSizeCheck.Value).TotalSeconds > 60)
                {
                    // With a null queue the lifted comparison is false, and exactly 25,000
                    // packages does not trigger a pause either.
                    if (this._callbackServicePackages?.Count > 25000)
                    {
                        return true;
                    }
                    this._lastQueueSizeCheck = new System.Nullable<System.DateTime>(System.DateTime.Now);
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Prepares the shared queue and the per-channel import definitions, then hands control to
        /// the base processing. Any failure is logged and rethrown.
        /// </summary>
        public override void PerformTask(System.Nullable<System.Guid> clientID, PelneRex.Shared.DataModels.Cluster.Task task, PelneRex.Shared.ClientAccess.ConnectionStrings connectionStrings, PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                this._callbackServicePackages = new System.Collections.Concurrent.ConcurrentQueue<CallbackServicePackage>();
                // Channel settings are loaded from the operation database on every run.
                var channels = PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<Channels>(connectionStrings.OperationDatabase, false);
                var channelsImportDefinitions = new System.Collections.Generic.List<CallbackServiceImportDefinition>();
                foreach (var channel in channels)
                {
                    if (channel.IsCallbackServiceSupported)
                    {
                        // The first channel that configures successfully for a label wins, and
                        // later channels with the same label are skipped. If an earlier attempt
                        // for a label failed, a later channel with that label is still tried.
                        var importDefinition = channelsImportDefinitions.Where(c => c.ChannelInstance.ChannelLabel == channel.ChannelLabel).FirstOrDefault();
                        // TryConfigureCallbackService can report true while leaving the definition
                        // null, so the null check keeps such channels out of the list.
                        if (importDefinition == null && TryConfigureCallbackService(databaseObjects, channel, out importDefinition) && importDefinition != null)
                        {
                            channelsImportDefinitions.Add(importDefinition);
                        }
                    }
                }
                this._channelsImportDefinitions = channelsImportDefinitions;
                // With no usable definitions the base processing is never started, so no messages
                // are read for this task.
                if (this._channelsImportDefinitions?.Any() == true)
                {
                    base.PerformTask(clientID, task, connectionStrings, databaseObjects);
                }
            }
            catch (System.Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Each call starts one import task and adds it to the tracked processing tasks.
        /// taskDetails is not used here.
        /// </summary>
        public override void RunMessageProcessingTasks(System.Threading.CancellationToken cancellationToken, System.Xml.Linq.XElement taskDetails)
        {
            try
            {
                this._processingQueues.Add(System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    return this.ImportCallbackServiceData(cancellationToken);
                }));
            }
            catch (System.Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }

        [System.ComponentModel.Localizable(false)]
        private PelneRex.Resonance.Tasks.QueueProcessingResult ImportCallbackServiceData(System.Threading.CancellationToken cancellationToken)
        {
            // Counts processed items and errors. Exceptions end the whole loop and are returned in
            // this result instead of being thrown.
            var queueProcessingResult = new Resonance.Tasks.QueueProcessingResult {Name = "ImportCallbackServiceData"};
            // Receives the drop-temp-table queries from the most recent flush. Because it is an
            // out argument, it is already filled when a later step of the flush fails, so the
            // catch block can still drop the temp table.
            System.Collections.Generic.List<string> tidyQueries = null;
            try
            {
                // Keyed by record type full name, not by channel, so the first channel that
                // delivers a given type fixes that type's SQL destination for the rest of the run.
                // Rows accumulate here across many packages until a flush.
                var callbackServiceDestinationTablesInstances = new System.Collections.Generic.Dictionary<string, CallbackServiceDestinationTableInstance>();
                // Read only for the log line below.
                var numberOfQueueReaders = this.GetConfigValue<int>(this.NumReaderThreadsConfigName);
                // After 24 hours, or after cancellation, the loop stops waiting for new work but
                // still drains whatever is queued. For example, a cancel with three packages
                // queued processes those three and then exits.
                var timeToStopInstance = System.DateTime.Now.AddHours(24);
                PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}][{1}][{2}] About To Process Queue Messages, Queue Reader Count:- {3}", this._databaseObjects.ClientID, this.QueueType, "ImportCallbackServiceData", numberOfQueueReaders), System.Diagnostics.TraceEventType.Information);
                while ((cancellationToken.IsCancellationRequested == false && System.DateTime.Now < timeToStopInstance) || this._callbackServicePackages.IsEmpty == false)
                {
                    CallbackServicePackage callbackServicePackage;
                    // When the queue is empty the code falls through to the 500 ms sleep, which is
                    // skipped after cancellation so the loop can exit at once.
                    if (this._callbackServicePackages.TryDequeue(out callbackServicePackage))
                    {
                        // Packages with no records, or whose label has no definition, are dropped
                        // silently.
                        if (callbackServicePackage.CallbackServiceRecords == null || callbackServicePackage.CallbackServiceRecords.Any() == false)
                        {
                            continue;
                        }
                        var channelDefinition = this._channelsImportDefinitions.Where(x => x.ChannelInstance.ChannelLabel == callbackServicePackage.ChannelLabel).FirstOrDefault();
                        if (channelDefinition == null)
                        {
                            continue;
                        }
                        // Records are handled one type at a time, because each type maps to its
                        // own properties and its own destination.
                        foreach (System.Type cbsRecordType in callbackServicePackage.CallbackServiceRecordType)
                        {
                            var properties = cbsRecordType.GetProperties();
                            // Matching is on the exact runtime type, so an instance of a derived
                            // type is not picked up under its base type's entry.
                            var cbsItems = callbackServicePackage?.CallbackServiceRecords?.Where(x => x.GetType() == cbsRecordType) ?? new System.Collections.Generic.List<IChannelCallbackServiceData>();
                            // Document mode writes each package's records for this type straight
                            // away, without the 10,000-row batching used for SQL.
                            if (channelDefinition.IsDocumentDatabaseMode)
                            {
                                var documentElementLists = new System.Collections.Generic.List<PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentElementList>();
                                string collectionName;
                                // With multiple destinations, each record type has its own
                                // collection; otherwise every type goes to the channel's single
                                // collection.
                                if (channelDefinition.ChannelInstance.IsCallbackServiceMultiImportDestinationsSupported)
                                {
                                    collectionName = channelDefinition.GetCollectionName(cbsRecordType);
                                }
                                else
                                {
                                    collectionName = channelDefinition.CollectionName;
                                }
                                foreach (var cbsItem in cbsItems)
                                {
                                    var documentElementList = new PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentElementList();
                                    // EntryDate is stamped on the record object itself before the
                                    // properties are read, so the stored document always carries a
                                    // value.
                                    if (cbsItem.EntryDate == null)
                                    {
                                        cbsItem.EntryDate = System.DateTime.Now;
                                    }
                                    foreach (var prop in properties)
                                    {
                                        // EntryDate is always written, even if it carries the
                                        // ignore attribute, and it bypasses the duplicate-name
                                        // check.
                                        if (prop.Name == "EntryDate")
                                        {
                                            documentElementList.Add(prop.Name, prop.GetValue(cbsItem));
                                            continue;
                                        }
                                        var ignorePropertyAttr = prop.CustomAttributes.Any(x => x.AttributeType == typeof(CallbackServiceDataPropertyIgnoreAttribute));
                                        if (ignorePropertyAttr == false)
                                        {
                                            // Names are compared case-insensitively, so for
                                            // properties named "Status" and "STATUS" only the one
                                            // enumerated first is stored.
                                            var existingProperty = documentElementList.Where(d => System.String.Equals(d.Name, prop.Name, System.StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                            if (existingProperty == null)
                                            {
                                                documentElementList.Add(prop.Name, prop.GetValue(cbsItem));
                                            }
                                        }
                                    }
                                    documentElementLists.Add(documentElementList);
                                    queueProcessingResult.NumberOfItemsProcessed++;
                                }
                                // This runs once per package and record type, even when cbsItems
                                // is empty.
                                channelDefinition.DocumentExecutionContext.InsertIntoCollection(collectionName, documentElementLists);
                                continue;
                            }
                            System.Data.DataTable importDataTable;
                            CallbackServiceDestinationTableInstance existingTableInstance;
                            // A cached instance lets rows from later packages join the same
                            // pending DataTable.
                            if (callbackServiceDestinationTablesInstances.TryGetValue(cbsRecordType.FullName, out existingTableInstance))
                            {
                                importDataTable = existingTableInstance.ImportTable;
                            }
                            else
                            {
                                PelneRex.Resonance.DatabaseObjects.DatabaseTable importDatabaseTable;
                                PelneRex.Resonance.DatabaseObjects.DatabaseTable importTempDatabaseTable;
                                // Multi-destination channels resolve the real table, the temp
                                // table and the in-memory copy per record type; single-destination
                                // channels use the channel's one table.
                                if (channelDefinition.ChannelInstance.IsCallbackServiceMultiImportDestinationsSupported)
                                {
                                    importDatabaseTable = channelDefinition.GetImportDatabaseTable(cbsRecordType);
                                    importTempDatabaseTable = channelDefinition.CreateTempImportDatabaseTable(cbsRecordType);
                                    importDataTable = channelDefinition.CreateImportTableCopy(cbsRecordType);
                                }
                                else
                                {
                                    importDatabaseTable = channelDefinition.ImportDatabaseTable;
                                    importTempDatabaseTable = channelDefinition.CreateTempImportDatabaseTable();
                                    importDataTable = channelDefinition.CreateImportTableCopy();
                                }
                                // If any piece is missing, this type's records in the current
                                // package are skipped and nothing is cached, so the next package
                                // of this type tries again.
                                if (importDatabaseTable == null || importTempDatabaseTable == null || importDataTable == null)
                                {
                                    continue;
                                }
                                callbackServiceDestinationTablesInstances.Add(cbsRecordType.FullName, new CallbackServiceDestinationTableInstance 
                                {
                                    ImportDestinationDatabaseTable = importDatabaseTable, 
                                    ImportDestinationTempDatabaseTable = importTempDatabaseTable, 
                                    ImportTable = importDataTable
                                });
                            }
                            foreach (var cbsItem in cbsItems)
                            {
                                // Properties are mapped to columns by exact name. Properties
                                // without a matching column, or marked ignored, are left out.
                                var dataRow = importDataTable.NewRow();
                                if (cbsItem.EntryDate == null)
                                {
                                    cbsItem.EntryDate = System.DateTime.Now;
                                }
                                foreach (var prop in properties)
                                {
                                    var ignorePropertyAttr = prop.CustomAttributes.Any(x => x.AttributeType == typeof(CallbackServiceDataPropertyIgnoreAttribute));
                                    if (ignorePropertyAttr == false && importDataTable.Columns.Contains(prop.Name))
                                    {
                                        dataRow[prop.Name] = prop.GetValue(cbsItem);
                                    }
                                }
                                importDataTable.Rows.Add(dataRow);
                                queueProcessingResult.NumberOfItemsProcessed++;
                            }
                            // The threshold is checked only after a whole batch of a type has been
                            // added, so one flush can exceed it. For example, 9,990 pending rows
                            // plus a package of 50 flushes 10,040 rows.
                            if (importDataTable.Rows.Count >= 10000)
                            {
                                var importDestinationTableInstance = callbackServiceDestinationTablesInstances[cbsRecordType.FullName];
                                PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}][{1}][{2}] Attempt to bulk import into table '{3}':- {4} ", this._databaseObjects.ClientID, this.QueueType, "ImportCallbackServiceData", importDestinationTableInstance.ImportDestinationTempDatabaseTable.TableName, importDestinationTableInstance.ImportTable.Rows.Count), System.Diagnostics.TraceEventType.Information);
                                // The flush loads the temp table, copies it into the destination,
                                // drops it, and sets tidyQueries to the drop statements.
                                ImportCallbackServiceData(this._databaseObjects, importDestinationTableInstance, out tidyQueries);
                                PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}][{1}][{2}] Import into table '{3}':- Success", this._databaseObjects.ClientID, this.QueueType, "ImportCallbackServiceData", importDestinationTableInstance.ImportDestinationTempDatabaseTable.TableName), System.Diagnostics.TraceEventType.Information);
                                importDestinationTableInstance.ImportTable.Clear();
                            }
                        }
                        // After a successful dequeue the loop goes straight back for more without
                        // sleeping.
                        continue;
                    }
                    if (cancellationToken.IsCancellationRequested == false)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
                // No SQL destination was ever built, as in document mode, so there is nothing left
                // to flush.
                if (callbackServiceDestinationTablesInstances.Any() == false)
                {
                    PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}][{1}] [{2}] Processing Queue Messages:- Completed", this._databaseObjects.ClientID, this.QueueType, "ImportCallbackServiceData"), System.Diagnostics.TraceEventType.Information);
                    return queueProcessingResult;
                }
                // Flushes the batches left below the threshold when the loop ended. Only DataTable
                // contents change here, not the dictionary being enumerated.
                var incompleteBatches = callbackServiceDestinationTablesInstances.Where(destinationTableInstance => destinationTableInstance.Value.ImportTable.Rows.Count > 0);
                foreach (var remainingRecordsEntry in incompleteBatches)
                {
                    PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}][{1}][{2}] Attempt to bulk import remaining records into table '{3}':- {4} ", this._databaseObjects.ClientID, this.QueueType, "ImportCallbackServiceData", remainingRecordsEntry.Value.ImportDestinationTempDatabaseTable.TableName, remainingRecordsEntry.Value.ImportTable.Rows.Count), System.Diagnostics.TraceEventType.Information);
                    ImportCallbackServiceData(this._databaseObjects, remainingRecordsEntry.Value, out tidyQueries);
                    PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}][{1}][{2}] Import into table '{3}':- Success", this._databaseObjects.ClientID, this.QueueType, "ImportCallbackServiceData", remainingRecordsEntry.Value.ImportDestinationTempDatabaseTable.TableName), System.Diagnostics.TraceEventType.Information);
                    remainingRecordsEntry.Value.ImportTable.Clear();
                }
                PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}][{1}] [{2}] Processing Queue Messages:- Completed", this._databaseObjects.ClientID, this.QueueType, "ImportCallbackServiceData"), System.Diagnostics.TraceEventType.Information);
            }
            catch (System.Exception exception)
            {
                // Ends the import for this task. The exception goes into the result, and if a
                // flush had already produced its drop statements, the temp table is removed.
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Exception Policy");
                queueProcessingResult.QueueException = exception;
                queueProcessingResult.ErrorCount++;
                if (tidyQueries != null && tidyQueries.Any())
                {
                    this._databaseObjects.DatabaseAccess.Execute(tidyQueries);
                }
            }
            return queueProcessingResult;
        }

        /// <summary>
        /// Flushes one pending DataTable in order: create the temp table, bulk insert the rows,
        /// copy them into the destination, then drop the temp table. Errors are logged and rethrown
        /// to the import loop.
        /// </summary>
        private static void ImportCallbackServiceData(PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects, CallbackServiceDestinationTableInstance importDestinationTableInstance, out System.Collections.Generic.List<string> tidyQueries)
        {
            try
            {
                // Assigned first so the out argument holds an empty list, not stale drop
                // statements, if table creation fails.
                tidyQueries = new System.Collections.Generic.List<string>();
                var importDestinationDatabaseTable = importDestinationTableInstance.ImportDestinationDatabaseTable;
                var importDestinationTempDatabaseTable = importDestinationTableInstance.ImportDestinationTempDatabaseTable;
                var importTable = importDestinationTableInstance.ImportTable;
                var queries = new System.Collections.Generic.List<string>();
                databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, importDestinationTempDatabaseTable, null, System.String.Empty, true);
                databaseObjects.DatabaseAccess.Execute(queries);
                // Every temp-table column becomes an attribute of the copy, and its name is added
                // to the copied column list.
                var resolutionLevel = new PelneRex.Resonance.DatabaseObjects.ResolutionLevel("importDestinationRL", importDestinationTempDatabaseTable);
                var attributeGroup = new PelneRex.Resonance.Attribute.AttributeGroup(resolutionLevel);
                var attributeNames = new System.Collections.Generic.List<string>();
                foreach (var column in importDestinationTempDatabaseTable.DatabaseColumns)
                {
                    attributeGroup.Add(new PelneRex.Resonance.Attribute.AttributeColumn(column));
                    attributeNames.Add(column.ColumnName);
                }
                System.Collections.Generic.List<string> identifierNames = null;
                System.Collections.Generic.List<PelneRex.Resonance.Attribute.IAttribute> identifierAttributes = null;
                // The primary key is passed as the identifier for the copy only when the temp
                // table declares one; otherwise both identifier arguments stay null.
                if (System.String.IsNullOrEmpty(importDestinationTempDatabaseTable.PrimaryKey) == false)
                {
                    identifierNames = new System.Collections.Generic.List<System.String>();
                    identifierNames.Add(importDestinationTempDatabaseTable.PrimaryKey);
                    identifierAttributes = new System.Collections.Generic.List<PelneRex.Resonance.Attribute.IAttribute>();
                    identifierAttributes.Add(new PelneRex.Resonance.Attribute.AttributeColumn(importDestinationTempDatabaseTable.GetColumn(importDestinationTempDatabaseTable.PrimaryKey)));
                }
                // The create statements already ran, so the list is cleared to avoid running them
                // again with the copy.
                queries.Clear();
                databaseObjects.QueryGenerator.GetQueryStrings_TableInsertFromSource(queries, databaseObjects.QueryGenerator.WriteSchema, importDestinationTempDatabaseTable.TableName, importDestinationDatabaseTable.TableName, attributeGroup, attributeNames, identifierNames, identifierAttributes, null, false, true);
                // The drop statements are ready before the bulk insert, so if the insert or the
                // copy fails, the caller can still drop the temp table.
                tidyQueries = new System.Collections.Generic.List<string>();
                databaseObjects.QueryGenerator.GetQueryStrings_DropTable(tidyQueries, databaseObjects.QueryGenerator.WriteSchema, importDestinationTempDatabaseTable.TableName);
                databaseObjects.DatabaseAccess.PerformBulkInsert(databaseObjects.QueryGenerator.WriteSchema, importDestinationTempDatabaseTable.TableName, importTable);
                importTable.Clear();
                // The drop runs after the copy in the same Execute call, so the temp table is
                // removed only once its rows have been moved.
                queries.AddRange(tidyQueries);
                databaseObjects.DatabaseAccess.Execute(queries);
            }
            catch (System.Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Builds the import definition for one channel. Document mode needs an execution context
        /// plus collection names. SQL mode needs tables that can be created and whose schema can be
        /// read. False means the channel is skipped, and errors are logged and rethrown to
        /// PerformTask.
        /// </summary>
        private static bool TryConfigureCallbackService(PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects, IChannel channel, out CallbackServiceImportDefinition importDefinition)
        {
            try
            {
                importDefinition = null;
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    var documentExecutionContext = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                    // Because && binds tighter than ||, this rejects a missing context, or a
                    // single-destination channel with a blank collection name. Multi-destination
                    // channels are checked for names below instead.
                    if (documentExecutionContext == null || channel.IsCallbackServiceMultiImportDestinationsSupported == false && System.String.IsNullOrWhiteSpace(channel.CallbackServiceDocDbCollectionName))
                    {
                        return false;
                    }
                    if (channel.IsCallbackServiceMultiImportDestinationsSupported)
                    {
                        var importDestinations = channel.CallbackServiceDocDbCollectionNames.Select(docDbCollectionName => 
                        {
                            return new CallbackServiceImportDestination 
                            {
                                CollectionName = docDbCollectionName
                            };
                        }).ToList();
                        // A multi-destination channel that lists no collection names is rejected.
                        if (importDestinations.Any() == false)
                        {
                            return false;
                        }
                        importDefinition = CallbackServiceImportDefinition.Create(channel, importDestinations, documentExecutionContext);
                        return true;
                    }
                    importDefinition = CallbackServiceImportDefinition.Create(channel, channel.CallbackServiceDocDbCollectionName, documentExecutionContext);
                    return true;
                }
                if (channel.IsCallbackServiceMultiImportDestinationsSupported)
                {
                    // A null table list rejects the channel, while an empty list reaches the check
                    // below and is rejected there.
                    var callbackServiceDatabaseTables = channel.GetCallbackServiceDatabaseTables(databaseObjects.QueryGenerator)?.ToList();
                    if (callbackServiceDatabaseTables == null)
                    {
                        return false;
                    }
                    var callbackServiceImportDestinations = new System.Collections.Generic.List<CallbackServiceImportDestination>();
                    // Takes tables from the front one by one until the copy is empty. Tables that
                    // fail preparation are left out, and the rest still count.
                    while (callbackServiceDatabaseTables.Any() == true)
                    {
                        var callbackServiceDatabaseTable = callbackServiceDatabaseTables.First();
                        callbackServiceDatabaseTables.Remove(callbackServiceDatabaseTable);
                        System.Data.DataTable callbackServiceDataTable;
                        if (CreateCallbackServiceImportDestination(databaseObjects, callbackServiceDatabaseTable, out callbackServiceDataTable))
                        {
                            callbackServiceImportDestinations.Add(new CallbackServiceImportDestination 
                            {
                                ImportDatabaseTable = callbackServiceDatabaseTable, 
                                ImportDataTable = callbackServiceDataTable
                            });
                        }
                    }
                    if (callbackServiceImportDestinations.Any() == false)
                    {
                        return false;
                    }
                    importDefinition = CallbackServiceImportDefinition.Create(channel, callbackServiceImportDestinations);
                    return true;
                }
                // The single-table branch reports success even when preparation fails, leaving the
                // definition null; PerformTask's null check then excludes the channel.
                var callbackServiceDatabaseTable2 = channel.GetCallbackServiceDatabaseTable(databaseObjects.QueryGenerator);
                System.Data.DataTable callbackServiceDataTable2;
                if (CreateCallbackServiceImportDestination(databaseObjects, callbackServiceDatabaseTable2, out callbackServiceDataTable2) == false)
                {
                    return true;
                }
                importDefinition = CallbackServiceImportDefinition.Create(channel, callbackServiceDataTable2, callbackServiceDatabaseTable2);
                return true;
            }
            catch (System.Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Creates the SQL table, then reads its column schema through a sample select to build a
        /// matching empty DataTable with the same column names and .NET types.
        /// </summary>
        private static bool CreateCallbackServiceImportDestination(PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects, PelneRex.Resonance.DatabaseObjects.DatabaseTable callbackServiceDatabaseTable, out System.Data.DataTable callbackServiceDataTable)
        {
            callbackServiceDataTable = null;
            // A null table, or a table without columns, is rejected before any query runs.
            if (callbackServiceDatabaseTable?.DatabaseColumns?.Any() != true)
            {
                return false;
            }
            var queries = new System.Collections.Generic.List<string>();
            // Errors while creating the table are not caught here and propagate to the caller.
            databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, callbackServiceDatabaseTable, null, System.String.Empty, true);
            databaseObjects.DatabaseAccess.Execute(queries);
            var attributeGroup = new PelneRex.Resonance.Attribute.AttributeGroup(new PelneRex.Resonance.DatabaseObjects.ResolutionLevel(callbackServiceDatabaseTable));
            foreach (var column in callbackServiceDatabaseTable.DatabaseColumns)
            {
                attributeGroup.Add(new PelneRex.Resonance.Attribute.AttributeColumn(column));
            }
            // The sample select covers every column, with deduplication off and no-lock applied.
            // Only the reader's schema is used; no rows are read.
            var selectionRule = new PelneRex.Resonance.SelectionRules.SelectionRule(System.String.Empty, attributeGroup.ResolutionLevel);
            var dataSamplerSelect = new PelneRex.Resonance.DataSampler.DataSamplerSelect(attributeGroup) 
            {
                DeduplicationRule = PelneRex.Resonance.DataSampler.eDeduplicationRule.NoDeduplication, 
                ApplyNoLock = true
            };
            dataSamplerSelect.Filters.Add(selectionRule);
            queries = databaseObjects.QueryGenerator.GetDataSampleQueries(dataSamplerSelect);
            System.Data.IDbConnection connection = null;
            System.Collections.Generic.List<string> tidyQueries = null;
            try
            {
                // The connection and tidy-up queries are kept in the outer variables so the finally
                // block can release them even after a failure.
                connection = databaseObjects.DatabaseAccess.GetConnection();
                tidyQueries = databaseObjects.DatabaseAccess.GetTidyUpQueries(queries);
                using (System.Data.IDataReader queryDataReader = databaseObjects.DatabaseAccess.OpenDataReader(new PelneRex.Shared.DatabaseAccess.DatabaseReaderArguments(queries, connection)))
                {
                    var schemaTable = databaseObjects.DatabaseAccess.GetSchemaTable(queryDataReader);
                    callbackServiceDataTable = new System.Data.DataTable(callbackServiceDatabaseTable.TableName);
                    foreach (System.Data.DataRow row in schemaTable.Rows)
                    {
                        var columnName = row["ColumnName"].ToString();
                        var dataType = (System.Type)row["DataType"];
                        callbackServiceDataTable.Columns.Add(columnName, dataType);
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Schema-read errors are logged and swallowed. The method still returns true, and
                // the out DataTable may then be null or only partly built.
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Exception Policy");
            }
            finally
            {
                try
                {
                    // Cleanup failures are ignored, so they never replace the method's outcome.
                    if (connection?.State == System.Data.ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
                catch (System.Exception)
                {
                }
                try
                {
                    if (tidyQueries?.Any() != false)
                    {
                        databaseObjects.DatabaseAccess.Execute(tidyQueries);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            return true;
        }

        /// <summary>
        /// Expects a JSON object with a string ChannelLabel and a Root array, for example
        /// {"ChannelLabel":"X","Root":[...]}. The array is turned into records by the matching
        /// channel and queued as one package. Bad or incomplete input is logged and dropped, not
        /// thrown.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        private void EnqueueCallbackServiceRecords(string source)
        {
            try
            {
                // Messages that arrive before PerformTask has set the definitions are discarded.
                if (this._channelsImportDefinitions == null)
                {
                    PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}][{1}] [{2}] No import definitions found", this._databaseObjects.ClientID, this.QueueType, "EnqueueCallbackServiceRecords"), System.Diagnostics.TraceEventType.Information);
                    return;
                }
                var callbackServiceData = System.String.Empty;
                var channelLabel = System.String.Empty;
                try
                {
                    var sourceObject = Newtonsoft.Json.Linq.JObject.Parse(source);
                    Newtonsoft.Json.Linq.JToken channelLabelToken;
                    if (sourceObject.TryGetValue("ChannelLabel", out channelLabelToken))
                    {
                        channelLabel = channelLabelToken?.Value<System.String>();
                    }
                    // A Root that is not an array, such as an object, leaves the data empty, so
                    // the message is dropped below.
                    if (sourceObject.ContainsKey("Root") == true && sourceObject["Root"] is Newtonsoft.Json.Linq.JArray)
                    {
                        callbackServiceData = sourceObject["Root"].ToString();
                    }
                }
                catch (System.Exception exception)
                {
                    // Unparseable text is logged and dropped, so the reader does not see it as a
                    // failure.
                    PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Exception Policy");
                    return;
                }
                if (System.String.IsNullOrWhiteSpace(channelLabel) || System.String.IsNullOrWhiteSpace(callbackServiceData))
                {
                    PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}][{1}] [{2}] No queue messages found", this._databaseObjects.ClientID, this.QueueType, "EnqueueCallbackServiceRecords"), System.Diagnostics.TraceEventType.Information);
                    return;
                }
                var channelDefinition = this._channelsImportDefinitions.Where(x => x.ChannelInstance.ChannelLabel == channelLabel).FirstOrDefault();
                // An unknown label yields no definition and so no records, and the JSON is logged
                // below.
                var importCallbackServiceData = channelDefinition?.ChannelInstance?.GetCallbackServiceData(callbackServiceData)?.ToList();
                if (importCallbackServiceData?.Any() != true)
                {
                    PelneRex.Shared.LoggerHelper.Log(System.String.Format("[{0}][{1}] [{2}] No records evaluated for JSON:- {3}{4}", this._databaseObjects.ClientID, this.QueueType, "EnqueueCallbackServiceRecords", System.Environment.NewLine, callbackServiceData), System.Diagnostics.TraceEventType.Information);
                    return;
                }
                var cbsPackage = new CallbackServicePackage 
                {
                    ChannelLabel = channelLabel, 
                    CallbackServiceRecords = importCallbackServiceData
                };
                // The import task picks up the package from here, and the concurrent queue lets
                // several readers enqueue at the same time.
                this._callbackServicePackages.Enqueue(cbsPackage);
            }
            catch (System.Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }
    }
}
