using System.Collections.Generic;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Shared.Configuration.Core
{
    /// <summary>
    /// Dotnet tools configurations.
    /// </summary>
    public record DotNetTools
    {
        /// <summary>
        /// Location of the dotnet tools directory on the server
        /// </summary>
        public string Path { get; set; } = "/app/dotnet-tools";

        /// <summary>
        /// List of all providers to be counted.
        /// </summary>
        public List<string> CounterProviderList { get; set; } = new List<string> { "System.Runtime,Microsoft.AspNetCore.Hosting", "Microsoft.AspNetCore.Diagnostics", "Microsoft.Extensions.Diagnostics.ResourceMonitoring" };

        /// <summary>
        /// Set this to false to disable Performance Counters and get Diagnostics. Set to true when required for diagnostic purposes.
        /// </summary>
        public bool UseCounters { get; set; } = true;

        /// <summary>
        /// Set this to false disable collecting gc dump for diagnostics.
        /// </summary>
        public bool UseGcDump { get; set; } = true;


    }
}
