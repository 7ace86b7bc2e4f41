namespace PelneRex.Resonance.Process.Interactions
{
    using System;
    using System.Collections.ObjectModel;
    using Channels;
    using global::PelneRex.Shared.Order;

    /// <summary>
    /// Represents IFulfillmentMetric.
    /// </summary>
    public interface IFulfillmentMetric : global::PelneRex.Shared.Serialization.ISerializor, IOrderedObject
    {
        /// <summary>
        /// Gets or sets ParentFlow.
        /// </summary>
        FulfillmentStateFlow ParentFlow { get; set; }

        /// <summary>
        /// Gets or sets PreviousState.
        /// </summary>
        IFulfillmentMetric PreviousState { get; set; }

        /// <summary>
        /// Gets or sets FollowingStates.
        /// </summary>
        ObservableCollection<IFulfillmentMetric> FollowingStates { get; set; }

        /// <summary>
        /// Walks this metric and the metrics after it, adds each to states, and raises currentOrder
        /// as it goes. Pass a counter that is shared across calls.
        /// </summary>
        void GetAllStates(System.Collections.Generic.List<IFulfillmentMetric> states, ref int currentOrder);

        /// <summary>
        /// Looks up this metric or a metric that follows it, by name.
        /// </summary>
        IFulfillmentMetric GetState(string name);

        /// <summary>
        /// Looks up this metric or a metric that follows it, by ID.
        /// </summary>
        IFulfillmentMetric GetState(Guid id);

        IChannel Channel { get; set; }

        Guid? ChannelID { get; set; }

        /// <summary>
        /// True for fulfilment states, false for plain metrics.
        /// </summary>
        bool IsState { get; }

        int DisplayOrder { get; }

        ReportMetric ReportingMetric { get; }
    }
}
