/*
 * Chooses the body template for a post from its numeric Type. Several codes map to the link,
 * photo, video, event, question and status templates, and photo posts are split between two album
 * layouts by attachment count.
 */
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.DataTemplateSelectors;

internal class PostTypeDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate StatusPostTemplate { get; set; }

    public DataTemplate EventPostTemplate { get; set; }

    public DataTemplate LinkPostTemplate { get; set; }

    public DataTemplate PhotoPostTemplate { get; set; }

    public DataTemplate NotePostTemplate { get; set; }

    public DataTemplate VideoPostTemplate { get; set; }

    public DataTemplate AlbumPostTemplate { get; set; }

    public DataTemplate AlbumPostTemplate2 { get; set; }

    public DataTemplate QuestionTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        // ID-less entries, which PostDataTemplateSelector shows as the load-more row, get null,
        // and so do items that are not posts.
        if (item is not FacebookPost post || string.IsNullOrWhiteSpace(post.PostId))
        {
            return null;
        }

        switch (post.Type)
        {
            case (int)PostType.NoteCreated:
            case (int)PostType.LinkPosted:
            case 237:
            case 272:
                return LinkPostTemplate;

            case (int)PostType.TaggedInPhoto:
                return PhotoPostTemplate;

            case (int)PostType.VideoPosted:
                return VideoPostTemplate;

            case (int)PostType.EventCreated:
                return EventPostTemplate;

            case 46:
                return StatusPostTemplate;

            // Album attachments with more than two media use AlbumPostTemplate, and those with
            // fewer use AlbumPostTemplate2; for example, three media give AlbumPostTemplate. Photo
            // posts that are not albums use PhotoPostTemplate.
            case (int)PostType.PhotosPosted:
                if (post.Attachments.ObjectType.ToString() == "album")
                {
                    return post.Attachments.Media.Count > 2
                               ? AlbumPostTemplate
                               : AlbumPostTemplate2;
                }

                return PhotoPostTemplate;

            case (int)PostType.Question:
                return QuestionTemplate;
        }
        // Any Type not listed above falls back to the status template.
        return StatusPostTemplate;
    }
}
