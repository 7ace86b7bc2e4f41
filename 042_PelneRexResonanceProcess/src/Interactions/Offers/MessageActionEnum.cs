namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Defines the mechanism of by which a Message action is defined by this message.
    /// </summary>
    public enum MessageActionEnum
    {
        /// <summary>
        /// The message has not yet been associated with a message action
        /// </summary>
        None = -1,

        /// <summary>
        /// The link associated with the call to action is to the messaging landing page.
        /// </summary>
        Home = 0,

        /// <summary>
        /// The link associated with the call to action is a URL link to an offline page
        /// </summary>
        LandingPage = 1,

        /// <summary>
        /// The link associated with the call to action is a URL link to an external web landing page
        /// </summary>
        WebPage = 2,

        /// <summary>
        /// The link associated with the call to action is a DeepLink
        /// </summary>
        DeepLink = 3,

        /// <summary>
        /// Indicates that this link should represent the users share functionality
        /// </summary>
        Share = 4,

        /// <summary>The Pinpoint helper's words for WebPage and DeepLink.</summary>
        WebpageUrl = WebPage,

        CustomUrl = DeepLink
    }
}
