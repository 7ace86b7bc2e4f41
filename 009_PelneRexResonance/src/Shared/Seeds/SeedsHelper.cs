using PelneRex.Resonance.Attribute;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Shared.Seeds
{
    /// <summary>
    /// Reads seed records for a send from the stored seed groups.
    /// </summary>
    public static class SeedsHelper
    {
        /// <summary>
        /// The seeds of the given groups as they are stored now: each group is read again from the
        /// operational database by its ID (the group as given when it is no longer stored), and
        /// the overrides of the group as given are applied; a distributor shares its groups' seeds
        /// out over its outputs. No groups give an empty list.
        /// </summary>
        public static List<Seed> GetLatestSeeds(string connectionString, IEnumerable<SeedGroup> seedGroups)
        {
            var seeds = new List<Seed>();
            var groups = seedGroups?.Where(g => g != null).ToList();
            if (groups == null || groups.Count == 0)
            {
                return seeds;
            }

            var stored = CollectionPersistence.GetObjectCollection<SeedGroups>(connectionString);
            foreach (var group in groups)
            {
                if (group is SeedGroupDistributor distributor)
                {
                    seeds.AddRange(distributor.DistributeSeeds(g => stored?.GetObject(g.ID) ?? g));
                    continue;
                }
                var latest = stored?.GetObject(group.ID) ?? group;
                seeds.AddRange(latest.GetSeeds(group.GroupOverrides));
            }
            return seeds;
        }

        /// <summary>
        /// Whether any stored seed group gives values for the attribute (matched by ID, version
        /// control ID or database column name).
        /// </summary>
        public static bool AttributeExists(string connectionString, IAttribute attribute)
        {
            if (attribute == null)
            {
                return false;
            }
            var stored = CollectionPersistence.GetObjectCollection<SeedGroups>(connectionString);
            if (stored == null)
            {
                return false;
            }
            return stored.Any(g => g.SeedAttributes.Any(a => a != null
                && (a.ID == attribute.ID
                    || (a.VersionControlID.HasValue && a.VersionControlID == attribute.VersionControlID)
                    || string.Equals(a.DatabaseColumnName, attribute.DatabaseColumnName, StringComparison.OrdinalIgnoreCase))));
        }
    }
}
