/*
 * Chooses a WPF DataTemplate for a Facebook social plugin object by its runtime type, with one
 * settable template property per plugin kind plus a fallback.
 */
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.Interactions.Channels.Facebook.SocialPlugins;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class SocialPluginTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LikeButtonTemplate { get; set; }
        public DataTemplate EmbeddedPostsTemplate { get; set; }
        public DataTemplate SendButtonTemplate { get; set; }
        public DataTemplate ShareButtonTemplate { get; set; }
        public DataTemplate CommentsTemplate { get; set; }
        public DataTemplate FollowButtonTemplate { get; set; }
        public DataTemplate PagePluginTemplate { get; set; }
        public DataTemplate DefaultTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The type checks run in this order and the first match wins, so an item that passes
            // more than one check gets the earlier template; a template property left unset yields
            // null.
            if (item is LikeButton)
                return LikeButtonTemplate;
            if (item is EmbeddedPosts)
                return EmbeddedPostsTemplate;
            if (item is SendButton)
                return SendButtonTemplate;
            if (item is ShareButton)
                return ShareButtonTemplate;
            if (item is Comments)
                return CommentsTemplate;
            if (item is FollowButton)
                return FollowButtonTemplate;
            if (item is PagePlugin)
                return PagePluginTemplate;
            // A null item, or any type not listed above, falls through to DefaultTemplate.
            return DefaultTemplate;
        }
    }
}
