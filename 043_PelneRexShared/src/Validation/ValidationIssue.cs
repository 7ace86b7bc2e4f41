/*
 * Builds validation issues that carry a display message and the identifiers that locate that
 * message in a resource file: a validation code, a resource key, a resource file name and a group
 * name. Each named static factory reads one entry from the generated Globalization.ValidationIssue
 * resource class and fills Message from it, running it through string.Format when the factory
 * takes an argument. It then sets the four identifiers to fixed strings. When the resource class's
 * Culture is not the invariant UI culture, the factory also fetches the same entry with
 * CultureInfo.InvariantCulture into InvariantMessage, so a culture-neutral copy travels with the
 * localized text. The constructors and WithMessage build ad-hoc issues that keep the default
 * identifiers, and the implicit string conversion turns an issue, or a null one, into its message
 * text.
 */
using System;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Validation;
public partial class ValidationIssue : IValidationIssue, IResource, IInvariantMessage
{
/// <summary>
/// Starts as an empty string, so an issue built with the default constructor already has non-null
/// text. The factories replace it with resource text, and the string constructor replaces it with
/// whatever is passed, null included.
/// </summary>
public string Message { get; set; } = string.Empty;
/// <summary>
/// Stays empty unless a factory fetches the invariant-culture text, which happens only when the
/// resource class's Culture is not the invariant UI culture. In that other case, and for issues
/// from the constructors or WithMessage, Message is the only text the issue holds.
/// </summary>
public string InvariantMessage { get; set; } = string.Empty;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ValidationIssue()
    {
        // Every construction path passes through this body, including the object initializers in
        // the named factories, which run afterwards and overwrite all four identifiers. Only
        // issues made by the two constructors or by WithMessage keep these values.
        this.ValidationCode = "Shared-0000000";
        this.ResourceKey = "DynamicMessage";
        this.ResourceFileName = "ValidationIssue";
        this.ResourceGroupName = "Shared";
    }

    /// <summary>
    /// Predefined message constructor. Does not support i18n.
    /// </summary>
    public ValidationIssue(string message) : this()
    {
        // Chaining to this() first means the default code, key, file and group are set before the
        // message. The text is stored as given with no formatting, so braces stay literal, and
        // InvariantMessage is left empty.
        this.Message = message;
    }
    
    /// <summary>
    /// Each factory assigns a code of the form "Shared-ValidationIssue-" plus a suffix. Its
    /// ValidationIssueDisplay attribute repeats the full code as the first argument and the suffix
    /// alone as the second, so keep the two in step when adding or editing an entry.
    /// </summary>
    public string ValidationCode { get; set; }
    /// <summary>
    /// Every factory sets ResourceKey to the same name it reads from the resource class and passes
    /// to ResourceManager.GetString, and the attribute's last argument repeats it. Renaming an
    /// entry means editing each of those places in the method's declaration and body together.
    /// </summary>
    public string ResourceKey { get; set; }
    /// <summary>
    /// Every factory sets this to "ValidationIssue" and ResourceGroupName to "Shared", the same
    /// values the default constructor uses. The attribute's third and fourth arguments hold them in
    /// group-then-file order.
    /// </summary>
    public string ResourceFileName { get; set; }
    public string ResourceGroupName { get; set; }

    /// <summary>
    /// Returns the message string for a given validation.
    /// </summary>
    public static implicit operator string(ValidationIssue validation) => validation?.Message ?? string.Empty;

    /// <summary>
    /// Constructs a message without regard for i18n.
    /// </summary>
    public static ValidationIssue WithMessage(string format, params object[] args)
    {
        // string.Format throws ArgumentNullException for a null format or null args array. It
        // throws FormatException for an unescaped brace or a placeholder index beyond args.
        // Example: WithMessage("Column {0} is missing", "Id") gives "Column Id is missing", with
        // args formatted by the current culture.
        var formatted = string.Format(format, args);
        // The initializer sets only Message, so the issue keeps the default code, key, file and
        // group from the parameterless constructor, and InvariantMessage stays empty whatever the
        // culture.
        return new ValidationIssue {Message = formatted};
    }

