/*
 * Maps recipient_email to EmailAddress for a single unsubscribe entry.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class UnsubscribeSingleV3
{
    [DataMember(Name = "recipient_email")]
    public string EmailAddress { get; set; }
}
