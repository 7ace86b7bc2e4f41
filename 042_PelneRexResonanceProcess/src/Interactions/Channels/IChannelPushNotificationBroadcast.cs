using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Broadcast push channel that targets users by tag instead of by individual contact.
    /// </summary>
    public interface IChannelPushNotificationBroadcast : IChannelBroadcast, IChannelPushNotification
    {
        /// <summary>
        /// The tags used to collect user IDs for this broadcast.
        /// 
        /// Format is a comma separated list.
        /// </summary>
        string Tags { get; set; }
    }
}
