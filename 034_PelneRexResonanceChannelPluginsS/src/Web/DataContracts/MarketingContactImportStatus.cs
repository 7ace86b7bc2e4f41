/*
 * Reports a contact import job's id, status and type. The start and finish times stay as unparsed
 * strings, so callers must convert them and handle their absence.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class MarketingContactImportStatus
{
    [DataMember(Name = "id")]
    public string JobId { get; set; }
    
    [DataMember(Name = "status")]
    public string Status { get; set; }
    
    [DataMember(Name = "job_type")]
    public string JobType { get; set; }
    
    [DataMember(Name = "started_at", IsRequired = false)]
    public string StartedDate { get; set; }
    
    [DataMember(Name = "finished_at", IsRequired = false)]
    public string FinishedDate { get; set; }
}
