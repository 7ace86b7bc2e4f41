/*
 * Builds ValidationIssue objects for plugin validation failures, with one static factory per
 * message. Each factory pairs a localized text with fixed identifying strings. It reads its
 * template from the Globalization.ValidationIssue resource accessor, formatting it with
 * string.Format when the method takes arguments and using it as is when it takes none. It then
 * fills Message, ValidationCode, ResourceKey, ResourceFileName and ResourceGroupName. When the
 * shared helper reports that the accessor's Culture is not the invariant UI culture, the factory
 * also reads the same key under the invariant culture and stores it, formatted the same way, as
 * InvariantMessage. The factories keep no state of their own; the only shared input is the
 * accessor's static Culture, so they can be called in any order.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared.Validation;

    public static partial class PluginValidationIssue
    {
        #region Plugins-ValidationIssue-CustomAudienceNameExceeds0Characters

        /// <summary>
        /// The attribute's first argument must equal the ValidationCode set in the body, and its
        /// second argument is the part of that code after the last hyphen. The last three arguments
        /// repeat ResourceGroupName, ResourceFileName and ResourceKey. Editing a code or key in
        /// only one place leaves the attribute and the issue object pointing at different entries.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2B74B7B", "2B74B7B", "Plugins", "ValidationIssue", 
                                "CustomAudienceNameExceeds0Characters")]
        public static ValidationIssue CustomAudienceNameExceeds0Characters(object arg0)
        {
            // arg0 is the only value passed to string.Format, so the template may use {0} but no
            // higher index; a {1} in the localized text throws FormatException here. A null arg0
            // is formatted as an empty string rather than throwing.
            var localizedMessage = string.Format(Globalization.ValidationIssue.CustomAudienceNameExceeds0Characters, arg0);
            // The identifying strings are fixed literals that do not depend on culture, so code
            // can match on ValidationCode or ResourceKey while Message changes with the language.
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-2B74B7B",
                    ResourceKey = "CustomAudienceNameExceeds0Characters",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            // InvariantMessage is assigned only when the accessor's Culture is not invariant. When
            // it is invariant, Message was already read under that culture, and this property is
            // not assigned here.
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // GetString is called with the invariant culture, so this lookup does not go
                // through the Culture setting used by the typed accessor above. If it returns
                // null, string.Format throws ArgumentNullException, so the key string must match
                // an existing resource name exactly.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CustomAudienceNameExceeds0Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The object is created fresh on every call, so a caller can change its properties
            // without affecting any other issue this class returns.
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated

        /// <summary>
        /// Built the same way as the factory above, with its own code and key. The attribute
        /// strings and the body strings must again match letter for letter.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CD7A516", "CD7A516", "Plugins", "ValidationIssue", 
                                "CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated")]
        public static ValidationIssue CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated(object arg0)
        {
            // arg0 fills the {0} slot of the template. The invariant message below is formatted
            // with the same argument, so both texts show the same value.
            var localizedMessage = string.Format(Globalization.ValidationIssue.CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-CD7A516",
                    ResourceKey = "CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            // The helper is called on every invocation. If the accessor's Culture changes between
            // calls, that change decides whether the next issue gets an InvariantMessage.
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // The key string passed to GetString must equal the ResourceKey literal above;
                // otherwise the invariant text would come from a different entry than Message.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The issue is returned with InvariantMessage either formatted from the invariant
            // template or not assigned, depending on the culture check.
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign

        /// <summary>
        /// Unlike the two factories above, this one takes no arguments. Its resource text is stored
        /// exactly as read, and any braces in it are left as they are.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1D025100", "1D025100", "Plugins", "ValidationIssue", 
                                "CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign")]
        public static ValidationIssue CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign()
        {
            // There is no string.Format call here, so a template containing {0} would reach
            // Message with the placeholder still in it.
            var localizedMessage = Globalization.ValidationIssue.CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-1D025100",
                    ResourceKey = "CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            // The same culture check as in the formatted factories. The only difference is that
            // the text read under it is not formatted.
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // Because nothing is formatted, a key absent from an existing resource set does
                // not throw here: GetString returns null, and InvariantMessage becomes null.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign

        /// <summary>
        /// Differs from the factory just above only in its code and key. The two keys are separate
        /// resource entries even though most of their words are shared.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7467608", "7467608", "Plugins", "ValidationIssue", 
                                "CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign")]
        public static ValidationIssue CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign()
        {
            // The text is read under the accessor's current Culture, so the same call can give
            // different Message text per language while ValidationCode stays the same.
            var localizedMessage = Globalization.ValidationIssue.CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-7467608",
                    ResourceKey = "CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // A plain read under the invariant culture, with no argument substitution.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders

        /// <summary>
        /// Takes one argument, which the template may place in {0}. The ResourceKey literal is long
        /// and must match the resource name exactly.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4C86A779", "4C86A779", "Plugins", "ValidationIssue", 
                                "CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders")]
        public static ValidationIssue CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders(object arg0)
        {
            // The typed accessor and the GetString call further down both name this entry.
            // Renaming the resource needs changes in the accessor name, the key literal, the
            // attribute and the GetString key together.
            var localizedMessage = string.Format(Globalization.ValidationIssue.CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-4C86A779",
                    ResourceKey = "CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // ResourceManager lookups are case-sensitive unless IgnoreCase is set on the
                // manager, so this long key must match the entry's case as well as its spelling.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DataExtensionKeyShouldBeNoMoreThan100InLength

        /// <summary>
        /// No length or other value is checked here. The factory only builds the issue object.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C82694F9", "C82694F9", "Plugins", "ValidationIssue", 
                                "DataExtensionKeyShouldBeNoMoreThan100InLength")]
        public static ValidationIssue DataExtensionKeyShouldBeNoMoreThan100InLength()
        {
            // The factory takes no parameters, so Message is the raw resource text with nothing
            // substituted.
            var localizedMessage = Globalization.ValidationIssue.DataExtensionKeyShouldBeNoMoreThan100InLength;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-C82694F9",
                    ResourceKey = "DataExtensionKeyShouldBeNoMoreThan100InLength",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // As with every parameterless factory here, the invariant text is stored directly
                // with no formatting step.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("DataExtensionKeyShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DataFieldWithNameNotSuccessfullyCreated

        /// <summary>
        /// The only factory in this part of the class that takes two arguments. The template may
        /// use {0} and {1}, which string.Format fills from arg0 and arg1 in that order.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-198BA533", "198BA533", "Plugins", "ValidationIssue", 
                                "DataFieldWithNameNotSuccessfullyCreated")]
        public static ValidationIssue DataFieldWithNameNotSuccessfullyCreated(object arg0, object arg1)
        {
            // Example: with arg0 = "Email" and arg1 = 3, a {0} in the template becomes Email and a
            // {1} becomes 3. Swapping the arguments swaps them in the text, and a {2} in the
            // template throws FormatException.
            var localizedMessage = string.Format(Globalization.ValidationIssue.DataFieldWithNameNotSuccessfullyCreated, arg0, arg1);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-198BA533",
                    ResourceKey = "DataFieldWithNameNotSuccessfullyCreated",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            // The culture check runs only after Message has been formatted, so a FormatException
            // from the localized template stops the method before the invariant lookup.
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // Both arguments are passed again in the same order, so the localized and
                // invariant messages put the same values in the same slots.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("DataFieldWithNameNotSuccessfullyCreated", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DataImportBatchSizeMustBeBetween500020000

        /// <summary>
        /// The digits in the method name are kept as they stand. The factory holds no numeric
        /// bounds and formats nothing.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BC91ED45", "BC91ED45", "Plugins", "ValidationIssue", 
                                "DataImportBatchSizeMustBeBetween500020000")]
        public static ValidationIssue DataImportBatchSizeMustBeBetween500020000()
        {
            // The text comes straight from the accessor, so any range the message mentions exists
            // only in the resource text.
            var localizedMessage = Globalization.ValidationIssue.DataImportBatchSizeMustBeBetween500020000;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-BC91ED45",
                    ResourceKey = "DataImportBatchSizeMustBeBetween500020000",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            // Skipped when Culture is invariant. In that case the issue carries only the text
            // already in Message.
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("DataImportBatchSizeMustBeBetween500020000", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn

        /// <summary>
        /// A parameterless factory that carries only fixed text, so two calls under the same
        /// Culture give equal property values in separate objects.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D1F27574", "D1F27574", "Plugins", "ValidationIssue", 
                                "DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn")]
        public static ValidationIssue DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn()
        {
            var localizedMessage = Globalization.ValidationIssue.DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-D1F27574",
                    ResourceKey = "DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // The key matches the ResourceKey literal above, so Message and InvariantMessage
                // are two cultures of the same entry.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DefinitionNameExceedsMaxCharactersInLength

        /// <summary>
        /// arg0 is typed object, so a number, string or null can be passed. string.Format turns it
        /// into text through its ToString formatting.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AF26210E", "AF26210E", "Plugins", "ValidationIssue", 
                                "DefinitionNameExceedsMaxCharactersInLength")]
        public static ValidationIssue DefinitionNameExceedsMaxCharactersInLength(object arg0)
        {
            var localizedMessage = string.Format(Globalization.ValidationIssue.DefinitionNameExceedsMaxCharactersInLength, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-AF26210E",
                    ResourceKey = "DefinitionNameExceedsMaxCharactersInLength",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // Only the template is invariant here. string.Format is given no format provider,
                // so if arg0 is a number or date it is still formatted under the thread's current
                // culture; for example, 1234.5 may render as 1234,5.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("DefinitionNameExceedsMaxCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DescriptionExceedsMaxCharactersInLength

        /// <summary>
        /// Same shape as DefinitionNameExceedsMaxCharactersInLength, with a distinct code. arg0
        /// goes into {0} of its own template.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-534AF172", "534AF172", "Plugins", "ValidationIssue", 
                                "DescriptionExceedsMaxCharactersInLength")]
        public static ValidationIssue DescriptionExceedsMaxCharactersInLength(object arg0)
        {
            var localizedMessage = string.Format(Globalization.ValidationIssue.DescriptionExceedsMaxCharactersInLength, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-534AF172",
                    ResourceKey = "DescriptionExceedsMaxCharactersInLength",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // Formatting repeats with the same arg0, so whatever length or name the caller
                // passes shows up in both texts.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("DescriptionExceedsMaxCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DescriptionForTheAttachLinkExceeds256Characters

        /// <summary>
        /// Takes one argument. Any maximum the message states comes from its resource text, not
        /// from this code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2F4CEF21", "2F4CEF21", "Plugins", "ValidationIssue", 
                                "DescriptionForTheAttachLinkExceeds256Characters")]
        public static ValidationIssue DescriptionForTheAttachLinkExceeds256Characters(object arg0)
        {
            var localizedMessage = string.Format(Globalization.ValidationIssue.DescriptionForTheAttachLinkExceeds256Characters, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-2F4CEF21",
                    ResourceKey = "DescriptionForTheAttachLinkExceeds256Characters",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // The formatted invariant text is built the same way as the localized Message,
                // from the matching key.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("DescriptionForTheAttachLinkExceeds256Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DescriptionOfVideoSForUploadDoesNotAllowAngledBrackets

        /// <summary>
        /// arg0 is inserted without escaping, so any angle brackets in it appear verbatim in
        /// Message. Braces inside arg0 are not treated as placeholders, because only the template
        /// is parsed for them.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-989B09F2", "989B09F2", "Plugins", "ValidationIssue", 
                                "DescriptionOfVideoSForUploadDoesNotAllowAngledBrackets")]
        public static ValidationIssue DescriptionOfVideoSForUploadDoesNotAllowAngledBrackets(object arg0)
        {
            var localizedMessage = string.Format(Globalization.ValidationIssue.DescriptionOfVideoSForUploadDoesNotAllowAngledBrackets, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-989B09F2",
                    ResourceKey = "DescriptionOfVideoSForUploadDoesNotAllowAngledBrackets",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // The invariant template gets the same unescaped arg0, so both texts show the
                // value exactly as passed.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("DescriptionOfVideoSForUploadDoesNotAllowAngledBrackets", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DiscountValueIsInvalid

        /// <summary>
        /// One argument, formatted into {0}. If the value's ToString throws, the exception comes
        /// out of this factory before any issue is returned.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8468F7ED", "8468F7ED", "Plugins", "ValidationIssue", 
                                "DiscountValueIsInvalid")]
        public static ValidationIssue DiscountValueIsInvalid(object arg0)
        {
            var localizedMessage = string.Format(Globalization.ValidationIssue.DiscountValueIsInvalid, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-8468F7ED",
                    ResourceKey = "DiscountValueIsInvalid",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // The invariant formatting repeats the ToString call on arg0, so the value is
                // turned into text twice when Culture is not invariant.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("DiscountValueIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DisplayNameIsMissing

        /// <summary>
        /// A parameterless factory. As in every factory here, the attribute's five strings must
        /// line up with the identifying properties in the body.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-ABBF77C7", "ABBF77C7", "Plugins", "ValidationIssue", 
                                "DisplayNameIsMissing")]
        public static ValidationIssue DisplayNameIsMissing()
        {
            var localizedMessage = Globalization.ValidationIssue.DisplayNameIsMissing;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-ABBF77C7",
                    ResourceKey = "DisplayNameIsMissing",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // Read without formatting, so a missing entry leaves InvariantMessage null rather
                // than throwing.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("DisplayNameIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DomainShouldBeNoMoreThan100Characters

        /// <summary>
        /// Like DataExtensionKeyShouldBeNoMoreThan100InLength, this only reports the message; no
        /// domain value is passed in or checked.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D74D2188", "D74D2188", "Plugins", "ValidationIssue", 
                                "DomainShouldBeNoMoreThan100Characters")]
        public static ValidationIssue DomainShouldBeNoMoreThan100Characters()
        {
            var localizedMessage = Globalization.ValidationIssue.DomainShouldBeNoMoreThan100Characters;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-D74D2188",
                    ResourceKey = "DomainShouldBeNoMoreThan100Characters",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // The invariant text is a direct resource read; nothing depends on the current
                // thread culture.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("DomainShouldBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DuplicatedVideoNamesAreNotAllowed

        /// <summary>
        /// Passing null as arg0 leaves that slot empty in both messages rather than failing.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-80DB8821", "80DB8821", "Plugins", "ValidationIssue", 
                                "DuplicatedVideoNamesAreNotAllowed")]
        public static ValidationIssue DuplicatedVideoNamesAreNotAllowed(object arg0)
        {
            var localizedMessage = string.Format(Globalization.ValidationIssue.DuplicatedVideoNamesAreNotAllowed, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-80DB8821",
                    ResourceKey = "DuplicatedVideoNamesAreNotAllowed",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // Uses the same key as the ResourceKey literal, keeping the two texts tied to one
                // resource entry.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("DuplicatedVideoNamesAreNotAllowed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString

        /// <summary>
        /// A single argument is formatted into the template. The digit in the method name is kept
        /// as it stands and places no limit on arg0.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3BB78B9F", "3BB78B9F", "Plugins", "ValidationIssue", 
                                "DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString")]
        public static ValidationIssue DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString(object arg0)
        {
            var localizedMessage = string.Format(Globalization.ValidationIssue.DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-3BB78B9F",
                    ResourceKey = "DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // The invariant template is formatted with the same single argument; a template
                // here that uses {1} would throw FormatException.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent

        /// <summary>
        /// A parameterless factory. Message and, under a non-invariant Culture, InvariantMessage
        /// are plain resource reads with no formatting step.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3D916528", "3D916528", "Plugins", "ValidationIssue", 
                                "DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent")]
        public static ValidationIssue DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent()
        {
            var localizedMessage = Globalization.ValidationIssue.DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-3D916528",
                    ResourceKey = "DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // A direct read, so this issue's InvariantMessage never goes through
                // string.Format.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-EffectiveAtCannotBeLessThanCurrentDate

        /// <summary>
        /// No date comparison happens in this factory; it only builds the issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D628CB41", "D628CB41", "Plugins", "ValidationIssue", 
                                "EffectiveAtCannotBeLessThanCurrentDate")]
        public static ValidationIssue EffectiveAtCannotBeLessThanCurrentDate()
        {
            var localizedMessage = Globalization.ValidationIssue.EffectiveAtCannotBeLessThanCurrentDate;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-D628CB41",
                    ResourceKey = "EffectiveAtCannotBeLessThanCurrentDate",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // The invariant text is taken as stored, with nothing substituted.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("EffectiveAtCannotBeLessThanCurrentDate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-EitherAnArticleURLOrAnImageURLMustBeProvided

        /// <summary>
        /// Takes arg0 even though the name mentions two alternatives; only one value is passed to
        /// the template.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3DE7410C", "3DE7410C", "Plugins", "ValidationIssue", 
                                "EitherAnArticleURLOrAnImageURLMustBeProvided")]
        public static ValidationIssue EitherAnArticleURLOrAnImageURLMustBeProvided(object arg0)
        {
            var localizedMessage = string.Format(Globalization.ValidationIssue.EitherAnArticleURLOrAnImageURLMustBeProvided, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-3DE7410C",
                    ResourceKey = "EitherAnArticleURLOrAnImageURLMustBeProvided",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // Formatted with the same arg0 as Message, so the two texts name the same item.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("EitherAnArticleURLOrAnImageURLMustBeProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-EitherImageOrVideoIsRequired

        /// <summary>
        /// One argument. The same arg0 reaches Message and InvariantMessage, so the two texts
        /// differ only in language.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C69F888B", "C69F888B", "Plugins", "ValidationIssue", 
                                "EitherImageOrVideoIsRequired")]
        public static ValidationIssue EitherImageOrVideoIsRequired(object arg0)
        {
            var localizedMessage = string.Format(Globalization.ValidationIssue.EitherImageOrVideoIsRequired, arg0);
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-C69F888B",
                    ResourceKey = "EitherImageOrVideoIsRequired",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // string.Format here runs only when the culture check passes, so an invariant
                // template that would throw on formatting is never touched under the invariant
                // Culture.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("EitherImageOrVideoIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn

        /// <summary>
        /// Parameterless, like EmailAddressFieldShouldContainStringValues below. The two are
        /// separate resource entries with separate codes.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D7F253AC", "D7F253AC", "Plugins", "ValidationIssue", 
                                "EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn")]
        public static ValidationIssue EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn()
        {
            // The raw accessor value becomes Message directly, with nothing substituted.
            var localizedMessage = Globalization.ValidationIssue.EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-D7F253AC",
                    ResourceKey = "EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                // The same key as the ResourceKey literal above, read under the invariant culture.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        #endregion

        #region Plugins-ValidationIssue-EmailAddressFieldShouldContainStringValues

        /// <summary>
        /// The last factory in this part of the class. A new factory added beside it needs a unique
        /// code and key in both the attribute and the body, plus a resource entry with that exact
        /// key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D1A2B74C", "D1A2B74C", "Plugins", "ValidationIssue", 
                                "EmailAddressFieldShouldContainStringValues")]
        public static ValidationIssue EmailAddressFieldShouldContainStringValues()
        {
            var localizedMessage = Globalization.ValidationIssue.EmailAddressFieldShouldContainStringValues;
            var result =
                new ValidationIssue
                {
                    Message = localizedMessage,
                    ValidationCode = "Plugins-ValidationIssue-D1A2B74C",
                    ResourceKey = "EmailAddressFieldShouldContainStringValues",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins"
                };
            // When Culture is invariant this block is skipped, and InvariantMessage keeps whatever
            // default the ValidationIssue type gives it.
            if (PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false)
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("EmailAddressFieldShouldContainStringValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The issue goes back to the caller as built; nothing here records or caches it.
            return result;
        }

        #endregion
    }
}
