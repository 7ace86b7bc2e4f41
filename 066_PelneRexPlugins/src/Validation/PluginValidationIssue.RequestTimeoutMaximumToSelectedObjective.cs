#pragma warning disable CS8981
namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// This method only builds the issue and compares nothing against any limit, so the caller
        /// must decide that the condition holds before calling it. The attribute arguments mirror
        /// the initializer below: the first matches ValidationCode and the last matches
        /// ResourceKey. They are separate literals, so an edit to one must be copied to the other,
        /// or readers of the attribute and the returned issues will disagree.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-54429421", "54429421", "Plugins", "ValidationIssue", "RequestTimeoutMustBeANumberLessThanOrEqualTo1000")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RequestTimeoutMustBeANumberLessThanOrEqualTo1000()
        {
            // The static property is read on every call, so the text follows whatever culture the
            // resource class resolves at that moment. Changing that class's Culture later affects
            // only issues built afterwards, never ones already returned.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RequestTimeoutMustBeANumberLessThanOrEqualTo1000;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-54429421",
                ResourceKey = "RequestTimeoutMustBeANumberLessThanOrEqualTo1000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // The helper is given the resource class's Culture property, not
            // CultureInfo.CurrentUICulture, so that property alone decides whether the second
            // lookup runs.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Looks the same key up again with CultureInfo.InvariantCulture, so
                // ResourceManager reads the neutral resources. The literal must equal ResourceKey
                // above, or InvariantMessage would come from a different entry or be null.
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RequestTimeoutMustBeANumberLessThanOrEqualTo1000", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The code is group, file name and suffix joined by hyphens: 'Plugins' + '-' +
        /// 'ValidationIssue' + '-' + 'AF6553C4' gives 'Plugins-ValidationIssue-AF6553C4'. That
        /// string is both the first attribute argument and the ValidationCode below, and the next
        /// three arguments repeat the suffix, group and file name on their own.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-AF6553C4", "AF6553C4", "Plugins", "ValidationIssue", "RespondentTableNameContainsIllegalCharacters")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RespondentTableNameContainsIllegalCharacters()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RespondentTableNameContainsIllegalCharacters;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                // ResourceFileName and ResourceGroupName are the same pair, 'ValidationIssue' and
                // 'Plugins', in every factory of this class. Together with ResourceKey they
                // identify the resource entry that Message came from.
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AF6553C4",
                ResourceKey = "RespondentTableNameContainsIllegalCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RespondentTableNameContainsIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7E5B95E4", "7E5B95E4", "Plugins", "ValidationIssue", "RespondentTableNameMustNotBeADatabaseReservedKeywords")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RespondentTableNameMustNotBeADatabaseReservedKeywords()
        {
            // Parameterless factories apply no string.Format, so any braces in the resource entry,
            // even '{0}', reach Message literally. Only the factories that take arg0 substitute
            // placeholders.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RespondentTableNameMustNotBeADatabaseReservedKeywords;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7E5B95E4",
                ResourceKey = "RespondentTableNameMustNotBeADatabaseReservedKeywords",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // Without this branch every issue would carry only the culture-dependent text, so code
            // that reads InvariantMessage for a culture-stable text depends on it running.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RespondentTableNameMustNotBeADatabaseReservedKeywords", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-67CAC5F2", "67CAC5F2", "Plugins", "ValidationIssue", "RespondentTableNameMustNotBeginWithNumbers")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RespondentTableNameMustNotBeginWithNumbers()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RespondentTableNameMustNotBeginWithNumbers;

            // A new instance is created per call and nothing is cached, so a caller may change the
            // returned issue without affecting later issues from this factory.
            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-67CAC5F2",
                ResourceKey = "RespondentTableNameMustNotBeginWithNumbers",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RespondentTableNameMustNotBeginWithNumbers", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Nothing is recorded in this class before returning; whether the issue is collected,
            // shown or discarded is left to the caller.
            return result;
        }

        /// <summary>
        /// The key appears four times in each factory: as the attribute's last argument, as the
        /// resource property read for Message, as ResourceKey and as the GetString argument.
        /// Renaming the resource entry means changing all four, and a mismatch in the GetString
        /// literal leaves InvariantMessage null with no error.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-BA6058BE", "BA6058BE", "Plugins", "ValidationIssue", "ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BA6058BE",
                ResourceKey = "ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7A1646F5", "7A1646F5", "Plugins", "ValidationIssue", "RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds()
        {
            // Two calls under different cultures return different Message text but the same
            // ValidationCode and ResourceKey, so comparisons that must not depend on language can
            // use those fields instead of Message.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7A1646F5",
                ResourceKey = "RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-DFC2839E", "DFC2839E", "Plugins", "ValidationIssue", "RowAttributeMustBelongToSameDatabase")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RowAttributeMustBelongToSameDatabase()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RowAttributeMustBelongToSameDatabase;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DFC2839E",
                ResourceKey = "RowAttributeMustBelongToSameDatabase",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // When this test is false, InvariantMessage is not assigned here, so in that case the
            // culture-neutral text is available only through Message.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RowAttributeMustBelongToSameDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-43691CF4", "43691CF4", "Plugins", "ValidationIssue", "RSSChannelRequiresAuthorizationToAccessFeedPress")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RSSChannelRequiresAuthorizationToAccessFeedPress()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RSSChannelRequiresAuthorizationToAccessFeedPress;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-43691CF4",
                ResourceKey = "RSSChannelRequiresAuthorizationToAccessFeedPress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // ResourceManager.GetString returns null rather than throwing when the neutral
                // resources lack the key. A missing entry therefore leaves InvariantMessage null
                // while Message may still hold a localized text.
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RSSChannelRequiresAuthorizationToAccessFeedPress", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7EFBC8B9", "7EFBC8B9", "Plugins", "ValidationIssue", "SalesforceDataFieldMappingWasNotSet")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SalesforceDataFieldMappingWasNotSet()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SalesforceDataFieldMappingWasNotSet;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                // Every factory in this class has its own ValidationCode literal, and no two are
                // equal. The code therefore identifies which factory produced an issue even after
                // the message text has been translated.
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7EFBC8B9",
                ResourceKey = "SalesforceDataFieldMappingWasNotSet",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SalesforceDataFieldMappingWasNotSet", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-CC3222D9", "CC3222D9", "Plugins", "ValidationIssue", "ScreenNameAttributeIsDBColumn")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ScreenNameAttributeIsDBColumn()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ScreenNameAttributeIsDBColumn;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                // The text is stored as the property returns it, with no trimming or formatting.
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CC3222D9",
                ResourceKey = "ScreenNameAttributeIsDBColumn",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ScreenNameAttributeIsDBColumn", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-4CEF8F17", "4CEF8F17", "Plugins", "ValidationIssue", "ScreenNameAttributeIsNotAuxiliaryDatabase")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ScreenNameAttributeIsNotAuxiliaryDatabase()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ScreenNameAttributeIsNotAuxiliaryDatabase;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4CEF8F17",
                ResourceKey = "ScreenNameAttributeIsNotAuxiliaryDatabase",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // The invariant branch runs after the object initializer, so by then Message,
            // ValidationCode and the resource fields are already set and only InvariantMessage can
            // still change.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ScreenNameAttributeIsNotAuxiliaryDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F2558F82", "F2558F82", "Plugins", "ValidationIssue", "ScreenNameStringOnly")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ScreenNameStringOnly()
        {
            // The resource property is read before the initializer so that Message receives a
            // finished string; in the formatting factories this same slot holds the string.Format
            // result instead.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ScreenNameStringOnly;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F2558F82",
                ResourceKey = "ScreenNameStringOnly",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ScreenNameStringOnly", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// This suffix has seven characters and is copied unchanged into both the attribute and
        /// ValidationCode, so code that matches issues by code must use the exact literal.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E13A2A0", "E13A2A0", "Plugins", "ValidationIssue", "SecondStringToBeConcatenated")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SecondStringToBeConcatenated()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SecondStringToBeConcatenated;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E13A2A0",
                ResourceKey = "SecondStringToBeConcatenated",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SecondStringToBeConcatenated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The single parameter is passed as string.Format's one argument, so both the localized
        /// and the neutral text may use only the {0} placeholder. A {1} in either throws
        /// FormatException, and a null arg0 is rendered as an empty string.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-62EEEF6E", "62EEEF6E", "Plugins", "ValidationIssue", "SecretKeyCanBeNoMoreThanCharactersInLength")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SecretKeyCanBeNoMoreThanCharactersInLength(object arg0)
        {
            // Worked example: if the localized entry read 'At most {0} characters' and arg0 were
            // 64, Message would be 'At most 64 characters'. No format provider is passed, so arg0
            // is rendered with the thread's current culture.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SecretKeyCanBeNoMoreThanCharactersInLength,arg0);

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-62EEEF6E",
                ResourceKey = "SecretKeyCanBeNoMoreThanCharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The neutral entry is formatted with the same arg0 and still no provider, so
                // under a culture with a comma decimal separator an arg0 of 2.5 appears as '2,5'
                // even in InvariantMessage. If GetString returns null here, string.Format throws
                // ArgumentNullException, whereas the parameterless factories just store null.
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SecretKeyCanBeNoMoreThanCharactersInLength", System.Globalization.CultureInfo.InvariantCulture),arg0);
            }

            return result;
        }

        /// <summary>
        /// This factory performs no length test of its own; any limit must be checked by the caller
        /// before it asks for this issue.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8FADB9FF", "8FADB9FF", "Plugins", "ValidationIssue", "SecretKeyShouldNotExceed100CharactersInLength")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SecretKeyShouldNotExceed100CharactersInLength()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SecretKeyShouldNotExceed100CharactersInLength;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8FADB9FF",
                ResourceKey = "SecretKeyShouldNotExceed100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SecretKeyShouldNotExceed100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// arg0 is typed object, so a value type is boxed on the call. string.Format then renders
        /// it through IFormattable with the current culture when the value implements that
        /// interface, and through ToString otherwise.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-464A2A54", "464A2A54", "Plugins", "ValidationIssue", "SelectAMobilePlatform")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SelectAMobilePlatform(object arg0)
        {
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectAMobilePlatform,arg0);

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-464A2A54",
                ResourceKey = "SelectAMobilePlatform",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The same arg0 object feeds both texts, so Message and InvariantMessage show the
                // same argument value even though the wording around it may differ by culture.
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectAMobilePlatform", System.Globalization.CultureInfo.InvariantCulture),arg0);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-81BA83DF", "81BA83DF", "Plugins", "ValidationIssue", "SelectedAdAccountMustBeAddedToABusinessFirst")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SelectedAdAccountMustBeAddedToABusinessFirst()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedAdAccountMustBeAddedToABusinessFirst;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-81BA83DF",
                ResourceKey = "SelectedAdAccountMustBeAddedToABusinessFirst",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // For an InvariantCulture request, ResourceManager reads the neutral resources of the
            // main assembly; satellite assemblies for other cultures play no part in this lookup.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedAdAccountMustBeAddedToABusinessFirst", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-369D1484", "369D1484", "Plugins", "ValidationIssue", "SelectedChannelDoesNotSupportRealtimeDynamicContent")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SelectedChannelDoesNotSupportRealtimeDynamicContent()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedChannelDoesNotSupportRealtimeDynamicContent;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                // ResourceKey holds the bare entry name and ValidationCode holds the hyphenated
                // code. They are independent literals, and neither is derived from the other at
                // run time.
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-369D1484",
                ResourceKey = "SelectedChannelDoesNotSupportRealtimeDynamicContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedChannelDoesNotSupportRealtimeDynamicContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The localized and neutral entries are each formatted with exactly one argument, so every
        /// translation of this entry must keep to a single {0}. A translation with an extra
        /// placeholder throws FormatException only under the culture that uses it.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-22B9C3AB", "22B9C3AB", "Plugins", "ValidationIssue", "SelectedChannelFacebookActionDoesnTMatchWithTheOffer")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SelectedChannelFacebookActionDoesnTMatchWithTheOffer(object arg0)
        {
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedChannelFacebookActionDoesnTMatchWithTheOffer,arg0);

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-22B9C3AB",
                ResourceKey = "SelectedChannelFacebookActionDoesnTMatchWithTheOffer",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // This call sits inside the branch, so tests run under an invariant culture never
                // reach it. Covering it needs a culture for which the helper returns false.
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedChannelFacebookActionDoesnTMatchWithTheOffer", System.Globalization.CultureInfo.InvariantCulture),arg0);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-53697B86", "53697B86", "Plugins", "ValidationIssue", "SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute;

            // Each initializer sets five properties. InvariantMessage is not among them; it is
            // filled only by the conditional step that follows.
            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-53697B86",
                ResourceKey = "SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-4A012218", "4A012218", "Plugins", "ValidationIssue", "SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4A012218",
                ResourceKey = "SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The neutral text is fetched afresh rather than derived from Message, so
                // InvariantMessage does not depend on the localized entry at all.
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-CC87D056", "CC87D056", "Plugins", "ValidationIssue", "SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction()
        {
            // With no argument to substitute, this factory returns the same Message text on every
            // call made while the resource class resolves the same culture.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CC87D056",
                ResourceKey = "SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7237C5B8", "7237C5B8", "Plugins", "ValidationIssue", "SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction(object arg0)
        {
            // The format string comes from the culture-specific entry, and arg0 is inserted at its
            // {0}. For example, an entry 'Action {0} is unsupported' with arg0 'share' yields
            // 'Action share is unsupported'.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction,arg0);

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7237C5B8",
                ResourceKey = "SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Mirrors the Message line using the neutral entry. If GetString returns null
                // because the neutral resources lack this key, string.Format throws
                // ArgumentNullException before InvariantMessage is assigned, and no issue is
                // returned.
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction", System.Globalization.CultureInfo.InvariantCulture),arg0);
            }

            return result;
        }

        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-DE80DC8C", "DE80DC8C", "Plugins", "ValidationIssue", "SelectedIdentityAttributeIsNotSupportedInDatabaseQueries")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SelectedIdentityAttributeIsNotSupportedInDatabaseQueries()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedIdentityAttributeIsNotSupportedInDatabaseQueries;

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DE80DC8C",
                ResourceKey = "SelectedIdentityAttributeIsNotSupportedInDatabaseQueries",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // The check runs on every call rather than once, so switching the resource class's
            // Culture between calls also switches whether later issues get an InvariantMessage.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedIdentityAttributeIsNotSupportedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Like the other factories that take arg0, this one substitutes one value into both texts
        /// and never inspects arg0's type or value, so any object, including null, is accepted.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-398AC36", "398AC36", "Plugins", "ValidationIssue", "SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy")]
        public static global::PelneRex.Shared.Validation.ValidationIssue SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy(object arg0)
        {
            // For a null arg0, string.Format replaces {0} with an empty string, so an entry 'Only
            // {0} is allowed' would read 'Only  is allowed', with a doubled space.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy,arg0);

            global::PelneRex.Shared.Validation.ValidationIssue result = new global::PelneRex.Shared.Validation.ValidationIssue()
            { 
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-398AC36",
                ResourceKey = "SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Same substitution as above against the neutral entry; the current culture still
                // formats arg0, so only the wording around it is culture-neutral.
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy", System.Globalization.CultureInfo.InvariantCulture),arg0);
            }

            return result;
        }
    }
}
