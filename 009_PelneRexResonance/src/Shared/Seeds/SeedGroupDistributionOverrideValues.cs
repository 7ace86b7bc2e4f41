using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Shared.Seeds
{
    /// <summary>
    /// The override values of one output that a seed group distributor sends seeds to.
    /// </summary>
    public class SeedGroupDistributionOverrideValues : SerializorBase
    {
        [SerializorProperty("ovr", PropogateSaveStatus = true)]
        public List<SeedOverrideValue> GroupOverrides { get; set; } = new List<SeedOverrideValue>();
    }
}
