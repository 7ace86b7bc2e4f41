/*
 * Groups what a client job submission carries: the target object, the definition XML, an optional
 * attachment and the system flag.
 */
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientJobs
{
    public class ClientJobSubmitRequest
    {
        public Guid ObjectID { get; set; }
        public XElement JobDefinitionSurrogate { get; set; }
        public byte[] Attachment { get; set; }
        public bool IsSystem { get; set; }
    }
}
