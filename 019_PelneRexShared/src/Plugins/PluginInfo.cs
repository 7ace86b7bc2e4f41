/*
 * Describes one plugin for data-contract serialization: its identity, display text, UI entry
 * points, assembly details and enabled flags. Every property carries DataMember, so
 * DataContractSerializer includes all fourteen. The class has no behavior of its own.
 */
using PelneRex.Shared.Plugins;
using System.Runtime.Serialization;
using System;



namespace PelneRex.Shared.Plugins
{
    [DataContract]
    public class PluginInfo
    {
        /// <summary>
        /// Typed as Guid here, while ResonancePlugin keeps its identifier as a string.
        /// </summary>
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string XAMLFileName { get; set; }

        [DataMember]
        public string Icon { get; set; }

        [DataMember]
        public string QualifiedName { get; set; }

        [DataMember]
        public string AssemblyName { get; set; }

        [DataMember]
        public string AssemblyFileName { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }

        [DataMember]
        public string UserInterfaceObjectType { get; set; }

        [DataMember]
        public bool IsDocDBEnabled { get; set; }
    }
}
