/*
 * Extends the cache with reading the WebParameter list stored under a key.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared
{
    public interface IWebCacheVisitorParameters : IWebCache
    {
        Task<List<WebParameter>> GetVisitorParametersAsync(string key);
    }
}
