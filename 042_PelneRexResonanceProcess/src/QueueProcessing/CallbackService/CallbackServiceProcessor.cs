/*
 * Writes callback service records to their import destinations. Packages arrive either from the
 * internal queue service, which calls HandleDeliverPreAckAsync once per message, or from the
 * ExecuteAsync polling loop, which drains the cache in batches. Both paths run
 * ProcessCallbackServicePackage with the channel's import definition, and both share one
 * dictionary of destination tables keyed by record type. In document mode records go straight into
 * a collection. In relational mode they collect in an in-memory DataTable, which
 * ImportCallbackServiceData bulk inserts into a temporary table, copies into the destination table
 * and then drops.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Tasks;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using System.Data;
using System.Diagnostics;
using System.Reflection;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    internal class CallbackServiceProcessor : MessageProcessorBase<CallbackServiceQueueReader>, IQueueConsumer<CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData>>
    {
        /// <summary>
        /// Keyed by record type FullName and kept for the processor's lifetime, so the import
        /// tables and temporary table definitions built for one package are reused by later ones.
        /// </summary>
        private readonly Dictionary<string, CallbackServiceDestinationTableInstance> _destinationDataTableInstances = [];

        public CallbackServiceProcessor(CallbackServiceQueueReader reader)
            : base(reader)
        {
        }

        public override string ProcessName => "Callback Service Processor";

        public string? ConsumerTag { get; set; }

        /// <summary>
        /// Sets up the push path, which delivers messages to HandleDeliverPreAckAsync. The queue
        /// options match those used when the cache declares the queue.
        /// </summary>
        public async override Task RegisterInternalQueueConsumer()
        {
            try
            {
                await AppSettingsConfig.InternalQueueService.AddQueueConsumerAsync(_internalQueueChannelId, _reader.Cache.CallbackServiceEventDataKey, this, isAutoDelete: true, isExclusive: false, isDurable: false);
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Relies on ConsumerTag having been set before cancellation is requested.
        /// </summary>
        public async override Task RequestCancelAsync()
        {
            try
            {
                await AppSettingsConfig.InternalQueueService.CancelConsumer(_internalQueueChannelId, ConsumerTag!);
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Errors are logged and not rethrown, so the returned task always completes and a bad
        /// message does not stop later deliveries.
        /// </summary>
        public Task HandleDeliverPreAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, CallbackServicePackage<IChannelCallbackServiceData> message)
        {
            try
            {
                _processorEventCounter.Register();
                var channelImportDefinition = _reader.GetChannelImportDefinition(message.ChannelLabel);
                ProcessCallbackServicePackage(channelImportDefinition, message, _destinationDataTableInstances);
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return Task.CompletedTask;
        }

        public Task HandleDeliverPostAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, CallbackServicePackage<IChannelCallbackServiceData> message)
        {
            return Task.CompletedTask;
        }

        public Task OnChannelShutdownAsync()
        {
            return Task.CompletedTask;
        }

        public Task OnCancelAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The outer loop keeps running after cancellation while the local buffer still holds
        /// packages, so buffered work is flushed before exit. The 500 ms sleep only spaces out
        /// polls while the loop is still running, and it is skipped once cancellation is requested
        /// so the final drain runs without delay.
        /// </summary>
        public async override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            try
            {
                while (!cancellationToken.IsCancellationRequested || _reader.Cache.HasOutstandingResults)
                {
                    try
                    {
                        var nextResults = new List<CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData>>();
                        // Repeats until the cache reports an empty queue, maintenance mode or an
                        // error. The same list is reused because each dequeue clears it before
                        // refilling.
                        while (await _reader.Cache.DequeueCallbackServiceEventDataAsync(nextResults))
                        {
                            try
                            {
                                while (nextResults.Any())
                                {
                                    var nextResult = nextResults.First();
                                    nextResults.Remove(nextResult);
                                    var channelImportDefinition = _reader.GetChannelImportDefinition(nextResult.ChannelLabel);
                                    ProcessCallbackServicePackage(channelImportDefinition, nextResult, _destinationDataTableInstances);
                                }
                            }
                            catch (Exception ex)
                            {
                                LogError(ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogError(ex);
                    }

                    if (!cancellationToken.IsCancellationRequested)
                    {
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception ex)
            {
                (ex).HandleException();
                throw;
            }
        }

        /// <summary>
        /// Handles each record type the package declares in turn. For each type it selects records
        /// whose runtime type matches exactly, so subclasses are not picked up under a base type.
        /// In relational mode every table holding rows is flushed before returning, including rows
        /// left by earlier packages. Exceptions are recorded in the result instead of thrown.
        /// </summary>
        private QueueProcessingResult ProcessCallbackServicePackage(CallbackServiceImportDefinition importDefinition, CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData> callbackServicePackage, Dictionary<string, CallbackServiceDestinationTableInstance> destinationDataTableInstances)
        {
            const string methodName = nameof(ProcessCallbackServicePackage);
            List<string> tidyQueries = null;
            var queueProcessingResult = new QueueProcessingResult
            {
                Name = methodName
            };
            try
            {
                if (importDefinition == null)
                {
                    return queueProcessingResult;
                }
                foreach (var cbsRecordType in callbackServicePackage.CallbackServiceRecordType)
                {
                    var cbsRecordPropertyList = cbsRecordType.GetProperties();
                    // A record whose type is not listed in CallbackServiceRecordType is never
                    // selected, because the outer loop only visits listed types.
                    IEnumerable<Interactions.Channels.IChannelCallbackServiceData> callbackServiceRecords = callbackServicePackage?.CallbackServiceRecords?.Where(x => x.GetType() == cbsRecordType) ?? [];
                    if (importDefinition.IsDocumentDatabaseMode)
                    {
                        var documentListData = new List<PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentElementList>();
                        var collectionName = importDefinition.CollectionName;
                        // With multi-destination support each record type gets its own collection;
                        // without it all types share the definition's collection.
                        if (importDefinition.ChannelInstance.IsCallbackServiceMultiImportDestinationsSupported)
                        {
                            collectionName = importDefinition.GetCollectionName(cbsRecordType);
                        }

                        foreach (var callbackServiceRecord in callbackServiceRecords)
                        {
                            var recordElementList = new PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentElementList();
                            // The missing EntryDate is filled on the record itself with local
                            // time, before the properties are read, so the stored value is that
                            // timestamp and not null.
                            if (callbackServiceRecord.EntryDate == null)
                            {
                                callbackServiceRecord.EntryDate = DateTime.Now;
                            }
                            foreach (var prop in cbsRecordPropertyList)
                            {
                                if (prop.Name == nameof(callbackServiceRecord.EntryDate))
                                {
                                    recordElementList.Add(prop.Name, prop.GetValue(callbackServiceRecord));
                                }
                                else if (!(prop.CustomAttributes.Any(x => x.AttributeType == typeof(CallbackServiceDataPropertyIgnoreAttribute))) && recordElementList.Where(d => string.Equals(d.Name, prop.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault() == null)
                                {
                                    recordElementList.Add(prop.Name, prop.GetValue(callbackServiceRecord));
                                }
                            }

                            documentListData.Add(recordElementList);
                            queueProcessingResult.NumberOfItemsProcessed++;
                        }

                        // Runs once per record type, even when no records matched and the list is
                        // empty.
                        importDefinition.DocumentExecutionContext.InsertIntoCollection(collectionName, documentListData);
                    }
                    else
                    {
                        DataTable dataTable;
                        // A cached instance means the temporary and destination tables were
                        // already resolved for this type, so only the DataTable is reused.
                        if (destinationDataTableInstances.TryGetValue(cbsRecordType.FullName!, out var destinationTableInstance))
                        {
                            dataTable = destinationTableInstance.ImportTable;
                        }
                        else
                        {
                            DatabaseTable dt, dt1;
                            if (importDefinition.ChannelInstance.IsCallbackServiceMultiImportDestinationsSupported)
                            {
                                dt = importDefinition.GetImportDatabaseTable(cbsRecordType);
                                dt1 = importDefinition.CreateTempImportDatabaseTable(cbsRecordType);
                                dataTable = importDefinition.CreateImportTableCopy(cbsRecordType);
                            }
                            else
                            {
                                dt = importDefinition.ImportDatabaseTable;
                                dt1 = importDefinition.CreateTempImportDatabaseTable();
                                dataTable = importDefinition.CreateImportTableCopy();
                            }
                            // If any part cannot be built the type is skipped without caching, so
                            // the next package tries again to build it.
                            if (dt == null || dt1 == null || dataTable == null)
                            {
                                continue;
                            }
                            destinationDataTableInstances.Add(cbsRecordType.FullName!, new CallbackServiceDestinationTableInstance { ImportDestinationDatabaseTable = dt, ImportDestinationTempDatabaseTable = dt1, ImportTable = dataTable });
                        }

                        foreach (var callbackServiceRecord in callbackServiceRecords)
                        {
                            DataRow dataRow = dataTable.NewRow();
                            if (callbackServiceRecord.EntryDate == null)
                            {
                                callbackServiceRecord.EntryDate = DateTime.Now;
                            }
                            foreach (var prop in cbsRecordPropertyList)
                            {
                                // Only properties whose names match an import table column are
                                // copied; extra properties are dropped silently.
                                if (!(prop.CustomAttributes.Any(x => x.AttributeType == typeof(CallbackServiceDataPropertyIgnoreAttribute))) && dataTable.Columns.Contains(prop.Name))
                                {
                                    dataRow[prop.Name] = prop.GetValue(callbackServiceRecord);
                                }
                            }

                            dataTable.Rows.Add(dataRow);
                            queueProcessingResult.NumberOfItemsProcessed++;
                        }
                        // Flushes early once a type reaches 10,000 rows in this package, keeping
                        // one large package from building an unbounded table; the rest is flushed
                        // after the loop.
                        if (dataTable.Rows.Count >= 10000)
                        {
                            var destinationTableInstance1 = destinationDataTableInstances[cbsRecordType.FullName!];
                            LoggerHelper.Log($"[{_reader.DatabaseObjects.ClientID}][{methodName}] Attempt to bulk import into table '{destinationTableInstance1.ImportDestinationTempDatabaseTable.TableName}':- {destinationTableInstance1.ImportTable.Rows.Count} ", System.Diagnostics.TraceEventType.Information);
                            ImportCallbackServiceData(_reader.DatabaseObjects, destinationTableInstance1, out tidyQueries);
                            LoggerHelper.Log($"[{_reader.DatabaseObjects.ClientID}][{methodName}] Import into table '{destinationTableInstance1.ImportDestinationTempDatabaseTable.TableName}':- Success", System.Diagnostics.TraceEventType.Information);
                            destinationTableInstance1.ImportTable.Clear();
                        }
                    }
                }
                // In document mode nothing is ever cached, so this exits here with no flush.
                if (!destinationDataTableInstances.Any())
                {
                    LoggerHelper.Log($"[{_reader.DatabaseObjects.ClientID}] [{nameof(ImportCallbackServiceData)}] Processing Queue Messages:- Completed", System.Diagnostics.TraceEventType.Information);
                    return queueProcessingResult;
                }
                foreach (var destinationTableInstance2 in destinationDataTableInstances.Where(destinationTableInstance => destinationTableInstance.Value.ImportTable.Rows.Count > 0))
                {
                    LoggerHelper.Log($"[{_reader.DatabaseObjects.ClientID}][{nameof(ImportCallbackServiceData)}] Attempt to bulk import remaining records into table '{destinationTableInstance2.Value.ImportDestinationTempDatabaseTable.TableName}':- {destinationTableInstance2.Value.ImportTable.Rows.Count} ", System.Diagnostics.TraceEventType.Information);
                    ImportCallbackServiceData(_reader.DatabaseObjects, destinationTableInstance2.Value, out tidyQueries);
                    LoggerHelper.Log($"[{_reader.DatabaseObjects.ClientID}][{nameof(ImportCallbackServiceData)}] Import into table '{destinationTableInstance2.Value.ImportDestinationTempDatabaseTable.TableName}':- Success", System.Diagnostics.TraceEventType.Information);
                    destinationTableInstance2.Value.ImportTable.Clear();
                }
                LoggerHelper.Log($"[{_reader.DatabaseObjects.ClientID}] [{nameof(ImportCallbackServiceData)}] Processing Queue Messages:- Completed", System.Diagnostics.TraceEventType.Information);
            }
            catch (Exception ex)
            {
                ex.HandleException();
                queueProcessingResult.QueueException = ex;
                queueProcessingResult.ErrorCount++;
            }
            // tidyQueries holds the temporary table drop from the last import call. It is run here
            // even after a failure, so a temporary table left by a failed merge is removed; errors
            // at this step are ignored.
            try
            {
                if (tidyQueries != null && tidyQueries.Any())
                {
                    _reader.DatabaseObjects.DatabaseAccess.Execute(tidyQueries);
                }
            }
            catch (Exception)
            {
                // Squash exception
            }
            return queueProcessingResult;
        }

        /// <summary>
        /// Runs the relational import in this order: create the temporary table, bulk insert the
        /// DataTable into it, then copy from it into the destination and drop it. The temporary
        /// table must exist before the bulk insert, and the drop queries are appended after the
        /// copy so that copying finishes first. Because tidyQueries is an out parameter, the
        /// caller's variable holds the drop query as soon as it is generated, even when a later
        /// step throws.
        /// </summary>
        private static void ImportCallbackServiceData(DatabaseMapping.DatabaseAdapterObjects databaseObjects, CallbackServiceDestinationTableInstance importDestinationTableInstance, out List<string> tidyQueries)
        {
            try
            {
                tidyQueries = new List<string>();
                var importDestinationDatabaseTable = importDestinationTableInstance.ImportDestinationDatabaseTable;
                var importDestinationTempDatabaseTable = importDestinationTableInstance.ImportDestinationTempDatabaseTable;
                var importTable = importDestinationTableInstance.ImportTable;
                List<string> queries = new();
                databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, importDestinationTempDatabaseTable, null);
                databaseObjects.DatabaseAccess.Execute(queries);

                // Every column of the temporary table is both mapped and inserted, so its columns
                // must line up with the destination table's.
                AttributeGroup attributeGroup = new(new ResolutionLevel("importDestinationRL", importDestinationTempDatabaseTable));
                List<string> columnsToInsert = new();
                foreach (var columnInfo in importDestinationTempDatabaseTable.DatabaseColumns)
                {
                    attributeGroup.Add(new AttributeColumn(columnInfo));
                    columnsToInsert.Add(columnInfo.ColumnName);
                }
                List<string> primaryKeyColumns = null;
                List<IAttribute> equalityAttributes = null;
                // When the temporary table defines a primary key, it is passed both as the key
                // column list and as the equality attribute for the insert-from-source queries;
                // without a key both stay null.
                if (!string.IsNullOrEmpty(importDestinationTempDatabaseTable.PrimaryKey))
                {
                    primaryKeyColumns = [importDestinationTempDatabaseTable.PrimaryKey];
                    equalityAttributes = [new AttributeColumn(importDestinationTempDatabaseTable.GetColumn(importDestinationTempDatabaseTable.PrimaryKey))];
                }

                queries.Clear();
                databaseObjects.QueryGenerator.GetQueryStrings_TableInsertFromSource(queries, databaseObjects.QueryGenerator.WriteSchema, importDestinationTempDatabaseTable.TableName, importDestinationDatabaseTable.TableName, attributeGroup, columnsToInsert, primaryKeyColumns, equalityAttributes, null, true);

                tidyQueries = new List<string>();
                databaseObjects.QueryGenerator.GetQueryStrings_DropTable(tidyQueries, databaseObjects.QueryGenerator.WriteSchema, importDestinationTempDatabaseTable.TableName);

                // The bulk insert fills the temporary table directly; the destination table is
                // only touched by the queries executed below.
                databaseObjects.DatabaseAccess.PerformBulkInsert(databaseObjects.QueryGenerator.WriteSchema, importDestinationTempDatabaseTable.TableName, importTable);

                queries.AddRange(tidyQueries);
                databaseObjects.DatabaseAccess.Execute(queries);
                // The rows are cleared only once they are merged, so a failed merge keeps them
                // for the next flush; the caller's later Clear is a no-op.
                importTable.Clear();
            }
            catch (Exception ex)
            {
                (ex).HandleException();
                throw;
            }
        }
    }
}
