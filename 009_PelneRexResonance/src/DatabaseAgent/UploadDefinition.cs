using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// The "definition" part of a bulk upload to the database agent: the target table and the
    /// layout of the rows in the "data" part.
    /// </summary>
    public class UploadDefinition
    {
        public string Schema { get; set; } = string.Empty;

        public string TableName { get; set; } = string.Empty;

        public List<ReaderColumn> Columns { get; set; } = new List<ReaderColumn>();
    }
}
