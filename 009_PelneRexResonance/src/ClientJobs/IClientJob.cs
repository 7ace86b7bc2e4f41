/*
 * Describes a runnable client job. Execute takes connection details, a user name and a job ID and
 * may return a serializable result or null. Two events let the job request workflow commands and
 * publish result updates.
 */
using PelneRex.Shared.Audit;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;

namespace PelneRex.Resonance.ClientJobs
{
    public interface IClientJob
    {
        bool IsReadonlyDatabaseEnabled { get; }

        ISerializor? Execute(DatabaseMapping.DatabaseConnectionDetails connectionDetails, string userName, int jobID);

        event WorkflowCommandHandler? OnCommandRequest;

        event EventHandler<ClientJobResultsUpdateEventArgs> OnClientJobResultsUpdate;

        /// <summary>
        /// Nullable: a job may have no attachment, and Log may likewise be null.
        /// </summary>
        byte[]? FileAttachment { get; }

        string? Log { get; }

        string? LastStatusMessage { get; set; }

        Guid? DatabaseID { get; set; }

        bool IsDemoLicense { get; set; }

        SessionObjects Session { get; set; }

        PelneRex.Shared.FileOutputWriter OutputWriter { get; set; }

        JobFileDetails GetFileDetails(
            string opsConnection,
            Guid objectID);
    }
}
