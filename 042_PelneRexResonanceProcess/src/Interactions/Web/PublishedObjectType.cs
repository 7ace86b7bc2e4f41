/*
 * Kinds of published items, covering pages, forms, realtime decisions, messages, journeys and
 * campaigns. Values follow declaration order from zero, so the first sixteen members take 0 to 15
 * and FixedWidthSite through CampaignActivity take 16 to 25. Inserting or reordering a member
 * would shift every number after it. The trailing comma after the last member is legal C#.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Web.Shared;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public enum PublishedObjectType
    {
        LandingPage,
        RealtimeDecision,
        WebForm,
        GoalDrivenContent,
        Interaction,
        ExternalWebPage,
        InboundMessageList,
        InboundMessageSlot,
        OutboundMessage,
        InboundMessage,
        OutboundMessageList,
        JourneyGroup,
        JourneyActivity,
        FulfillmentActivity,
        OutboundOffer,
        RealtimeContext,

        // Published kinds that the client's icon converter names and that have no counterpart above (added at the end).
        FixedWidthSite,
        LandingPageForm,
        InteractionStatistics,
        LandingPageChannelKeyword,
        LandingPageMessageSlot,
        PushNotificationChannelKeyword,
        SmsMessageChannelKeyword,
        SmsOperatorChannelKeyword,
        Campaign,
        CampaignActivity,
    }
}
