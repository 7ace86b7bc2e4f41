/*
 * Pairs a count with a long timestamp under the keys count and timestamp; the parameterless
 * constructor lets the deserializer create an instance, and the other constructor builds one
 * directly.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.ResponseModels
{
    public class MessageCount
    {
        #region Constructors

        public MessageCount()
        {
        }

        public MessageCount(int count, long timestamp)
        {
            Count = count;
            Timestamp = timestamp;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        [JsonProperty(PropertyName = "timestamp")]
        public long Timestamp { get; set; }

        #endregion
    }
}
