/*
 * Holds plugin compatibility data and has no logic of its own. One record describes a single
 * plugin check with client, plugin and release strings plus a V7 flag. Another gathers these
 * checks under an overall flag.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClusterShared.Upgrades
{
    internal record PluginCompatabilityItem
    {
        public string? Type { get; set; }

        public string? Class { get; set; }

        public string? Version { get; set; }

        public string? Name { get; set; }
    }

    public record PluginCompatabilityCheck
    {
        public string? ClientName { get; set; }

        public string? PluginType { get; set; }

        public string? PluginName { get; set; }

        public string? ReleaseVersion { get; set; }

        /// <summary>
        /// Defaults to false, so a check counts as not V7 compatible unless it is set explicitly.
        /// </summary>
        public bool IsV7Compatible { get; set; } = false;
    }

    public record PluginCompatabilityResult
    {
        public bool IsV7Compatible { get; set; }

        public List<PluginCompatabilityCheck> Plugins { get; set; }
    }
}
