/*
 * Builds ValidationIssue objects for plugin validation through static factory methods, each
 * returning a new instance with no state shared between calls. A method reads its text from the
 * resource class under PelneRex.Plugins.Validation.Globalization. When it takes arguments, it
 * fills them into that text with string.Format. It then sets the issue's validation code and
 * resource coordinates from string literals. Only when the shared IsInvariantUICulture check
 * rejects the resource class's Culture does it make a second lookup through ResourceManager with
 * the invariant culture and store that text as InvariantMessage. The attribute on each method
 * repeats the same code, group, file and key literals, so the attribute and the initializer must
 * be edited together.
 */
using global::PelneRex.Shared.ErrorCodes;
using global::PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation;

/// <summary>
/// Contains methods to create validation issues from the `Validation.ValidationIssue` resource file.
/// </summary>
public static partial class PluginValidationIssue
{
    /// <summary>
    /// The first attribute argument equals the ValidationCode set below, and the second is the text
    /// after its last hyphen. The last three arguments mirror ResourceGroupName, ResourceFileName
    /// and ResourceKey. Changing one of these literals without the others leaves the attribute and
    /// the built issue disagreeing.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-BFB1FD29", "BFB1FD29", "Plugins", "ValidationIssue", "EnsureEachPermissionNameIsPopulated")]
    public static ValidationIssue EnsureEachPermissionNameIsPopulated()
    {
        // The text is read through the resource property whose name matches ResourceKey. The full
        // global:: path keeps this resource class apart from the imported ValidationIssue type,
        // which has the same simple name.
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EnsureEachPermissionNameIsPopulated;
        // A new issue is allocated on every call, so a caller that changes the returned object
        // does not affect later results.
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-BFB1FD29",
            ResourceKey = "EnsureEachPermissionNameIsPopulated",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        // The condition is evaluated on every call against the Culture currently set on the
        // resource class, so changing that Culture changes whether the next issue gets an
        // InvariantMessage. When the check returns true, the block is skipped and InvariantMessage
        // keeps whatever value ValidationIssue itself starts with.
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The lookup key must be spelled exactly like ResourceKey. ResourceManager.GetString
            // returns null for a key it cannot find in the resources it searches, and for this
            // fixed-text issue that null would be stored without any error.
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EnsureEachPermissionNameIsPopulated", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This method takes no arguments, so Message is the resource text as stored. Any braces in
    /// that text stay literal, because string.Format is never called on it.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-49595AC8", "49595AC8", "Plugins", "ValidationIssue", "EnsureThereIsContentInAtLeastOneOfSlots")]
    public static ValidationIssue EnsureThereIsContentInAtLeastOneOfSlots()
    {
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EnsureThereIsContentInAtLeastOneOfSlots;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-49595AC8",
            ResourceKey = "EnsureThereIsContentInAtLeastOneOfSlots",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // For a fixed-text message the invariant text is also taken unformatted, so Message
            // and InvariantMessage differ only in the culture used for the lookup.
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EnsureThereIsContentInAtLeastOneOfSlots", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The code after the hyphen has seven characters here rather than eight. The attribute's first
    /// and second arguments and ValidationCode must all carry exactly the same characters.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5E38BAD", "5E38BAD", "Plugins", "ValidationIssue", "EventImportBatchSizeMustBeBetween500020000")]
    public static ValidationIssue EventImportBatchSizeMustBeBetween500020000()
    {
        // The numbers in the member name belong to the key only. This method checks no range and
        // puts no batch size into the message, since it receives no value.
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EventImportBatchSizeMustBeBetween500020000;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-5E38BAD",
            ResourceKey = "EventImportBatchSizeMustBeBetween500020000",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EventImportBatchSizeMustBeBetween500020000", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This method takes no arguments, so the message carries no offending name or length and is
    /// always the same resource text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-74DDB29A", "74DDB29A", "Plugins", "ValidationIssue", "ExceedContainerName")]
    public static ValidationIssue ExceedContainerName()
    {
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExceedContainerName;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-74DDB29A",
            ResourceKey = "ExceedContainerName",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExceedContainerName", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This method has the same shape as the one above; only the code, the key and the resource
    /// property differ. Those three edits are all that is needed to add another fixed-text issue.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-FC42BBF6", "FC42BBF6", "Plugins", "ValidationIssue", "ExceedEventHubName")]
    public static ValidationIssue ExceedEventHubName()
    {
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExceedEventHubName;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-FC42BBF6",
            ResourceKey = "ExceedEventHubName",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExceedEventHubName", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The key appears as a literal in the attribute, in ResourceKey and in the GetString call at
    /// the end. Only the GetString copy and the property name drive lookups; the other two copies
    /// are metadata that must still agree with them.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-E8415F63", "E8415F63", "Plugins", "ValidationIssue", "ExecutionMightNotBehavingProperlyIfMessageContainsAttributesOrTextAssetsThatExceed2000Characters")]
    public static ValidationIssue ExecutionMightNotBehavingProperlyIfMessageContainsAttributesOrTextAssetsThatExceed2000Characters()
    {
        // The property name must match a resource entry of this exact spelling, including the
        // wording of the member name.
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExecutionMightNotBehavingProperlyIfMessageContainsAttributesOrTextAssetsThatExceed2000Characters;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-E8415F63",
            ResourceKey = "ExecutionMightNotBehavingProperlyIfMessageContainsAttributesOrTextAssetsThatExceed2000Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExecutionMightNotBehavingProperlyIfMessageContainsAttributesOrTextAssetsThatExceed2000Characters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This is the first method here that takes an argument. arg0 is inserted into the resource
    /// template, and the attribute carries no information about it.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-645F0E53", "645F0E53", "Plugins", "ValidationIssue", "ExpirationDateMustNotBeMoreThanOneYear")]
    public static ValidationIssue ExpirationDateMustNotBeMoreThanOneYear(object? arg0)
    {
        // string.Format replaces placeholders in the template with arg0, using the current
        // culture's formatting. For example, with arg0 = 5 a {0} placeholder becomes "5", and with
        // arg0 = null it becomes an empty string. A template with {1} or a higher index would
        // throw FormatException, because only one argument is supplied.
        var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExpirationDateMustNotBeMoreThanOneYear, arg0);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-645F0E53",
            ResourceKey = "ExpirationDateMustNotBeMoreThanOneYear",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The same arg0 goes into the invariant template, and string.Format still uses the
            // current culture for numbers and dates, so a DateTime arg0 renders the same way in
            // both texts while the surrounding words differ. If GetString returns null,
            // string.Format throws ArgumentNullException, so this key must exist in the neutral
            // resources.
            issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExpirationDateMustNotBeMoreThanOneYear", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This method has no parameters, so the message is identical for every account it is raised
    /// for.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-507CA525", "507CA525", "Plugins", "ValidationIssue", "ExpiredAuthorizationPleaseAuthorizeTheAccount")]
    public static ValidationIssue ExpiredAuthorizationPleaseAuthorizeTheAccount()
    {
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExpiredAuthorizationPleaseAuthorizeTheAccount;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-507CA525",
            ResourceKey = "ExpiredAuthorizationPleaseAuthorizeTheAccount",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExpiredAuthorizationPleaseAuthorizeTheAccount", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-70DC382C", "70DC382C", "Plugins", "ValidationIssue", "ExpiresAtCannotBeLessThanEffectiveAtDateAndTimeValue")]
    public static ValidationIssue ExpiresAtCannotBeLessThanEffectiveAtDateAndTimeValue()
    {
        // No times are passed in, so the two values being compared never appear in the message.
        // The comparison that leads to this issue is made by the caller, not here.
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExpiresAtCannotBeLessThanEffectiveAtDateAndTimeValue;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-70DC382C",
            ResourceKey = "ExpiresAtCannotBeLessThanEffectiveAtDateAndTimeValue",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExpiresAtCannotBeLessThanEffectiveAtDateAndTimeValue", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This method takes two arguments, and the resource template decides which of them actually
    /// appear in the text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-8422951E", "8422951E", "Plugins", "ValidationIssue", "ExportTemplateAssociatedWithTheChannel0HasAValidationWarning")]
    public static ValidationIssue ExportTemplateAssociatedWithTheChannel0HasAValidationWarning(object? arg0, object? arg1)
    {
        // Both arguments go to string.Format in order. With arg0 = "Email" and arg1 = "Missing
        // column", a template using only {0} yields text containing "Email" and drops arg1 without
        // error. A template using {2} would throw FormatException.
        var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExportTemplateAssociatedWithTheChannel0HasAValidationWarning, arg0, arg1);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-8422951E",
            ResourceKey = "ExportTemplateAssociatedWithTheChannel0HasAValidationWarning",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The arguments are passed again in the same order. Swapping them here but not above
            // would give Message and InvariantMessage different values in the same placeholders.
            issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExportTemplateAssociatedWithTheChannel0HasAValidationWarning", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return issue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-12164644", "12164644", "Plugins", "ValidationIssue", "ExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel")]
    public static ValidationIssue ExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel()
    {
        // This is fixed text; no resolution level is passed in or checked by this method.
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-12164644",
            ResourceKey = "ExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This method holds no list of delimiters and checks none. The permitted set appears only in
    /// the member name and the resource wording.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-17DB674A", "17DB674A", "Plugins", "ValidationIssue", "ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters")]
    public static ValidationIssue ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters()
    {
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-17DB674A",
            ResourceKey = "ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-EB494744", "EB494744", "Plugins", "ValidationIssue", "ExportTemplateMustContainHeaderRow")]
    public static ValidationIssue ExportTemplateMustContainHeaderRow()
    {
        // This is fixed text, read from the property named by ResourceKey.
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExportTemplateMustContainHeaderRow;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-EB494744",
            ResourceKey = "ExportTemplateMustContainHeaderRow",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExportTemplateMustContainHeaderRow", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This method takes one argument, shown in both the localized and the invariant text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-64A3A853", "64A3A853", "Plugins", "ValidationIssue", "ExportTemplateSHeaderRowValuesMustContainTheValue0")]
    public static ValidationIssue ExportTemplateSHeaderRowValuesMustContainTheValue0(object? arg0)
    {
        // With arg0 = "Id" and a template containing {0}, Message includes "Id". An arg0 that is
        // not a string is rendered with ToString, or through IFormattable with the current
        // culture.
        var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ExportTemplateSHeaderRowValuesMustContainTheValue0, arg0);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-64A3A853",
            ResourceKey = "ExportTemplateSHeaderRowValuesMustContainTheValue0",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The invariant text is formatted with the same arg0, so both messages name the same
            // value and only the surrounding wording comes from a different culture.
            issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ExportTemplateSHeaderRowValuesMustContainTheValue0", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// The method compares nothing itself; it only produces the fixed message, so whatever rule
    /// decides that two actions disagree lives with its caller.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-4AD1BE6D", "4AD1BE6D", "Plugins", "ValidationIssue", "FacebookActionForChannelAndOfferDoesntMatch")]
    public static ValidationIssue FacebookActionForChannelAndOfferDoesntMatch()
    {
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookActionForChannelAndOfferDoesntMatch;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-4AD1BE6D",
            ResourceKey = "FacebookActionForChannelAndOfferDoesntMatch",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookActionForChannelAndOfferDoesntMatch", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-FB854592", "FB854592", "Plugins", "ValidationIssue", "FacebookActionLinkIsNotWellFormed")]
    public static ValidationIssue FacebookActionLinkIsNotWellFormed(object? arg0)
    {
        // arg0 is inserted as given. string.Format neither escapes nor shortens it, so a long or
        // malformed link appears in the message unchanged.
        var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookActionLinkIsNotWellFormed, arg0);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-FB854592",
            ResourceKey = "FacebookActionLinkIsNotWellFormed",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookActionLinkIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-AACDE240", "AACDE240", "Plugins", "ValidationIssue", "FacebookActionLinkMustBeNoMoreThan1000Characters")]
    public static ValidationIssue FacebookActionLinkMustBeNoMoreThan1000Characters(object? arg0)
    {
        // The length limit in the member name is not enforced here. With arg0 = 1200 a {0}
        // placeholder reads "1200"; group separators appear only if the template asks for them, as
        // in {0:N0}, and then follow the current culture.
        var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookActionLinkMustBeNoMoreThan1000Characters, arg0);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-AACDE240",
            ResourceKey = "FacebookActionLinkMustBeNoMoreThan1000Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookActionLinkMustBeNoMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This method has the same shape as the one above. To add another single-argument issue, copy
    /// it and change the code literal in three places and the key in four, counting the resource
    /// property name.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-FF910D75", "FF910D75", "Plugins", "ValidationIssue", "FacebookActionNameMustBeNoMoreThan100Characters")]
    public static ValidationIssue FacebookActionNameMustBeNoMoreThan100Characters(object? arg0)
    {
        // One argument is formatted into the template, following the same rules as the
        // single-argument methods above.
        var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookActionNameMustBeNoMoreThan100Characters, arg0);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-FF910D75",
            ResourceKey = "FacebookActionNameMustBeNoMoreThan100Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookActionNameMustBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-1C9F3A04", "1C9F3A04", "Plugins", "ValidationIssue", "FacebookApiVersion20NoLongerSupportsUseExisting")]
    public static ValidationIssue FacebookApiVersion20NoLongerSupportsUseExisting()
    {
        // No version value is read or compared here; the number in the member name is part of the
        // key text only.
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookApiVersion20NoLongerSupportsUseExisting;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-1C9F3A04",
            ResourceKey = "FacebookApiVersion20NoLongerSupportsUseExisting",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookApiVersion20NoLongerSupportsUseExisting", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-E2A35015", "E2A35015", "Plugins", "ValidationIssue", "FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel")]
    public static ValidationIssue FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel()
    {
        // This is fixed text; the two channels are not passed in, so the message cannot say which
        // ones differ.
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-E2A35015",
            ResourceKey = "FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This method returns a different code and key from the similarly named method below, so
    /// callers choosing between the two get different ValidationCode values even though the names
    /// differ by one word.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-8C1BCF5", "8C1BCF5", "Plugins", "ValidationIssue", "FacebookChannelRequiresAuthorizationToAccessAFacebookAccount")]
    public static ValidationIssue FacebookChannelRequiresAuthorizationToAccessAFacebookAccount()
    {
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookChannelRequiresAuthorizationToAccessAFacebookAccount;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-8C1BCF5",
            ResourceKey = "FacebookChannelRequiresAuthorizationToAccessAFacebookAccount",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookChannelRequiresAuthorizationToAccessAFacebookAccount", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-CF01DF6", "CF01DF6", "Plugins", "ValidationIssue", "FacebookLikeButtonWhichIsNotSupportedWithTheSelectedChannel")]
    public static ValidationIssue FacebookLikeButtonWhichIsNotSupportedWithTheSelectedChannel()
    {
        // This is fixed text, taken from the resource property with the same name as ResourceKey.
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookLikeButtonWhichIsNotSupportedWithTheSelectedChannel;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-CF01DF6",
            ResourceKey = "FacebookLikeButtonWhichIsNotSupportedWithTheSelectedChannel",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookLikeButtonWhichIsNotSupportedWithTheSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The code literal here has seven characters after the hyphen. Its two copies in the attribute
    /// and the one in ValidationCode must stay identical.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-A4784ED", "A4784ED", "Plugins", "ValidationIssue", "FacebookMarketingChannelRequiresAuthorizationToAccessAFacebookAccount")]
    public static ValidationIssue FacebookMarketingChannelRequiresAuthorizationToAccessAFacebookAccount()
    {
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookMarketingChannelRequiresAuthorizationToAccessAFacebookAccount;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-A4784ED",
            ResourceKey = "FacebookMarketingChannelRequiresAuthorizationToAccessAFacebookAccount",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookMarketingChannelRequiresAuthorizationToAccessAFacebookAccount", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-2F1F4AC1", "2F1F4AC1", "Plugins", "ValidationIssue", "FacebookPagesForChannelAndOfferDontMatch")]
    public static ValidationIssue FacebookPagesForChannelAndOfferDontMatch()
    {
        // This is fixed text; which pages were compared is not part of the issue.
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookPagesForChannelAndOfferDontMatch;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-2F1F4AC1",
            ResourceKey = "FacebookPagesForChannelAndOfferDontMatch",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookPagesForChannelAndOfferDontMatch", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// This method takes no arguments, so the missing URL cannot be named, and every call produces
    /// the same resource text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-97FDB7D6", "97FDB7D6", "Plugins", "ValidationIssue", "FacebookPageUrlIsMissing")]
    public static ValidationIssue FacebookPageUrlIsMissing()
    {
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookPageUrlIsMissing;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-97FDB7D6",
            ResourceKey = "FacebookPageUrlIsMissing",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // As in every method here, this second lookup happens only when the culture check
            // returns false.
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookPageUrlIsMissing", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The issue is returned as built after the optional invariant step; nothing in this method
        // records it or throws.
        return issue;
    }
}
