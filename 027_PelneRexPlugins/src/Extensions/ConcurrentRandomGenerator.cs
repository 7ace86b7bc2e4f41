/*
 * Produces random doubles, locking on the underlying generator so unseeded instances can safely
 * share one static generator across threads.
 */
namespace PelneRex.Plugins.Extensions;

using System;

internal sealed class ConcurrentRandomGenerator
{
    // Shared random number generator, guarded by a lock on use
    private static readonly Random SingleRandomInstance = new();

    private readonly Random _random;

    public ConcurrentRandomGenerator(int? seed = default)
    {
        // A seed gives a private, repeatable sequence.
        _random = seed.HasValue ? new Random(seed.Value) : SingleRandomInstance;
    }

    public double NextDouble()
    {
        lock (this._random)
        {
            return this._random.NextDouble();
        }
    }
}
