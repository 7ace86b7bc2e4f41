using PelneRex.Resonance.Process.Interactions.Channels;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    /// <summary>
    /// The type constraint keeps every record as channel callback data; a package may still hold
    /// more than one concrete type.
    /// </summary>
    public class CallbackServicePackage<T> where T : IChannelCallbackServiceData
    {
        /// <summary>
        /// The channel this package is coming from
        /// </summary>
        public string? ChannelLabel { get; init; }

        /// <summary>
        /// Callback service records of the same type coming
        /// </summary>
        public IEnumerable<T> CallbackServiceRecords { get; init; } = [];

        /// <summary>
        /// Excluded from serialization because it is computed, and recomputed on each read, from
        /// the records. It yields one entry per distinct runtime type, in first-seen order.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<Type> CallbackServiceRecordType
        {
            get
            {
                return CallbackServiceRecords.GroupBy(x => x.GetType()).Select(grpType => grpType.Key).ToArray();
            }
        }
    }
}
