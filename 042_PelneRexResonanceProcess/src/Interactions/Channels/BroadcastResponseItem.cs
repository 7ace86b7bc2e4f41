/*
 * One response item collected from a broadcast channel: a message with its author, picture and
 * message IDs, tied to a channel execution. Each stored member is a data contract member that also
 * carries a short serializer key.
 */
using System.Runtime.Serialization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    [DataContract]
    public class BroadcastResponseItem : SerializorBase
    {
        [DataMember]
        [SerializorProperty("chEx")]
        public int ChannelExecutionID { get; set; }

        [DataMember]
        [SerializorProperty("uN")]
        public string UserName { get; set; }

        [DataMember]
        [SerializorProperty("uID")]
        public string UserID { get; set; }

        [DataMember]
        [SerializorProperty("msg")]
        public string Message { get; set; }

        [DataMember]
        [SerializorProperty("pic")]
        public string PictureURL { get; set; }

        [DataMember]
        [SerializorProperty("mID")]
        public string MessageID { get; set; }

        [DataMember]
        [SerializorProperty("oMID")]
        public string OriginalMessageID { get; set; }

        [DataMember]
        [SerializorProperty("sysM")]
        public DateTime SystemMessageTimestamp { get; set; }
        /// <summary>
        /// Not a data member. It reads the stored UTC timestamp as local time, and assigning a
        /// value stores its UTC equivalent in SystemMessageTimestamp.
        /// </summary>
        public DateTime MessageTimestamp
        {
            get =>SystemMessageTimestamp.ToLocalTime();
            set => SystemMessageTimestamp = value.ToUniversalTime();
        }
    }

}
