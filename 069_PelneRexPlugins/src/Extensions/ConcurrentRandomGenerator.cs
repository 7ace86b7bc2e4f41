/*
 * Serializes NextDouble calls with a lock on the underlying Random; unseeded instances all share
 * and lock one static Random, while a seed gives an instance its own repeatable one.
 */
namespace PelneRex.Plugins.Extensions;

using System;

internal sealed class ConcurrentRandomGenerator
{
    private static readonly Random SingleRandomInstance = new Random();

    private readonly Random _random;

    public ConcurrentRandomGenerator(int? seed = null)
    {
        _random = seed == null ? SingleRandomInstance : new Random(seed.Value);
    }

    public double NextDouble()
    {
        lock (_random)
        {
            return _random.NextDouble();
        }
    }
}
