/*
 * Ways a criterion can be built. The values are set explicitly, and None is zero, which is the
 * default value of an unset field of this type.
 */
namespace PelneRex.Resonance.Client.Builders;

public enum CriterionBuilderMode
{
    None = 0,
    Constant = 1,
    Attribute = 2,
    ValueList = 3,
    Exists = 4,
    Range = 5,
    SelectionRule = 6,
    StringSearch = 7,
    DateAttribute = 8,
    DateConstant = 9,
    DateRelative = 10,
    FreeQuery = 11,
    CollectionContains = 12,
    RelativeDateRange = 13
}
