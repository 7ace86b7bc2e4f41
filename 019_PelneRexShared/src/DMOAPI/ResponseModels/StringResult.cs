/*
 * Wraps one string under the JSON key "result"; Result stays null when that key is absent.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.ResponseModels
{
    public class StringResult
    {
        [JsonProperty(PropertyName = "result")]
        public string Result { get; set; }

        public StringResult() { }

        public StringResult(string result)
        {
            this.Result = result;
        }
    }
}
