/*
 * Seven publishable object kinds, numbered 0 to 6 in declaration order, WebPage through Rule.
 */
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public enum PublishObjectType
    {
        WebPage,
        WebOffer,
        RealtimeContent,
        MessageList,
        EmailOffer,
        EngagementGroup,
        Rule
    }
}
