/*
 * Optional database ID, schema, table and response names, plus a list of additional field names.
 */
namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    public record ProductRecommendationLookupModel
    {
        public Guid? DatabaseID { get; set; }

        public string? SchemaName { get; set; }

        public string? TableName { get; set; }

        public string? ResponseName { get; set; }

        public List<string> AdditionalFields { get; set; }

        public ProductRecommendationLookupModel()
        {
            // AdditionalFields starts empty, so callers can add to it without a null check.
            this.AdditionalFields = [];
        }
    }
}
