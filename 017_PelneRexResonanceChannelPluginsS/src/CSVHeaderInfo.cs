
namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    /// <summary>
    /// Represents the single line header information for CSV file. 
    /// Containing column position information
    /// </summary>
    public class CSVHeaderInfo
    {
        /// <summary>
        /// Represents the single line header. 
        /// </summary>
        public string Line { get; set; }

        /// <summary>
        /// Represents the ID column position. 
        /// Null if not found
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Represents the contact ID column position. 
        /// Null if not found
        /// </summary>
        public int? RPContactIdPosition { get; set; }

        /// <summary>
        /// Represents the channel execution ID column position. 
        /// Null if not found
        /// </summary>
        public int? ChannelExecutionIdPosition { get; set; }

        /// <summary>
        /// Represents the lead status column position. 
        /// Null if not found
        /// </summary>
        public int? LeadStatusPosition { get; set; }

        /// <summary>
        /// Represents the last modified date column position. 
        /// Null if not found
        /// </summary>
        public int? LastModifiedDatePosition { get; set; }

        /// <summary>
        /// Represents the total field count.
        /// </summary>
        public int FieldCount { get; set; }
    }
}
