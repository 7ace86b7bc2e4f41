namespace PelneRex.Resonance.Web.Shared.Agent
{
    /// <summary>
    /// The agent's logging category: the agent services take an ILogger&lt;IAgentLogger&gt;, so
    /// their messages are logged under this one name.
    /// </summary>
    public interface IAgentLogger
    {
    }
}
