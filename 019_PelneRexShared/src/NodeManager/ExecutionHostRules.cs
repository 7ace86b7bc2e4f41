/*
 * Data holders only, for serialization: a node name paired with a list of job-type rules, each a
 * type string with its job names, and a list of client Guids.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.NodeManager
{
    [DataContract()]
    public class ExecutionHostRules
    {
        [DataMember()]
        public string NodeName { get; set; }
        [DataMember()]
        public List<ExecutionHostJobTypeRules> JobRules { get; set; }
        [DataMember()]
        public List<System.Guid> Clients { get; set; }
    }

    [DataContract()]
    public class ExecutionHostJobTypeRules
    {
        [DataMember()]
        public string Type { get; set; }
        [DataMember()]
        public List<string> JobNames { get; set; }
    }
}
