/*
 * A configuration entry holding a key, one value of any type, and optional string values.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.mPulse.Models;

public class KeyValueConfig
{
    public string? Key { get; set; }

    public object? Value { get; set; }

    public List<string>? Values { get; set; }
}
