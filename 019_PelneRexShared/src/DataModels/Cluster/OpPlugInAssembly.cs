/*
 * A data-only entity with no behaviour; its properties map to the stored plugin row and OpPlugins
 * to the plugins listed under it.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// A stored plugin assembly or configuration file (table op_PlugInAssemblies), with its
    /// binary content.
    /// </summary>
    public class OpPlugInAssembly
    {
        public Guid ID { get; set; }
        public string AssemblyName { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Nullable, so a row may have no recorded length.
        /// </summary>
        public int? FileLength { get; set; }
        public string Icon { get; set; }
        public string Version { get; set; }
        public bool IsInstaller { get; set; }
        public bool IsServerOnly { get; set; }
        /// <summary>
        /// The contexts from GetSpecializedPulseContext read the plugin tables without their binary
        /// columns.
        /// </summary>
        public byte[] SerializedAssembly { get; set; }
        public List<OpPlugin> OpPlugins { get; set; }
    }
}
