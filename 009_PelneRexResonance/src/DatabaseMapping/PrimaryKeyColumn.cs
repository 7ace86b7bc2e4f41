namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// A primary key column found in the database catalog.
    /// </summary>
    public class PrimaryKeyColumn
    {
        public string Schema { get; set; } = string.Empty;

        public string Table { get; set; } = string.Empty;

        public string Column { get; set; } = string.Empty;
    }
}
