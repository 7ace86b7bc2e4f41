// Stand-in for the enterprise library (no registry serves it): names the configuration element
// type that describes a provider, e.g. an exception handler and its ExceptionHandlerData.
namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
public sealed class ConfigurationElementTypeAttribute : Attribute
{
    public ConfigurationElementTypeAttribute(Type configurationType)
    {
        ConfigurationType = configurationType;
    }

    public Type ConfigurationType { get; }
}
