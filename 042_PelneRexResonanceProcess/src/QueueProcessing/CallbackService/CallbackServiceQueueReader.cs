/*
 * Reads the callback-service queue for one client and prepares, before processing starts, one
 * import definition per channel that supports the callback service. PerformPreInitialization loads
 * the channels from the operation database, and TryConfigureCallbackService decides where each
 * channel's data goes. In document-database mode the targets are one or more collections.
 * Otherwise the targets are relational tables, which CreateCallbackServiceImportDestination
 * creates and whose column schema it captures in an empty DataTable. GetChannelImportDefinition
 * then looks definitions up by channel label. The reader passes itself to its cache, its drainers
 * and its single processor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.QueueService;
using PelneRex.Shared.DatabaseAccess;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    internal class CallbackServiceQueueReader : QueueReaderBase<CallbackServiceProcessingCache>
    {
        private const string CallbackServiceProcessorNumReaders = "CallbackServiceProcessorNumReaders";
        /// <summary>
        /// Filled only by PerformPreInitialization and only read afterwards; it holds at most one
        /// definition per channel label.
        /// </summary>
        private readonly List<CallbackServiceImportDefinition> _channelsImportDefinitions = new List<CallbackServiceImportDefinition>();

        public CallbackServiceQueueReader(
            Guid serviceID,
            QueueReaderConfiguration serviceConfiguration,
            global::PelneRex.Shared.ClientAccess.ConnectionStrings connectionStrings,
            DatabaseMapping.DatabaseAdapterObjects databaseObjects,
            IQueueServiceCache serviceCache,
            QueueServiceStatus serviceStatus,
            IServiceMetrics serviceMetrics,
            PartitionHandler partitionHandler)
            : base(serviceID, serviceConfiguration, connectionStrings, databaseObjects, serviceCache, serviceStatus, serviceMetrics, partitionHandler)
        { }

        public override string KeyName => "callback_service";

        internal CallbackServiceImportDefinition? GetChannelImportDefinition(string channelLabel)
        {
            // Returns null in two cases: when pre-initialisation produced no definitions, which is
            // logged, or when no definition has this label. Labels are compared exactly.
            if (_channelsImportDefinitions.Count == 0)
            {
                LoggerHelper.Log($"[{_databaseObjects.ClientID}][{QueueType}] [{nameof(GetChannelImportDefinition)}] No import definitions found", TraceEventType.Information);
                return null;
            }
            return _channelsImportDefinitions.Where(x => x.ChannelInstance.ChannelLabel == channelLabel).FirstOrDefault();
        }

        protected override void PerformPreInitialization()
        {
            try
            {
                LoggerHelper.Log($"[{_databaseObjects.ClientID}][{QueueType}] [{nameof(PerformPreInitialization)}] Initializing channel connectors supported Callback service", TraceEventType.Information);

                var channels = global::PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<Interactions.Channels.Channels>(_connectionStrings.OperationDatabase, false);
                var importDefinitions = new List<CallbackServiceImportDefinition>();

                foreach (IChannel channel in channels)
                {
                    if (channel.IsCallbackServiceSupported)
                    {
                        // A definition is added only while none exists for this label, so if two
                        // channels share a label the first one that configures successfully wins.
                        var importDefinition = importDefinitions.Where(x => x.ChannelInstance.ChannelLabel == channel.ChannelLabel).FirstOrDefault();
                        if (importDefinition is null && TryConfigureCallbackService(_databaseObjects, channel, out importDefinition))
                        {
                            // TryConfigureCallbackService can return true while leaving the
                            // definition null, when the single relational table cannot be built,
                            // so this check is still needed.
                            if (importDefinition is not null)
                            {
                                importDefinitions.Add(importDefinition);
                            }
                        }
                    }
                }

                // Definitions are collected locally and copied in together. If any channel throws,
                // nothing is added, and the reader runs with no definitions.
                _channelsImportDefinitions.AddRange(importDefinitions);

                LoggerHelper.Log($"[{_databaseObjects.ClientID}][{QueueType}] [{nameof(PerformPreInitialization)}] Initialization complete. {importDefinitions.Count} Channel(s) found using callback service", TraceEventType.Information);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a configuration failure does not
                // stop the reader from initialising.
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns false when no usable destination exists. Document mode is checked first, and in
        /// each mode the channel's multi-destination flag chooses between a list of destinations
        /// and a single one.
        /// </summary>
        private static bool TryConfigureCallbackService(DatabaseMapping.DatabaseAdapterObjects databaseObjects, IChannel channel, out CallbackServiceImportDefinition? importDefinition)
        {
            try
            {
                importDefinition = null;

                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    var databaseConnector = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector();
                    var executionContext = databaseConnector.GetNewExecutionContextNoDefinition();

                    // && binds tighter than ||, so this fails when there is no execution context,
                    // or when a single-destination channel has a blank collection name.
                    if (executionContext is null || !channel.IsCallbackServiceMultiImportDestinationsSupported && string.IsNullOrWhiteSpace(channel.CallbackServiceDocDbCollectionName))
                    {
                        return false;
                    }

                    if (channel.IsCallbackServiceMultiImportDestinationsSupported)
                    {
                        // Each configured collection name becomes one destination without any
                        // check; an empty name list makes the method return false.
                        var destinations = channel.CallbackServiceDocDbCollectionNames.Select(docDbCollectionName => new CallbackServiceImportDestination
                        {
                            CollectionName = docDbCollectionName
                        }).ToList();

                        if (!destinations.Any())
                        {
                            return false;
                        }

                        importDefinition = CallbackServiceImportDefinition.Create(channel, destinations, executionContext);
                        return true;
                    }

                    importDefinition = CallbackServiceImportDefinition.Create(channel,
                        channel.CallbackServiceDocDbCollectionName, executionContext);
                    return true;
                }

                if (channel.IsCallbackServiceMultiImportDestinationsSupported)
                {
                    // A null table list returns false, and an empty list reaches the destinations
                    // check below, which also returns false.
                    var tables = channel.GetCallbackServiceDatabaseTables(databaseObjects.QueryGenerator)?.ToList();
                    if (tables is null)
                    {
                        return false;
                    }

                    var destinations = new List<CallbackServiceImportDestination>();

                    // Each table is removed as it is taken, so it is tried exactly once. Tables
                    // whose creation or schema read fails are skipped, and the rest still become
                    // destinations. For example, with three tables where the second fails, two
                    // destinations result.
                    while (tables.Any())
                    {
                        var callbackServiceDatabaseTable = tables.First();
                        tables.Remove(callbackServiceDatabaseTable);

                        if (CreateCallbackServiceImportDestination(databaseObjects, callbackServiceDatabaseTable, out var importDataTable))
                        {
                            destinations.Add(new CallbackServiceImportDestination
                            {
                                ImportDatabaseTable = callbackServiceDatabaseTable,
                                ImportDataTable = importDataTable
                            });
                        }
                    }

                    if (!destinations.Any())
                    {
                        return false;
                    }

                    importDefinition = CallbackServiceImportDefinition.Create(channel, destinations);
                    return true;
                }

                var callbackServiceDatabaseTable2 = channel.GetCallbackServiceDatabaseTable(databaseObjects.QueryGenerator);

                if (!CreateCallbackServiceImportDestination(databaseObjects, callbackServiceDatabaseTable2, out var importDataTable2))
                {
                    // The method still reports true here, with importDefinition left null.
                    return true;
                }

                importDefinition = CallbackServiceImportDefinition.Create(channel, importDataTable2, callbackServiceDatabaseTable2);
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                // The exception is rethrown to PerformPreInitialization, which logs it and
                // abandons all definitions.
                throw;
            }
        }

        /// <summary>
        /// Creates the table in the database, then runs a select over all of its columns only to
        /// read the result schema. It returns an empty DataTable with the same column names and
        /// types, or false on any failure.
        /// </summary>
        private static bool CreateCallbackServiceImportDestination(
            DatabaseMapping.DatabaseAdapterObjects databaseObjects,
            DatabaseObjects.DatabaseTable callbackServiceDatabaseTable,
            out DataTable? callbackServiceDataTable)
        {
            callbackServiceDataTable = null;
            IDbConnection? connectionCheck = null;
            List<string>? tidyUpQueries = null;

            try
            {
                // A null table, or one with no columns, fails before anything runs on the
                // database.
                if (callbackServiceDatabaseTable is null || !(callbackServiceDatabaseTable.DatabaseColumns?.Any() ?? false))
                {
                    return false;
                }

                var createStatements = new List<string>();
                databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(createStatements, callbackServiceDatabaseTable, null, string.Empty, true);
                databaseObjects.DatabaseAccess.Execute(createStatements);

                // The attribute group lists every column of the table, so the sample query selects
                // them all, with no deduplication and with the no-lock option.
                var channelAttributeGroup = new AttributeGroup(new DatabaseObjects.ResolutionLevel(callbackServiceDatabaseTable));
                foreach (var column in callbackServiceDatabaseTable.DatabaseColumns)
                {
                    channelAttributeGroup.Add(new AttributeColumn(column));
                }

                var selectionRule = new SelectionRule(string.Empty, channelAttributeGroup.ResolutionLevel);

                var dataSampler = new DataSampler.DataSamplerSelect(channelAttributeGroup)
                {
                    DeduplicationRule = DataSampler.eDeduplicationRule.NoDeduplication,
                    ApplyNoLock = true
                };

                dataSampler.Filters.Add(selectionRule);
                createStatements = databaseObjects.QueryGenerator.GetDataSampleQueries(dataSampler);

                // The connection is stored outside the using block so that the finally block can
                // close it whether or not the reader opened.
                connectionCheck = databaseObjects.DatabaseAccess.GetConnection();
                // The tidy-up queries are computed from the sample queries before they run and are
                // executed in the finally block.
                tidyUpQueries = databaseObjects.DatabaseAccess.GetTidyUpQueries(createStatements);

                var databaseReaderArguments = new DatabaseReaderArguments(createStatements, connectionCheck);
                using var dataReader = databaseObjects.DatabaseAccess.OpenDataReader(databaseReaderArguments);

                var dataTable = databaseObjects.DatabaseAccess.GetSchemaTable(dataReader);

                callbackServiceDataTable = new DataTable(callbackServiceDatabaseTable.TableName);

                foreach (DataRow schemaRow in dataTable.Rows)
                {
                    var columnName = schemaRow["ColumnName"].ToString();
                    // Columns declared Bool in the table definition are typed bool whatever the
                    // provider reports, while the others take the schema's DataType. Names are
                    // matched case-insensitively, so "Active" matches "ACTIVE".
                    var type = callbackServiceDatabaseTable.DatabaseColumns.Where(c => string.Equals(c.ColumnName, columnName, StringComparison.InvariantCultureIgnoreCase)
                        && c.DataType == global::PelneRex.Resonance.DatabaseObjects.ColumnDataType.Bool).FirstOrDefault() is not null ? typeof(bool) : (Type?)schemaRow["DataType"];

                    callbackServiceDataTable.Columns.Add(columnName!, type!);
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return false;
            }
            finally
            {
                // Closing and tidy-up errors are swallowed so that they cannot replace the
                // method's result or its exception handling.
                try
                {
                    if (connectionCheck is not null && connectionCheck.State == ConnectionState.Open)
                    {
                        connectionCheck.Close();
                    }
                }
                catch (Exception)
                { }
                try
                {
                    if (tidyUpQueries?.Any() ?? true)
                    {
                        databaseObjects.DatabaseAccess.Execute(tidyUpQueries!);
                    }
                }
                catch (Exception)
                { }
            }
        }

        protected override CallbackServiceProcessingCache CreateCache(IQueueServiceCache serviceCache)
        {
            return new CallbackServiceProcessingCache(_serviceConfiguration, serviceCache, this);
        }

        protected override string QueueType => "Callback service processing";

        protected override string QueueConfigurationName => "CallbackServiceQueuePath";

        protected override List<string> ConfigurationSettings => new List<string>
        {
            CallbackServiceProcessorNumReaders
        };

        protected override List<IMessageDrainer<IQueueReader>> GetMessageDrainers(string queueName, DateTime? lastUpdated)
        {
            var result = new List<IMessageDrainer<IQueueReader>>();
            var numDrainers = 1;
            // Drainers default to one. A configured int replaces that value, so a setting of 3
            // gives three drainers on the same queue, and 0 or a negative number gives none. A
            // value of any other type is ignored.
            var configValue = _configValues[CallbackServiceProcessorNumReaders];
            if (configValue is int intValue)
            {
                numDrainers = intValue;
            }

            for (var i = 0; i < numDrainers; i++)
            {
                result.Add(new CallbackServiceMessageDrainer(this, queueName, lastUpdated));
            }

            return result;
        }

        protected override List<IMessageProcessor<IQueueReader>> GetMessageProcessors()
        {
            // One processor handles every drained message, whatever the drainer count.
            return new List<IMessageProcessor<IQueueReader>>()
            {
                new CallbackServiceProcessor(this)
            };
        }
    }
}
