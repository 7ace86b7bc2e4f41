namespace PelneRex.Resonance.Web.Shared.Agent
{
    /// <summary>
    /// The service the host registers to bind the in-process realtime agent; InProcessAgentService
    /// resolves it from the request's services so that it is constructed before the agent loads.
    /// </summary>
    public interface IInProcessAgentBindingService
    {
    }
}
