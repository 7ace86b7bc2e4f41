/*
 * What a date is compared against: a constant, an attribute, or a relative value.
 */
namespace PelneRex.Resonance.Client.Builders;

public enum DateComparisonMode
{
    Constant = 0,
    Attribute = 1,
    Relative = 2
}
