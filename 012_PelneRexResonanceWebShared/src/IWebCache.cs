/*
 * Async key/value cache contract: it is set up from key/value settings, stores strings with a
 * duration, reads them one at a time or in batches, keeps long counters and reports status
 * statistics as a string.
 */
using PelneRex.Resonance.Web.Shared.Agent;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using Newtonsoft.Json.Linq;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Resonance.Web.Shared
{
    public interface IWebCache
    {
        Task InitializeAsync(List<KeyValueConfig> settings);

        Task PutAsync(string key, string value, int duration);
        Task<string> GetAsync(string key);
        /// <summary>
        /// Capability flag for the batch read; an implementation reports here whether MGetAsync is
        /// supported.
        /// </summary>
        bool SupportsMGET { get; }
        Task<Dictionary<string, string>> MGetAsync(List<string> keys);

        Task<long> GetIncrementAsync(string key);
        Task<long> InitializeIncrementAsync(string key, long value, int duration);
        Task<long> IncrementAsync(string key, int increment, int duration);
        Task DeleteAsync(string key);

        Task<string> GetStatusStatsAsync();
    }
}
