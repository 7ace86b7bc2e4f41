/*
 * Buffers callback service packages between producers and the processor, and IsDistributed picks
 * the transport. In distributed mode a package goes to the internal queue service when that is
 * enabled, and otherwise to the shared service cache as JSON. Outside distributed mode it stays in
 * an in-process concurrent queue. Producers call EnqueueCallbackServiceEventDataAsync and
 * consumers poll DequeueCallbackServiceEventDataAsync for batches of up to 100. JSON written to
 * the service cache names each record's concrete type, so records typed by the interface can be
 * rebuilt as their real classes on read.
 */
using PelneRex.Shared;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization.Metadata;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    internal class CallbackServiceProcessingCache : ProcessingCacheBase<CallbackServiceQueueReader>
    {
        /// <summary>
        /// Local buffer, used only when IsDistributed is false; it is concurrent because producers
        /// and the polling consumer run on different threads.
        /// </summary>
        private readonly ConcurrentQueue<CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData>> _callbackServicePackages = [];

        public CallbackServiceProcessingCache(
            PelneRex.Shared.Configuration.QueueService.QueueReaderConfiguration serviceConfiguration,
            IQueueServiceCache serviceCache,
            CallbackServiceQueueReader reader)
            : base(serviceConfiguration, serviceCache, reader)
        {
        }

        /// <summary>
        /// Names both the internal queue and the service cache entry, so publishers and consumers
        /// must derive it from the same BaseKey.
        /// </summary>
        internal string CallbackServiceEventDataKey => BaseKey + "EventData";

        /// <summary>
        /// Lets the polling loop keep draining after cancellation. It is always false in
        /// distributed mode, because packages there live outside this process.
        /// </summary>
        internal bool HasOutstandingResults => !IsDistributed && _callbackServicePackages.Count > 0;

        /// <summary>
        /// Only the local buffer counts toward the limit; in distributed mode it stays empty, so
        /// this returns false.
        /// </summary>
        protected override bool AreInternalQueuesFull(int queueLimit)
        {
            return
                _callbackServicePackages.Count >= queueLimit;
        }

        /// <summary>
        /// The queue is declared non-durable and auto-deleting, so its messages do not outlive the
        /// broker connection. Failures are handled and rethrown so startup stops.
        /// </summary>
        public async override Task IntializeInternalQueuesAsync(Guid queueChannelId)
        {
            try
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.IntializeQueue(queueChannelId, CallbackServiceEventDataKey, isAutoDelete: true, isExclusive: false, isDurable: false);
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// The service cache path is given the custom serializer so the polymorphic records keep
        /// their concrete types.
        /// </summary>
        internal async Task EnqueueCallbackServiceEventDataAsync(
            CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData> eventItem,
            Guid queueChannelId)
        {
            if (IsDistributed)
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.PublishMessage(queueChannelId, CallbackServiceEventDataKey, eventItem);
                }
                else
                {
                    await _serviceCache.EnqueueAsync(CallbackServiceEventDataKey, eventItem, SerializeCallbackServiceMessage);
                }
            }
            else
            {
                _callbackServicePackages.Enqueue(eventItem);
            }
        }

        /// <summary>
        /// The results list is cleared first and then refilled with at most 100 packages. The
        /// return value tells the caller whether to keep looping. It returns false when nothing was
        /// found, when the reader is in maintenance mode, or when an error was logged, so a failure
        /// ends the drain instead of throwing.
        /// </summary>
        internal async Task<bool> DequeueCallbackServiceEventDataAsync(
            List<CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData>> results)
        {
            try
            {
                results.Clear();
                if (IsDistributed)
                {
                    if (_queueReader.ServiceStatus.Status == ServiceStatus.MaintenanceMode)
                    {
                        return false;
                    }
                    results.AddRange(await _serviceCache.DequeueBatchAsync<CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData>>(CallbackServiceEventDataKey, batchSize: 100, deserializeFunc: DeserializeCallbackServiceMessage));
                }
                else
                {
                    while (results.Count < 100 && _callbackServicePackages.TryDequeue(out var localEvent))
                    {
                        results.Add(localEvent);
                    }
                }
                return results.Count > 0;
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Registers each record type the package declares as a derived type of the interface,
        /// using its assembly-qualified name (or its plain name if that is null) as the
        /// discriminator. The reader can then resolve that discriminator with Type.GetType.
        /// </summary>
        private static JsonSerializerOptions GetJsonSerializerOptions(CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData> eventItem)
        {
            JsonPolymorphismOptions jsonPolymorphismOptions = new();
            foreach (var type in eventItem.CallbackServiceRecordType)
            {
                jsonPolymorphismOptions.DerivedTypes.Add(new JsonDerivedType(type, type.AssemblyQualifiedName ?? type.Name));
            }

            var jsonOptions = new JsonSerializerOptions
            {
                TypeInfoResolver = new DefaultJsonTypeInfoResolver().WithAddedModifier(typeof(Interactions.Channels.IChannelCallbackServiceData).AddPolymorphismOptions(jsonPolymorphismOptions))
            };

            return jsonOptions;
        }

        /// <summary>
        /// Reverses the serializer's scheme by reading the "$type" value of each element in
        /// CallbackServiceRecords. A value is registered only if it resolves to a concrete class
        /// implementing the interface, and the comparer keeps a type that appears on many records
        /// from being added twice. Names that do not resolve are skipped, not thrown on. If nothing
        /// qualifies, default options are returned.
        /// </summary>
        private static JsonSerializerOptions GetJsonDeserializerOptions(string json)
        {
            var parsedJson = JsonNode.Parse(json);
            JsonPolymorphismOptions jsonPolymorphismOptions = new();
            if (parsedJson["CallbackServiceRecords"] is JsonArray jsonArray)
            {
                var comparer = new JsonDerivedTypeComparer();
                foreach (var element in jsonArray)
                {
                    string? type = element["$type"]?.ToString();
                    if (!string.IsNullOrWhiteSpace(type))
                    {
                        var derivedType = Type.GetType(type, throwOnError: false);
                        if (derivedType != null
                            && derivedType.IsClass
                            && !derivedType.IsAbstract
                            && typeof(Interactions.Channels.IChannelCallbackServiceData).IsAssignableFrom(derivedType))
                        {
                            var derived = new JsonDerivedType(derivedType, derivedType.AssemblyQualifiedName ?? derivedType.Name);
                            if (!jsonPolymorphismOptions.DerivedTypes.Contains(derived, comparer))
                            {
                                jsonPolymorphismOptions.DerivedTypes.Add(derived);
                            }
                        }
                    }
                }
            }

            var jsonOptions = new JsonSerializerOptions();
            if (jsonPolymorphismOptions.DerivedTypes.Any())
            {
                jsonOptions.TypeInfoResolver = new DefaultJsonTypeInfoResolver().WithAddedModifier(typeof(Interactions.Channels.IChannelCallbackServiceData).AddPolymorphismOptions(jsonPolymorphismOptions));
            }

            return jsonOptions;
        }

        /// <summary>
        /// New options are built per message because the set of derived types depends on which
        /// record types this package carries.
        /// </summary>
        private static string SerializeCallbackServiceMessage(CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData> eventItem)
        {
            var jsonOptions = GetJsonSerializerOptions(eventItem);
            string serializedMessage = JsonSerializer.Serialize(eventItem, jsonOptions);
            return serializedMessage;
        }

        private static CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData> DeserializeCallbackServiceMessage(string json)
        {
            var jsonOptions = GetJsonDeserializerOptions(json);
            var eventItem = JsonSerializer.Deserialize<CallbackServicePackage<Interactions.Channels.IChannelCallbackServiceData>>(json, jsonOptions);
            return eventItem;
        }
    }
}
