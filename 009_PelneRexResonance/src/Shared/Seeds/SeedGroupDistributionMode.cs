/*
 * Seed groups either apply whole to each override or are split between the overrides.
 */
namespace PelneRex.Resonance.Shared.Seeds
{
    public enum SeedGroupDistributionMode
    {
        ApplySeedGroupsToEachOverride,
        DistributeSeedsBetweenOverrides
    }
}
