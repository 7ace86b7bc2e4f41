/*
 * Realtime plugin hook that receives a visitor and a DecisionResult and returns a result, or null.
 */
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
    public interface IDecisionContentPlugin : IRealtimePlugin
    {
        Task<DecisionResult?> ExecuteAsync(string visitorID, WebVisitor visitorDetails, DecisionResult result);
    }
}
