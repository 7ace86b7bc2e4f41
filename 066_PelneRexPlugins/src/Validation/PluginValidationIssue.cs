/*
 * Builds ValidationIssue objects for plugin validation failures, one static factory per resource
 * entry, each reading its text from the Globalization.ValidationIssue resource class. Every
 * factory fills Message from the resource property, passing it through string.Format when the
 * method takes arguments, and stamps a fixed ValidationCode, ResourceKey, ResourceFileName and
 * ResourceGroupName that repeat the values in its ValidationIssueDisplay attribute. When the
 * resource class's Culture is not the invariant UI culture, as judged by IsInvariantUICulture, the
 * factory also looks up the same key in the invariant culture and stores the result as
 * InvariantMessage, formatted with the same arguments. The methods share no state beyond that
 * resource class and can be called in any order.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The five attribute arguments repeat the values the body writes: the full code, its hex
        /// id alone, the group, the resource file name and the key. Changing one side without the
        /// other puts them out of step.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-327CDA0D", "327CDA0D", "Plugins", "ValidationIssue", "APIUploadLimitMustBeGreaterThanOrEqualTo")]
        public static ValidationIssue APIUploadLimitMustBeGreaterThanOrEqualTo(object arg0)
        {
            // Substitutes arg0 into the culture-specific text. A null arg0 formats as an empty
            // string. A placeholder above {0} in the resource text would make string.Format throw
            // FormatException, because only one argument is supplied.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.APIUploadLimitMustBeGreaterThanOrEqualTo, arg0);
            // A fresh issue is built on every call, so callers can change the returned object
            // without affecting later calls.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-327CDA0D",
                ResourceKey = "APIUploadLimitMustBeGreaterThanOrEqualTo",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Does the second lookup only for a non-invariant culture; otherwise InvariantMessage
            // keeps whatever default ValidationIssue gives it.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Example: with a non-invariant Culture and arg0 = 10, Message holds that
                // culture's text with 10 substituted and InvariantMessage holds the invariant text
                // with 10 substituted. If GetString finds no entry for this key, it returns null
                // and string.Format throws ArgumentNullException.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("APIUploadLimitMustBeGreaterThanOrEqualTo", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Takes no arguments, so the resource text is used as it stands, with no formatting pass.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6ACE312A", "6ACE312A", "Plugins", "ValidationIssue", "APIURLShouldBeNoMoreThan1000InLength")]
        public static ValidationIssue APIURLShouldBeNoMoreThan1000InLength()
        {
            // Because string.Format is not called here, any braces in the resource text stay
            // literal instead of being read as placeholders.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.APIURLShouldBeNoMoreThan1000InLength;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6ACE312A",
                ResourceKey = "APIURLShouldBeNoMoreThan1000InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Same culture gate as every other factory; the check reads the shared resource
            // class's Culture on each call rather than caching it.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Unlike the formatted factories, a missing invariant entry does not throw here:
                // GetString returns null and InvariantMessage is simply set to null.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("APIURLShouldBeNoMoreThan1000InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory; the code and key literals below must stay identical to the ones
        /// in this attribute.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F01EF346", "F01EF346", "Plugins", "ValidationIssue", "AppIdCannotExceed100Characters")]
        public static ValidationIssue AppIdCannotExceed100Characters()
        {
            // Plain property read from the resource class, so Message is whatever text that class
            // returns for this entry.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AppIdCannotExceed100Characters;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F01EF346",
                ResourceKey = "AppIdCannotExceed100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Skipped for the invariant culture, so InvariantMessage is filled only when it would
            // differ in source from Message.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AppIdCannotExceed100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Takes one argument, which is substituted into the resource text's {0} placeholder.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6F3D9278", "6F3D9278", "Plugins", "ValidationIssue", "Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping")]
        public static ValidationIssue Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping(object arg0)
        {
            // The argument is typed object, so any value may be passed; string.Format turns it
            // into text with ToString, and a null becomes an empty string.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6F3D9278",
                ResourceKey = "Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // When this branch runs, Message and InvariantMessage come from two resource lookups
            // but use the same arg0.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Passes the key as a string literal rather than reading the resource property, so
                // this literal must match the entry name exactly for the lookup to succeed.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Single-argument factory; the display attribute's key matches the method name and the
        /// resource property it formats.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-703C0A36", "703C0A36", "Plugins", "ValidationIssue", "AttributeCannotBeUsedMoreThanOnce")]
        public static ValidationIssue AttributeCannotBeUsedMoreThanOnce(object arg0)
        {
            // Formats with the current resource culture; string.Format is called without a format
            // provider here, so arg0 is rendered under the thread's current culture.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeCannotBeUsedMoreThanOnce, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-703C0A36",
                ResourceKey = "AttributeCannotBeUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Non-invariant culture only; otherwise a single lookup is enough.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Uses the CultureInfo.InvariantCulture overload of GetString, which falls back
                // along the resource culture chain only up to the neutral resources.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeCannotBeUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory with a fixed code; callers tell issues apart by ValidationCode
        /// rather than by the localized Message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8FDA4F5A", "8FDA4F5A", "Plugins", "ValidationIssue", "AttributeColumnMustBeEmbeddedInTheOffer")]
        public static ValidationIssue AttributeColumnMustBeEmbeddedInTheOffer(object arg0)
        {
            // arg0 fills {0}; if the resource text has no placeholder at all, arg0 is simply
            // ignored and no exception is raised.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeColumnMustBeEmbeddedInTheOffer, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8FDA4F5A",
                ResourceKey = "AttributeColumnMustBeEmbeddedInTheOffer",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The gate reads Culture on the resource class, so a Culture change between two calls
            // can give one issue an InvariantMessage and the other none.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Same key literal as ResourceKey above, so the invariant text and the recorded
                // key always refer to the same entry.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeColumnMustBeEmbeddedInTheOffer", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Single-argument factory; its key is the longest-named kind in this group, and the
        /// literal is repeated in four places that must all agree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-98B4F627", "98B4F627", "Plugins", "ValidationIssue", "AttributeColumnRequiresMappingEquivalentForDatabaseEntityField")]
        public static ValidationIssue AttributeColumnRequiresMappingEquivalentForDatabaseEntityField(object arg0)
        {
            // Formats the localized template with arg0 before the issue object exists, so a
            // FormatException here is raised before any issue is created.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeColumnRequiresMappingEquivalentForDatabaseEntityField, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-98B4F627",
                ResourceKey = "AttributeColumnRequiresMappingEquivalentForDatabaseEntityField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Invariant-culture check, identical in shape to the other factories.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Formatting with the same arg0 keeps both messages describing the same item; only
                // the wording's language differs.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeColumnRequiresMappingEquivalentForDatabaseEntityField", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// No-argument factory; the message is fixed text with nothing substituted.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4CAC3F5D", "4CAC3F5D", "Plugins", "ValidationIssue", "AttributeHasConstantValueAndIsNotSupported")]
        public static ValidationIssue AttributeHasConstantValueAndIsNotSupported()
        {
            // Read directly from the resource property without a null check, so Message is exactly
            // what that property returns.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeHasConstantValueAndIsNotSupported;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4CAC3F5D",
                ResourceKey = "AttributeHasConstantValueAndIsNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // When Culture is not invariant, a second, invariant lookup runs for the same key.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Assigned without string.Format, so this factory cannot throw on a missing or
                // malformed invariant entry.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeHasConstantValueAndIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory reporting a repeated use; arg0 is the only value substituted into
        /// the text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-76167357", "76167357", "Plugins", "ValidationIssue", "AttributeIsBeingUsedMoreThanOnceAsAContactPropertyAttribute")]
        public static ValidationIssue AttributeIsBeingUsedMoreThanOnceAsAContactPropertyAttribute(object arg0)
        {
            // Example: with arg0 = "Email", any {0} in the localized template becomes Email in
            // Message.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsBeingUsedMoreThanOnceAsAContactPropertyAttribute, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-76167357",
                ResourceKey = "AttributeIsBeingUsedMoreThanOnceAsAContactPropertyAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Same gate as the other factories; skipped under the invariant culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Repeats the formatting with the invariant template and the same arg0, so the two
                // messages differ only in language.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsBeingUsedMoreThanOnceAsAContactPropertyAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory with its own code; it has the same shape as the factory above but a
        /// separate key and resource entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-485FE5F5", "485FE5F5", "Plugins", "ValidationIssue", "AttributeIsBeingUsedMoreThanOnceInTheRequiredFields")]
        public static ValidationIssue AttributeIsBeingUsedMoreThanOnceInTheRequiredFields(object arg0)
        {
            // The template is read on every call, so edits to the resource file show up without
            // any cache to clear here.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsBeingUsedMoreThanOnceInTheRequiredFields, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-485FE5F5",
                ResourceKey = "AttributeIsBeingUsedMoreThanOnceInTheRequiredFields",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Invariant-culture check before the second lookup.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Key literal and argument match the Message step; changing the argument list in
                // one place requires the same change in the other.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsBeingUsedMoreThanOnceInTheRequiredFields", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Takes two arguments, substituted into {0} and {1} in that order.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DEA9B340", "DEA9B340", "Plugins", "ValidationIssue", "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinDescription")]
        public static ValidationIssue AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinDescription(object arg0, object arg1)
        {
            // Example: arg0 = "Region" and arg1 = "Aux1" put Region at {0} and Aux1 at {1}.
            // Swapping them at the call site swaps them in the text, since nothing here checks
            // their meaning.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinDescription, arg0, arg1);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DEA9B340",
                ResourceKey = "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinDescription",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is built only for a non-invariant culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Passes arg0 and arg1 in the same order as the Message step, so both templates
                // must number their placeholders the same way.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinDescription", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return issue;
        }

        /// <summary>
        /// Second two-argument factory, with the same argument order rules as the one above.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D77D143A", "D77D143A", "Plugins", "ValidationIssue", "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeIncludedAsImportAttribute")]
        public static ValidationIssue AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeIncludedAsImportAttribute(object arg0, object arg1)
        {
            // Any placeholder numbered {2} or higher in the template would make string.Format
            // throw FormatException, since only two values are given.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeIncludedAsImportAttribute, arg0, arg1);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D77D143A",
                ResourceKey = "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeIncludedAsImportAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Skips the invariant copy when the resource culture is already invariant.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If this key is missing from the invariant resources, GetString returns null and
                // string.Format throws ArgumentNullException instead of building the issue.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeIncludedAsImportAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory; its code and key must match the attribute to keep the attribute
        /// metadata consistent with the issue it builds.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F3454B4F", "F3454B4F", "Plugins", "ValidationIssue", "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsAContactPropertyAttribute")]
        public static ValidationIssue AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsAContactPropertyAttribute(object arg0)
        {
            // arg0 fills {0} in the localized text, with null rendered as empty.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsAContactPropertyAttribute, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F3454B4F",
                ResourceKey = "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsAContactPropertyAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Same culture gate; the invariant lookup runs only when it is needed.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Invariant text formatted with the same arg0, using this factory's key literal.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsAContactPropertyAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory; it differs from the one above only in its key, code and resource
        /// text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C946AB2F", "C946AB2F", "Plugins", "ValidationIssue", "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsARequiredFieldAttribute")]
        public static ValidationIssue AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsARequiredFieldAttribute(object arg0)
        {
            // Formats the localized template with arg0 before any object is built.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsARequiredFieldAttribute, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C946AB2F",
                ResourceKey = "AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsARequiredFieldAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Invariant lookup only for a non-invariant culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Same key and argument as the Message step, read from the invariant culture.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeSetAsARequiredFieldAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory; contrast it with the parameterless factory further down whose key
        /// differs by the word Parameter.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C31CFCFB", "C31CFCFB", "Plugins", "ValidationIssue", "AttributeIsNotSupportedInDatabaseQueries")]
        public static ValidationIssue AttributeIsNotSupportedInDatabaseQueries(object arg0)
        {
            // arg0 is substituted into the localized text; with no placeholder in the text, the
            // value is dropped silently.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeIsNotSupportedInDatabaseQueries, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C31CFCFB",
                ResourceKey = "AttributeIsNotSupportedInDatabaseQueries",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The culture gate reads the resource class's Culture at call time.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Invariant counterpart formatted with the same arg0.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsNotSupportedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory; its code and key are set below and repeated in this attribute.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-43D714EB", "43D714EB", "Plugins", "ValidationIssue", "AttributeMappingIsNotValidForSalesforceDataType")]
        public static ValidationIssue AttributeMappingIsNotValidForSalesforceDataType(object arg0)
        {
            // Formats the current-culture template with arg0, under the thread's current
            // formatting culture.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeMappingIsNotValidForSalesforceDataType, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-43D714EB",
                ResourceKey = "AttributeMappingIsNotValidForSalesforceDataType",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Second lookup only when the resource culture is not invariant.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The key literal here must track the resource entry name, or GetString returns
                // null and the format call throws.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeMappingIsNotValidForSalesforceDataType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Takes arg0, unlike the similarly named parameterless factories that follow, each of
        /// which has its own code and key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5AA65E11", "5AA65E11", "Plugins", "ValidationIssue", "AttributeMustBelongToSameDatabaseAsSpecifiedDocumentDatabaseDefinition")]
        public static ValidationIssue AttributeMustBelongToSameDatabaseAsSpecifiedDocumentDatabaseDefinition(object arg0)
        {
            // Substitutes arg0 into the template for this key.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeMustBelongToSameDatabaseAsSpecifiedDocumentDatabaseDefinition, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5AA65E11",
                ResourceKey = "AttributeMustBelongToSameDatabaseAsSpecifiedDocumentDatabaseDefinition",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Invariant copy built only for a non-invariant culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Same argument and key as the Message step, formatted from the invariant
                // template.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeMustBelongToSameDatabaseAsSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory; no value from the caller appears in its text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4141EC00", "4141EC00", "Plugins", "ValidationIssue", "AttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel")]
        public static ValidationIssue AttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel()
        {
            // Used as read, with no formatting, so braces in the text are kept literally.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4141EC00",
                ResourceKey = "AttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Culture gate shared by every factory in the class.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A missing invariant entry leaves InvariantMessage null rather than throwing.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory whose key differs from the arg0 factory above only by the inserted
        /// words; the code literal is what tells them apart.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F9FCA161", "F9FCA161", "Plugins", "ValidationIssue", "AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition")]
        public static ValidationIssue AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition()
        {
            // Fixed text read straight from the resource property.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F9FCA161",
                ResourceKey = "AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Skips the invariant lookup under the invariant culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Unformatted invariant text for the same key.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory; arg0 is placed into the template's {0}.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-87CB51F1", "87CB51F1", "Plugins", "ValidationIssue", "AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping")]
        public static ValidationIssue AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping(object arg0)
        {
            // Formats with arg0; a FormatException from a bad template surfaces to the caller
            // before any issue is created.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-87CB51F1",
                ResourceKey = "AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Invariant lookup only when it can differ from the current culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Reuses arg0 so both messages name the same item.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// The shortest key in the class; its one argument fills {0}.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-35966C0B", "35966C0B", "Plugins", "ValidationIssue", "AttributeNotSupported")]
        public static ValidationIssue AttributeNotSupported(object arg0)
        {
            // Localized template formatted with arg0.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeNotSupported, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-35966C0B",
                ResourceKey = "AttributeNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Same gate on the resource class's Culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Invariant template formatted with the same arg0.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless counterpart to the one-argument query factory above, with a distinct code
        /// and key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F72DF352", "F72DF352", "Plugins", "ValidationIssue", "AttributeParameterIsNotSupportedInDatabaseQueries")]
        public static ValidationIssue AttributeParameterIsNotSupportedInDatabaseQueries()
        {
            // Read without formatting, so the message never contains caller data.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeParameterIsNotSupportedInDatabaseQueries;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F72DF352",
                ResourceKey = "AttributeParameterIsNotSupportedInDatabaseQueries",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Invariant lookup gated on a non-invariant culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The result is stored as returned by GetString, null included.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeParameterIsNotSupportedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Last factory: no arguments, with the same build, gate and return steps as the others.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-79EBF445", "79EBF445", "Plugins", "ValidationIssue", "AttributeTypeIsNotSupported")]
        public static ValidationIssue AttributeTypeIsNotSupported()
        {
            // Plain resource read with no substitution.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.AttributeTypeIsNotSupported;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-79EBF445",
                ResourceKey = "AttributeTypeIsNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Only a non-invariant Culture triggers the second lookup.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Unformatted invariant text for this key; null if the entry is absent.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AttributeTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the issue whether or not InvariantMessage was set; callers must allow for it
            // being left at its default.
            return issue;
        }
    }
}
