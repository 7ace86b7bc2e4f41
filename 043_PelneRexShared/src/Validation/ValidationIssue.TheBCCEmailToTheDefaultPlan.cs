/*
 * Builds ValidationIssue objects, one static factory per message, each reading a localized text
 * from the resource class aliased as GlobalizationResources. A factory with arguments passes them
 * through string.Format into that text, and one without arguments uses the text as it is. Each
 * result carries the message, a ValidationCode and the resource key, file and group names, and the
 * ValidationIssueDisplay attribute above each factory repeats those same values. When the resource
 * class's static Culture is not the invariant UI culture, the factory also reads the
 * invariant-culture text and formats it with the same arguments into InvariantMessage, so a caller
 * gets both the localized and the culture-neutral wording.
 */
namespace PelneRex.Shared.Validation;

using PelneRex.Shared.Globalization;
using GlobalizationResources = global::PelneRex.Shared.Validation.Globalization.ValidationIssue;

public partial class ValidationIssue : IValidationIssue
{
    /// <summary>
    /// The attribute arguments mirror the initializer below. The first equals ValidationCode, the
    /// second is the part of that code after the final hyphen, and the rest are the group, file and
    /// key names. Nothing in the code ties the two copies together, so editing one without the
    /// other leaves the attribute and the returned object describing different codes.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-1CB9731D", "1CB9731D", "Shared", "ValidationIssue", "TheBCCEmailAddressIsGreaterThan100Characters")]
    public static ValidationIssue TheBCCEmailAddressIsGreaterThan100Characters(object arg0)

