using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
    /// <summary>
    /// Interface for plugins that execute custom logic for processing events.
    /// </summary>
    public interface IEventPlugin : IRealtimePlugin
    {
        /// <summary>
        /// Takes one realtime event and returns no result, so its work shows only through side
        /// effects.
        /// </summary>
        Task ExecuteAsync(RealtimeEvent realtimeEvent);
    }
}
