/*
 * Holds an unsubscribed address and a nullable DateTime for when it was created.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

[DataContract]
public class UnsubscribeV2
{ 
    [DataMember(Name = "email")]
    public string EmailAddress { get; set; }
    
    [DataMember(Name = "created")]
    public DateTime? Created { get; set; }
}
