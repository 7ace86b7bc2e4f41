/*
 * One output ID with its string-keyed results of nullable values.
 */
namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    public class RecommenderResult
    {
        public string OutputID { get; set; }

        public Dictionary<string, string?> Results { get; set; }
    }
}
