/*
 * Shows posts that have a PostId through PostTemplate, and shows a post with a blank PostId
 * through LoadMorePostTemplate, so an ID-less entry acts as the load-more row.
 */
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.DataTemplateSelectors;

internal class PostDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate LoadMorePostTemplate { get; set; }

    public DataTemplate PostTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        // Items that are not posts get null.
        if (item is not FacebookPost post)
        {
            return null;
        }

        return string.IsNullOrWhiteSpace(post.PostId) ? LoadMorePostTemplate : PostTemplate;
    }
}
