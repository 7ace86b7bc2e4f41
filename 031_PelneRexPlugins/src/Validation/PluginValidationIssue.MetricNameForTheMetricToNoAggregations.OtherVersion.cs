/*
 * Builds ValidationIssue objects for plugin validation failures, each one pairing a localized
 * message with a fixed validation code and the resource coordinates the text came from. A caller
 * that has already found a problem calls the matching static method and may pass one value to
 * substitute into the message; none of these methods inspects any configuration itself. Each
 * method first reads its text through the culture-dependent property of the
 * Globalization.ValidationIssue resource class. Unless that class's Culture is reported as the
 * invariant UI culture, it then reads the same key again through ResourceManager with
 * CultureInfo.InvariantCulture and stores the result as InvariantMessage. The class is static and
 * partial, so factories of the same shape can sit in other files of the class, and they share no
 * state besides the resource class.
 */
namespace PelneRex.Plugins.Validation;

using System;
using System.Collections.Immutable;
using System.Globalization;
using PelneRex.Shared.Validation;
using PelneRex.Shared;

public static partial class PluginValidationIssue
{
    /// <summary>
    /// The attribute repeats, in order, the full validation code, its suffix, the group name, the
    /// resource file name and the resource key. Each of these matches a value set in the object
    /// initializer below, so changing one without the other leaves the attribute and the returned
    /// issue describing different codes.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-FDCF0067", "FDCF0067", "Plugins", "ValidationIssue", "MetricPleaseProvideGoogleAnalyticsNameForTheMetric")]
    public static ValidationIssue MetricPleaseProvideGoogleAnalyticsNameForTheMetric(Object arg0)
    {
        // string.Format(string, object) uses the current culture and renders a null arg0 as an
        // empty string. For a format such as "{0} needs a name", arg0 "Revenue" gives "Revenue
        // needs a name" and null gives " needs a name". A {1} placeholder in the resource would
        // throw FormatException, because only one argument is supplied.
        var result = string.Format(Globalization.ValidationIssue.MetricPleaseProvideGoogleAnalyticsNameForTheMetric, arg0);
        // Message holds the readable text, while ResourceGroupName, ResourceFileName and
        // ResourceKey locate the resource it came from. Together they let the text be identified
        // or looked up again without parsing Message.
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-FDCF0067",
            ResourceKey = "MetricPleaseProvideGoogleAnalyticsNameForTheMetric",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // When this check reports the invariant UI culture, the block is skipped and
        // InvariantMessage keeps whatever value the ValidationIssue type gives it, so code reading
        // an issue cannot count on that property being filled.
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // The key is passed as a literal string, so it must spell the resource property name
            // exactly. If the key is absent, GetString returns null and string.Format then throws
            // ArgumentNullException instead of producing a message. This call goes through
            // ResourceManager with the invariant culture, which is a different path from the
            // property read above.
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricPleaseProvideGoogleAnalyticsNameForTheMetric", CultureInfo.InvariantCulture), arg0);
        }
        // Each call builds and returns a fresh instance; nothing is cached or shared between
        // calls. An exception from either Format call propagates, so a caller never receives a
        // half-filled issue.
        return issue;
    }

    /// <summary>
    /// The key string appears four times in this method: in the attribute, the property access, the
    /// initializer and the invariant lookup. All four must stay identical for the two messages and
    /// the recorded key to refer to the same resource.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-A8EA811C", "A8EA811C", "Plugins", "ValidationIssue", "MetricPleaseProvideNameForTheMetric")]
    public static ValidationIssue MetricPleaseProvideNameForTheMetric(Object arg0)
    {
        // The property read is checked by the compiler, so a renamed resource breaks the build
        // here, whereas the literal key used further down would only fail when the method runs.
        var result = string.Format(Globalization.ValidationIssue.MetricPleaseProvideNameForTheMetric, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-A8EA811C",
            ResourceKey = "MetricPleaseProvideNameForTheMetric",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // The invariant format string receives the same arg0 as the localized one, so both
            // messages describe the same value even though their wording comes from different
            // cultures.
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricPleaseProvideNameForTheMetric", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// Nothing in this method compares anything against a limit. If the resource contains a {0}
    /// placeholder, the value shown comes only from arg0, so the text matches whatever check the
    /// caller ran only when the caller passes that limit.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-6CD1CEC6", "6CD1CEC6", "Plugins", "ValidationIssue", "MetricsAndConversionsHasTotalLimitOfArgs")]
    public static ValidationIssue MetricsAndConversionsHasTotalLimitOfArgs(Object arg0)
    {
        // Message is formatted before the issue exists, so a format failure here stops the method
        // before any ValidationIssue is created.
        var result = string.Format(Globalization.ValidationIssue.MetricsAndConversionsHasTotalLimitOfArgs, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-6CD1CEC6",
            ResourceKey = "MetricsAndConversionsHasTotalLimitOfArgs",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // Both Format calls receive the same single argument, so the invariant resource must
            // use no more placeholders than the localized one. Otherwise only this second call
            // throws, and it throws only under non-invariant cultures.
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricsAndConversionsHasTotalLimitOfArgs", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This entry has its own code and key, distinct from the previous factory despite the similar
    /// wording. Neither method calls the other, so the caller alone decides which of the two codes
    /// is reported.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F6C3FDEE", "F6C3FDEE", "Plugins", "ValidationIssue", "MetricsAndKeyEventsHaveATotalLimitOfArgs")]
    public static ValidationIssue MetricsAndKeyEventsHaveATotalLimitOfArgs(Object arg0)
    {
        // arg0 is typed Object, so numbers, strings or other values can be passed without
        // conversion. string.Format turns the value into text only when it fills a placeholder.
        var result = string.Format(Globalization.ValidationIssue.MetricsAndKeyEventsHaveATotalLimitOfArgs, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-F6C3FDEE",
            ResourceKey = "MetricsAndKeyEventsHaveATotalLimitOfArgs",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricsAndKeyEventsHaveATotalLimitOfArgs", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This code follows the same "Plugins-ValidationIssue-" prefix plus attribute suffix pattern
    /// as every other entry in this file, which is what keeps the first two attribute arguments
    /// consistent with each other.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-4951F413", "4951F413", "Plugins", "ValidationIssue", "MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce")]
    public static ValidationIssue MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-4951F413",
            ResourceKey = "MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // Only the format string comes from the invariant resources. The argument is still
            // formatted with the current culture, because this overload takes no format provider,
            // so a number or date in arg0 can appear with local separators even in
            // InvariantMessage.
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// The character rule named by this key is not checked in this method; the method only reports
    /// it. Any test of which characters are allowed has to happen before the call.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-29E337B3", "29E337B3", "Plugins", "ValidationIssue", "MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters")]
    public static ValidationIssue MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters(Object arg0)
    {
        // If arg0 is itself a string that contains braces, it is inserted as it stands, because
        // string.Format parses only the format string and not the argument values.
        var result = string.Format(Globalization.ValidationIssue.MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-29E337B3",
            ResourceKey = "MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// The 100 in this key is part of the identifier only; no length is measured here. Changing the
    /// limit in the wording would mean changing the resource text, while the key stays whatever it
    /// is spelled as in its four places.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-75C57F73", "75C57F73", "Plugins", "ValidationIssue", "MetricTheNameShouldBeNoMoreThan100CharactersInLength")]
    public static ValidationIssue MetricTheNameShouldBeNoMoreThan100CharactersInLength(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.MetricTheNameShouldBeNoMoreThan100CharactersInLength, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-75C57F73",
            ResourceKey = "MetricTheNameShouldBeNoMoreThan100CharactersInLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // As in the other one-argument factories, a missing invariant entry for this key would
        // throw here only when the resource culture is not invariant. The same method can
        // therefore succeed under one culture and fail under another.
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricTheNameShouldBeNoMoreThan100CharactersInLength", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// The number in this key is not compared with any value in this method. arg0 is passed
    /// straight into the message, and the method returns an issue whatever value it receives.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-966CACFB", "966CACFB", "Plugins", "ValidationIssue", "MinimumAgeMustBe13")]
    public static ValidationIssue MinimumAgeMustBe13(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.MinimumAgeMustBe13, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-966CACFB",
            ResourceKey = "MinimumAgeMustBe13",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MinimumAgeMustBe13", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This factory takes no arguments, so the resource text is used without string.Format. Braces
    /// in it stay literal, and a null resource value gives a null Message instead of an exception.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-985D3A5B", "985D3A5B", "Plugins", "ValidationIssue", "MinimumApiCallRetryDelayMustBeBetween1And600Only")]
    public static ValidationIssue MinimumApiCallRetryDelayMustBeBetween1And600Only()
    {
        // Because there is no Format call, nothing in this method can throw FormatException,
        // whatever placeholders the resource text contains.
        var result = Globalization.ValidationIssue.MinimumApiCallRetryDelayMustBeBetween1And600Only;
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-985D3A5B",
            ResourceKey = "MinimumApiCallRetryDelayMustBeBetween1And600Only",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // The invariant text is copied unformatted as well, so Message and InvariantMessage
            // differ only in the culture used for the lookup.
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MinimumApiCallRetryDelayMustBeBetween1And600Only", CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// Although the count is fixed in the key name, this factory still takes arg0. The caller's
    /// value reaches the text only through a placeholder in the resource, and is ignored if the
    /// resource has none.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-321077DA", "321077DA", "Plugins", "ValidationIssue", "MinimumOfThreeImagesAreRequired")]
    public static ValidationIssue MinimumOfThreeImagesAreRequired(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.MinimumOfThreeImagesAreRequired, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-321077DA",
            ResourceKey = "MinimumOfThreeImagesAreRequired",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // If the invariant resource lacks the {0} placeholder, arg0 is silently dropped from
            // InvariantMessage, while Message may still show it. string.Format does not complain
            // about unused arguments.
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MinimumOfThreeImagesAreRequired", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This factory has the same shape as the other one-argument factories. The threshold in the
    /// key name is wording only, and the method builds the issue without checking arg0 against it.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-A147981A", "A147981A", "Plugins", "ValidationIssue", "MinimumReturnOnAdvertisingSpendMustBeAtLeast100")]
    public static ValidationIssue MinimumReturnOnAdvertisingSpendMustBeAtLeast100(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.MinimumReturnOnAdvertisingSpendMustBeAtLeast100, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-A147981A",
            ResourceKey = "MinimumReturnOnAdvertisingSpendMustBeAtLeast100",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MinimumReturnOnAdvertisingSpendMustBeAtLeast100", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This is a parameterless factory, so its two messages are plain resource strings. Calling it
    /// repeatedly under the same culture yields issues with identical text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-4D12E9C3", "4D12E9C3", "Plugins", "ValidationIssue", "MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi")]
    public static ValidationIssue MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi()
    {
        // Reading the property uses the resource class's Culture, so the same call can produce
        // different Message text if that culture is changed between calls.
        var result = Globalization.ValidationIssue.MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi;
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-4D12E9C3",
            ResourceKey = "MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi", CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// One-argument factory: arg0 fills the placeholder in both the localized and the invariant
    /// format string, and null appears as empty text in both.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5CDF61D4", "5CDF61D4", "Plugins", "ValidationIssue", "NameNoFacebookActionNameHasBeenProvided")]
    public static ValidationIssue NameNoFacebookActionNameHasBeenProvided(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.NameNoFacebookActionNameHasBeenProvided, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-5CDF61D4",
            ResourceKey = "NameNoFacebookActionNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NameNoFacebookActionNameHasBeenProvided", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This is a parameterless factory like the two that follow. With no argument to vary, the only
    /// inputs that change its result are the resource culture and the resource contents.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-978276DB", "978276DB", "Plugins", "ValidationIssue", "NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided")]
    public static ValidationIssue NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided()
    {
        var result = Globalization.ValidationIssue.NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided;
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-978276DB",
            ResourceKey = "NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // InvariantMessage is assigned only after the issue has been built. A failed or
            // missing lookup here therefore leaves Message already set on an issue that is still
            // returned, because GetString's null result is stored without formatting.
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided", CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This code suffix is seven characters, as is the one for NoAdSetNameHasBeenProvided, so code
    /// that parses these values cannot assume a fixed-width suffix.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-BBEDD48", "BBEDD48", "Plugins", "ValidationIssue", "NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided")]
    public static ValidationIssue NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided()
    {
        var result = Globalization.ValidationIssue.NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided;
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-BBEDD48",
            ResourceKey = "NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided", CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// Parameterless: the message text carries no caller-supplied value, so it cannot say which
    /// item lacked the value and applies to the whole configuration being checked.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-706C4AC7", "706C4AC7", "Plugins", "ValidationIssue", "NoAccountSIDHasBeenProvided")]
    public static ValidationIssue NoAccountSIDHasBeenProvided()
    {
        var result = Globalization.ValidationIssue.NoAccountSIDHasBeenProvided;
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-706C4AC7",
            ResourceKey = "NoAccountSIDHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAccountSIDHasBeenProvided", CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// Same shape as the factory above, with its own code and key; the two are independent, and
    /// each returns a separate issue.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-41418CB4", "41418CB4", "Plugins", "ValidationIssue", "NoAdAccountHasBeenProvided")]
    public static ValidationIssue NoAdAccountHasBeenProvided()
    {
        var result = Globalization.ValidationIssue.NoAdAccountHasBeenProvided;
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-41418CB4",
            ResourceKey = "NoAdAccountHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAdAccountHasBeenProvided", CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// One-argument factory: the value passed as arg0 identifies what the message is about only if
    /// the resource text places {0} somewhere in its wording.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-9904C4CB", "9904C4CB", "Plugins", "ValidationIssue", "NoAddressForTheAttachLinkHasBeenProvided")]
    public static ValidationIssue NoAddressForTheAttachLinkHasBeenProvided(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.NoAddressForTheAttachLinkHasBeenProvided, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-9904C4CB",
            ResourceKey = "NoAddressForTheAttachLinkHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAddressForTheAttachLinkHasBeenProvided", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// Like its neighbours, this method adds no logic beyond formatting. Whether arg0 is empty,
    /// null or a long string, an issue is always returned as long as the resources resolve.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5BB23778", "5BB23778", "Plugins", "ValidationIssue", "NoAdNameHasBeenProvided")]
    public static ValidationIssue NoAdNameHasBeenProvided(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.NoAdNameHasBeenProvided, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-5BB23778",
            ResourceKey = "NoAdNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAdNameHasBeenProvided", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// The code and key here follow the same pairing rule as the rest of the file: a new factory
    /// needs a new code suffix and a resource entry under the same key in every culture, including
    /// the invariant one.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5010E646", "5010E646", "Plugins", "ValidationIssue", "NoAdPlacementSelected")]
    public static ValidationIssue NoAdPlacementSelected(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.NoAdPlacementSelected, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-5010E646",
            ResourceKey = "NoAdPlacementSelected",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAdPlacementSelected", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// The ValidationCode literal, without the prefix, equals the attribute's second argument; this
    /// seven-character suffix is used in both places exactly as written.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-699D688", "699D688", "Plugins", "ValidationIssue", "NoAdSetNameHasBeenProvided")]
    public static ValidationIssue NoAdSetNameHasBeenProvided(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.NoAdSetNameHasBeenProvided, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-699D688",
            ResourceKey = "NoAdSetNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAdSetNameHasBeenProvided", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// Both messages are produced from one call, so they always describe the same arg0 even when
    /// the resource culture is something other than invariant.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-55C38C84", "55C38C84", "Plugins", "ValidationIssue", "NoAdTextHasBeenProvided")]
    public static ValidationIssue NoAdTextHasBeenProvided(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.NoAdTextHasBeenProvided, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-55C38C84",
            ResourceKey = "NoAdTextHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAdTextHasBeenProvided", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This is the last one-argument factory in the file; its steps match the ones above: format
    /// the localized text, build the issue, then add the invariant text when the culture check
    /// allows it.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-B84446F5", "B84446F5", "Plugins", "ValidationIssue", "NoAdTitleHasBeenProvided")]
    public static ValidationIssue NoAdTitleHasBeenProvided(Object arg0)
    {
        var result = string.Format(Globalization.ValidationIssue.NoAdTitleHasBeenProvided, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-B84446F5",
            ResourceKey = "NoAdTitleHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAdTitleHasBeenProvided", CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// Parameterless factory: Message is whatever the resource property returns, without any Format
    /// call.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-3694BBBB", "3694BBBB", "Plugins", "ValidationIssue", "NoAggregationHasBeenConfiguredToOrderResultsBy")]
    public static ValidationIssue NoAggregationHasBeenConfiguredToOrderResultsBy()
    {
        var result = Globalization.ValidationIssue.NoAggregationHasBeenConfiguredToOrderResultsBy;
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-3694BBBB",
            ResourceKey = "NoAggregationHasBeenConfiguredToOrderResultsBy",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // The lookup key is spelled out again here and must match both the property name used
            // above and the initializer's ResourceKey.
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAggregationHasBeenConfiguredToOrderResultsBy", CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This is the last factory in the file and has the same parameterless shape, so it cannot
    /// throw FormatException; only the resource lookups themselves can fail.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-A442BE79", "A442BE79", "Plugins", "ValidationIssue", "NoAggregationsHaveBeenSelected")]
    public static ValidationIssue NoAggregationsHaveBeenSelected()
    {
        var result = Globalization.ValidationIssue.NoAggregationsHaveBeenSelected;
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-A442BE79",
            ResourceKey = "NoAggregationsHaveBeenSelected",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAggregationsHaveBeenSelected", CultureInfo.InvariantCulture);
        }
        // As in every factory here, the issue is returned unchanged to the caller. Any reporting,
        // collection or display of it happens outside this class.
        return issue;
    }
}
