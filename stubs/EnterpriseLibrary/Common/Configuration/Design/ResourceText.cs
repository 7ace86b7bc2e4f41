// Stand-in for the enterprise library (no registry serves it): reads a string from a generated
// resource class (its static ResourceManager property); the key itself when there is none.
using System.Reflection;
using System.Resources;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.Common.Configuration.Design;

internal static class ResourceText
{
    public static string Get(Type resourceType, string resourceName)
    {
        var property = resourceType?.GetProperty("ResourceManager",
            BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);

        return (property?.GetValue(null) as ResourceManager)?.GetString(resourceName) ?? resourceName;
    }
}
