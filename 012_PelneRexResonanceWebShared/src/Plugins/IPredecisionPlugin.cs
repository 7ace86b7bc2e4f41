using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
    /// <summary>
    /// Interface for plugins that execute custom logic prior to running a decision made from a designer.
    /// </summary>
    public interface IPredecisionPlugin : IRealtimePlugin
    {
        /// <summary>
        /// Receives the visitor plus the decision context, slot name and content ID, and the API
        /// context name.
        /// </summary>
        Task ExecuteAsync(string visitorID, string decisionContext, string decisionSlotName, string contentID, WebVisitor visitor, string apiContext);
    }
}
