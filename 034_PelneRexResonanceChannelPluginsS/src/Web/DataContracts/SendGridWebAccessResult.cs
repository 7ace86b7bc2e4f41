/*
 * Holds the single message text of an access result.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class SendGridWebAccessResult
{
    [DataMember(Name = "message")]
    public string Message { get; set; }
}
