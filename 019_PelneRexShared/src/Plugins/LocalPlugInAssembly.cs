/*
 * Data contract describing a plug-in file found locally: its version, file name, culture and
 * whether its assembly version matched.
 */
using System;
using System.Runtime.Serialization;


namespace PelneRex.Shared.Plugins
{
    [DataContract]
    public class LocalPlugInAssembly
    {
        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string Culture { get; set; }

        [DataMember]
        public bool IsAssemblyVersionMatched { get; set; }
    }
}
