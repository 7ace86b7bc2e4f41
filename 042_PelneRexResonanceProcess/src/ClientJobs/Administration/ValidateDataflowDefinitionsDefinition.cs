/*
 * Describes a validation job with no settings of its own. CreateJob returns a new
 * ValidateDataflowDefinitionsJob, the other members return fixed metadata and no audit item, and
 * HasPermission grants every user with an empty message.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class ValidateDataflowDefinitionsDefinition : SerializorBase, IClientJobDefinition
    {
        public IClientJob CreateJob()
        {
            return new ValidateDataflowDefinitionsJob()
            {
            };
        }

        public string JobType => "Validate audience definitions";

        public string SystemDescription => "Validates that all database objects required by the configured audience definitions are available";

        public bool IsClientSideOnly => false;

        public int DaysLifetime => 28;

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
