// Stand-in for the enterprise library (no registry serves it): a description read from a resource.
using System.ComponentModel;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.Common.Configuration.Design;

[AttributeUsage(AttributeTargets.All)]
public sealed class ResourceDescriptionAttribute : DescriptionAttribute
{
    private readonly Type _resourceType;
    private readonly string _resourceName;

    public ResourceDescriptionAttribute(Type resourceType, string resourceName)
    {
        _resourceType = resourceType;
        _resourceName = resourceName;
    }

    public override string Description => ResourceText.Get(_resourceType, _resourceName);
}
