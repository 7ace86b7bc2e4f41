using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using System.Linq;
using System.Net.Http;

namespace PelneRex.Google.Shared.GoogleFirebase
{
    /// <summary>
    /// Class to deserialize a reply from the FCM API
    /// </summary>
    public class FcmFaultContract
    {
        /// <summary>
        /// Error info object
        /// </summary>
        [JsonProperty("error")]
        public FcmErrorInfo Error { get; set; }
    }
}
