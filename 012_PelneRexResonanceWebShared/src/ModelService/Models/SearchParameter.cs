/*
 * Describes one search filter as field, value and comparison operator; Newtonsoft writes and reads
 * the operator as its enum name, not a number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class SearchParameter
    {
        public string searchField { get; set; }
        public string searchValue { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public ComparisonOperator compareOp { get; set; }
    }
}
