/*
 * Holds an error's description and details, bound to the JSON keys "description" and "details", so
 * it can be read from or written as JSON.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.ResponseModels
{
    public class ErrorMessage
    {
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
        
        [JsonProperty(PropertyName = "details")]
        public string Details { get; set; }

        /// <summary>
        /// Json.NET uses this public parameterless constructor when deserializing, then sets both
        /// properties.
        /// </summary>
        public ErrorMessage() { }

        public ErrorMessage(string description, string details)
        {
            this.Description = description;
            this.Details = details;
        }
    }
}
