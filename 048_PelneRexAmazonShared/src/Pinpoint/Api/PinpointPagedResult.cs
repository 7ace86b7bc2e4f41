using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api
{
    /// <summary>
    /// One page of a Pinpoint list answer: its items and the token of the next page.
    /// </summary>
    public class PinpointPagedResult<T>
    {
        [JsonProperty("Item")]
        public List<T> Items { get; set; } = new();

        [JsonProperty("NextToken")]
        public string NextToken { get; set; }
    }
}
