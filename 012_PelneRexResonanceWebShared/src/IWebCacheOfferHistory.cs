/*
 * Extends the cache with reading the list of OfferHistory records stored under a key.
 */
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared
{
    public interface IWebCacheOfferHistory : IWebCache
    {
        Task<List<OfferHistory>> GetOfferHistoryAsync(string key);
    }
}
