// Stand-in for the enterprise library (no registry serves it): design-time note that adding this
// element also needs a provider in another configuration section (its name and type, and the
// property names that link the two).
namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.Common.Configuration.Design;

[AttributeUsage(AttributeTargets.Class)]
public sealed class AddSateliteProviderCommandAttribute : Attribute
{
    public AddSateliteProviderCommandAttribute(string sectionName, Type sectionType,
        string defaultProviderConfigurationPropertyName, string sateliteProviderReferencePropertyName)
    {
        SectionName = sectionName;
        SectionType = sectionType;
        DefaultProviderConfigurationPropertyName = defaultProviderConfigurationPropertyName;
        SateliteProviderReferencePropertyName = sateliteProviderReferencePropertyName;
    }

    public string SectionName { get; }

    public Type SectionType { get; }

    public string DefaultProviderConfigurationPropertyName { get; }

    public string SateliteProviderReferencePropertyName { get; }
}
