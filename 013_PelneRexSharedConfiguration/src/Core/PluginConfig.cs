/*
 * Describes one plugin by its name, factory, type filters and key/value settings; nested objects
 * start empty rather than null.
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Core
{
    public record PluginConfig
    {
        public string Name { get; set; } = string.Empty;
        public PluginFactoryConfig Factory { get; set; } = new();
        public PluginTypeConfig Type { get; set; } = new();
        public List<KeyValueConfig> Settings { get; set; } = new();
    }
}
