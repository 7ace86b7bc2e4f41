/*
 * Carries the account username, which is left out on write when null.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class SendGridProfile
{
    [DataMember(Name = "username", IsRequired = false, EmitDefaultValue = false, Order = 0)]
    public string Username { get; set; }
}
