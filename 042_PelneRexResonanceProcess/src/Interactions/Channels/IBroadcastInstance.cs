namespace PelneRex.Resonance.Process.Interactions.Channels
{
    using System;
    using System.Collections.Generic;
    using PelneRex.Resonance.DatabaseMapping;
    using Shared;
    using global::PelneRex.Shared.ClientAccess;
    using global::PelneRex.Shared.Commands;
    using global::PelneRex.Shared.DataModels.Client;
    using WorkflowInteraction;
    using IChannel = global::PelneRex.Resonance.Process.Interactions.Channels.IChannel;

    /// <summary>
    /// Represents IBroadcastInstance.
    /// </summary>
    public interface IBroadcastInstance
    {
        /// <summary>
        /// Gets or sets Channel.
        /// </summary>
        IChannelBroadcast Channel { get; set; }

        /// <summary>
        /// Gets or sets ChannelExecutionID.
        /// </summary>
        int ChannelExecutionID { get; set; }

        /// <summary>
        /// Connection strings used by the broadcast. OperationsConnectionString comes from the same
        /// settings.
        /// </summary>
        ConnectionStrings ConnectionStrings { get; set; }

        string OperationsConnectionString { get; }

        /// <summary>
        /// Gets or sets Template.
        /// </summary>
        Offers.IOfferTemplate Template { get; set; }

        /// <summary>
        /// Gets or sets ActivityName.
        /// </summary>
        string ActivityName { get; set; }

        /// <summary>
        /// Gets or sets OfferChannelSubName.
        /// </summary>
        string OfferChannelSubName { get; set; }

        /// <summary>
        /// Gets or sets WorkflowAssociationInstanceID.
        /// </summary>
        int WorkflowAssociationInstanceID { get; set; }

        Guid InteractionID { get; set; }

        Guid ActivityID { get; set; }

        Guid OfferID { get; set; }

        string OfferName { get; set; }

        string UserName { get; set; }

        bool IsOfferApprovalEnabled { get; set; }

        /// <summary>
        /// Client the broadcast runs for.
        /// </summary>
        public Guid ClientID { get; set; }

        /// <summary>
        /// Starts sending the broadcast. Set the channel, template and IDs before calling this.
        /// </summary>
        void StartBroadcast();

        /// <summary>
        /// Reads the response feed of the given type for a channel execution.
        /// </summary>
        List<BroadcastResponseItem> GetResponseFeed(ChannelExecution channelEx, string feedType, string opsDBConnection, DatabaseAdapterObjects databaseObjects);

        event WorkflowCommandHandler OnCommandRequest;

        /// <summary>
        /// Passes a command on to the handler and gives back its result. Any failure comes back in
        /// exception.
        /// </summary>
        object RequestCommand(IWorkflowCommand command, out System.Exception exception);
    }
}
