/*
 * Carries the same plugin columns as OpPlugin, but its assembly navigation is the no-binary type,
 * so a plugin and its assembly can be read without the binary.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// op_Plugins joined to its assembly without the assembly's binary column.
    /// </summary>
    public class OpPluginNoBinary
    {
        public Guid ID { get; set; }
        public Guid AssemblyID { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string PluginType { get; set; }
        public string QualifiedName { get; set; }
        public string XamlFileName { get; set; }
        public string Icon { get; set; }
        public string UserInterfaceObjectType { get; set; }
        public bool IsActive { get; set; }
        public bool IsDocDBEnabled { get; set; }
        /// <summary>
        /// Together with OpPlugInAssemblyNoBinary.OpPlugins, this forms a two-way link between the
        /// two no-binary types.
        /// </summary>
        public OpPlugInAssemblyNoBinary OpPlugInAssembly { get; set; }
    }
}
