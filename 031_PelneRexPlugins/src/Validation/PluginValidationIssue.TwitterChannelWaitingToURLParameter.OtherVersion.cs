/*
 * Builds the plugin validation issues that callers report, with one static factory per issue, each
 * returning a new ValidationIssue. Each issue carries the localized message and the code, resource
 * key, resource file name and resource group that identify it. Every factory reads its text from
 * ValidationIssueResources through a property named like the method. When the check on
 * ValidationIssueResources.Culture reports a culture other than the invariant one, it looks the
 * same key up again with the invariant culture to fill InvariantMessage. Factories that take arg0
 * pass it through string.Format into both texts, and the class keeps no state of its own.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

namespace PelneRex.Plugins.Validation;

/// <summary>
/// Every method follows one template: read the text, fill the initializer, add the invariant text
/// when needed, return. A new issue should copy those steps with its own key and code, keeping the
/// property name, ResourceKey and the GetString literal as one identifier.
/// </summary>
public static class PluginValidationIssue
{
    /// <summary>
    /// The attribute repeats the literals used in the initializer below: the full validation code,
    /// the short code that ends it, the group, the file name and the key. Keep both places equal
    /// when changing either, since nothing here ties them together.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-A01C95A2", "A01C95A2", "Plugins", "ValidationIssue", "TwitterChannelIsWaitingForAuthorizationPin")]
    public static ValidationIssue TwitterChannelIsWaitingForAuthorizationPin() {
        var message = ValidationIssueResources.TwitterChannelIsWaitingForAuthorizationPin;
        // A new instance is built on every call, so a caller may change the returned issue without
        // affecting issues returned by later calls.
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-A01C95A2",
            ResourceKey = "TwitterChannelIsWaitingForAuthorizationPin",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        // InvariantMessage is set only inside this branch; when the check reports the invariant
        // culture, this method leaves InvariantMessage unassigned and the caller has only Message.
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            // GetString with the invariant culture resolves against the invariant resources, not
            // against ValidationIssueResources.Culture, so the two lookups differ when that
            // culture is not the invariant one.
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("TwitterChannelIsWaitingForAuthorizationPin", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The issue is returned as built; this method does not record or raise it, so reporting is
        // up to the caller.
        return issue;
    }

    /// <summary>
    /// The short code 6BEBDD78 is the part of the validation code after "Plugins-ValidationIssue-",
    /// the same split used by every attribute in this class.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-6BEBDD78", "6BEBDD78", "Plugins", "ValidationIssue", "TwitterChannelRequiresAuthorizationToAccessTwitterAccount")]
    public static ValidationIssue TwitterChannelRequiresAuthorizationToAccessTwitterAccount() {
        var message = ValidationIssueResources.TwitterChannelRequiresAuthorizationToAccessTwitterAccount;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-6BEBDD78",
            ResourceKey = "TwitterChannelRequiresAuthorizationToAccessTwitterAccount",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        // The invariant lookup goes through ResourceManager by a string key, so if the resource
        // entry were renamed while this literal stayed, GetString would return null and
        // InvariantMessage would be null, while the property read above would no longer match.
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("TwitterChannelRequiresAuthorizationToAccessTwitterAccount", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Both messages come from one key, so a consumer can pair them to show localized text and
        // also log or compare the invariant one.
        return issue;
    }

    /// <summary>
    /// Unlike the argument-free factories, this one takes arg0 and formats it into the resource
    /// text, so the same value appears in both Message and InvariantMessage.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-E27FF57", "E27FF57", "Plugins", "ValidationIssue", "TwitterPostExceeds140Characters")]
    public static ValidationIssue TwitterPostExceeds140Characters(object arg0) {
        // string.Format puts arg0 at each {0} item in the text, and a null arg0 becomes an empty
        // string. A text containing an item such as {1} throws FormatException, because only one
        // argument is passed. For example, with arg0 = 150, a {0} item in the text reads 150.
        var message = string.Format(ValidationIssueResources.TwitterPostExceeds140Characters, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-E27FF57",
            ResourceKey = "TwitterPostExceeds140Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            // The invariant text is formatted with the same arg0 and, because no format provider
            // is passed, with the current culture, so a number in arg0 is rendered the same way in
            // both messages. If GetString finds no entry, it returns null and string.Format throws
            // ArgumentNullException.
            issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("TwitterPostExceeds140Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This has the same shape as the factory above but its own key and code; this method checks no
    /// post length itself, so the caller that picks one factory or the other decides which limit is
    /// reported.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-A798C6D2", "A798C6D2", "Plugins", "ValidationIssue", "TwitterPostExceeds280Characters")]
    public static ValidationIssue TwitterPostExceeds280Characters(object arg0) {
        // arg0 is typed object, so a value type such as an int count is boxed and converted to
        // text during formatting; for example, 312 appears as 312 at the {0} item.
        var message = string.Format(ValidationIssueResources.TwitterPostExceeds280Characters, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-A798C6D2",
            ResourceKey = "TwitterPostExceeds280Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            // Both texts use arg0 unchanged, so the two messages differ only by the resource text
            // around the formatted value.
            issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("TwitterPostExceeds280Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This is an argument-free factory, so for a given resource culture every call produces the
    /// same Message text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F9248069", "F9248069", "Plugins", "ValidationIssue", "UnableToDetermineTheAgeRangeWhenUsingAPreHashedData")]
    public static ValidationIssue UnableToDetermineTheAgeRangeWhenUsingAPreHashedData() {
        var message = ValidationIssueResources.UnableToDetermineTheAgeRangeWhenUsingAPreHashedData;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-F9248069",
            ResourceKey = "UnableToDetermineTheAgeRangeWhenUsingAPreHashedData",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        // The culture check runs on every call rather than once, so changing
        // ValidationIssueResources.Culture between calls changes whether later issues carry
        // InvariantMessage.
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UnableToDetermineTheAgeRangeWhenUsingAPreHashedData", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The key, the property name and the method name are the same identifier here, which keeps the
    /// property read and the string passed to GetString pointing at one resource entry.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-3E5505C1", "3E5505C1", "Plugins", "ValidationIssue", "UnnamedGoal")]
    public static ValidationIssue UnnamedGoal() {
        var message = ValidationIssueResources.UnnamedGoal;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-3E5505C1",
            ResourceKey = "UnnamedGoal",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        // When the resource culture is not invariant, this branch costs one extra ResourceManager
        // lookup per call; argument-free factories add no formatting step after it.
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UnnamedGoal", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The number in the name is part of the resource key only; this method measures nothing and
    /// just builds the issue once a caller has found the limit broken.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-AA95CD49", "AA95CD49", "Plugins", "ValidationIssue", "UnsubscribeFileNameShouldBeNoMoreThan1000InLength")]
    public static ValidationIssue UnsubscribeFileNameShouldBeNoMoreThan1000InLength() {
        var message = ValidationIssueResources.UnsubscribeFileNameShouldBeNoMoreThan1000InLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-AA95CD49",
            ResourceKey = "UnsubscribeFileNameShouldBeNoMoreThan1000InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        // For an argument-free key the invariant text is stored directly, with no string.Format
        // call, so braces in that resource text stay as written.
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UnsubscribeFileNameShouldBeNoMoreThan1000InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// As with the other length-named keys, any limit shown to the user must be written in the
    /// resource text, because no value is passed in to format.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-55E8698F", "55E8698F", "Plugins", "ValidationIssue", "UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength")]
    public static ValidationIssue UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength() {
        var message = ValidationIssueResources.UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-55E8698F",
            ResourceKey = "UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        // The invariant lookup uses the same literal as ResourceKey, so the key recorded on the
        // issue is the one whose invariant text was fetched.
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This is the third factory that formats arg0 into its text; the caller alone chooses what
    /// value appears, and nothing here checks or changes it.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-B4C31C24", "B4C31C24", "Plugins", "ValidationIssue", "Uploading0DataWithEmailAddressMayNotBeProcessed")]
    public static ValidationIssue Uploading0DataWithEmailAddressMayNotBeProcessed(object arg0) {
        // If the resource text has no {0} item, arg0 is silently dropped from Message while the
        // call still succeeds.
        var message = string.Format(ValidationIssueResources.Uploading0DataWithEmailAddressMayNotBeProcessed, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-B4C31C24",
            ResourceKey = "Uploading0DataWithEmailAddressMayNotBeProcessed",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            // Both formatted strings get the same arg0 instance, which is converted to text once
            // for each message.
            issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("Uploading0DataWithEmailAddressMayNotBeProcessed", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This is another length-named factory without arguments; it only describes the issue and
    /// takes no part in measuring the value.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-B24FE448", "B24FE448", "Plugins", "ValidationIssue", "UploadReportEmailShouldBeNoMoreThan100InLength")]
    public static ValidationIssue UploadReportEmailShouldBeNoMoreThan100InLength() {
        var message = ValidationIssueResources.UploadReportEmailShouldBeNoMoreThan100InLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-B24FE448",
            ResourceKey = "UploadReportEmailShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        // ResourceFileName and ResourceGroupName stay "ValidationIssue" and "Plugins" for every
        // factory, so only ValidationCode and ResourceKey tell these issues apart.
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UploadReportEmailShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// arg0 supplies the value shown in the text; for example, passing 1 places 1 at the {0} item
    /// of both messages.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-CE328470", "CE328470", "Plugins", "ValidationIssue", "UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo")]
    public static ValidationIssue UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo(object arg0) {
        // Message is formatted before the initializer runs, so a FormatException from a bad
        // resource text is thrown before any issue is created.
        var message = string.Format(ValidationIssueResources.UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-CE328470",
            ResourceKey = "UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            // The invariant text is formatted with the same arg0 as Message, so the two messages
            // show the same value.
            issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This begins a run of argument-free factories that share a key prefix and differ from one
    /// another only in their literals.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-292D1751", "292D1751", "Plugins", "ValidationIssue", "UrbanAirshipNoPushNotificationHasBeenProvided")]
    public static ValidationIssue UrbanAirshipNoPushNotificationHasBeenProvided() {
        var message = ValidationIssueResources.UrbanAirshipNoPushNotificationHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-292D1751",
            ResourceKey = "UrbanAirshipNoPushNotificationHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            // The invariant text is fetched by key, not through the property, because the property
            // reads in the resource class's own culture.
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UrbanAirshipNoPushNotificationHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The code BACACF5A is unique among the attributes shown here; reusing a code for a new issue
    /// would make two different keys share one ValidationCode.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-BACACF5A", "BACACF5A", "Plugins", "ValidationIssue", "UrbanAirshipNoTargetedDeviceHasBeenProvided")]
    public static ValidationIssue UrbanAirshipNoTargetedDeviceHasBeenProvided() {
        var message = ValidationIssueResources.UrbanAirshipNoTargetedDeviceHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-BACACF5A",
            ResourceKey = "UrbanAirshipNoTargetedDeviceHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UrbanAirshipNoTargetedDeviceHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The key names a maximum but no limit is passed in, so any number shown to the user has to be
    /// written into the resource text itself.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-6C3A4E92", "6C3A4E92", "Plugins", "ValidationIssue", "UrbanAirshipNotificationExceedsMaxCharacters")]
    public static ValidationIssue UrbanAirshipNotificationExceedsMaxCharacters() {
        var message = ValidationIssueResources.UrbanAirshipNotificationExceedsMaxCharacters;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-6C3A4E92",
            ResourceKey = "UrbanAirshipNotificationExceedsMaxCharacters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        // If this check reports the invariant culture, callers see only Message, which then
        // already comes from the invariant resource lookup.
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UrbanAirshipNotificationExceedsMaxCharacters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This factory takes no argument, so the message cannot name which placeholder is missing; the
    /// caller has to attach that detail elsewhere if it is needed.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-76BE94E5", "76BE94E5", "Plugins", "ValidationIssue", "UrbanAirshipPlaceholderMissing")]
    public static ValidationIssue UrbanAirshipPlaceholderMissing() {
        var message = ValidationIssueResources.UrbanAirshipPlaceholderMissing;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-76BE94E5",
            ResourceKey = "UrbanAirshipPlaceholderMissing",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UrbanAirshipPlaceholderMissing", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This is one of a pair of factories for missing settings; each reports a single missing
    /// value, so a caller checking both settings can return two separate issues.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F76A4E3D", "F76A4E3D", "Plugins", "ValidationIssue", "UrbanAirshipPleaseProvideAppKey")]
    public static ValidationIssue UrbanAirshipPleaseProvideAppKey() {
        var message = ValidationIssueResources.UrbanAirshipPleaseProvideAppKey;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-F76A4E3D",
            ResourceKey = "UrbanAirshipPleaseProvideAppKey",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UrbanAirshipPleaseProvideAppKey", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The issue carries only fixed resource text and identifiers, so no setting value passes
    /// through this method into the message.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-BD8533A4", "BD8533A4", "Plugins", "ValidationIssue", "UrbanAirshipPleaseProvideAppMasterSecret")]
    public static ValidationIssue UrbanAirshipPleaseProvideAppMasterSecret() {
        var message = ValidationIssueResources.UrbanAirshipPleaseProvideAppMasterSecret;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-BD8533A4",
            ResourceKey = "UrbanAirshipPleaseProvideAppMasterSecret",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UrbanAirshipPleaseProvideAppMasterSecret", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The factory reports the issue without saying what makes a base URL valid; the check belongs
    /// to the caller.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-626668CB", "626668CB", "Plugins", "ValidationIssue", "UrbanAirshipPleaseProvideValidBaseURL")]
    public static ValidationIssue UrbanAirshipPleaseProvideValidBaseURL() {
        var message = ValidationIssueResources.UrbanAirshipPleaseProvideValidBaseURL;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-626668CB",
            ResourceKey = "UrbanAirshipPleaseProvideValidBaseURL",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UrbanAirshipPleaseProvideValidBaseURL", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This factory and the next share their wording up to the last part of the key; the suffix
    /// alone selects a different resource entry and code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-7EF29E34", "7EF29E34", "Plugins", "ValidationIssue", "UrbanAirshipWindowsDeviceNotSupportedUsingChannelID")]
    public static ValidationIssue UrbanAirshipWindowsDeviceNotSupportedUsingChannelID() {
        var message = ValidationIssueResources.UrbanAirshipWindowsDeviceNotSupportedUsingChannelID;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-7EF29E34",
            ResourceKey = "UrbanAirshipWindowsDeviceNotSupportedUsingChannelID",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UrbanAirshipWindowsDeviceNotSupportedUsingChannelID", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// Keep this factory separate from the one above: merging them would give both cases the same
    /// ValidationCode.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-91687860", "91687860", "Plugins", "ValidationIssue", "UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser")]
    public static ValidationIssue UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser() {
        var message = ValidationIssueResources.UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-91687860",
            ResourceKey = "UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The key spelling URLINotWellFormed is used as it stands in the property, ResourceKey and
    /// GetString; all three must match exactly for the lookups to find the entry.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-CA74D550", "CA74D550", "Plugins", "ValidationIssue", "URLINotWellFormed")]
    public static ValidationIssue URLINotWellFormed() {
        var message = ValidationIssueResources.URLINotWellFormed;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-CA74D550",
            ResourceKey = "URLINotWellFormed",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("URLINotWellFormed", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This is an argument-free factory whose message text does not depend on the post involved;
    /// Message changes only with the resource culture.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-EBABB676", "EBABB676", "Plugins", "ValidationIssue", "UrlOfPostToEmbedIsMissing")]
    public static ValidationIssue UrlOfPostToEmbedIsMissing() {
        var message = ValidationIssueResources.UrlOfPostToEmbedIsMissing;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-EBABB676",
            ResourceKey = "UrlOfPostToEmbedIsMissing",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("UrlOfPostToEmbedIsMissing", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This factory and the two after it share the URLParameter prefix and are built the same way,
    /// with no input checked here.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-E4BEB951", "E4BEB951", "Plugins", "ValidationIssue", "URLParameterAttributeCannotBelongToAnAuxiliaryDatabase")]
    public static ValidationIssue URLParameterAttributeCannotBelongToAnAuxiliaryDatabase() {
        var message = ValidationIssueResources.URLParameterAttributeCannotBelongToAnAuxiliaryDatabase;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-E4BEB951",
            ResourceKey = "URLParameterAttributeCannotBelongToAnAuxiliaryDatabase",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("URLParameterAttributeCannotBelongToAnAuxiliaryDatabase", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The duplicate-use case is reported without naming the attribute, because the factory takes
    /// no argument to format into the text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5E3EBC88", "5E3EBC88", "Plugins", "ValidationIssue", "URLParameterAttributeIsUsedMoreThanOnce")]
    public static ValidationIssue URLParameterAttributeIsUsedMoreThanOnce() {
        var message = ValidationIssueResources.URLParameterAttributeIsUsedMoreThanOnce;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-5E3EBC88",
            ResourceKey = "URLParameterAttributeIsUsedMoreThanOnce",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("URLParameterAttributeIsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This is the last factory in the class and follows the same template; adding another means
    /// adding an attribute, a property read, an initializer and a lookup, all with one key.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-D2B6DB1C", "D2B6DB1C", "Plugins", "ValidationIssue", "URLParameterIsConfiguredWithAnInvalidAttributeType")]
    public static ValidationIssue URLParameterIsConfiguredWithAnInvalidAttributeType() {
        var message = ValidationIssueResources.URLParameterIsConfiguredWithAnInvalidAttributeType;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-D2B6DB1C",
            ResourceKey = "URLParameterIsConfiguredWithAnInvalidAttributeType",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
        {
            // As in every argument-free factory here, the invariant text is stored unformatted and
            // InvariantMessage stays unassigned when the check reports the invariant culture.
            issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("URLParameterIsConfiguredWithAnInvalidAttributeType", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
}
