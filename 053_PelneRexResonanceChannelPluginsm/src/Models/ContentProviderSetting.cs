/*
 * Configuration naming a content provider's assembly and type, plus its key/value settings.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.mPulse.Models;

public class ContentProviderSetting
{
    public string? Assembly { get; set; }

    public string? Type { get; set; }

    /// <summary>
    /// Starts empty, so it is never null unless reassigned.
    /// </summary>
    public List<KeyValueConfig> Settings { get; set; } = new List<KeyValueConfig>();
}
