/*
 * Carries a data-contract payload of plug-in assemblies to deliver and file names to remove; both
 * lists start empty on construction.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Plugins
{
    [DataContract]
    public class ClientUpdates
    {
        [DataMember]
        public List<PlugInAssembly> Updates { get; set; } = new List<PlugInAssembly>();

        [DataMember]
        public List<string> FilesToRemove { get; set; } = new List<string>();

    }
}
