/*
 * Holds one named plugin setting whose value may be absent.
 */
using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.Configuration.Core
{
    public class PluginSetting
    {
        public string Name { get; set; } = null!;

        public string? Value { get; set; }
    }
}
