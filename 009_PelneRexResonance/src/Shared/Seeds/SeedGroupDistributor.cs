using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Shared.Seeds
{
    /// <summary>
    /// Seed groups shared by several outputs: each output has its own override values (OverrideValues),
    /// and the seeds of the groups either all go to every output (ApplySeedGroupsToEachOverride:
    /// 3 seeds and 2 outputs give 6 seeds) or are dealt out in turn (DistributeSeedsBetweenOverrides:
    /// seed 1 to the first output, seed 2 to the second, seed 3 to the first again).
    /// </summary>
    public class SeedGroupDistributor : SeedGroup
    {
        [SerializorProperty("grps", IsDynamic = true)]
        public List<SeedGroup> SeedGroups { get; set; } = new List<SeedGroup>();

        [SerializorProperty("dstr")]
        public SeedGroupDistributionMode SeedGroupDistribution { get; set; }

        [SerializorProperty("ovrs", PropogateSaveStatus = true)]
        public List<SeedGroupDistributionOverrideValues> OverrideValues { get; set; } = new List<SeedGroupDistributionOverrideValues>();

        /// <summary>
        /// The seeds of the groups (each group as latest gives it, with the group's own overrides)
        /// shared out over the outputs' override values as the distribution mode says. Without
        /// override values the seeds are given as they are.
        /// </summary>
        public List<Seed> DistributeSeeds(Func<SeedGroup, SeedGroup> latest)
        {
            var baseSeeds = SeedGroups.Where(g => g != null)
                .SelectMany(g => (latest?.Invoke(g) ?? g).GetSeeds(g.GroupOverrides))
                .ToList();
            var outputs = OverrideValues.Where(o => o != null).ToList();
            if (outputs.Count == 0)
            {
                return baseSeeds;
            }

            var seeds = new List<Seed>();
            if (SeedGroupDistribution == SeedGroupDistributionMode.DistributeSeedsBetweenOverrides)
            {
                for (int i = 0; i < baseSeeds.Count; i++)
                {
                    seeds.Add(ApplyOverrides(baseSeeds[i].Copy(), outputs[i % outputs.Count].GroupOverrides));
                }
            }
            else
            {
                foreach (var output in outputs)
                {
                    seeds.AddRange(baseSeeds.Select(s => ApplyOverrides(s.Copy(), output.GroupOverrides)));
                }
            }
            return seeds;
        }

        /// <summary>
        /// The distributed seeds of the groups as held here, with the given overrides on top.
        /// </summary>
        public override List<Seed> GetSeeds(IEnumerable<SeedOverrideValue> overrides)
        {
            return DistributeSeeds(g => g).Select(s => ApplyOverrides(s, overrides)).ToList();
        }
    }
}
