/*
 * String constants naming the offer-history tracking table and the tracking indexes used by this
 * channel.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget;

public static class CommonNames
{
    public const string OfferHistorySFDataTracking = "OfferHistory_SFDataTTracking";

    public const string OfferHistorySFDataTTrackingIndexName = "IX_OfferHistory_SFDataTTracking";

    public const string EmailSendTrackingIndexName = "IX_NORTALIA_EmailSendTracking";
}
