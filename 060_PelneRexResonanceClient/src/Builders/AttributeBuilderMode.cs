/*
 * Ways an attribute can be built. The values are set explicitly from zero to ten, so reordering
 * the members does not change their numbers.
 */
namespace PelneRex.Resonance.Client.Builders;

public enum AttributeBuilderMode
{
    None = 0,
    FromColumns = 1,
    Exists = 2,
    FromSelectionRule = 3,
    Aggregate = 4,
    Function = 5,
    RawSQL = 6,
    Bands = 7,
    Parameter = 8,
    MapItem = 9,
    ModelProject = 10
}
