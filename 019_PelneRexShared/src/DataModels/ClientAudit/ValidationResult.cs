using System;

namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// The totals of the validation of a data management (file load) run: when it ran, the lines
    /// read, validated and failed, and the number of failures (a line may fail more than once).
    /// </summary>
    public class ValidationResult
    {
        /// <summary>
        /// The run (data project instance) validated.
        /// </summary>
        public string ValidationInstanceID { get; set; }

        public DateTime? ValidationStartTime { get; set; }

        public DateTime? ValidationEndTime { get; set; }

        public long NoLinesInFile { get; set; }

        public long NoLinesValidated { get; set; }

        public long NoLinesFailed { get; set; }

        public long TotalFailures { get; set; }
    }
}
