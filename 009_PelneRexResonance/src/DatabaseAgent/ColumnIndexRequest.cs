using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// The body of an index catalog request to the database agent: the schemas whose column indexes are listed.
    /// </summary>
    public class ColumnIndexRequest
    {
        public List<string> Schemas { get; set; } = new List<string>();
    }
}
