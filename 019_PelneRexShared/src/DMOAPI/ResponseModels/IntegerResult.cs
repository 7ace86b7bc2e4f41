/*
 * Wraps one integer under the JSON key "result"; if the key is absent, Result stays at zero.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.ResponseModels
{
    public class IntegerResult
    {
        [JsonProperty(PropertyName = "result")]
        public int Result { get; set; }

        public IntegerResult() { }

        public IntegerResult(int result)
        {
            this.Result = result;
        }
    }
}
