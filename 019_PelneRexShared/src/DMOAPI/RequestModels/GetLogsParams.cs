/*
 * Collects the filter, paging and sort fields for a log query and serializes them under the
 * camelCase keys in the JsonProperty attributes. ParentId and MaxTimeStamp are nullable, so an
 * instance filled through the parameterless constructor can leave them null.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class GetLogsParams
    {
        #region Constructors

        public GetLogsParams()
        {
        }

        /// <summary>
        /// The parameters are non-nullable int and long, so this constructor never produces a null
        /// ParentId or MaxTimeStamp; a caller who wants either one null must use the parameterless
        /// constructor and the setters.
        /// </summary>
        public GetLogsParams(string sessionId, int start, int count, int parentId, string name, string path, long minTimeStamp, long maxTimeStamp, string machine, string orderBy, string order, string status)
        {
            SessionId = sessionId;
            Start = start;
            Count = count;
            ParentId = parentId;
            Name = name;
            Path = path;
            MinTimeStamp = minTimeStamp;
            MaxTimeStamp = maxTimeStamp;
            Machine = machine;
            OrderBy = orderBy;
            Order = order;
            Status = status;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "start")]
        public int Start { get; set; }

        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        /// <summary>
        /// Stays null unless set; with Newtonsoft.Json's default settings a null here is written as
        /// a JSON null rather than left out.
        /// </summary>
        [JsonProperty(PropertyName = "parentId")]
        public int? ParentId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "path")]
        public string Path { get; set; }

        [JsonProperty(PropertyName = "minTimeStamp")]
        public long MinTimeStamp { get; set; }

        [JsonProperty(PropertyName = "maxTimeStamp")]
        public long? MaxTimeStamp { get; set; }

        [JsonProperty(PropertyName = "machine")]
        public string Machine { get; set; }

        [JsonProperty(PropertyName = "orderBy")]
        public string OrderBy { get; set; }

        [JsonProperty(PropertyName = "order")]
        public string Order { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        #endregion
    }
}
