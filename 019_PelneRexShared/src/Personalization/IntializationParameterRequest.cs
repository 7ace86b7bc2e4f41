/*
 * Three string lists sent as a data contract; the initializers make them empty for new instances,
 * but DataContractSerializer skips initializers, so a deserialized list may be null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Personalization
{
    [DataContract]
    public class IntializationParameterRequest
    {
        [DataMember]
        public List<String> UserSettings { get; set; } = new List<string>();
        [DataMember]
        public List<String> ClientConfigurationSettings { get; set; } = new List<string>();
        [DataMember]
        public List<String> ClusterConfigurationSettings { get; set; } = new List<string>();
    }
}
