/*
 * Contract for an attribute builder. It receives its host through Initialize, can be loaded from
 * an existing attribute, and is asked to update or create one.
 */
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Client.Builders;

public interface IAttributeBuilder
{
    AttributeBuilderType BuilderType { get; }

    void Initialize(IAttributeBuilderHost host);

    void ConfigureExistingAttribute(IAttribute attribute);

    void UpdateCreateAttribute();

    bool OnBackButtonClicked();
}
