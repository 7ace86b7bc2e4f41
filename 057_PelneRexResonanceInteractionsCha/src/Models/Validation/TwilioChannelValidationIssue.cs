/*
 * Represents each Twilio channel validation problem as one case of a closed record hierarchy. Each
 * case turns itself into the plugin's validation message by overriding ToValidationIssue and
 * forwarding to a single PluginValidationIssue factory method, so callers can gather cases and
 * convert them uniformly.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;

using PelneRex.Plugins.Validation;

public abstract record TwilioChannelValidationIssue
{
    /// <summary>
    /// The private constructor lets only the nested records derive, so no code outside this type
    /// can add a case.
    /// </summary>
    private TwilioChannelValidationIssue()
    {
    }

    public abstract string ToValidationIssue();

    public sealed record ChannelFilterCannotUseAuxiliaryDatabase : TwilioChannelValidationIssue
    {
        public override string ToValidationIssue()
        {
            return PluginValidationIssue.ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel();
        }
    }

    /// <summary>
    /// This is the one case that carries data: AttributeName is passed into the message so it names
    /// the offending attribute.
    /// </summary>
    public sealed record ContactKeyNotSupportedInDatabaseQueries(
        string AttributeName) : TwilioChannelValidationIssue
    {
        public override string ToValidationIssue()
        {
            return PluginValidationIssue.AttributeIsNotSupportedInDatabaseQueries(AttributeName);
        }
    }

    public sealed record MessagingServiceIdMissing : TwilioChannelValidationIssue
    {
        public override string ToValidationIssue()
        {
            return PluginValidationIssue.PleaseProvideTheMessagingServiceID();
        }
    }

    public sealed record OnlyUrlShortenerAdaptersSupported : TwilioChannelValidationIssue
    {
        public override string ToValidationIssue()
        {
            return PluginValidationIssue.OnlyURLShortenerAdaptersAreSupportedWithThisChannel();
        }
    }

    public sealed record SuppressionTableNameCollision : TwilioChannelValidationIssue
    {
        public override string ToValidationIssue()
        {
            return PluginValidationIssue.TheCustomSuppressionTableNameTwilioSMSSuppressionIsSameWithTheSuppressionTableUsedForAllTwilioChannels();
        }
    }
}
