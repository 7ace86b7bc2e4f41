/*
 * Defines the queue message sent after each recommendation request. It always carries the audit
 * item; visitor, table, mapping version, lookup hash and field values are filled only when the
 * response is to be stored.
 */
using PelneRex.Resonance.Web.Shared.AgentModels;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ProductRecommendations
{
    public class RecommendationMessage
    {
        public RecommendationMessage()
        {
            VisitorID = string.Empty;
            // EventTime is local time, while the audit RequestDate is set in UTC.
            EventTime = DateTime.Now;
            FieldValues = new Dictionary<string, string>();
            MappingVersion = "0";
            LookupHash = string.Empty;
        }

        public string Name { get; set; }

        public string VisitorID { get; set; }

        public DateTime EventTime { get; set; }

        public string TableName { get; set; }

        public string MappingVersion { get; set; }

        public string LookupHash { get; set; }

        public Dictionary<string, string> FieldValues { get; set; }

        public RequestAuditUpdate AuditItem { get; set; }
    }
}
