#pragma warning disable RS0030

namespace PelneRex.Plugins.Validation;

using PelneRex.Shared.Validation;
public static partial class PluginValidationIssue
{
    /// <summary>
    /// The attribute's first argument repeats the ValidationCode literal below, which joins group,
    /// file name and the eight-character id with hyphens: "Plugins" + "-" + "ValidationIssue" + "-"
    /// + "6ACE312A". The last argument repeats ResourceKey. All copies must be edited together, or
    /// the attribute and the returned issue will disagree.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-6ACE312A", "6ACE312A", "Plugins", "ValidationIssue", "APIURLShouldBeNoMoreThan1000InLength")]
    public static ValidationIssue APIURLShouldBeNoMoreThan1000InLength()
    {
        // With no arguments the resource property is used as it is, so Message is whatever text
        // the resource class resolves, with nothing substituted into it.
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.APIURLShouldBeNoMoreThan1000InLength;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-6ACE312A",
            ResourceKey = "APIURLShouldBeNoMoreThan1000InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        // This branch is skipped when the resource culture is the invariant UI culture, because
        // Message already holds that text. In that case InvariantMessage keeps the default value
        // that ValidationIssue gives it.
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // This key string must match the property read above. GetString returns null for an
            // unknown key, which leaves InvariantMessage null instead of throwing.
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("APIURLShouldBeNoMoreThan1000InLength", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        // A new instance is built on every call and nothing is cached, so callers may change the
        // returned issue without affecting later calls.
        return result;
    }

    /// <summary>
    /// This factory follows the same parameterless pattern. No length value is passed in, so any
    /// limit shown to the user comes only from the resource text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F01EF346", "F01EF346", "Plugins", "ValidationIssue", "AppIdCannotExceed100Characters")]
    public static ValidationIssue AppIdCannotExceed100Characters()
    {
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AppIdCannotExceed100Characters;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-F01EF346",
            ResourceKey = "AppIdCannotExceed100Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Reads the same key under CultureInfo.InvariantCulture. This gives a second copy of
            // the text that does not depend on the current UI language.
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AppIdCannotExceed100Characters", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return result;
    }

    /// <summary>
    /// This factory takes no parameters, so the caller cannot pass in the retry value that failed.
    /// Only the resource text reaches the issue.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-BA3E6BA1", "BA3E6BA1", "Plugins", "ValidationIssue", "AsyncReportRetryMustBeBetween1And100Only")]
    public static ValidationIssue AsyncReportRetryMustBeBetween1And100Only()
    {
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AsyncReportRetryMustBeBetween1And100Only;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-BA3E6BA1",
            ResourceKey = "AsyncReportRetryMustBeBetween1And100Only",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        // This condition is repeated in every factory. Both branches return the same code and key;
        // only InvariantMessage differs between them.
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AsyncReportRetryMustBeBetween1And100Only", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return result;
    }

    /// <summary>
    /// This is the first factory here that takes an argument. arg0 is typed object, so any value is
    /// accepted, boxed if it is a value type, and rendered by string.Format.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-6F3D9278", "6F3D9278", "Plugins", "ValidationIssue", "Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping")]
    public static ValidationIssue Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping(object arg0)
    {
        // string.Format without a provider formats arg0 using the current culture. A null arg0 is
        // written as an empty string, while a template that uses a placeholder above {0} throws
        // FormatException.
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-6F3D9278",
            ResourceKey = "Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Passes the same arg0, so the invariant text carries the same value. If GetString
            // returns null for this key, string.Format throws ArgumentNullException here, after
            // Message has already been built, and no issue is returned.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// Takes one argument even though the key has no index marker. The template is still formatted
    /// with arg0, and a template without {0} simply drops the value without error.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-703C0A36", "703C0A36", "Plugins", "ValidationIssue", "AttributeCannotBeUsedMoreThanOnce")]
    public static ValidationIssue AttributeCannotBeUsedMoreThanOnce(object arg0)
    {
        // Formatting happens before the object initializer runs. If string.Format throws, no
        // ValidationIssue is created at all.
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeCannotBeUsedMoreThanOnce, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-703C0A36",
            ResourceKey = "AttributeCannotBeUsedMoreThanOnce",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Uses the same key and argument as the Message line. Changing one without the other
            // makes the two texts describe different things.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeCannotBeUsedMoreThanOnce", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// A one-argument factory with the same shape as the others. Code 8FDA4F5A is tied to the key
    /// AttributeColumnMustBeEmbeddedInTheOffer and to nothing else in this file.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-8FDA4F5A", "8FDA4F5A", "Plugins", "ValidationIssue", "AttributeColumnMustBeEmbeddedInTheOffer")]
    public static ValidationIssue AttributeColumnMustBeEmbeddedInTheOffer(object arg0)
    {
        // arg0 fills {0} in the resolved template. For example, a value of 7 is written with the
        // current culture's formatting, and a string is inserted unchanged.
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeColumnMustBeEmbeddedInTheOffer, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-8FDA4F5A",
            ResourceKey = "AttributeColumnMustBeEmbeddedInTheOffer",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Runs only when the resource culture is not the invariant UI culture. arg0 is
            // formatted again here, so an argument whose ToString changes between calls could
            // produce two different texts.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeColumnMustBeEmbeddedInTheOffer", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// One argument. The display message and the invariant message are produced from separate
    /// template lookups but from the same argument.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-98B4F627", "98B4F627", "Plugins", "ValidationIssue", "AttributeColumnRequiresMappingEquivalentForDatabaseEntityField")]
    public static ValidationIssue AttributeColumnRequiresMappingEquivalentForDatabaseEntityField(object arg0)
    {
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeColumnRequiresMappingEquivalentForDatabaseEntityField, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-98B4F627",
            ResourceKey = "AttributeColumnRequiresMappingEquivalentForDatabaseEntityField",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        // Same check as every other factory. It is read from the resource class's Culture property
        // each time, so changing Culture between calls changes whether InvariantMessage is filled.
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeColumnRequiresMappingEquivalentForDatabaseEntityField", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// Parameterless. Attribute code 4CAC3F5D, the ValidationCode suffix and the key all belong to
    /// this one issue only.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-4CAC3F5D", "4CAC3F5D", "Plugins", "ValidationIssue", "AttributeHasConstantValueAndIsNotSupported")]
    public static ValidationIssue AttributeHasConstantValueAndIsNotSupported()
    {
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeHasConstantValueAndIsNotSupported;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-4CAC3F5D",
            ResourceKey = "AttributeHasConstantValueAndIsNotSupported",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Example: if Culture is a non-invariant culture, Message holds the text the resource
            // class resolved, and this line adds the invariant-resource text for the same key
            // alongside it.
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeHasConstantValueAndIsNotSupported", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return result;
    }

    /// <summary>
    /// One argument, substituted into both texts. The resource key and the method name are the same
    /// identifier, which lets the attribute, ResourceKey and GetString stay aligned.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-76167357", "76167357", "Plugins", "ValidationIssue", "AttributeIsBeingUsedMoreThanOnceAsAContactPropertyAttribute")]
    public static ValidationIssue AttributeIsBeingUsedMoreThanOnceAsAContactPropertyAttribute(object arg0)
    {
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsBeingUsedMoreThanOnceAsAContactPropertyAttribute, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-76167357",
            ResourceKey = "AttributeIsBeingUsedMoreThanOnceAsAContactPropertyAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The key string is a literal, not nameof. Renaming the resource property without also
            // updating this literal breaks only the invariant lookup.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsBeingUsedMoreThanOnceAsAContactPropertyAttribute", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// A one-argument factory. Its code 485FE5F5 differs from the similar
    /// AttributeCannotBeUsedMoreThanOnce issue, so callers choose the code by choosing the method.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-485FE5F5", "485FE5F5", "Plugins", "ValidationIssue", "AttributeIsBeingUsedMoreThanOnceInTheRequiredFields")]
    public static ValidationIssue AttributeIsBeingUsedMoreThanOnceInTheRequiredFields(object arg0)
    {
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsBeingUsedMoreThanOnceInTheRequiredFields, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-485FE5F5",
            ResourceKey = "AttributeIsBeingUsedMoreThanOnceInTheRequiredFields",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Same arguments and key as the Message line, read from the invariant resources.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsBeingUsedMoreThanOnceInTheRequiredFields", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// A two-argument factory: arg0 and arg1 fill {0} and {1}, in that order, in both Message and
    /// InvariantMessage. Swapping them at a call site swaps them in both texts.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-DEA9B340", "DEA9B340", "Plugins", "ValidationIssue", "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinDescription")]
    public static ValidationIssue AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinDescription(object arg0, object arg1)
    {
        // Passing two values to a template that uses only {0} is allowed and ignores arg1. A
        // template that references {2} throws FormatException.
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinDescription, arg0, arg1);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-DEA9B340",
            ResourceKey = "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinDescription",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The argument list here must stay identical to the one on the Message line, or the
            // invariant text would show different values.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinDescription", global::System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result;
    }

    /// <summary>
    /// Also takes two arguments, in the same arg0, arg1 order as the previous factory, but it has
    /// its own code and key.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-D77D143A", "D77D143A", "Plugins", "ValidationIssue", "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeIncludedAsImportAttribute")]
    public static ValidationIssue AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeIncludedAsImportAttribute(object arg0, object arg1)
    {
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeIncludedAsImportAttribute, arg0, arg1);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-D77D143A",
            ResourceKey = "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeIncludedAsImportAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Formats the invariant template with both arguments. A missing key makes
            // string.Format throw ArgumentNullException, as in the one-argument factories.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeIncludedAsImportAttribute", global::System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result;
    }

    /// <summary>
    /// Back to one argument. Code F3454B4F is not shared with the other similar factories, so each
    /// failing rule reports a separate code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F3454B4F", "F3454B4F", "Plugins", "ValidationIssue", "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsAContactPropertyAttribute")]
    public static ValidationIssue AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsAContactPropertyAttribute(object arg0)
    {
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsAContactPropertyAttribute, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-F3454B4F",
            ResourceKey = "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsAContactPropertyAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Filled only off the invariant UI culture. Otherwise InvariantMessage stays at its
            // default, and callers comparing the two messages should expect that.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsAContactPropertyAttribute", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// One-argument factory whose key differs from the previous one. Both use the same formatting
    /// path but different resource entries.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-C946AB2F", "C946AB2F", "Plugins", "ValidationIssue", "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsARequiredFieldAttribute")]
    public static ValidationIssue AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsARequiredFieldAttribute(object arg0)
    {
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsARequiredFieldAttribute, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-C946AB2F",
            ResourceKey = "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsARequiredFieldAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Same key literal as ResourceKey above. Keeping them identical is what lets a
            // consumer re-read the text from ResourceFileName and ResourceKey later.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsARequiredFieldAttribute", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// One argument. A companion factory, AttributeParameterIsNotSupportedInDatabaseQueries, takes
    /// none, so the two must not be confused when changing call sites.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-C31CFCFB", "C31CFCFB", "Plugins", "ValidationIssue", "AttributeIsNotSupportedInDatabaseQueries")]
    public static ValidationIssue AttributeIsNotSupportedInDatabaseQueries(object arg0)
    {
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsNotSupportedInDatabaseQueries, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-C31CFCFB",
            ResourceKey = "AttributeIsNotSupportedInDatabaseQueries",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Formats the invariant template with the same arg0 passed to Message.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsNotSupportedInDatabaseQueries", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// One argument. The data-type value the key refers to is not a separate parameter; whatever
    /// the caller puts in arg0 is what appears in the text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-43D714EB", "43D714EB", "Plugins", "ValidationIssue", "AttributeMappingIsNotValidForSalesforceDataType")]
    public static ValidationIssue AttributeMappingIsNotValidForSalesforceDataType(object arg0)
    {
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeMappingIsNotValidForSalesforceDataType, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-43D714EB",
            ResourceKey = "AttributeMappingIsNotValidForSalesforceDataType",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Invariant copy of the formatted text, built only when the resource culture is not
            // the invariant UI culture.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeMappingIsNotValidForSalesforceDataType", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// One argument, passed in as arg0 and substituted into the template just like in the other
    /// one-argument factories.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-87CB51F1", "87CB51F1", "Plugins", "ValidationIssue", "AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping")]
    public static ValidationIssue AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping(object arg0)
    {
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-87CB51F1",
            ResourceKey = "AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Same key and same argument as the Message line.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// The shortest key in this file, but still a one-argument factory. A call without an argument
    /// will not compile.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-35966C0B", "35966C0B", "Plugins", "ValidationIssue", "AttributeNotSupported")]
    public static ValidationIssue AttributeNotSupported(object arg0)
    {
        var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeNotSupported, arg0);
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-35966C0B",
            ResourceKey = "AttributeNotSupported",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // When string.Format runs on the invariant template, a null arg0 becomes an empty
            // string here too.
            result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeNotSupported", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result;
    }

    /// <summary>
    /// Parameterless, unlike AttributeIsNotSupportedInDatabaseQueries. The text therefore names no
    /// specific attribute.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F72DF352", "F72DF352", "Plugins", "ValidationIssue", "AttributeParameterIsNotSupportedInDatabaseQueries")]
    public static ValidationIssue AttributeParameterIsNotSupportedInDatabaseQueries()
    {
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeParameterIsNotSupportedInDatabaseQueries;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-F72DF352",
            ResourceKey = "AttributeParameterIsNotSupportedInDatabaseQueries",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Plain GetString with no formatting, so a missing key yields a null InvariantMessage
            // rather than an exception.
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeParameterIsNotSupportedInDatabaseQueries", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return result;
    }

    /// <summary>
    /// Parameterless. Its code BEEC3B7B is separate from AuthorizationRequired, and nothing in this
    /// file links the two issues.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-BEEC3B7B", "BEEC3B7B", "Plugins", "ValidationIssue", "AuthenticationIsRequired")]
    public static ValidationIssue AuthenticationIsRequired()
    {
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AuthenticationIsRequired;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-BEEC3B7B",
            ResourceKey = "AuthenticationIsRequired",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Invariant copy of the same unformatted resource text.
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AuthenticationIsRequired", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return result;
    }

    /// <summary>
    /// Parameterless. Its shape matches AuthenticationIsRequired, with only the id, the key and the
    /// property differing.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-6A28E60A", "6A28E60A", "Plugins", "ValidationIssue", "AuthorizationRequired")]
    public static ValidationIssue AuthorizationRequired()
    {
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AuthorizationRequired;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-6A28E60A",
            ResourceKey = "AuthorizationRequired",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AuthorizationRequired", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return result;
    }

    /// <summary>
    /// Parameterless. The conditions named in the key are not checked here; this factory only
    /// builds the issue and leaves any checking to its callers.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-8671C6FB", "8671C6FB", "Plugins", "ValidationIssue", "AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets")]
    public static ValidationIssue AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets()
    {
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-8671C6FB",
            ResourceKey = "AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Looks up the invariant text for this key without formatting.
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return result;
    }

    /// <summary>
    /// Code 93FFF7FA is distinct from the BaseURL factory below (3C79345D), even though the keys
    /// differ by one letter. Picking the wrong method reports the wrong code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-93FFF7FA", "93FFF7FA", "Plugins", "ValidationIssue", "BaseURIShouldBeNoMoreThan1000InLength")]
    public static ValidationIssue BaseURIShouldBeNoMoreThan1000InLength()
    {
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.BaseURIShouldBeNoMoreThan1000InLength;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-93FFF7FA",
            ResourceKey = "BaseURIShouldBeNoMoreThan1000InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // Invariant lookup keyed on "BaseURIShouldBeNoMoreThan1000InLength". A one-letter typo
            // here would silently yield null.
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("BaseURIShouldBeNoMoreThan1000InLength", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return result;
    }

    /// <summary>
    /// Parameterless, with the same shape as APIURLShouldBeNoMoreThan1000InLength and
    /// BaseURIShouldBeNoMoreThan1000InLength. No length is passed in, so the check against any
    /// limit happens elsewhere.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-3C79345D", "3C79345D", "Plugins", "ValidationIssue", "BaseURLShouldBeNoMoreThan1000InLength")]
    public static ValidationIssue BaseURLShouldBeNoMoreThan1000InLength()
    {
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.BaseURLShouldBeNoMoreThan1000InLength;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-3C79345D",
            ResourceKey = "BaseURLShouldBeNoMoreThan1000InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The final invariant lookup in this file. Like the others, it runs only when
            // IsInvariantUICulture returns false.
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("BaseURLShouldBeNoMoreThan1000InLength", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return result;
    }
}
