/*
 * Data-contract message pairing one email address with one EventNotification; both members are
 * serialised.
 */
using System.Runtime.Serialization;

namespace PelneRex.Shared.Events
{
    [DataContract]
    public class UserNotification
    {
        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public EventNotification Notification { get; set; }
    }
}
