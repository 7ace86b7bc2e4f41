/*
 * Holds the log query's filter fields without paging or sorting: session, parent ID, name, path,
 * timestamp range, machine and status, each mapped to its camelCase JSON key.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class LogCountParams
    {
        #region Constructors

        public LogCountParams()
        {
        }

        /// <summary>
        /// Every argument is non-nullable, so ParentId and MaxTimeStamp always get values here and
        /// only the parameterless constructor leaves them null; MinTimeStamp is a plain long and
        /// defaults to 0 instead.
        /// </summary>
        public LogCountParams(string sessionId, int parentId, string name, string path, long minTimeStamp, long maxTimeStamp, string machine, string status)
        {
            SessionId = sessionId;
            ParentId = parentId;
            Name = name;
            Path = path;
            MinTimeStamp = minTimeStamp;
            MaxTimeStamp = maxTimeStamp;
            Machine = machine;
            Status = status;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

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

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        #endregion
    }
}
