namespace PelneRex.Resonance.Process.Interactions.Channels
{
    using System.Collections.Generic;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using global::PelneRex.Shared.ClientAccess;
    using global::PelneRex.Shared.DataModels.Client;

    /// <summary>
    /// Represents an engagement channel for broadcasts.
    /// </summary>
    public interface IChannelBroadcast : IChannel
    {
        /// <summary>
        /// Creates the broadcast instance for an offer and fills it with these values.
        /// GetBroadcastInstance returns it afterwards.
        /// </summary>
        IBroadcastInstance InialiseBroadcastInstance(IOfferTemplate offerTemplate, 
            ConnectionStrings connectionStrings, System.Guid offerID, string offerName, System.Guid activityID, string activityName,
            string offerChannelSubName, int workflowAssociationInstanceID, System.Guid interactionID, string userName, bool isOfferApprovalEnabled,
            System.Guid clientID);

        /// <summary>
        /// Returns the broadcast instance made by InialiseBroadcastInstance.
        /// </summary>
        IBroadcastInstance GetBroadcastInstance();

        /// <summary>
        /// List of channel file keys corresponding to InteractionResponseFeed entities that the channel can respond.
        /// </summary>
        /// <returns>A list of channel file keys.</returns>
        List<string> InteractionResponseFeeds { get; }
    }
}
