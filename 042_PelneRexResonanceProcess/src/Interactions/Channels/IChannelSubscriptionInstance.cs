using PelneRex.Shared.Logging;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Per-group runtime instance created by InialiseSubscipriptionGroupInstance.
    /// </summary>
    public interface IChannelSubscriptionInstance : IBroadcastInstance
    {
        /// <summary>
        /// Called by various publish controls that need to insert, subscribe or update subscribers.
        /// </summary>
        void ActivateSubscriptionGroup(ISubscriptionGroup subscriptionGroup);
    }
}
