namespace PelneRex.Resonance.Web.Shared.Agent
{
    /// <summary>
    /// The realtime agent's session, created by the agent assembly that InProcessAgentService loads
    /// at run time and handed on to the agent's controller; this process calls no member of it.
    /// </summary>
    public interface IAgentSession
    {
    }
}
