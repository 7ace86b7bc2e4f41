/*
 * Turns one JSON queue message into a package of channel-specific callback service records and
 * hands it to the reader's cache. The message must carry a ChannelLabel string and a Root array.
 * The label selects the channel import definition from the reader, and the array text is handed to
 * that channel to parse into records. A message missing either field, naming an unknown channel,
 * or yielding no records is skipped, and nothing is enqueued for it.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    internal class CallbackServiceMessageDrainer : MessageDrainerBase<CallbackServiceQueueReader>
    {
        public CallbackServiceMessageDrainer(CallbackServiceQueueReader reader, string queueName, DateTime? queuesUpdated)
            : base(reader, queueName, queuesUpdated) { }

        protected override bool SupportsJsonRead => true;
        protected override string QueueType => "Callback service processing";

        /// <summary>
        /// Implement this method to read and process a single queue message.
        /// </summary>
        protected override async Task ReadJsonMessageAsync(string jsonMessage)
        {
            string channelLabel = string.Empty;
            string queueData = string.Empty;

            try
            {
                // A parse failure is logged and rethrown, so it propagates to the caller instead
                // of being treated as an empty message.
                var messageData = JObject.Parse(jsonMessage);
                if (messageData.TryGetValue("ChannelLabel", out var tokenChannelLabel))
                {
                    channelLabel = tokenChannelLabel?.Value<string>() ?? string.Empty;
                }
                if (messageData.ContainsKey("Root"))
                {
                    // A Root that is present but not an array leaves queueData empty, so the
                    // message is skipped below. JToken.ToString renders the array as indented JSON
                    // text for the channel to parse.
                    if (messageData["Root"] is JArray tokenArrayRoot)
                    {
                        queueData = tokenArrayRoot?.ToString() ?? string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

            if (string.IsNullOrWhiteSpace(channelLabel)
                || string.IsNullOrWhiteSpace(queueData))
            {
                LoggerHelper.Log($"[{_reader.DatabaseObjects.ClientID}][{QueueType}] [ReadJsonMessageAsync] No queue messages found", TraceEventType.Information, "Business Error");
                // no valid processing record, so skip…
                return;
            }

            var theChannelDef = _reader.GetChannelImportDefinition(channelLabel);
            // An unknown channel label ends processing without the log line that the other skip
            // paths write.
            if (theChannelDef == null)
            {
                return;
            }

            // ToList materializes the channel's records once, so the emptiness check and the
            // package share one list instead of enumerating the source twice.
            var items = theChannelDef?.ChannelInstance?.GetCallbackServiceData(queueData)?.ToList();
            if (items == null
                || !items.Any())
            {
                LoggerHelper.Log($"[{_reader.DatabaseObjects.ClientID}][{QueueType}] [ReadJsonMessageAsync] No records evaluated for JSON:- {Environment.NewLine}{queueData}", TraceEventType.Information, "Business Error");
                // no valid processing records, so skip…
                return;
            }

            var package = new CallbackServicePackage<IChannelCallbackServiceData>()
            {
                ChannelLabel = channelLabel,
                CallbackServiceRecords = items
            };

            // The package is enqueued under this drainer's internal queue channel id, a field
            // inherited from the base drainer.
            await _reader.Cache.EnqueueCallbackServiceEventDataAsync(package, _internalQueueChannelId)
                .ConfigureAwait(false);
        }
    }
}
