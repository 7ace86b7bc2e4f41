/*
 * Record naming an assembly and a type plus a list of key-value settings, which the constructor
 * starts as an empty list.
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Core;

public record QueueSettingsConfig
{
    public string Assembly { get; set; }
    public string Type { get; set; }
    public List<KeyValueConfig> Settings { get; set; }

    public QueueSettingsConfig()
    {
        Settings = new List<KeyValueConfig>();
    }
}
