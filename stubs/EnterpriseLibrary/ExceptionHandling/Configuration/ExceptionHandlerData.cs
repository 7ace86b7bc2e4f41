// Stand-in for the enterprise library (no registry serves it): the configuration element of one
// exception handler (its name and handler type) that builds the handler it describes.
using System.Configuration;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;

public abstract class ExceptionHandlerData : ConfigurationElement
{
    private const string NameProperty = "name";
    private const string TypeProperty = "type";

    protected ExceptionHandlerData(string name, Type type)
    {
        Name = name;
        Type = type;
    }

    [ConfigurationProperty(NameProperty, IsRequired = true, IsKey = true)]
    public string Name
    {
        get => (string)this[NameProperty];
        set => this[NameProperty] = value;
    }

    [ConfigurationProperty(TypeProperty, IsRequired = true)]
    public string TypeName
    {
        get => (string)this[TypeProperty];
        set => this[TypeProperty] = value;
    }

    public Type Type
    {
        get => string.IsNullOrEmpty(TypeName) ? null : Type.GetType(TypeName);
        set => TypeName = value?.AssemblyQualifiedName;
    }

    public abstract IExceptionHandler BuildExceptionHandler();
}
