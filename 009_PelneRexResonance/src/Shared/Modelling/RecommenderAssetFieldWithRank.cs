namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// A column a recommender model's prediction writes for one rank of its recommendations: the
    /// recommended item itself (the score field) or one of the item's fields. Rank 1 is the best
    /// recommendation.
    /// </summary>
    public class RecommenderAssetFieldWithRank
    {
        /// <summary>
        /// Whether the column holds the recommended item rather than one of its fields.
        /// </summary>
        public bool IsScoreField { get; set; }

        /// <summary>
        /// The item field the column holds; not used for the score field.
        /// </summary>
        public string FieldName { get; set; } = string.Empty;

        public int Rank { get; set; } = 1;

        /// <summary>
        /// The column's name in the prediction table: "Recommendation" and the rank for the score
        /// field (for example "Recommendation1"), else the field name and the rank.
        /// </summary>
        public string ColumnName => (IsScoreField ? "Recommendation" : FieldName) + Rank;
    }
}
