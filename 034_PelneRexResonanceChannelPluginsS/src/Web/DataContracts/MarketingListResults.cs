/*
 * Maps the "result" array onto a list of marketing lists.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class MarketingListResults
{
    [DataMember(Name = "result")]
    public List<MarketingList> MarketingLists { get; set; }
}