    /// <summary>
    /// A Cascade Definition History Table Name is required.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-22A354A6", "22A354A6", "Shared", "ValidationIssue", "ACascadeDefinitionHistoryTableNameIsRequired")]
    public static ValidationIssue ACascadeDefinitionHistoryTableNameIsRequired()
    {
        // Parameterless factories use the resource property text as it is, with no string.Format
        // call, so any brace characters in the resource appear in Message as written.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ACascadeDefinitionHistoryTableNameIsRequired;
        // The object initializer runs after the default constructor, replacing its default
        // identifiers with this entry's code, key, file and group.
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-22A354A6",
            ResourceKey = "ACascadeDefinitionHistoryTableNameIsRequired",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        // Culture is a static property of the resource class. When IsInvariantUICulture reports
        // that it is not the invariant UI culture, the invariant text is fetched too; otherwise
        // InvariantMessage keeps its empty initial value.
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            // Reading through ResourceManager with CultureInfo.InvariantCulture ignores the
            // resource class's Culture, so this returns the neutral-resource text for the same
            // key. A key missing from the neutral resources makes GetString return null, and that
            // null is stored here without an exception.
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ACascadeDefinitionHistoryTableNameIsRequired", System.Globalization.CultureInfo.InvariantCulture);
        }
        // A new instance is created and returned on every call; nothing is cached or shared
        // between calls.
        return failure;
    }

    /// <summary>
    /// A Cascade Definition Key is required.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-75D67E02", "75D67E02", "Shared", "ValidationIssue", "ACascadeDefinitionKeyIsRequired")]
    public static ValidationIssue ACascadeDefinitionKeyIsRequired()
    {
        // Reads a different entry but otherwise follows the same steps as
        // ACascadeDefinitionHistoryTableNameIsRequired, so both issues share file and group and
        // differ only in code, key and text.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ACascadeDefinitionKeyIsRequired;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-75D67E02",
            ResourceKey = "ACascadeDefinitionKeyIsRequired",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            // The key string here must match the resource property name read above; if they
            // diverge, Message and InvariantMessage come from different entries.
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ACascadeDefinitionKeyIsRequired", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// Account user name should be a maximum of 100 characters.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-A2BD30C0", "A2BD30C0", "Shared", "ValidationIssue", "AccountUserNameShouldBeAMaximumOf100Characters")]
    public static ValidationIssue AccountUserNameShouldBeAMaximumOf100Characters(object arg0)
    {
        // The template from the resource property is formatted with arg0, and a null arg0 becomes
        // an empty string in the output. If the template has no {0}, the argument is simply not
        // shown. A template using {1} or higher makes string.Format throw FormatException, since
        // only one argument is supplied.
        var formatted = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AccountUserNameShouldBeAMaximumOf100Characters, arg0);
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-A2BD30C0",
            ResourceKey = "AccountUserNameShouldBeAMaximumOf100Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            // The invariant copy applies the same arg0 to the invariant template, but
            // string.Format still formats arg0 with the current culture. Under de-DE, a double
            // 1234.5 appears as "1234,5" in both Message and InvariantMessage. If GetString
            // returns null here, string.Format throws ArgumentNullException.
            failure.InvariantMessage = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AccountUserNameShouldBeAMaximumOf100Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return failure;
    }

    /// <summary>
    /// The table '{0}' has no configured channel and may be deprecated.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-A0BC220A", "A0BC220A", "Shared", "ValidationIssue", "ActivityHasNoConfiguredChannelWithFormat")]
    public static ValidationIssue ActivityHasNoConfiguredChannelWithFormat(object arg0)
    {
        // Example: with arg0 = "Orders" and a template matching the summary, "The table '{0}' has
        // no configured channel and may be deprecated.", Message becomes "The table 'Orders' has
        // no configured channel and may be deprecated." arg0 is inserted as its ToString text.
        var formatted = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ActivityHasNoConfiguredChannelWithFormat, arg0);
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-A0BC220A",
            ResourceKey = "ActivityHasNoConfiguredChannelWithFormat",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            // The invariant template is formatted with the same arg0, so the table name appears
            // unchanged in both texts and only the surrounding wording follows the culture.
            failure.InvariantMessage = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ActivityHasNoConfiguredChannelWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return failure;
    }

    /// <summary>
    /// The table '{0}' has no configured channel and may be deprecated. It should be archived, which will remove it from view.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-D9C7E13B", "D9C7E13B", "Shared", "ValidationIssue", "ActivityHasNoConfiguredChannelMayBeDeprecatedWithFormat")]
    public static ValidationIssue ActivityHasNoConfiguredChannelMayBeDeprecatedWithFormat(object arg0)
    {
        // Takes the same single argument as ActivityHasNoConfiguredChannelWithFormat but reads a
        // different entry and carries a different code, so the two issues are told apart by
        // ValidationCode or ResourceKey.
        var formatted = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ActivityHasNoConfiguredChannelMayBeDeprecatedWithFormat, arg0);
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-D9C7E13B",
            ResourceKey = "ActivityHasNoConfiguredChannelMayBeDeprecatedWithFormat",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            // Same two-step formatting as ActivityHasNoConfiguredChannelWithFormat, with the
            // invariant template receiving the same table-name argument.
            failure.InvariantMessage = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ActivityHasNoConfiguredChannelMayBeDeprecatedWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return failure;
    }

    /// <summary>
    /// Additional cache names must be unique.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-5F8709A7", "5F8709A7", "Shared", "ValidationIssue", "AdditionalCachesAdditionalCacheNamesAreNotUnique")]
    public static ValidationIssue AdditionalCachesAdditionalCacheNamesAreNotUnique()
    {
        // No argument is taken, so the issue cannot say which cache names repeat. Message and the
        // other properties have public setters, so a caller can amend them after creation.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AdditionalCachesAdditionalCacheNamesAreNotUnique;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-5F8709A7",
            ResourceKey = "AdditionalCachesAdditionalCacheNamesAreNotUnique",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        // Culture is read on every call, so changing it between calls changes whether the next
        // issue receives an InvariantMessage. Issues already returned are not updated.
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AdditionalCachesAdditionalCacheNamesAreNotUnique", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// Keys are not unique.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-1DB0AB4D", "1DB0AB4D", "Shared", "ValidationIssue", "AdditionalKeysKeysAreNotUnique")]
    public static ValidationIssue AdditionalKeysKeysAreNotUnique()
    {
        // The text is read from the resource property at call time, so the result reflects
        // whatever that property returns at that moment rather than a value captured earlier.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AdditionalKeysKeysAreNotUnique;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-1DB0AB4D",
            ResourceKey = "AdditionalKeysKeysAreNotUnique",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AdditionalKeysKeysAreNotUnique", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// Additional keywords can be no more than 20 characters in length.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-7792A28E", "7792A28E", "Shared", "ValidationIssue", "AdditionalKeywordsCanBeNoMoreThan20CharactersInLength")]
    public static ValidationIssue AdditionalKeywordsCanBeNoMoreThan20CharactersInLength()
    {
        // This method checks no length and takes no value to check; it only builds the issue
        // describing the rule.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AdditionalKeywordsCanBeNoMoreThan20CharactersInLength;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-7792A28E",
            ResourceKey = "AdditionalKeywordsCanBeNoMoreThan20CharactersInLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AdditionalKeywordsCanBeNoMoreThan20CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// Additional keywords cannot be blank.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-7F366987", "7F366987", "Shared", "ValidationIssue", "AdditionalKeywordsCannotBeBlank")]
    public static ValidationIssue AdditionalKeywordsCannotBeBlank()
    {
        // Parameterless factories like this one never call string.Format, so they cannot throw
        // FormatException even when the resource text contains braces.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AdditionalKeywordsCannotBeBlank;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-7F366987",
            ResourceKey = "AdditionalKeywordsCannotBeBlank",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AdditionalKeywordsCannotBeBlank", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// A Deduplication attribute is required.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-1020AED5", "1020AED5", "Shared", "ValidationIssue", "ADeduplicationAttributeIsRequired")]
    public static ValidationIssue ADeduplicationAttributeIsRequired()
    {
        // Returns a fresh instance with this entry's code on each call; two calls give distinct
        // objects whose properties hold equal values.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ADeduplicationAttributeIsRequired;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-1020AED5",
            ResourceKey = "ADeduplicationAttributeIsRequired",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ADeduplicationAttributeIsRequired", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// Duplicate values exist in the Selected Values list.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-8BC37A54", "8BC37A54", "Shared", "ValidationIssue", "ADimensionContainsDuplicateSelectedValues")]
    public static ValidationIssue ADimensionContainsDuplicateSelectedValues()
    {
        // The issue carries no list of the duplicate values; only the fixed code, key and text
        // identify it.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ADimensionContainsDuplicateSelectedValues;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-8BC37A54",
            ResourceKey = "ADimensionContainsDuplicateSelectedValues",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ADimensionContainsDuplicateSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// A Filename format has not been defined.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-17B7A46D", "17B7A46D", "Shared", "ValidationIssue", "AFilenameFormatHasNotBeenDefined")]
    public static ValidationIssue AFilenameFormatHasNotBeenDefined()
    {
        // Taking no argument, the issue does not say which item lacks the format; only the fixed
        // code distinguishes it from the override variant that follows.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AFilenameFormatHasNotBeenDefined;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-17B7A46D",
            ResourceKey = "AFilenameFormatHasNotBeenDefined",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AFilenameFormatHasNotBeenDefined", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// A Filename format override has not been provided.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-6710FD5F", "6710FD5F", "Shared", "ValidationIssue", "AFilenameFormatOverrideHasNotBeenProvided")]
    public static ValidationIssue AFilenameFormatOverrideHasNotBeenProvided()
    {
        // Differs from AFilenameFormatHasNotBeenDefined only in resource key, code and text; the
        // construction steps are identical.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AFilenameFormatOverrideHasNotBeenProvided;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-6710FD5F",
            ResourceKey = "AFilenameFormatOverrideHasNotBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AFilenameFormatOverrideHasNotBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// Aggregate attributes cannot be used as a row, column or Hidden attribute.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-4AD66122", "4AD66122", "Shared", "ValidationIssue", "AggregateAttributesCannotBeUsedAsRowColumnOrHiddenAttribute")]
    public static ValidationIssue AggregateAttributesCannotBeUsedAsRowColumnOrHiddenAttribute()
    {
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AggregateAttributesCannotBeUsedAsRowColumnOrHiddenAttribute;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-4AD66122",
            ResourceKey = "AggregateAttributesCannotBeUsedAsRowColumnOrHiddenAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            // The invariant lookup uses the literal key string rather than the resource property.
            // Because no string.Format follows in parameterless factories, a missing invariant
            // entry yields a null InvariantMessage instead of an exception.
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AggregateAttributesCannotBeUsedAsRowColumnOrHiddenAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// A key field has been selected and the load strategy is Always Insert
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-9845F27", "9845F27", "Shared", "ValidationIssue", "AKeyHasBeenSelectedWithAnAlwaysInsertLoadStrategy")]
    public static ValidationIssue AKeyHasBeenSelectedWithAnAlwaysInsertLoadStrategy()
    {
        // Suffix lengths differ across factories: this one and
        // AllChoiceValuesMustBeConfiguredCorrectly carry shorter suffixes than most. Code that
        // splits or parses ValidationCode must not assume a fixed width.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AKeyHasBeenSelectedWithAnAlwaysInsertLoadStrategy;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-9845F27",
            ResourceKey = "AKeyHasBeenSelectedWithAnAlwaysInsertLoadStrategy",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AKeyHasBeenSelectedWithAnAlwaysInsertLoadStrategy", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All attributes must belong to the same database as the specified resolution level.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-6D59EB0A", "6D59EB0A", "Shared", "ValidationIssue", "AllAttributesMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel")]
    public static ValidationIssue AllAttributesMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel()
    {
        // The resolution level and database named in the summary are not inputs here; the issue is
        // the same whichever attributes produced it.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllAttributesMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-6D59EB0A",
            ResourceKey = "AllAttributesMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllAttributesMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All Attributes should have a Padding Character defined.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-5CCC9AB9", "5CCC9AB9", "Shared", "ValidationIssue", "AllAttributesShouldHaveAPaddingCharacterDefined")]
    public static ValidationIssue AllAttributesShouldHaveAPaddingCharacterDefined()
    {
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllAttributesShouldHaveAPaddingCharacterDefined;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-5CCC9AB9",
            ResourceKey = "AllAttributesShouldHaveAPaddingCharacterDefined",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllAttributesShouldHaveAPaddingCharacterDefined", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All Audience Definition Metadata must have a Default value if the value is required.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-15B629FF", "15B629FF", "Shared", "ValidationIssue", "AllAudienceDefinitionMetadataMustHaveADefaultValueIfTheValueIsRequired")]
    public static ValidationIssue AllAudienceDefinitionMetadataMustHaveADefaultValueIfTheValueIsRequired()
    {
        // Like the other parameterless factories, this one neither reads nor validates any
        // metadata; the conditional rule in its name is expressed only through the returned text
        // and code.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllAudienceDefinitionMetadataMustHaveADefaultValueIfTheValueIsRequired;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-15B629FF",
            ResourceKey = "AllAudienceDefinitionMetadataMustHaveADefaultValueIfTheValueIsRequired",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllAudienceDefinitionMetadataMustHaveADefaultValueIfTheValueIsRequired", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All Bands require a name.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-25B5F136", "25B5F136", "Shared", "ValidationIssue", "AllBandsRequireAName")]
    public static ValidationIssue AllBandsRequireAName()
    {
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllBandsRequireAName;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-25B5F136",
            ResourceKey = "AllBandsRequireAName",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllBandsRequireAName", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All Choice values must be configured correctly. Column '{0}' is not configured correctly.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-85FFBAD", "85FFBAD", "Shared", "ValidationIssue", "AllChoiceValuesMustBeConfiguredCorrectly")]
    public static ValidationIssue AllChoiceValuesMustBeConfiguredCorrectly(object arg0)
    {
        // Example: arg0 = "Status" with a template matching the summary gives "All Choice values
        // must be configured correctly. Column 'Status' is not configured correctly." A null arg0
        // leaves the quotes empty.
        var formatted = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllChoiceValuesMustBeConfiguredCorrectly, arg0);
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-85FFBAD",
            ResourceKey = "AllChoiceValuesMustBeConfiguredCorrectly",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllChoiceValuesMustBeConfiguredCorrectly", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return failure;
    }

    /// <summary>
    /// All column names must be unique.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-8BF8D206", "8BF8D206", "Shared", "ValidationIssue", "AllColumnNamesMustBeUnique")]
    public static ValidationIssue AllColumnNamesMustBeUnique()
    {
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllColumnNamesMustBeUnique;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-8BF8D206",
            ResourceKey = "AllColumnNamesMustBeUnique",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllColumnNamesMustBeUnique", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All Columns must be configured with an attribute.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-A97383E1", "A97383E1", "Shared", "ValidationIssue", "AllColumnsMustBeConfiguredWithAnAttribute")]
    public static ValidationIssue AllColumnsMustBeConfiguredWithAnAttribute()
    {
        // The text is the same however many columns lack an attribute, so repeated calls for
        // several columns return identical, separate issues.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllColumnsMustBeConfiguredWithAnAttribute;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-A97383E1",
            ResourceKey = "AllColumnsMustBeConfiguredWithAnAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllColumnsMustBeConfiguredWithAnAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All Discrete bands require at least one value.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-45B66BF0", "45B66BF0", "Shared", "ValidationIssue", "AllDiscreteBandsRequireAtLeastOneValue")]
    public static ValidationIssue AllDiscreteBandsRequireAtLeastOneValue()
    {
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllDiscreteBandsRequireAtLeastOneValue;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-45B66BF0",
            ResourceKey = "AllDiscreteBandsRequireAtLeastOneValue",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllDiscreteBandsRequireAtLeastOneValue", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All field types must be defined.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-76940995", "76940995", "Shared", "ValidationIssue", "AllFieldTypesMustBeDefined")]
    public static ValidationIssue AllFieldTypesMustBeDefined()
    {
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllFieldTypesMustBeDefined;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-76940995",
            ResourceKey = "AllFieldTypesMustBeDefined",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllFieldTypesMustBeDefined", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All Parameter values must be configured correctly. Parameter '{0}' is not configured correctly.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-3EA64973", "3EA64973", "Shared", "ValidationIssue", "AllParameterValuesMustBeConfiguredCorrectly")]
    public static ValidationIssue AllParameterValuesMustBeConfiguredCorrectly(object arg0)
    {
        // Example: an int 7 as arg0 gives "Parameter '7' is not configured correctly." in the
        // second sentence of the summary's wording. The number is converted with the current
        // culture, which for a plain integer gives the same digits everywhere.
        var formatted = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllParameterValuesMustBeConfiguredCorrectly, arg0);
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-3EA64973",
            ResourceKey = "AllParameterValuesMustBeConfiguredCorrectly",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllParameterValuesMustBeConfiguredCorrectly", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return failure;
    }

    /// <summary>
    /// All query attributes must have the same target table.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-D8C534EA", "D8C534EA", "Shared", "ValidationIssue", "AllQueryAttributesMustHaveSameTargetTable")]
    public static ValidationIssue AllQueryAttributesMustHaveSameTargetTable()
    {
        // Reads nothing about attributes or tables; the result depends only on the resource entry
        // and the culture check.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllQueryAttributesMustHaveSameTargetTable;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-D8C534EA",
            ResourceKey = "AllQueryAttributesMustHaveSameTargetTable",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllQueryAttributesMustHaveSameTargetTable", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All Range Bands must have a lower limit or a higher limit or both.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-BDB87F58", "BDB87F58", "Shared", "ValidationIssue", "AllRangeBandsMustHaveALowerLimitOrAHigherLimitOrBoth")]
    public static ValidationIssue AllRangeBandsMustHaveALowerLimitOrAHigherLimitOrBoth()
    {
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllRangeBandsMustHaveALowerLimitOrAHigherLimitOrBoth;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-BDB87F58",
            ResourceKey = "AllRangeBandsMustHaveALowerLimitOrAHigherLimitOrBoth",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllRangeBandsMustHaveALowerLimitOrAHigherLimitOrBoth", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All Relative Date Bands must have a lower limit or a higher limit or both.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-B5A560C1", "B5A560C1", "Shared", "ValidationIssue", "AllRelativeDateBandsMustHaveALowerLimitOrAHigherLimitOrBoth")]
    public static ValidationIssue AllRelativeDateBandsMustHaveALowerLimitOrAHigherLimitOrBoth()
    {
        // Shares its wording pattern with AllRangeBandsMustHaveALowerLimitOrAHigherLimitOrBoth but
        // has its own code and key, so the two band kinds are reported as different issues.
        var formatted = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllRelativeDateBandsMustHaveALowerLimitOrAHigherLimitOrBoth;
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-B5A560C1",
            ResourceKey = "AllRelativeDateBandsMustHaveALowerLimitOrAHigherLimitOrBoth",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            failure.InvariantMessage = global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllRelativeDateBandsMustHaveALowerLimitOrAHigherLimitOrBoth", System.Globalization.CultureInfo.InvariantCulture);
        }
        return failure;
    }

    /// <summary>
    /// All Switches must be configured correctly. Column '{0}' is not configured correctly.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-F963AA72", "F963AA72", "Shared", "ValidationIssue", "AllSwitchesMustBeConfiguredCorrectly")]
    public static ValidationIssue AllSwitchesMustBeConfiguredCorrectly(object arg0)
    {
        // Like AllChoiceValuesMustBeConfiguredCorrectly, the column supplied as arg0 fills {0} in
        // both the localized and the invariant template; the two factories differ only in entry,
        // code and wording.
        var formatted = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.AllSwitchesMustBeConfiguredCorrectly, arg0);
        var failure = new ValidationIssue
        {
            Message = formatted,
            ValidationCode = "Shared-ValidationIssue-F963AA72",
            ResourceKey = "AllSwitchesMustBeConfiguredCorrectly",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };
        if (!(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
        {
            // Here, as in the other argument-taking factories, a null result from GetString
            // reaches string.Format as the format and raises ArgumentNullException. This can only
            // happen when Culture is not the invariant UI culture.
            failure.InvariantMessage = string.Format(global::PelneRex.Shared.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AllSwitchesMustBeConfiguredCorrectly", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // Returns the completed issue; its InvariantMessage is either empty or the invariant
        // template formatted with the same arg0 as Message.
        return failure;
    }

}
