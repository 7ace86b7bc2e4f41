/*
 * Extends the cache with storing a list of web message records for a given duration.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared
{
    public interface IWebCacheMessageHistory : IWebCache
    {
        Task PutMessageHistoryAsync(List<Resonance.Web.Shared.VisitorProfile.WebMessageCache> messages, int duration);
    }
}
