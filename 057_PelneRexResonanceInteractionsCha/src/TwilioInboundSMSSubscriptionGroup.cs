using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    /// <summary>
    /// Subscription group of the Twilio inbound SMS channel, the object that the client's
    /// TwilioInboundSMSDesigner creates and edits. Delivery method and sub-type are the channel's
    /// (ChannelTwilioInboundSMS).
    /// </summary>
    public class TwilioInboundSMSSubscriptionGroup : SubscriptionGroupBase
    {
        public override string SubTypeName
        {
            get { return "Mobile"; }
        }

        public override string DeliveryMethod
        {
            get { return "Twilio Inbound SMS"; }
        }

        public override string SubscriptionGroupLabel
        {
            get { return "Twilio Inbound SMS"; }
        }
    }
}
