/*
 * Names one marketing list by its id and display name.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class MarketingList
{
    [DataMember(Name = "id")]
    public string Id { get; set; }
    
    [DataMember(Name = "name")]
    public string Name { get; set; }
}
