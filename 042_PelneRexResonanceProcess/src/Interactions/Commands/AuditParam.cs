/*
 * Bundles what an audit write needs into one object: workflow instance, event subtype, audit item,
 * and the connection strings supplied at construction.
 */
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using System;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    public class AuditParam
    {
        public AuditParam(ConnectionStrings connectionStrings)
        {
            ConnectionStrings = connectionStrings;
        }

        public Guid WorkflowInstanceID { get; set; }
        public AuditItemInteractionEventSubType AuditType { get; set; }
        public IAuditItem AuditItem { get; set; }
        public ConnectionStrings ConnectionStrings { get; set; }
    }
}
