namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// A field of a recommender model's recommendations that a recommender smart asset can show,
    /// known by its field name.
    /// </summary>
    public class RecommenderAssetField
    {
        public string FieldName { get; set; }
    }
}
