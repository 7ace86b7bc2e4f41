/*
 * Describes a contact import job: its id, the URI to upload data to, and the headers to send with
 * that upload.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class ContactImport
{
    [DataMember(Name = "job_id")]
    public string JobId { get; set; }

    [DataMember(Name = "upload_uri")]
    public string UploadUri { get; set; }
    
    [DataMember(Name = "upload_headers")]
    public List<UploadHeader> UploadHeader { get; set; }
}
