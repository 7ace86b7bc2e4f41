using PelneRex.Shared.Audit;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;

namespace PelneRex.Resonance.ClientJobs
{
    /// <summary>
    /// Describes a job type and creates the runnable instances of it.
    /// </summary>
    public interface IClientJobDefinition : ISerializor
    {
        string JobType { get; }

        IClientJob CreateJob();

        string SystemDescription { get; }

        /// <summary>
        /// Flag denoting whether or not this job type is executed on the client side
        /// or on the server. Some job types, such as external Python scripts, must
        /// execute on the client.
        /// </summary>
        bool IsClientSideOnly { get; }

        /// <summary>
        /// Number of days the job is kept.
        /// </summary>
        int DaysLifetime { get; }

        // Permissions
        bool HasPermission(
            ClientOpsContext opsContext,
            Guid userID,
            out string informationalMessage);

        IAuditItem GetAuditItem();
    }
}
