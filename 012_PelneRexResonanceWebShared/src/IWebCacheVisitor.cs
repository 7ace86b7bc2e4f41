using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// Visitor-specific cache. On both get and put, includeProfile and includeHistory choose which
    /// parts of the visitor object take part in the call. GetVisitorAsync has a nullable result, so
    /// callers must handle a missing visitor. Durations follow the rule given on PutVisitorAsync.
    /// </summary>
    public interface IWebCacheVisitor : IWebCache
    {
        /// <summary>
        /// Retrieves a visitor account from the cache server.
        /// </summary>
        /// <param name="key">Visitor ID (9 character hex code corresponding to a cookies-driven unique visitor ID.)</param>
        Task<PelneRex.Resonance.Web.Shared.AgentModels.VisitorCacheObject?> GetVisitorAsync(string key, bool includeProfile, bool includeHistory);

        /// <summary>
        /// Places a visitor account into the cache server.
        /// </summary>
        /// <param name="key">Visitor ID (9 character hex code corresponding to a cookies-driven unique visitor ID.)</param>
        /// <param name="visitorDetails">Visitor details (XML).</param>
        /// <param name="duration">How long until the visitor account expires (in days). If negative, expires now.
        /// </param>
        Task PutVisitorAsync(string key, PelneRex.Resonance.Web.Shared.AgentModels.VisitorCacheObject visitorDetails, bool includeProfile, bool includeHistory, int duration);

        /// <summary>
        /// Deletes the visitor.
        /// </summary>
        /// <param name="key">Visitor ID (9 character hex code corresponding to a cookies-driven unique visitor ID.)</param>
        Task DeleteVisitorAsync(string key);
    }
}
