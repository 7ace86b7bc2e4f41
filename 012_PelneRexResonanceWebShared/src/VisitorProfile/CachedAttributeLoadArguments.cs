/*
 * Bundles the inputs for one cached attribute load: the client, list name, value to look up and
 * visitor, plus the logger and realtime configuration the loader uses.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ModelService;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using System;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public class CachedAttributeLoadArguments
    {
        /// <summary>
        /// The reference properties start as null!, so whoever builds this must assign each of
        /// them; nothing here checks that.
        /// </summary>
        public string ID { get; set; } = null!;
        public Guid ClientID { get; set; }
        public string ListName { get; set; } = null!;
        public string LookupValue { get; set; } = null!;
        public string VisitorID { get; set; } = null!;
        public ILogger Logger { get; set; } = null!;
        public RealtimeConfig Config { get; set; } = null!;
    }
}
