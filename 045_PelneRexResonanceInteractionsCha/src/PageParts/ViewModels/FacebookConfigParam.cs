/*
 * Stores the page part's settings: channel, Facebook page, post sort order and auto-update flag.
 * Each value is saved under a short serializer key. The config panel reads it when it opens, and
 * the view model builds a new one on apply.
 */
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    /// <summary>
    /// The configuration object specifying all Facebook Page Part configuration settings.
    /// </summary>
    public class FacebookConfigParam : SerializorBase
    {
        #region Public Properties

        [SerializorProperty("fcn")]
        public IChannel FacebookChannel { get; set; }

        [SerializorProperty("fpg")]
        public FacebookPage FacebookPage { get; set; }

        /// <summary>
        /// OnConfigOpened maps TopMost and MostRecent to the top-stories radio button.
        /// </summary>
        [SerializorProperty("st")]
        public PostSortType SortType { get; set; }

        /// <summary>
        /// Copied from the view model's IsUpdatedAutomatically and restored into it after channels
        /// load.
        /// </summary>
        [SerializorProperty("iua")]
        public bool IsUpdatedAutomatically { get; set; }

        #endregion
    }
}
