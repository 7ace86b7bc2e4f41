/*
 * Holds the agent service settings: a trace logging switch, the realtime agent auth token and the
 * cached selection rule expiry.
 */
using PelneRex.Shared.Configuration.Core;
using System;

namespace PelneRex.Resonance.Web.Shared.Agent
{
    public class AgentServiceConfig
    {
        public bool TraceLogEnabled { get; set; } = false;
        public Guid RealtimeAgentAuthToken { get; set; } = new Guid();
        public int CachedSelectionRuleExpiry { get; set; } = 120;
    }
}
