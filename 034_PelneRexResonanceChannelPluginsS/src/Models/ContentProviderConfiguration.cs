/*
 * Plain configuration holders: a content provider named by assembly and type, carrying a list of
 * key/value settings that starts empty.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Models;

public class KeyValueConfig
{
    public string Key { get; set; }
    public object Value { get; set; }
    public List<string> Values { get; set; }
}

public class ContentProviderSetting
{
    public string Assembly { get; set; }
    public string Type { get; set; }
    public List<KeyValueConfig> Settings { get; set; } = new();
}
