/*
 * Holds one cached, mutable profile parameter: a name, a single Value, a ValueCollection list, an
 * IsCollection flag and a TS timestamp.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache;

/// <summary>
/// Represents a profile parameter that's cached.
/// </summary>
internal record ProfileParameter
{
    public string? Name { get; set; }
    public string? Value { get; set; }
    public List<string>? ValueCollection { get; set; }
    /// <summary>
    /// The record itself never checks this flag against Value or ValueCollection.
    /// </summary>
    public bool IsCollection { get; set; }
    public DateTime TS { get; set; }
}
