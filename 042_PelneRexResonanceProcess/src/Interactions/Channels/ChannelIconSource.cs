namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Defines the ChannelIconSource.
    /// </summary>
    public enum ChannelIconSource
    {
        /// <summary>
        /// Use default behaviour.
        /// </summary>
        Default,

        /// <summary>
        /// Channel specifies Delivery Method.
        /// </summary>
        DeliveryMethod,

        /// <summary>
        /// Icon is set on Channel.
        /// </summary>
        Channel,
    }
}
