/*
 * Plain data record pairing an endpoint and a request date with request and result counts.
 */
using System;

namespace PelneRex.Resonance.Web.Shared
{
    public class RequestAuditUpdate
    {
        public string Endpoint { get; set; }

        public long ResultCount { get; set; }

        public long RequestCount { get; set; }

        public DateTime RequestDate { get; set; }

    }
}
