using System;
using System.Linq;
using System.Reflection;

namespace PelneRex.Shared.Plugins
{
    /// <summary>
    /// Type names held in data and attributes ("type, assembly", such as a plugin's
    /// UserInterfaceObjectType or a stored object's assembly list) name the assemblies the parts
    /// were shipped in. This build compiles those parts into PelneRex and PelneRex.Client, so a
    /// load of a shipped name is answered with the assembly that holds its part now.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    internal static class ShippedAssemblyNames
    {
        /// <summary>The shipped assemblies of the parts built into this library.</summary>
        private static readonly string[] LibraryParts =
        {
            "PelneRex.Shared", "PelneRex.Plugins.Globalization", "PelneRex.Resonance.Common", "PelneRex.Resonance.Process",
            "PelneRex.Resonance.Web.Shared", "PelneRex.Resonance.Facebook", "PelneRex.Resonance.Salesforce",
            "PelneRex.Resonance.LiveRamp", "PelneRex.Resonance.ExactTarget", "PelneRex.Azure.Shared", "PelneRex.Google.Shared",
            "PelneRex.Resonance.OutboundDelivery"
        };

        /// <summary>The client program (Interaction), the client framework, the client pages and the plugins' client assemblies (...Client).</summary>
        private static bool IsClientPart(string name) =>
            name == "Interaction" || name == "PelneRex.Resonance.ClientFramework" || name.StartsWith("PelneRex.Resonance.AllClients.", StringComparison.Ordinal) ||
            (name.StartsWith("PelneRex.", StringComparison.Ordinal) && name.EndsWith("Client", StringComparison.Ordinal));

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Register()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                var name = new AssemblyName(args.Name).Name ?? string.Empty;
                if (LibraryParts.Contains(name))
                {
                    return typeof(ShippedAssemblyNames).Assembly;
                }
                // The client's parts are answered only in the client, where PelneRex.Client is loaded.
                return IsClientPart(name)
                    ? AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "PelneRex.Client")
                    : null;
            };
        }
    }
}
