/*
 * Plugin contract that takes its key/value settings through Initialize and then resolves an IP
 * address string to a WebGeolocation, with null allowed when the lookup yields nothing.
 */
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
    public interface IGeoIPLookupPlugin
    {
        void Initialize(List<KeyValueConfig> settings);
        Task<WebGeolocation?> GetLocationAsync(string IPAddress);
    }
}
