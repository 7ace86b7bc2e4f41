/*
 * Realtime plugin hook that receives a visitor, the smart asset request and its list of decision
 * results, and returns a list of results or null.
 */
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration.Core;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
    public interface ISmartAssetResultsPlugin : IRealtimePlugin
    {
        Task<List<DecisionResult>?> ExecuteAsync(string visitorID, WebVisitor visitorDetails, SmartAssetRequest request, List<DecisionResult> results);
    }
}
