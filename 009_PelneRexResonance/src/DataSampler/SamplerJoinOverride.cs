using PelneRex.Resonance.DatabaseObjects.TableJoin;
using System;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// A join that a data sampler uses for the named table instead of the catalogued one.
    /// </summary>
    [Serializable]
    public class SamplerJoinOverride
    {
        public string Name { get; set; } = string.Empty;

        public ITableJoin Join { get; set; } = null!;
    }
}
