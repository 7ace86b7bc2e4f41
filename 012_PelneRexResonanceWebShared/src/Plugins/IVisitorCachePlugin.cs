using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration.Core;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
    /// <summary>
    /// Interface for plugins that execute custom logic while loading a new visitor.
    /// </summary>
    public interface IVisitorCachePlugin : IRealtimePlugin
    {
        /// <summary>
        /// Gets the visitor with its page registration details. The flag tells visit registration
        /// apart from other loads.
        /// </summary>
        Task ExecuteAsync(string visitorID, WebVisitor visitor, VisitorPageRegistration details, bool isVisitRegistration);
    }
}
