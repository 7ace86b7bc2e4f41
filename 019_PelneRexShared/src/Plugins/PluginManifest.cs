/*
 * Defines an internal three-level model: a collection holds assemblies, and each assembly holds
 * its plugins with their display, type and UI details. The list properties start as empty lists,
 * so a new object can be added to without null checks. Title and Description each sit beside a
 * matching key property.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.Plugins
{
    internal class NORTALIAPlugin
    {
        public Guid ID { get; set;}
        public string Name { get; set;}
        /// <summary>
        /// Icon defaults to an empty string and IsEnabledByDefault to true. The other strings start
        /// as null.
        /// </summary>
        public string Icon { get; set;} = String.Empty;
        public string Description { get; set;}
        public string DescriptionKey { get; set; }
        public string PluginType { get; set;}
        public string XamlFileName { get; set;}
        public bool IsEnabledByDefault { get; set; } = true;

        public string QualifiedName { get; set;}

        public string Title { get; set; }
        public string TitleKey { get; set; }
        public string UserInterfaceObjectType { get; set; }
        public bool IsDocDBEnabled { get; set; }
    }

    internal class NORTALIAPluginAssembly
    {
        public Guid AssemblyID { get; set;}
        public string AssemblyName { get; set;}
        public string AssemblyTitle { get; set;}
        public string AssemblyDescription { get; set;}
        public string Icon { get; set;}

        public bool IsServerOnly { get; set;}

        public string AssemblyVersion { get; set;}

        public List<NORTALIAPlugin> Plugins { get; set;} = new List<NORTALIAPlugin>();

        public string FileName { get; set;}
    }

    internal class NORTALIAPluginAssemblyCollection
    {
        public List<NORTALIAPluginAssembly> Assemblies { get; set; } = new List<NORTALIAPluginAssembly>();
    }
}
