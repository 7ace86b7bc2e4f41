/*
 * Tells whether a builder produces a single attribute or an attribute group.
 */
namespace PelneRex.Resonance.Client.Builders;

public enum AttributeBuilderType
{
    Attribute = 0,
    AttributeGroup = 1
}
