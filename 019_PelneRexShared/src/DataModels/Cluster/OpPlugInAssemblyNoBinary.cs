/*
 * Describes a plugin assembly's metadata together with its plugins, leaving out the stored binary,
 * so reading it never loads the assembly itself.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// op_PlugInAssemblies without the SerializedAssembly column, for reading metadata only.
    /// </summary>
    public class OpPlugInAssemblyNoBinary
    {
        public Guid ID { get; set; }
        public string AssemblyName { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Culture { get; set; }
        public string FileName { get; set; }
        public string Icon { get; set; }
        public string Version { get; set; }
        public bool IsInstaller { get; set; }
        public bool IsServerOnly { get; set; }
        /// <summary>
        /// The plugins use the no-binary type as well, and each one points back to this type, so
        /// the whole graph carries no binary.
        /// </summary>
        public List<OpPluginNoBinary> OpPlugins { get; set; }
    }
}
