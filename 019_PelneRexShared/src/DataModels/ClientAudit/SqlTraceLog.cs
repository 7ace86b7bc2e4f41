/*
 * Holds one row of the SqlTraceLog table. It records which activity, workflow run and file issued
 * a statement, along with the statement text, its start, end and duration, its result and status,
 * and any error.
 */
using System;

namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// One traced SQL statement of a workflow activity (table SqlTraceLog).
    /// </summary>
    public class SqlTraceLog
    {
        /// <summary>
        /// The context maps this key to the EntryID column.
        /// </summary>
        public int EntryId { get; set; }
        /// <summary>
        /// The name ActivtyId matches the column's spelling; the context maps it to ActivtyID.
        /// </summary>
        public Guid ActivtyId { get; set; }
        public int WorkflowAssociationInstanceId { get; set; }
        public Guid FileId { get; set; }
        public string FileName { get; set; }
        public string Name { get; set; }
        public string ExecutionType { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Duration { get; set; }
        public string QueryString { get; set; }
        public string Result { get; set; }
        public string Status { get; set; }
        public string ErrorMessage { get; set; }
        public string Context { get; set; }
    }
}
