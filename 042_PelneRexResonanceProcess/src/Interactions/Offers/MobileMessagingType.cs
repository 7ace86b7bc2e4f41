namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Selects text-only SMS or media MMS for mobile messages.
    /// </summary>
    public enum MobileMessagingType
    {
        /// <summary>
        /// SMS Text Only
        /// </summary>
        SMS,

        /// <summary>
        /// MMS Media Messaging
        /// </summary>
        MMS
    }
}