    {
        // string.Format fills {0} in the localized template with arg0, and a null arg0 becomes
        // empty text. A template that uses an index above {0} throws FormatException before any
        // object is built. No format provider is passed, so a number or date given as arg0 is
        // rendered in the current culture's style.
        var localMessage = string.Format(GlobalizationResources.TheBCCEmailAddressIsGreaterThan100Characters, arg0);
        // A new instance is made on every call, and nothing is cached or shared between calls or
        // between factories.
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-1CB9731D",
            ResourceKey = "TheBCCEmailAddressIsGreaterThan100Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        // The invariant text is produced only when the resource class's Culture fails the
        // IsInvariantUICulture check. Otherwise InvariantMessage is never assigned and keeps the
        // value the object starts with. Culture is static, so the one setting governs every
        // factory here.
        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            // GetString with InvariantCulture reads the neutral entry named by the same key as
            // ResourceKey. If that entry is missing, GetString returns null and string.Format
            // throws ArgumentNullException. Only the template is invariant: arg0 is still
            // formatted with the current culture, so under a culture with a comma decimal
            // separator the value 1234.5 appears as 1234,5 in both messages.
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheBCCEmailAddressIsGreaterThan100Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// This factory has the same one-argument shape as the one above. It validates nothing itself:
    /// whatever the caller passes as arg0 is inserted into the text through its ToString, with no
    /// other change.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-3D7220AA", "3D7220AA", "Shared", "ValidationIssue", "TheBCCEmailAddressIsInvalid")]
    public static ValidationIssue TheBCCEmailAddressIsInvalid(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheBCCEmailAddressIsInvalid, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-3D7220AA",
            ResourceKey = "TheBCCEmailAddressIsInvalid",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            // This key string must match the property read for Message. If the two differ, the
            // issue pairs a localized text with the invariant text of a different message.
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheBCCEmailAddressIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// The key is used exactly as written in three places in the body: the resource property,
    /// ResourceKey and the GetString lookup.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-5D7BDEF4", "5D7BDEF4", "Shared", "ValidationIssue", "TheCellListSAudienceDefinitionDoesNotMatchThatOfThisAudience")]
    public static ValidationIssue TheCellListSAudienceDefinitionDoesNotMatchThatOfThisAudience(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheCellListSAudienceDefinitionDoesNotMatchThatOfThisAudience, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-5D7BDEF4",
            ResourceKey = "TheCellListSAudienceDefinitionDoesNotMatchThatOfThisAudience",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheCellListSAudienceDefinitionDoesNotMatchThatOfThisAudience", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// This factory takes no arguments, so it uses the localized text directly and never passes it
    /// through string.Format. Any braces in the resource text reach Message literally and cannot
    /// cause a FormatException.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-6C480B24", "6C480B24", "Shared", "ValidationIssue", "TheChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel")]
    public static ValidationIssue TheChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel()

    {
        var localMessage = GlobalizationResources.TheChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-6C480B24",
            ResourceKey = "TheChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            // No string.Format is applied here, so a missing invariant entry does not throw. The
            // null that GetString returns is simply stored as InvariantMessage.
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// This factory takes two arguments, which map to {0} and {1} in that order. A template that
    /// uses only {0} silently drops arg1, and one that refers to {2} or beyond throws
    /// FormatException.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-BB896C4D", "BB896C4D", "Shared", "ValidationIssue", "TheChannelIsUsingAFilterWithAnAuxiliaryDatabaseResolutionLevel")]
    public static ValidationIssue TheChannelIsUsingAFilterWithAnAuxiliaryDatabaseResolutionLevel(object arg0, object arg1)

    {
        // As an example, with a hypothetical template "Channel {0} uses filter {1}", the arguments
        // "Email" and "F1" give "Channel Email uses filter F1". Nothing checks the types or order
        // of the arguments, so swapping them at the call site swaps them in the text.
        var localMessage = string.Format(GlobalizationResources.TheChannelIsUsingAFilterWithAnAuxiliaryDatabaseResolutionLevel, arg0, arg1);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-BB896C4D",
            ResourceKey = "TheChannelIsUsingAFilterWithAnAuxiliaryDatabaseResolutionLevel",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            // The invariant text gets arg0 and arg1 in the same order as the localized text, so
            // each positional placeholder must mean the same thing in every translation of this
            // entry.
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheChannelIsUsingAFilterWithAnAuxiliaryDatabaseResolutionLevel", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return message;
    }


    /// <summary>
    /// This factory reports a duplicate but does not detect one; the caller finds the repeated
    /// value and passes it as arg0. Calling it once for each duplicate gives separate issues that
    /// share one ValidationCode.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-264864D1", "264864D1", "Shared", "ValidationIssue", "TheChoiceValueIsUsedMoreThanOnce")]
    public static ValidationIssue TheChoiceValueIsUsedMoreThanOnce(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheChoiceValueIsUsedMoreThanOnce, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-264864D1",
            ResourceKey = "TheChoiceValueIsUsedMoreThanOnce",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheChoiceValueIsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// For a given Culture, every call returns the same Message, and the result carries no detail
    /// about which item was at fault.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-EB989D34", "EB989D34", "Shared", "ValidationIssue", "TheChosenAttributeIsNotOfAValidType")]
    public static ValidationIssue TheChosenAttributeIsNotOfAValidType()

    {
        var localMessage = GlobalizationResources.TheChosenAttributeIsNotOfAValidType;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-EB989D34",
            ResourceKey = "TheChosenAttributeIsNotOfAValidType",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheChosenAttributeIsNotOfAValidType", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// ValidationCode, ResourceKey and the attribute hold fixed literals, and only the two message
    /// texts change with arg0. Anything keyed on ValidationCode therefore sees every call as the
    /// same issue.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-87B0F7B2", "87B0F7B2", "Shared", "ValidationIssue", "TheChosenCellListIsInvalid")]
    public static ValidationIssue TheChosenCellListIsInvalid(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheChosenCellListIsInvalid, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-87B0F7B2",
            ResourceKey = "TheChosenCellListIsInvalid",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheChosenCellListIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// This is a two-argument duplicate report. Both parameters are typed object, so value types
    /// such as int are boxed at the call and then formatted through their ToString under the
    /// current culture.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-2C4A4913", "2C4A4913", "Shared", "ValidationIssue", "TheConstrainedValueAppearsMoreThanOnce")]
    public static ValidationIssue TheConstrainedValueAppearsMoreThanOnce(object arg0, object arg1)

    {
        var localMessage = string.Format(GlobalizationResources.TheConstrainedValueAppearsMoreThanOnce, arg0, arg1);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-2C4A4913",
            ResourceKey = "TheConstrainedValueAppearsMoreThanOnce",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheConstrainedValueAppearsMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return message;
    }


    /// <summary>
    /// The object parameter accepts any value. If arg0 implements IFormattable and the template
    /// gives a format such as {0:N0}, string.Format applies it: 1234 becomes "1,234" under an
    /// English culture and "1.234" under German.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-84F69273", "84F69273", "Shared", "ValidationIssue", "TheContentIsInvalid")]
    public static ValidationIssue TheContentIsInvalid(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheContentIsInvalid, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-84F69273",
            ResourceKey = "TheContentIsInvalid",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheContentIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// This factory and TheCustomDateFormatIsInvalidIssue below have different keys, codes and
    /// resource entries. This one inserts arg0 and the other takes no arguments.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-3B5BA54C", "3B5BA54C", "Shared", "ValidationIssue", "TheCustomDateFormatIsInvalid")]
    public static ValidationIssue TheCustomDateFormatIsInvalid(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheCustomDateFormatIsInvalid, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-3B5BA54C",
            ResourceKey = "TheCustomDateFormatIsInvalid",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheCustomDateFormatIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// The resource key of this parameterless sibling ends in "Issue", so it reads an entry
    /// separate from the one above and cannot include the value that the one-argument form inserts.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-D975CFAB", "D975CFAB", "Shared", "ValidationIssue", "TheCustomDateFormatIsInvalidIssue")]
    public static ValidationIssue TheCustomDateFormatIsInvalidIssue()

    {
        var localMessage = GlobalizationResources.TheCustomDateFormatIsInvalidIssue;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-D975CFAB",
            ResourceKey = "TheCustomDateFormatIsInvalidIssue",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheCustomDateFormatIsInvalidIssue", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// This factory and TheCustomDateFormatIsMissingIssue below form a pair like the Invalid pair
    /// above. The one-argument form is here and the parameterless form is there, and each has its
    /// own code and entry.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-44705913", "44705913", "Shared", "ValidationIssue", "TheCustomDateFormatIsMissing")]
    public static ValidationIssue TheCustomDateFormatIsMissing(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheCustomDateFormatIsMissing, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-44705913",
            ResourceKey = "TheCustomDateFormatIsMissing",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheCustomDateFormatIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// The second attribute argument is the code's suffix exactly as written; it is taken verbatim
    /// and never computed.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-557ABDA", "557ABDA", "Shared", "ValidationIssue", "TheCustomDateFormatIsMissingIssue")]
    public static ValidationIssue TheCustomDateFormatIsMissingIssue()

    {
        var localMessage = GlobalizationResources.TheCustomDateFormatIsMissingIssue;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-557ABDA",
            ResourceKey = "TheCustomDateFormatIsMissingIssue",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheCustomDateFormatIsMissingIssue", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// This factory checks no length itself; any figure in the message comes from the resource
    /// entry. Changing an allowed length elsewhere therefore means editing this text in every
    /// culture's resources, not this method.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-BC938CC", "BC938CC", "Shared", "ValidationIssue", "TheCustomEncodingShouldBeNoMoreThan100CharactersInLength")]
    public static ValidationIssue TheCustomEncodingShouldBeNoMoreThan100CharactersInLength()

    {
        var localMessage = GlobalizationResources.TheCustomEncodingShouldBeNoMoreThan100CharactersInLength;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-BC938CC",
            ResourceKey = "TheCustomEncodingShouldBeNoMoreThan100CharactersInLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheCustomEncodingShouldBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// Unlike the date-format factories, both time-format factories take no arguments, so neither
    /// message can name the format that was at fault.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-1366B137", "1366B137", "Shared", "ValidationIssue", "TheCustomTimeFormatIsInvalid")]
    public static ValidationIssue TheCustomTimeFormatIsInvalid()

    {
        var localMessage = GlobalizationResources.TheCustomTimeFormatIsInvalid;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-1366B137",
            ResourceKey = "TheCustomTimeFormatIsInvalid",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheCustomTimeFormatIsInvalid", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// The local and invariant texts are read with the same key; with no formatting step, each is
    /// returned exactly as stored in its resource entry.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-68F42D08", "68F42D08", "Shared", "ValidationIssue", "TheCustomTimeFormatIsMissing")]
    public static ValidationIssue TheCustomTimeFormatIsMissing()

    {
        var localMessage = GlobalizationResources.TheCustomTimeFormatIsMissing;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-68F42D08",
            ResourceKey = "TheCustomTimeFormatIsMissing",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheCustomTimeFormatIsMissing", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// This factory and TheDatabaseFieldNameIsUsedMoreThanOnce below have closely worded names but
    /// different codes and resource entries. A caller chooses between them only by which method it
    /// calls.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-AF94C1A1", "AF94C1A1", "Shared", "ValidationIssue", "TheDatabaseColumnHasBeenAddedMoreThanOnce")]
    public static ValidationIssue TheDatabaseColumnHasBeenAddedMoreThanOnce(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheDatabaseColumnHasBeenAddedMoreThanOnce, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-AF94C1A1",
            ResourceKey = "TheDatabaseColumnHasBeenAddedMoreThanOnce",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheDatabaseColumnHasBeenAddedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }

    /// <summary>
    /// The caller supplies the repeated name as arg0 and must call this once for each duplicate it
    /// finds, since the factory builds exactly one issue per call.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-43F07B25", "43F07B25", "Shared", "ValidationIssue", "TheDatabaseFieldNameIsUsedMoreThanOnce")]
    public static ValidationIssue TheDatabaseFieldNameIsUsedMoreThanOnce(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheDatabaseFieldNameIsUsedMoreThanOnce, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-43F07B25",
            ResourceKey = "TheDatabaseFieldNameIsUsedMoreThanOnce",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheDatabaseFieldNameIsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// This is the first of three parameterless factories whose names start with
    /// TheDataManagementResourceMap. Each has its own code, so a caller can tell the three results
    /// apart without parsing the message text.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-249777D8", "249777D8", "Shared", "ValidationIssue", "TheDataManagementResourceMapIsMissing")]
    public static ValidationIssue TheDataManagementResourceMapIsMissing()

    {
        var localMessage = GlobalizationResources.TheDataManagementResourceMapIsMissing;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-249777D8",
            ResourceKey = "TheDataManagementResourceMapIsMissing",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheDataManagementResourceMapIsMissing", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// As with the custom-encoding factory, the 50 in the name is not enforced here; the method
    /// only builds the issue.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-67D49AEB", "67D49AEB", "Shared", "ValidationIssue", "TheDataManagementResourceMapMustBe50CharactersOrLess")]
    public static ValidationIssue TheDataManagementResourceMapMustBe50CharactersOrLess()

    {
        var localMessage = GlobalizationResources.TheDataManagementResourceMapMustBe50CharactersOrLess;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-67D49AEB",
            ResourceKey = "TheDataManagementResourceMapMustBe50CharactersOrLess",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheDataManagementResourceMapMustBe50CharactersOrLess", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// The uniqueness check happens in the caller. The issue names no conflicting value because the
    /// factory takes none.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-2668C1EF", "2668C1EF", "Shared", "ValidationIssue", "TheDataManagementResourceMapMustBeUnique")]
    public static ValidationIssue TheDataManagementResourceMapMustBeUnique()

    {
        var localMessage = GlobalizationResources.TheDataManagementResourceMapMustBeUnique;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-2668C1EF",
            ResourceKey = "TheDataManagementResourceMapMustBeUnique",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheDataManagementResourceMapMustBeUnique", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// This factory takes no arguments, so the message cannot report the actual length; it shows
    /// only what the resource text says.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-9DC8FB24", "9DC8FB24", "Shared", "ValidationIssue", "TheDateFormatProvidedCanHaveAMaximumOf100Characters")]
    public static ValidationIssue TheDateFormatProvidedCanHaveAMaximumOf100Characters()

    {
        var localMessage = GlobalizationResources.TheDateFormatProvidedCanHaveAMaximumOf100Characters;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-9DC8FB24",
            ResourceKey = "TheDateFormatProvidedCanHaveAMaximumOf100Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheDateFormatProvidedCanHaveAMaximumOf100Characters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// The long key appears verbatim four times: in the attribute, the property, ResourceKey and
    /// GetString. ResourceManager lookups are case-sensitive by default, so an edit must keep every
    /// copy identical or the invariant lookup returns null and string.Format throws.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-998EDF17", "998EDF17", "Shared", "ValidationIssue", "TheDeduplicationAttributeDoesNotBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel")]
    public static ValidationIssue TheDeduplicationAttributeDoesNotBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheDeduplicationAttributeDoesNotBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-998EDF17",
            ResourceKey = "TheDeduplicationAttributeDoesNotBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheDeduplicationAttributeDoesNotBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// This factory takes no arguments, so the message cannot name the attribute or its type.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-B72C496B", "B72C496B", "Shared", "ValidationIssue", "TheDeduplicationAttributeIsOfAnInvalidType")]
    public static ValidationIssue TheDeduplicationAttributeIsOfAnInvalidType()

    {
        var localMessage = GlobalizationResources.TheDeduplicationAttributeIsOfAnInvalidType;
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-B72C496B",
            ResourceKey = "TheDeduplicationAttributeIsOfAnInvalidType",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = GlobalizationResources.ResourceManager.GetString("TheDeduplicationAttributeIsOfAnInvalidType", System.Globalization.CultureInfo.InvariantCulture);
        }
        return message;
    }


    /// <summary>
    /// This factory and TheDeduplicationKeyOverrideIsNotSetUpInTheAudienceDefinition below share a
    /// signature. If a caller picks the wrong one, it still gets a valid issue, but with the other
    /// code and text.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-44D8338", "44D8338", "Shared", "ValidationIssue", "TheDeduplicationKeyIsNotSetUpInTheAudienceDefinition")]
    public static ValidationIssue TheDeduplicationKeyIsNotSetUpInTheAudienceDefinition(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheDeduplicationKeyIsNotSetUpInTheAudienceDefinition, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-44D8338",
            ResourceKey = "TheDeduplicationKeyIsNotSetUpInTheAudienceDefinition",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheDeduplicationKeyIsNotSetUpInTheAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// Apart from its key, code and resource entry, this factory matches the one above step for
    /// step, including the Culture check.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-B72A89AC", "B72A89AC", "Shared", "ValidationIssue", "TheDeduplicationKeyOverrideIsNotSetUpInTheAudienceDefinition")]
    public static ValidationIssue TheDeduplicationKeyOverrideIsNotSetUpInTheAudienceDefinition(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheDeduplicationKeyOverrideIsNotSetUpInTheAudienceDefinition, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-B72A89AC",
            ResourceKey = "TheDeduplicationKeyOverrideIsNotSetUpInTheAudienceDefinition",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheDeduplicationKeyOverrideIsNotSetUpInTheAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// This factory and TheDefaultPlanMetricListCannotReferenceAFulfillmentCountMetric below differ
    /// only in key, code and resource entry. Each takes a single arg0 and formats it into both
    /// texts.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-D0575B78", "D0575B78", "Shared", "ValidationIssue", "TheDefaultInteractionMetricListCannotReferenceAFulfillmentCountMetric")]
    public static ValidationIssue TheDefaultInteractionMetricListCannotReferenceAFulfillmentCountMetric(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheDefaultInteractionMetricListCannotReferenceAFulfillmentCountMetric, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-D0575B78",
            ResourceKey = "TheDefaultInteractionMetricListCannotReferenceAFulfillmentCountMetric",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheDefaultInteractionMetricListCannotReferenceAFulfillmentCountMetric", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }


    /// <summary>
    /// As everywhere here, ResourceFileName and ResourceGroupName are the literals
    /// "ValidationIssue" and "Shared" and do not vary with the key.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-6A3CCBE1", "6A3CCBE1", "Shared", "ValidationIssue", "TheDefaultPlanMetricListCannotReferenceAFulfillmentCountMetric")]
    public static ValidationIssue TheDefaultPlanMetricListCannotReferenceAFulfillmentCountMetric(object arg0)

    {
        var localMessage = string.Format(GlobalizationResources.TheDefaultPlanMetricListCannotReferenceAFulfillmentCountMetric, arg0);
        var message = new ValidationIssue
        {
            Message = localMessage,
            ValidationCode = "Shared-ValidationIssue-6A3CCBE1",
            ResourceKey = "TheDefaultPlanMetricListCannotReferenceAFulfillmentCountMetric",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared"
        };

        if (!GlobalizationResources.Culture.IsInvariantUICulture())
        {
            // Once the invariant text is set, the returned object needs no further setup.
            message.InvariantMessage = string.Format(GlobalizationResources.ResourceManager.GetString("TheDefaultPlanMetricListCannotReferenceAFulfillmentCountMetric", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return message;
    }
}
