/*
 * Data contract holding two script strings for the web channel.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    [DataContract]
    public class WebChannelResources
    {
        [DataMember]
        public String SetCookieScript { get; set; }

        [DataMember]
        public String MapContentScript { get; set; }
    }
}
