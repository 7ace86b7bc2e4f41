namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// One column of a reader layout or an upload definition: its name and .NET type's full name (e.g. System.Int32).
    /// </summary>
    public class ReaderColumn
    {
        public string ColumnName { get; set; } = string.Empty;

        public string DataType { get; set; } = string.Empty;
    }
}
