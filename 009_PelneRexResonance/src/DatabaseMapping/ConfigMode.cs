/*
 * Three configuration modes: standard, contact rules and extended.
 */
namespace PelneRex.Resonance.DatabaseMapping
{
    public enum ConfigMode
    {
        Standard,
        ContactRules,
        Extended,
    }
}
