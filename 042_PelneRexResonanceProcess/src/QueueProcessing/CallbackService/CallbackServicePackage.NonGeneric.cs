/*
 * Bundles callback service records under an optional channel label.
 */
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    public class CallbackServicePackage
    {
        public string? ChannelLabel { get; init; }

        public IEnumerable<IChannelCallbackServiceData> CallbackServiceRecords { get; init; } = Array.Empty<IChannelCallbackServiceData>();

        /// <summary>
        /// Returns each distinct runtime type among the records, recomputed on every read; no
        /// records gives an empty array.
        /// </summary>
        public IEnumerable<Type> CallbackServiceRecordType { get => CallbackServiceRecords.GroupBy(x => x.GetType()).Select(grpType => grpType.Key).ToArray(); }
    }
}
