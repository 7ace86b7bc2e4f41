/*
 * Picks a voter-image template for each poll option entry, and uses the all-voters template for
 * the entry flagged IsLast.
 */
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.DataTemplateSelectors;

internal class PollVoterDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate PollVoterImageTemplate { get; set; }

    public DataTemplate PollAllVotersImageTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        // Other item types get null, which leaves WPF to choose its default template.
        if (item is not QuestionOptionVotes option)
        {
            return null;
        }

        return !option.IsLast ? PollVoterImageTemplate : PollAllVotersImageTemplate;
    }
}
