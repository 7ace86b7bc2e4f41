using System;

namespace PelneRex.Resonance.Execution
{
    /// <summary>A named configuration value that an execution session and its commands read.</summary>
    [Serializable]
    public class ConfigSetting
    {
        public string Name { get; set; } = string.Empty;

        public string? Value { get; set; }
    }
}
