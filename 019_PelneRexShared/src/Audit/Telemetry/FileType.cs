namespace PelneRex.Shared.Audit.Telemetry
{
    /// <summary>
    /// A file type (and subtype) of a designer, with the files of it created and modified in the period.
    /// </summary>
    public class FileType
    {
        public string Type { get; set; }

        public string SubType { get; set; }

        public int CreatedCount { get; set; }

        public int ModifiedCount { get; set; }
    }
}
