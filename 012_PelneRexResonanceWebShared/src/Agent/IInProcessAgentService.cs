using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Resonance.Web.Shared.Agent
{
    /// <summary>
    /// In-process form of the agent contract, adding a read-only activation flag.
    /// </summary>
    public interface IInProcessAgentService : IAgentController
    {
        /// <summary>
        /// Gets if IsActivated for agent endpoint, always just returns FALSE for external calls.
        /// </summary>
        bool IsActivated { get; }
    }
}
