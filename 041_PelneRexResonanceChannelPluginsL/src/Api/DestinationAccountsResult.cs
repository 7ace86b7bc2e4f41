using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp.Api
{
    /// <summary>
    /// This object represents the data returned from GetDestinationAccounts API.
    /// </summary>
    public class DestinationAccountsResult : ApiResultBase
    {
        /// <summary>
        /// Starts as an empty list, so a body without an accounts key still gives Count 0 and ends
        /// paging.
        /// </summary>
        [JsonProperty("accounts")]
#pragma warning disable CA1002 // Do not expose generic lists
        public List<DestinationAccount> DestinationAccounts { get; set; } = new List<DestinationAccount>();
#pragma warning restore CA1002 // Do not expose generic lists
    }
}
