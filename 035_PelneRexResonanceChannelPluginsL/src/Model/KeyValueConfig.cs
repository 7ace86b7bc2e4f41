namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using System.Collections.Generic;

/// <summary>
/// KeyValueConfig
/// </summary>
public class KeyValueConfig
{
    /// <summary>
    /// Key
    /// </summary>
    public string? Key { get; set; }

    /// <summary>
    /// Value
    /// </summary>
    public object? Value { get; set; }

    /// <summary>
    /// Values
    /// </summary>
    public List<string> Values { get; set; } = new List<string>();
}
