using System.IO;
using System.Reflection;

namespace PelneRex.Shared.Plugins
{
    public class PluginAssemblyInfo
    {
        public PluginAssemblyInfo()
        {
            IsExternal = false;
        }
        public FileInfo File { get; set; }
        public int Order { get; set; }
        public Assembly PluginAssembly { get; set; }
        public ResonancePluginAssembly PluginAttribute { get; set; }
        public PluginUploadResult Result { get; set; }
        public string Culture { get; set; }
        /// <summary>
        /// Indicates whether the assembly is an external dependency rather than one of the product's own assemblies.
        /// </summary>
        public bool IsExternal { get; set; }
    }
}
