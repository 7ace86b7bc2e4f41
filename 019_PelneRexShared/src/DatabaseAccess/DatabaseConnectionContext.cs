/*
 * Carries identifiers and names for the current execution, client, dataflow, file and user, for
 * database code to attach to logs and traces. All members are plain settable properties. Clone
 * copies them in one step and can swap in a different DatabaseID, so one context can be reused for
 * another database.
 */
using System;

namespace PelneRex.Shared.DatabaseAccess
{
    /// <summary>
    /// Encapuslates contextual information that the back end database connection can use
    /// for logging, trace logging or triggering special functionality such as retry
    /// based on the cluster node the database is running on.
    /// </summary>
    public class DatabaseConnectionContext
    {
        /// <summary>
        /// Gets or sets the DRM Client ID of the opertional database.
        /// </summary>
        public Guid ClientID { get; set; }

        /// <summary>
        /// Gets or sets the database ID for the database based on the <see cref="ClientID"/>.
        /// </summary>
        public Guid DatabaseID { get; set; }

        /// <summary>
        /// Gets or sets the execution ID, this is the supplied GUID used to connect to the execution API.
        /// </summary>
        public Guid ExecutionID { get; set; }

        /// <summary>
        /// Gets or sets the execution name, this is the user readable name value that the execution had.
        /// </summary>
        public string ExecutionName { get; set; }

        /// <summary>
        /// Gets or sets an ID, not typically used.
        /// </summary>
        public Guid ServiceID { get; set; }

        /// <summary>
        /// Gets or sets a value that represents the dataflow which contains the command we are connecting for.
        /// </summary>
        public Guid CommandID { get; set; }

        /// <summary>
        /// Gets or sets a value that represents the instance id of the dataflow (as opposed to the dataflow id which doesn't shift).
        /// </summary>
        public int? WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// Gets or sets a value that represents the dataflow id which the order originated from.
        /// </summary>
        public Guid? WorkflowAssociationID { get; set; }

        /// <summary>
        /// Gets or sets a unique GUID for an activity
        /// </summary>
        public Guid? ActivityID { get; set; }

        /// <summary>
        /// Gets or sets the ClientJobID property.  This value changes on each execution.
        /// </summary>
        public int? ClientJobID { get; set; }

        /// <summary>
        /// Gets or sets the task id, which shares the same value as the execution id.
        /// </summary>
        public Guid? TaskID { get; set; }

        /// <summary>
        /// Gets or sets the file id being processed if the execution is file related.
        /// </summary>
        public Guid? FileID { get; set; }

        /// <summary>
        /// Gets or sets the file name being processed if the execution is file related.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the user id of the process.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the command type being executed in the execution.
        /// </summary>
        public string CommandType { get; set; }

        /// <summary>
        /// Gets or sets the task type being executed in the execution.
        /// </summary>
        public string TaskType { get; set; }

        /// <summary>
        /// Makes a copy of the connection context, optionall assingin a new database ID.
        /// </summary>
        /// <param name="databaseID">The client operational database ID</param>
        /// <returns></returns>
        public DatabaseConnectionContext Clone(Guid? databaseID = null)
        {
            // MemberwiseClone copies every property. All of them are value types, nullable values
            // or immutable strings, so the copy can change without touching the original. The as
            // cast cannot yield null, because the clone has the runtime type of this instance.
            var newContext = this.MemberwiseClone() as DatabaseConnectionContext;
            // With no argument the original DatabaseID is kept; with a value only DatabaseID
            // differs, e.g. Clone(otherId) returns the same context pointing at otherId.
            if (databaseID.HasValue)
                newContext.DatabaseID = databaseID.Value;

            return newContext;
        }
    }
}
