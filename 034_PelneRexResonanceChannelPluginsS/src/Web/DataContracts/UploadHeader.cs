/*
 * Holds one header name and value, as listed in a contact import's upload headers.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class UploadHeader
{
    [DataMember(Name = "header")]
    public string Header { get; set; }
    
    [DataMember(Name = "value")]
    public string Value { get; set; }
}
