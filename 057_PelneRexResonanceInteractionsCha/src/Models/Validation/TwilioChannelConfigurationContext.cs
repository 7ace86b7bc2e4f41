using PelneRex.Plugins.Validation;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;

/// <summary>
/// Inputs needed to validate a Twilio channel configuration.
/// </summary>
public sealed record TwilioChannelConfigurationContext(
    Guid? DefaultFilterDatabaseId,
    Guid MainDatabaseId,
    TwilioContactKeySnapshot? ContactKey,
    string? MessagingServiceId,
    bool EnforceMessagingServiceId,
    bool HasNonUrlShortenerWebAdaptor,
    bool IsSuppressionTableOverridden,
    string? SuppressionTableNameOverride,
    string DefaultSuppressionTableName)
{
    /// <summary>
    /// The channel's form (ChannelTwilio's names): the database its default filter reads (sharedDatabaseID), whether it
    /// has a web adaptor that is not a URL shortener (hasUrlShortenerWebAdaptor, as the channel works it out), and the
    /// suppression table's default name before its override. The same values as the positional form; the suppression
    /// names come in another order, as a constructor of the positional form's types in its order cannot stand beside it.
    /// </summary>
    public TwilioChannelConfigurationContext(
        Guid? sharedDatabaseID,
        Guid mainDatabaseID,
        TwilioContactKeySnapshot? contactKey,
        string? messagingServiceID,
        bool enforceMessagingServiceID,
        bool hasUrlShortenerWebAdaptor,
        string defaultSuppressionTableName,
        bool isSuppressionTableOverridden,
        string? suppressionTableNameOverride)
        : this(sharedDatabaseID, mainDatabaseID, contactKey, messagingServiceID, enforceMessagingServiceID,
            hasUrlShortenerWebAdaptor, isSuppressionTableOverridden, suppressionTableNameOverride, defaultSuppressionTableName)
    {
    }

    /// <summary>
    /// Runs the rule set against this context and returns the issues found.
    /// </summary>
    public IReadOnlyList<TwilioChannelValidationIssue> Validate()
    {
        // All five rules run independently and every failing one is reported.
        var issues = new List<TwilioChannelValidationIssue>();

        // No default filter database means no issue; one set to anything other than the main
        // database is rejected.
        if (DefaultFilterDatabaseId.HasValue && DefaultFilterDatabaseId.Value != MainDatabaseId)
        {
            issues.Add(new TwilioChannelValidationIssue.ChannelFilterCannotUseAuxiliaryDatabase());
        }

        // Property pattern is false for a null ContactKey, so the name is only read when a key
        // exists.
        if (ContactKey is { IsSupportedInDatabaseQueries: false })
        {
            issues.Add(new TwilioChannelValidationIssue.ContactKeyNotSupportedInDatabaseQueries(ContactKey.Name));
        }

        // A whitespace-only id counts as missing, but only when enforcement is on.
        if (EnforceMessagingServiceId && string.IsNullOrWhiteSpace(MessagingServiceId))
        {
            issues.Add(new TwilioChannelValidationIssue.MessagingServiceIdMissing());
        }

        if (HasNonUrlShortenerWebAdaptor)
        {
            issues.Add(new TwilioChannelValidationIssue.OnlyUrlShortenerAdaptersSupported());
        }

        // Unlike the template check, the collision target comes from the context and is matched
        // case-insensitively.
        if (IsSuppressionTableOverridden &&
            string.Equals(SuppressionTableNameOverride, DefaultSuppressionTableName, StringComparison.InvariantCultureIgnoreCase))
        {
            issues.Add(new TwilioChannelValidationIssue.SuppressionTableNameCollision());
        }

        return issues;
    }
}
