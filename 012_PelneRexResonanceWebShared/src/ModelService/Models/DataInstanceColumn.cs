namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    /// <summary>
    /// The counts are int, so a JSON value beyond int.MaxValue makes deserialization throw.
    /// </summary>
    public class DataInstanceColumn
    {
        public string column { get; set; }

        public int index { get; set; }

        public int totalCount { get; set; }

        public int missingValueCount { get; set; }

        public int uniqueValueCount { get; set; }

        /// <summary>
        /// the type of data in a column's field
        /// </summary>
        public string type { get; set; }
    }
}
