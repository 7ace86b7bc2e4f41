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
