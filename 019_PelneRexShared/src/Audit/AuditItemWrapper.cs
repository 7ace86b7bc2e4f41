/*
 * Data-contract container that carries one audit item behind the IAuditItem interface.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Audit
{
    [DataContract]
    public class AuditItemWrapper
    {
        [DataMember]
        public IAuditItem AuditItem { get; set; }
    }
}
