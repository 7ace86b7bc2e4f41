/*
 * Holds an unsubscribed address and its created value as a non-nullable long, so a missing value
 * reads as 0.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class UnsubscribeV3
{
    [DataMember(Name = "email")]
    public string EmailAddress { get; set; }

    [DataMember(Name = "created")]
    public long Created { get; set; }
}
