/*
 * Holds the code and message of an access error body.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class SendGridWebAccessError
{
    [DataMember(Name = "code")]
    public string Code { get; set; }

    [DataMember(Name = "message")]
    public string Message { get; set; }
}
