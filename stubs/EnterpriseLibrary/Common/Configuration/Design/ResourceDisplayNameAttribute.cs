// Stand-in for the enterprise library (no registry serves it): a display name read from a resource.
using System.ComponentModel;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.Common.Configuration.Design;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
public sealed class ResourceDisplayNameAttribute : DisplayNameAttribute
{
    private readonly Type _resourceType;
    private readonly string _resourceName;

    public ResourceDisplayNameAttribute(Type resourceType, string resourceName)
    {
        _resourceType = resourceType;
        _resourceName = resourceName;
    }

    public override string DisplayName => ResourceText.Get(_resourceType, _resourceName);
}
