/*
 * Registers the joins audit client job: it builds a new JoinsAuditJob on request, is not
 * client-side only, keeps results 28 days, supplies no audit item and grants permission
 * unconditionally.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs.Administration
{
    public class JoinsAuditDefinition : SerializorBase, IClientJobDefinition
    {
        /// <summary>
        /// Each call returns a separate job instance, because the definition keeps no per-job
        /// state.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new JoinsAuditJob();
        }

        public string JobType
        {
            get
            {
                return "Joins audit";
            }
        }

        public string SystemDescription
        {
            get
            {
                return "Audits the database joins";
            }
        }

        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }

        public int DaysLifetime
        {
            get
            {
                return 28;
            }
        }

        public IAuditItem? GetAuditItem()
        {
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string? informationalMessage)
        {
            // The message is set to an empty string rather than null, and the context and user are
            // ignored, so every caller is allowed.
            informationalMessage = string.Empty;
            return true;
        }
    }
}
