using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    /// <summary>
    /// Represents a Facebook Page for use in configuration and/or transmission to Facebook.
    /// </summary>
    public class FacebookPage : SerializorBase
    {
        /// <summary>
        /// Returns the page id.
        /// </summary>
        [SerializorProperty("pid")]
        public string PageId { get; set; }

        /// <summary>
        /// Returns the page name.
        /// </summary>
        [SerializorProperty("pn")]
        public string PageName { get; set; }
    }
}
