/*
 * Builds ValidationIssue objects for plugin settings checks, one static factory per message, each
 * pairing a localized text with a fixed code and the resource coordinates that the text came from.
 * Each factory reads its text from the Globalization.ValidationIssue resource class, formatting it
 * with string.Format when the method takes arg0, then fills Message, ValidationCode, ResourceKey,
 * ResourceFileName and ResourceGroupName in one initializer. When the resource class's Culture is
 * not reported as the invariant UI culture, a second lookup through ResourceManager with
 * CultureInfo.InvariantCulture fills InvariantMessage, so one issue can carry both a display text
 * and a culture-neutral text. The methods share no state beyond that static resource class, and
 * each call returns a new object. The class is partial, so factories can also sit in other files
 * of the same class.
 */
namespace PelneRex.Plugins.Validation;

using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Validation;

public static partial class PluginValidationIssue
{
    /// <summary>
    /// The attribute repeats values set below: its first argument equals ValidationCode, its second
    /// is that code's last segment, and its last three match ResourceGroupName, ResourceFileName
    /// and ResourceKey. A rename or a new code must change both places, or the attribute metadata
    /// and the returned issue disagree.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-C6571516", "C6571516", "Plugins", "ValidationIssue", "BatchSizeMustBeBetween0AndSettingsMaxBatchSize")]
    public static ValidationIssue BatchSizeMustBeBetween0AndSettingsMaxBatchSize(object arg0)
    {
        // Neither this call nor the invariant one below passes a format provider, so both format
        // arg0 under the current culture. With arg0 = 1.5 under a culture that writes a decimal
        // comma, both Message and InvariantMessage show 1,5 wherever the template uses {0}. A null
        // arg0 becomes an empty string, and a template holding {1} or higher throws
        // FormatException because only one argument is supplied.
        var localizedMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.BatchSizeMustBeBetween0AndSettingsMaxBatchSize, arg0);
        // InvariantMessage is not part of this initializer; only the branch below assigns it, so
        // when that branch is skipped it keeps whatever default ValidationIssue gives it.
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-C6571516",
            ResourceKey = "BatchSizeMustBeBetween0AndSettingsMaxBatchSize",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // The decision rests on the resource class's Culture value read at this moment, not on a
        // value captured earlier, so it follows whatever Culture holds at the time of each call.
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The key is looked up by name through ResourceManager in the invariant culture. If the
            // key is renamed without renaming this string, GetString returns null and
            // string.Format throws ArgumentNullException. The same arg0 is reused so that both
            // messages describe the same value.
            validationIssue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("BatchSizeMustBeBetween0AndSettingsMaxBatchSize", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-E9035974", "E9035974", "Plugins", "ValidationIssue", "BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent")]
    public static ValidationIssue BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent(object arg0)
    {
        // arg0 is typed object, so a value type such as an int or an enum is boxed and rendered
        // through its ToString; an enum value therefore appears as its member name in the text.
        var localizedMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent, arg0);
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-E9035974",
            ResourceKey = "BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // This repeats the formatting of the localized line with the invariant template. If
            // only one of the two templates gains or loses its {0}, both calls still succeed but
            // the two texts no longer carry the same value.
            validationIssue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-CD1AF96F", "CD1AF96F", "Plugins", "ValidationIssue", "BlobServiceEndpointShouldNotBeMoreThan1000Characters")]
    public static ValidationIssue BlobServiceEndpointShouldNotBeMoreThan1000Characters()
    {
        // Without an argument the resource text is used as stored, so braces in it are not treated
        // as placeholders. Adding a parameter later means switching both this line and the
        // invariant lookup to string.Format, or a {0} in the text would show literally.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.BlobServiceEndpointShouldNotBeMoreThan1000Characters;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-CD1AF96F",
            ResourceKey = "BlobServiceEndpointShouldNotBeMoreThan1000Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Here a missing invariant entry is not an error: GetString returns null for an
            // unknown key and InvariantMessage is simply left null, unlike the formatting
            // factories, where a null template throws.
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("BlobServiceEndpointShouldNotBeMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    /// <summary>
    /// The code in the first argument is the group, the file name and the last segment joined by
    /// hyphens: Plugins, ValidationIssue and 1A86177A give Plugins-ValidationIssue-1A86177A, the
    /// same string assigned to ValidationCode below.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-1A86177A", "1A86177A", "Plugins", "ValidationIssue", "BlogNameShouldBeNoMoreThan100InLength")]
    public static ValidationIssue BlogNameShouldBeNoMoreThan100InLength()
    {
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.BlogNameShouldBeNoMoreThan100InLength;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-1A86177A",
            ResourceKey = "BlogNameShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // When IsInvariantUICulture reports true, no second lookup happens and InvariantMessage
        // stays unassigned, so a reader wanting culture-neutral text then has only Message to go
        // on.
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("BlogNameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-46D278C3", "46D278C3", "Plugins", "ValidationIssue", "BoostrapServersExceedsMaximumCharacters")]
    public static ValidationIssue BoostrapServersExceedsMaximumCharacters()
    {
        // The property name and the key string share the spelling
        // BoostrapServersExceedsMaximumCharacters. ResourceManager matches keys by exact name
        // unless IgnoreCase is set, so a change to that spelling must reach the ResourceKey value,
        // the attribute and the GetString literal alike.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.BoostrapServersExceedsMaximumCharacters;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-46D278C3",
            ResourceKey = "BoostrapServersExceedsMaximumCharacters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // This GetString literal is the third copy of the key in this method, beside
            // ResourceKey and the attribute's last argument, and all three must stay identical.
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("BoostrapServersExceedsMaximumCharacters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-2A753596", "2A753596", "Plugins", "ValidationIssue", "BuyValueIsInvalid")]
    public static ValidationIssue BuyValueIsInvalid(object arg0)
    {
        // Because the parameter is object, any value compiles; a collection passed as arg0 prints
        // as its type name, since string.Format falls back to the argument's ToString.
        var localizedMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.BuyValueIsInvalid, arg0);
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-2A753596",
            ResourceKey = "BuyValueIsInvalid",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // arg0 is formatted once for Message and again here, so its ToString is invoked twice
            // whenever this branch runs.
            validationIssue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("BuyValueIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return validationIssue;
    }

    /// <summary>
    /// This code's last segment, 892C6B5, has seven characters where most codes in this class have
    /// eight. It is an opaque string, so padding it to eight characters would give a different code
    /// from the one in ValidationCode below.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-892C6B5", "892C6B5", "Plugins", "ValidationIssue", "CallbackServiceUrlFormatIsNotValid")]
    public static ValidationIssue CallbackServiceUrlFormatIsNotValid()
    {
        // The parameterless text is copied straight into Message without any further processing.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.CallbackServiceUrlFormatIsNotValid;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-892C6B5",
            ResourceKey = "CallbackServiceUrlFormatIsNotValid",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CallbackServiceUrlFormatIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-D525F1AE", "D525F1AE", "Plugins", "ValidationIssue", "CallbackServiceUrlShouldBeNoMoreThan100InLength")]
    public static ValidationIssue CallbackServiceUrlShouldBeNoMoreThan100InLength()
    {
        // No length is measured in this method; the 100 in its name appears only in the method
        // name, the key and whatever the resource text says.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.CallbackServiceUrlShouldBeNoMoreThan100InLength;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-D525F1AE",
            ResourceKey = "CallbackServiceUrlShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // Both this factory and CallbackServiceUrlFormatIsNotValid above build issues for the same
        // callback URL setting but carry distinct codes and keys, so each can be told apart after
        // it is returned.
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CallbackServiceUrlShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-60B49CBC", "60B49CBC", "Plugins", "ValidationIssue", "CampaignDateRangeIsInvalid")]
    public static ValidationIssue CampaignDateRangeIsInvalid(object arg0)
    {
        // A DateTime arg0 renders with the current culture's general pattern, so the same value
        // reads differently from one culture to the next in both Message and InvariantMessage
        // unless the template itself uses a format specifier such as {0:yyyy-MM-dd}.
        var localizedMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.CampaignDateRangeIsInvalid, arg0);
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-60B49CBC",
            ResourceKey = "CampaignDateRangeIsInvalid",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The invariant template is formatted with the same single argument, so if it refers
            // to a date with a specifier that the localized template lacks, the two messages show
            // the same value in different shapes.
            validationIssue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CampaignDateRangeIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-A8EC22CD", "A8EC22CD", "Plugins", "ValidationIssue", "CampaignWithNameFound")]
    public static ValidationIssue CampaignWithNameFound(object arg0)
    {
        // Only the template is scanned for placeholders: a name passed as arg0 is inserted as it
        // is, so a name that itself reads {0} does not expand a second time.
        var localizedMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.CampaignWithNameFound, arg0);
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-A8EC22CD",
            ResourceKey = "CampaignWithNameFound",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CampaignWithNameFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-B6F3A819", "B6F3A819", "Plugins", "ValidationIssue", "CannotResolveDomain")]
    public static ValidationIssue CannotResolveDomain()
    {
        // This factory takes no argument, so the text carries nothing about which domain failed;
        // such a detail has to travel outside this issue.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.CannotResolveDomain;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-B6F3A819",
            ResourceKey = "CannotResolveDomain",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // As with the other parameterless factories, a key absent from the invariant resources
            // leaves InvariantMessage null here rather than raising an exception.
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CannotResolveDomain", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-9FF4790D", "9FF4790D", "Plugins", "ValidationIssue", "CannotSetAutoBidForSelectedOptimizationGoal")]
    public static ValidationIssue CannotSetAutoBidForSelectedOptimizationGoal(object arg0)
    {
        // The localized and invariant templates need not use the same placeholders; string.Format
        // ignores an argument the template never references, so only a reference to {1} or higher
        // fails.
        var localizedMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.CannotSetAutoBidForSelectedOptimizationGoal, arg0);
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-9FF4790D",
            ResourceKey = "CannotSetAutoBidForSelectedOptimizationGoal",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // If the invariant template omits {0}, this still succeeds and the invariant text
            // simply lacks the value shown in Message.
            validationIssue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CannotSetAutoBidForSelectedOptimizationGoal", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-AD27E1CB", "AD27E1CB", "Plugins", "ValidationIssue", "CashflowSummaryGroupIsRequired")]
    public static ValidationIssue CashflowSummaryGroupIsRequired()
    {
        // The text is read fresh from the resource class on each call, and this class keeps no
        // copy of it between calls.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.CashflowSummaryGroupIsRequired;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-AD27E1CB",
            ResourceKey = "CashflowSummaryGroupIsRequired",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // Culture is read again on every call, so changing it between two calls changes whether
        // the next issue receives an InvariantMessage.
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CashflowSummaryGroupIsRequired", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-C3903B99", "C3903B99", "Plugins", "ValidationIssue", "CDATASectionsAreNotAllowedInHTMLContent")]
    public static ValidationIssue CDATASectionsAreNotAllowedInHTMLContent()
    {
        // Neither Message nor InvariantMessage is HTML-encoded in this method; the text leaves
        // here exactly as the resource stores it.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.CDATASectionsAreNotAllowedInHTMLContent;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-C3903B99",
            ResourceKey = "CDATASectionsAreNotAllowedInHTMLContent",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CDATASectionsAreNotAllowedInHTMLContent", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-B1651E72", "B1651E72", "Plugins", "ValidationIssue", "CDNEndpointShouldNotBeMoreThan1000Characters")]
    public static ValidationIssue CDNEndpointShouldNotBeMoreThan1000Characters()
    {
        // This and BlobServiceEndpointShouldNotBeMoreThan1000Characters name the same
        // 1000-character figure yet have their own keys and codes, so editing one resource text
        // leaves the other unchanged.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.CDNEndpointShouldNotBeMoreThan1000Characters;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-B1651E72",
            ResourceKey = "CDNEndpointShouldNotBeMoreThan1000Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CDNEndpointShouldNotBeMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-A8FAB1C2", "A8FAB1C2", "Plugins", "ValidationIssue", "ChannelConfiguredGenerateContentOfferNoContentProvided")]
    public static ValidationIssue ChannelConfiguredGenerateContentOfferNoContentProvided()
    {
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelConfiguredGenerateContentOfferNoContentProvided;
        // ResourceGroupName Plugins, ResourceFileName ValidationIssue and this ResourceKey
        // together name the entry that Message was read from, and they are kept alongside the
        // formatted text.
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-A8FAB1C2",
            ResourceKey = "ChannelConfiguredGenerateContentOfferNoContentProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ChannelConfiguredGenerateContentOfferNoContentProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-1B4FAD51", "1B4FAD51", "Plugins", "ValidationIssue", "ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel")]
    public static ValidationIssue ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel()
    {
        // Like every parameterless factory here, the returned Message is the complete resource
        // text with nothing substituted into it.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-1B4FAD51",
            ResourceKey = "ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-A4EA79C3", "A4EA79C3", "Plugins", "ValidationIssue", "ChannelIsNotConfiguredToExportToSelectedFiletype")]
    public static ValidationIssue ChannelIsNotConfiguredToExportToSelectedFiletype()
    {
        // Each call returns a new ValidationIssue, so a caller may change the returned object
        // without affecting issues returned by other calls.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelIsNotConfiguredToExportToSelectedFiletype;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-A4EA79C3",
            ResourceKey = "ChannelIsNotConfiguredToExportToSelectedFiletype",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ChannelIsNotConfiguredToExportToSelectedFiletype", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    /// <summary>
    /// This code's last segment, 7F66780, is also seven characters long; the attribute and
    /// ValidationCode must carry it exactly as written.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-7F66780", "7F66780", "Plugins", "ValidationIssue", "ChannelMustBeSelected")]
    public static ValidationIssue ChannelMustBeSelected(object arg0)
    {
        // Whatever arg0 holds is shown through its ToString under the current culture; a null arg0
        // leaves an empty gap where {0} stands in the template.
        var localizedMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelMustBeSelected, arg0);
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-7F66780",
            ResourceKey = "ChannelMustBeSelected",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ChannelMustBeSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-9F53B077", "9F53B077", "Plugins", "ValidationIssue", "ChannelRequiresAuthorizationToAccessRedditAPI")]
    public static ValidationIssue ChannelRequiresAuthorizationToAccessRedditAPI()
    {
        // The returned issue only carries the message and its identifiers; this method performs no
        // check of its own.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelRequiresAuthorizationToAccessRedditAPI;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-9F53B077",
            ResourceKey = "ChannelRequiresAuthorizationToAccessRedditAPI",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ChannelRequiresAuthorizationToAccessRedditAPI", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-3354EDEA", "3354EDEA", "Plugins", "ValidationIssue", "ChannelRequiresAuthorizationToAccessSurveyMonkeyAPI")]
    public static ValidationIssue ChannelRequiresAuthorizationToAccessSurveyMonkeyAPI()
    {
        // The same three-step shape applies here: read the localized text, build the issue, then
        // add the invariant text when the culture check allows it.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelRequiresAuthorizationToAccessSurveyMonkeyAPI;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-3354EDEA",
            ResourceKey = "ChannelRequiresAuthorizationToAccessSurveyMonkeyAPI",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ChannelRequiresAuthorizationToAccessSurveyMonkeyAPI", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-6978A20C", "6978A20C", "Plugins", "ValidationIssue", "ChosenFileMustHaveTheTypeVideoContentDigitalAsset")]
    public static ValidationIssue ChosenFileMustHaveTheTypeVideoContentDigitalAsset(object arg0)
    {
        // With one placeholder argument, the template may use {0} several times; each occurrence
        // receives the same arg0 text.
        var localizedMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChosenFileMustHaveTheTypeVideoContentDigitalAsset, arg0);
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-6978A20C",
            ResourceKey = "ChosenFileMustHaveTheTypeVideoContentDigitalAsset",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The invariant template gets the same arg0, so both texts name the same chosen file
            // or value when both use {0}.
            validationIssue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ChosenFileMustHaveTheTypeVideoContentDigitalAsset", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-79B3D7D4", "79B3D7D4", "Plugins", "ValidationIssue", "ClaimLimitIsInvalid")]
    public static ValidationIssue ClaimLimitIsInvalid(object arg0)
    {
        // An integer arg0 such as 12000 uses the general format, which has no group separator, so
        // it prints as 12000 in every culture; a value with a fractional part would instead take
        // the culture's decimal separator.
        var localizedMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ClaimLimitIsInvalid, arg0);
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-79B3D7D4",
            ResourceKey = "ClaimLimitIsInvalid",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ClaimLimitIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-EE195777", "EE195777", "Plugins", "ValidationIssue", "ClientIDShouldBeNoMoreThan100InLength")]
    public static ValidationIssue ClientIDShouldBeNoMoreThan100InLength()
    {
        // This and the next factory both concern ClientID length but name different limits, 100
        // and 4096, and carry different codes; neither method measures a length, so the caller
        // chooses which one applies.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ClientIDShouldBeNoMoreThan100InLength;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-EE195777",
            ResourceKey = "ClientIDShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ClientIDShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-60BEF474", "60BEF474", "Plugins", "ValidationIssue", "ClientIDShouldNotBeMoreThan4096Characters")]
    public static ValidationIssue ClientIDShouldNotBeMoreThan4096Characters()
    {
        // The 4096 here lives only in the method name, the key and the resource text; nothing in
        // this method compares against it.
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ClientIDShouldNotBeMoreThan4096Characters;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-60BEF474",
            ResourceKey = "ClientIDShouldNotBeMoreThan4096Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // A missing invariant key leaves InvariantMessage null here as well, since no
            // string.Format call follows the lookup.
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ClientIDShouldNotBeMoreThan4096Characters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return validationIssue;
    }
}
