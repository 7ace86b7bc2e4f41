using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Core
{
    /// <summary>
    /// Name, Assembly and Class have no defaults and stay null when omitted. Record equality
    /// compares Settings by list reference, not by contents.
    /// </summary>
    public record CacheConfig
    {
        /// <summary>
        /// The fake service name to use to identify this cache to the runtime.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Optionally, the assembly name of a DLL that contains a class which implements ICacheProvider.
        /// If the cache has already been loaded by being referenced by other code, you can omit the assembly
        /// name and it will be discovered at runtime.
        /// 
        /// You must either specify an assembly name or a way to discover your DLL.
        /// </summary>
        public string Assembly { get; set; }

        /// <summary>
        /// The namespace-qualified class name of your type within your DLL which implements ICacheProvider.
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// A set of settings to customise the behaviour of your cache provider.
        /// </summary>
        public List<KeyValueConfig> Settings { get; set; }

        public CacheConfig()
        {
            // A cache with no custom settings still gets an empty list to read rather than null.
            Settings = new List<KeyValueConfig>();
        }
    }
}
