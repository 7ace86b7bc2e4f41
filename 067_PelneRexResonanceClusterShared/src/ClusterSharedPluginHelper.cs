/*
 * Loads a plugin object by type name, either from this assembly or from a named assembly in the
 * same directory, and checks it against the requested type. Failures surface as
 * PluginHelperException, and any unexpected exception is wrapped with the type name and assembly
 * path.
 */
using PelneRex.Shared.Exceptions;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace PelneRex.Resonance.ClusterShared;

[Localizable(false)]
public static class ClusterSharedPluginHelper
{
    /// <summary>
    /// Loads a plugin from specified where within the assembly,
    /// by creating an instance of the named type.
    /// </summary>
    public static TPlugin LoadPlugin<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicConstructors)] TPlugin>(string assemblyFileName, string qualifiedName)
    {
        try
        {
            var assembly = Assembly.GetExecutingAssembly();
            // Any other file name is resolved against this assembly's directory and loaded with
            // LoadFrom; the name comparison ignores case.
            if (!string.Equals(assemblyFileName, "PelneRex.Resonance.ClusterShared.dll", StringComparison.InvariantCultureIgnoreCase))
            {
                assemblyFileName = Path.Combine(Path.GetDirectoryName(assembly?.Location)!, assemblyFileName);
                assembly = Assembly.LoadFrom(assemblyFileName);
            }
#pragma warning disable IL2057 // Unrecognized value passed to the parameter 'typeName' of method 'System.Reflection.Assembly.CreateInstance(String, Boolean)'.
            // The type lookup ignores case; a null result means no such type was found.
            var pluginType = assembly.CreateInstance(qualifiedName, true) ??
#pragma warning restore IL2057 // Unrecognized value passed to the parameter 'typeName' of method 'System.Reflection.Assembly.CreateInstance(String, Boolean)'.
                throw PluginHelperException.PluginRequestedDoesNotExistInAssemblyProvided();

            if ((typeof(TPlugin)?.IsAssignableFrom(pluginType.GetType()) ?? false) == true)
            {
                return (TPlugin)pluginType;
            }
            throw PluginHelperException.PluginRequestedDoesNotMatchTypeProvided();
        }
        catch (PluginHelperException)
        {
            throw;
        }
        catch (Exception ex)
        {
            throw PluginHelperException.FailedToLoadPluginFrom(ex, qualifiedName, assemblyFileName);
        }
    }
}
