/*
 * Client ID plus a zeroed audit record stamped with UTC now, for an endpoint like
 * "host01/queuelistener/test" built from the lowercased machine name.
 */
using PelneRex.Resonance.Web.Shared;
using System;

namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    public class ListenerAuditResult
    {
        public ListenerAuditResult(Guid clientID, bool isTest) 
        {
            this.ClientID = clientID;
            this.AuditItem = new RequestAuditUpdate()
            {
                Endpoint = Environment.MachineName.ToLower() + "/queuelistener/" + (isTest ? "test" : "production"),
                RequestCount = 0,
                ResultCount = 0,
                RequestDate = DateTime.UtcNow
            };
        }

        public Guid ClientID { get; set; }
        public RequestAuditUpdate AuditItem { get; set; }
    }
}
