namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// The body of a catalog request to the database agent (tables, columns, primary keys of one schema).
    /// </summary>
    public class CatalogRequest
    {
        public string Schema { get; set; } = string.Empty;
    }
}
