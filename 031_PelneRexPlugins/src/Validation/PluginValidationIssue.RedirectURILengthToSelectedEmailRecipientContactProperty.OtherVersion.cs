/*
 * Builds ValidationIssue objects that describe failed plugin settings, one static factory per
 * issue, as one part of the partial PluginValidationIssue class. Each factory first reads the
 * localized text from the Globalization.ValidationIssue resource class. It then creates an
 * instance stamped with a fixed code, key, file name and group name, and adds a second,
 * invariant-culture text only when that resource class's culture is not invariant. Three factories
 * take one object argument and pass both texts through string.Format; the rest use the stored text
 * as it is. No setting is inspected here: callers decide that a rule failed and then call the
 * matching factory to get the report object. The ValidationIssueDisplay attribute on each method
 * repeats the same code, short code, group, file and key that the returned instance carries.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using System.Text;

namespace PelneRex.Plugins.Validation
{
    /// <summary>
    ///  Defines the plugin validation issues.
    /// </summary>
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Gets validation issue RedirectURIShouldBeNoMoreThan1000InLength.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-138FBDEF", "138FBDEF", "Plugins", "ValidationIssue", "RedirectURIShouldBeNoMoreThan1000InLength")]
        public static ValidationIssue RedirectURIShouldBeNoMoreThan1000InLength()
        {
            // Every factory in this class follows the same pattern. It reads the localized text
            // first, builds a new instance with fixed lookup data, and adds an invariant-language
            // text only when the resource culture is not invariant. Each call returns a fresh
            // object, so a caller that changes one issue does not affect the issues returned to
            // other callers.
            string message = Globalization.ValidationIssue.RedirectURIShouldBeNoMoreThan1000InLength;
            
            // ValidationCode must stay identical to the first argument of the
            // ValidationIssueDisplay attribute above. It is built as ResourceGroupName,
            // ResourceFileName and the short code joined by hyphens, for example "Plugins" +
            // "ValidationIssue" + "138FBDEF". If the attribute and the instance drift apart, the
            // same issue carries two different codes.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-138FBDEF",
                ResourceKey = "RedirectURIShouldBeNoMoreThan1000InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // When the culture is invariant, the localized text already is the invariant text, so
            // the second lookup is skipped and InvariantMessage keeps its default value. Consumers
            // must therefore expect InvariantMessage to be unset in that case rather than equal to
            // Message.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                // The lookup name must match ResourceKey exactly. ResourceManager.GetString
                // returns null for a name it cannot find, which leaves InvariantMessage null
                // instead of throwing.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RedirectURIShouldBeNoMoreThan1000InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The issue is handed back without being recorded anywhere in this class. Adding it to
            // a result list, or deciding how serious it is, is left to the caller.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RefreshTokenShouldBeNoMoreThan256InLength.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-877F8BD9", "877F8BD9", "Plugins", "ValidationIssue", "RefreshTokenShouldBeNoMoreThan256InLength")]
        public static ValidationIssue RefreshTokenShouldBeNoMoreThan256InLength()
        {
            // This property access is checked at compile time. The string key passed to GetString
            // further down is only resolved at run time, so the two can disagree without any build
            // error.
            string message = Globalization.ValidationIssue.RefreshTokenShouldBeNoMoreThan256InLength;
            
            // Worked example of the code layout: group "Plugins", file "ValidationIssue" and the
            // attribute's second argument "877F8BD9" joined by hyphens give the ValidationCode set
            // just below.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-877F8BD9",
                ResourceKey = "RefreshTokenShouldBeNoMoreThan256InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // The branch depends on the Culture held by the resource class, not on the thread's
            // current UI culture. Changing that class's culture therefore changes whether
            // InvariantMessage gets filled.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                // CultureInfo.InvariantCulture is passed explicitly, so this text comes from the
                // neutral resources whatever culture produced Message a few lines earlier.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RefreshTokenShouldBeNoMoreThan256InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The object is returned as built. The limit 256 named in the key is never compared
            // here; it reaches the user only through the resource text.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RequestTimeoutMustBeANumberGreaterThanOrEqualToZero.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-32996AC5", "32996AC5", "Plugins", "ValidationIssue", "RequestTimeoutMustBeANumberGreaterThanOrEqualToZero")]
        public static ValidationIssue RequestTimeoutMustBeANumberGreaterThanOrEqualToZero()
        {
            // This entry only reports the issue. The comparison against zero is done by the
            // caller.
            string message = Globalization.ValidationIssue.RequestTimeoutMustBeANumberGreaterThanOrEqualToZero;
            
            // Each bound has its own code. The zero lower bound here is 32996AC5, and the 1000
            // upper bound of the next factory is 54429421, so a report shows which side of the
            // range was crossed.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-32996AC5",
                ResourceKey = "RequestTimeoutMustBeANumberGreaterThanOrEqualToZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // Only this branch performs a second resource lookup, so in the invariant case each
            // call costs one lookup instead of two.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RequestTimeoutMustBeANumberGreaterThanOrEqualToZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The returned issue carries no copy of the timeout value that failed. Anyone reading
            // it later sees only the fixed text and code.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RequestTimeoutMustBeANumberLessThanOrEqualTo1000.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-54429421", "54429421", "Plugins", "ValidationIssue", "RequestTimeoutMustBeANumberLessThanOrEqualTo1000")]
        public static ValidationIssue RequestTimeoutMustBeANumberLessThanOrEqualTo1000()
        {
            // The text is used as stored, without string.Format, so the number 1000 reaches the
            // user only if the resource entry itself spells it out.
            string message = Globalization.ValidationIssue.RequestTimeoutMustBeANumberLessThanOrEqualTo1000;
            
            // ValidationCode ends in 54429421, the same short code as the attribute's second
            // argument. Editing one without the other splits this issue into two codes.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-54429421",
                ResourceKey = "RequestTimeoutMustBeANumberLessThanOrEqualTo1000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // When this test is false, InvariantMessage is left at its default value even though
            // Message is set. Code that displays issues has to cope with only one of the two texts
            // being present.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RequestTimeoutMustBeANumberLessThanOrEqualTo1000", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // Each call returns its own object, and callers reporting this issue more than once
            // get separate instances with equal content.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RequestTimeoutMustBeBetween30And1800.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5952EADD", "5952EADD", "Plugins", "ValidationIssue", "RequestTimeoutMustBeBetween30And1800")]
        public static ValidationIssue RequestTimeoutMustBeBetween30And1800()
        {
            // The range in the name belongs only to the message text. No bounds are checked here.
            string message = Globalization.ValidationIssue.RequestTimeoutMustBeBetween30And1800;
            
            // This issue names a 30 to 1800 range beside the 0 and 1000 bounds above. Both sets
            // stay available, and nothing in this file ties a given setting to either one.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-5952EADD",
                ResourceKey = "RequestTimeoutMustBeBetween30And1800",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // The same culture test guards every factory here, so all issues built in one call
            // sequence agree on whether an invariant text is included.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RequestTimeoutMustBeBetween30And1800", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The range limits are not stored on the returned object, only in the text, so a
            // consumer cannot read 30 or 1800 back as numbers.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RespondentTableNameContainsIllegalCharacters.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AF6553C4", "AF6553C4", "Plugins", "ValidationIssue", "RespondentTableNameContainsIllegalCharacters")]
        public static ValidationIssue RespondentTableNameContainsIllegalCharacters()
        {
            // Which characters count as illegal is not defined here. This factory only produces
            // the report once some other code has found such a character.
            string message = Globalization.ValidationIssue.RespondentTableNameContainsIllegalCharacters;
            
            // Three factories in a row share the RespondentTableName prefix but keep distinct
            // codes, AF6553C4, 7E5B95E4 and 67CAC5F2, one per rule, so a report can tell which
            // table-name rule failed.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-AF6553C4",
                ResourceKey = "RespondentTableNameContainsIllegalCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RespondentTableNameContainsIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The offending table name is not part of the issue, so several tables failing this
            // rule give identical issue objects.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RespondentTableNameMustNotBeADatabaseReservedKeywords.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7E5B95E4", "7E5B95E4", "Plugins", "ValidationIssue", "RespondentTableNameMustNotBeADatabaseReservedKeywords")]
        public static ValidationIssue RespondentTableNameMustNotBeADatabaseReservedKeywords()
        {
            // No keyword list appears in this code. The message is built the same way whichever
            // reserved word triggered it.
            string message = Globalization.ValidationIssue.RespondentTableNameMustNotBeADatabaseReservedKeywords;
            
            // ResourceKey here is the whole long rule name, and it must match the property read
            // above and the key in the lookup further down.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-7E5B95E4",
                ResourceKey = "RespondentTableNameMustNotBeADatabaseReservedKeywords",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RespondentTableNameMustNotBeADatabaseReservedKeywords", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The returned instance holds text only. The keyword that caused it is not recorded
            // anywhere on the object.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RespondentTableNameMustNotBeginWithNumbers.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-67CAC5F2", "67CAC5F2", "Plugins", "ValidationIssue", "RespondentTableNameMustNotBeginWithNumbers")]
        public static ValidationIssue RespondentTableNameMustNotBeginWithNumbers()
        {
            // The table name is not passed in, so the message cannot quote it and reads the same
            // for every table that breaks this rule.
            string message = Globalization.ValidationIssue.RespondentTableNameMustNotBeginWithNumbers;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-67CAC5F2",
                ResourceKey = "RespondentTableNameMustNotBeginWithNumbers",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RespondentTableNameMustNotBeginWithNumbers", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // A caller that wants to point at the offending name has to attach that information
            // itself, because this object carries only code, key and text.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BA6058BE", "BA6058BE", "Plugins", "ValidationIssue", "ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization")]
        public static ValidationIssue ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization()
        {
            // The limit 30 is part of the key, not an argument. Changing the limit would need a
            // new key, resource property and code rather than a different call.
            string message = Globalization.ValidationIssue.ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-BA6058BE",
                ResourceKey = "ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The field count that went over the limit is not passed in, so the issue cannot say
            // how many fields were found.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RetrievalPeriodWindowMustBeBetween1And10000Only.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6C1A065A", "6C1A065A", "Plugins", "ValidationIssue", "RetrievalPeriodWindowMustBeBetween1And10000Only")]
        public static ValidationIssue RetrievalPeriodWindowMustBeBetween1And10000Only()
        {
            // Both ends, 1 and 10000, appear only in the name. A window of 0 or 10001 has to be
            // caught by the caller, which then asks for this issue.
            string message = Globalization.ValidationIssue.RetrievalPeriodWindowMustBeBetween1And10000Only;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-6C1A065A",
                ResourceKey = "RetrievalPeriodWindowMustBeBetween1And10000Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RetrievalPeriodWindowMustBeBetween1And10000Only", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The instance is returned with the range only in its text. The rejected window value
            // is not kept on it.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7A1646F5", "7A1646F5", "Plugins", "ValidationIssue", "RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds")]
        public static ValidationIssue RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds()
        {
            // The method name, the attribute's last argument, ResourceKey and both lookups all use
            // this long key. Renaming any one of them without the others breaks the match with the
            // resource entry.
            string message = Globalization.ValidationIssue.RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds;
            
            // ValidationCode carries the short code 7A1646F5 and ResourceKey carries the long key.
            // These must match the attribute's second and last arguments.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-7A1646F5",
                ResourceKey = "RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // Whether InvariantMessage is set depends only on the resource class's culture, never
            // on the timeout value, which this factory does not receive.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The 1 and 1800 second bounds exist only in the text. The returned object gives no
            // numeric limits for a caller to reuse.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RSSChannelRequiresAuthorizationToAccessFeedPress.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-43691CF4", "43691CF4", "Plugins", "ValidationIssue", "RSSChannelRequiresAuthorizationToAccessFeedPress")]
        public static ValidationIssue RSSChannelRequiresAuthorizationToAccessFeedPress()
        {
            // Only the fixed text is produced. The channel that needs authorization is not named
            // in the returned issue.
            string message = Globalization.ValidationIssue.RSSChannelRequiresAuthorizationToAccessFeedPress;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-43691CF4",
                ResourceKey = "RSSChannelRequiresAuthorizationToAccessFeedPress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RSSChannelRequiresAuthorizationToAccessFeedPress", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // Callers reporting this for several channels get equal issues, with nothing inside to
            // tell them apart.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SalesforceDataFieldMappingWasNotSet.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7EFBC8B9", "7EFBC8B9", "Plugins", "ValidationIssue", "SalesforceDataFieldMappingWasNotSet")]
        public static ValidationIssue SalesforceDataFieldMappingWasNotSet()
        {
            // The text carries no field name, so one instance cannot say which mapping is unset. A
            // caller reporting several would need several issues with the same code.
            string message = Globalization.ValidationIssue.SalesforceDataFieldMappingWasNotSet;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-7EFBC8B9",
                ResourceKey = "SalesforceDataFieldMappingWasNotSet",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SalesforceDataFieldMappingWasNotSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // Like every factory without arguments here, repeated calls give objects with equal
            // properties but separate identity.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue ScreenNameAttributeIsDBColumn.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CC3222D9", "CC3222D9", "Plugins", "ValidationIssue", "ScreenNameAttributeIsDBColumn")]
        public static ValidationIssue ScreenNameAttributeIsDBColumn()
        {
            // This issue and the next share a ScreenNameAttribute prefix but are distinct, with
            // codes CC3222D9 and 4CEF8F17. Calling the wrong factory changes both the reported
            // code and the text.
            string message = Globalization.ValidationIssue.ScreenNameAttributeIsDBColumn;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-CC3222D9",
                ResourceKey = "ScreenNameAttributeIsDBColumn",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ScreenNameAttributeIsDBColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // Nothing here records which attribute was found to be a database column. The issue
            // holds the fixed text only.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue ScreenNameAttributeIsNotAuxiliaryDatabase.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4CEF8F17", "4CEF8F17", "Plugins", "ValidationIssue", "ScreenNameAttributeIsNotAuxiliaryDatabase")]
        public static ValidationIssue ScreenNameAttributeIsNotAuxiliaryDatabase()
        {
            // The two screen-name rules do not depend on each other in this code. One attribute
            // could produce both issues if the caller asks for both.
            string message = Globalization.ValidationIssue.ScreenNameAttributeIsNotAuxiliaryDatabase;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-4CEF8F17",
                ResourceKey = "ScreenNameAttributeIsNotAuxiliaryDatabase",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ScreenNameAttributeIsNotAuxiliaryDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The returned object is independent of the one from the previous factory, so changing
            // one does not affect the other.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue ScreenNameStringOnly.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F2558F82", "F2558F82", "Plugins", "ValidationIssue", "ScreenNameStringOnly")]
        public static ValidationIssue ScreenNameStringOnly()
        {
            // No argument is taken, so neither the attribute nor its actual type is reported in
            // the message.
            string message = Globalization.ValidationIssue.ScreenNameStringOnly;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-F2558F82",
                ResourceKey = "ScreenNameStringOnly",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ScreenNameStringOnly", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // As with the other fixed-text issues, the result depends only on the resource entries
            // and the resource class's culture at call time.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SecondStringToBeConcatenated.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E13A2A0", "E13A2A0", "Plugins", "ValidationIssue", "SecondStringToBeConcatenated")]
        public static ValidationIssue SecondStringToBeConcatenated()
        {
            // The short code here has seven characters while the other entries have eight. It is
            // used exactly as written, and the same string must appear in the attribute and in
            // ValidationCode.
            string message = Globalization.ValidationIssue.SecondStringToBeConcatenated;
            
            // ValidationCode must equal the attribute's first argument, including its
            // seven-character short code.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-E13A2A0",
                ResourceKey = "SecondStringToBeConcatenated",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // The lookup key here is the same as ResourceKey. The short code plays no part in
            // either resource lookup, so its unusual length affects only the code string.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SecondStringToBeConcatenated", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The seven-character code travels with the returned object, so any consumer that
            // splits codes by length would see this one differ.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SecretKeyCanBeNoMoreThanCharactersInLength.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-62EEEF6E", "62EEEF6E", "Plugins", "ValidationIssue", "SecretKeyCanBeNoMoreThanCharactersInLength")]
        public static ValidationIssue SecretKeyCanBeNoMoreThanCharactersInLength(object arg0)
        {
            // string.Format runs before the instance is built. A template with a placeholder index
            // above {0} throws FormatException, so no issue is returned at all. arg0 is inserted
            // using its ToString, and a null arg0 becomes an empty insertion.
            string message = string.Format(Globalization.ValidationIssue.SecretKeyCanBeNoMoreThanCharactersInLength, arg0);
            
            // Message holds the text already formatted with arg0, while ResourceKey still names
            // the raw template. Re-reading the resource by key gives the template, not Message,
            // and arg0 itself is not stored on the object.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-62EEEF6E",
                ResourceKey = "SecretKeyCanBeNoMoreThanCharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // string.Format is called without an explicit format provider, so arg0 is formatted
            // with the current culture even for this invariant text. For example, arg0 = 1234.5
            // under a comma-decimal culture is inserted as "1234,5".
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                // Unlike the non-formatted factories, a missing resource here does not just leave
                // the value null. string.Format throws ArgumentNullException when GetString
                // returns null. The same arg0 is used so that both texts describe the same value.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("SecretKeyCanBeNoMoreThanCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            
            // A caller that needs the limit value later must keep its own copy of arg0, because
            // the returned issue only contains it inside the two text strings.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SecretKeyExceedsMaximumCharacters.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4D993D38", "4D993D38", "Plugins", "ValidationIssue", "SecretKeyExceedsMaximumCharacters")]
        public static ValidationIssue SecretKeyExceedsMaximumCharacters()
        {
            // This entry takes no argument, unlike SecretKeyCanBeNoMoreThanCharactersInLength, so
            // its text cannot include the limit value.
            string message = Globalization.ValidationIssue.SecretKeyExceedsMaximumCharacters;
            
            // ResourceKey and ValidationCode differ from those of the formatted secret-key issue
            // above, so the two messages stay separate issues even though they describe similar
            // limits.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-4D993D38",
                ResourceKey = "SecretKeyExceedsMaximumCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                // This is a plain lookup with no formatting step, so a template containing braces
                // would pass through unchanged instead of throwing.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SecretKeyExceedsMaximumCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The returned issue gives no maximum length as a value; the text alone carries
            // whatever the resource says.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SecretKeyShouldNotExceed100CharactersInLength.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8FADB9FF", "8FADB9FF", "Plugins", "ValidationIssue", "SecretKeyShouldNotExceed100CharactersInLength")]
        public static ValidationIssue SecretKeyShouldNotExceed100CharactersInLength()
        {
            // The limit appears only in the key name and the resource text. No value is passed in.
            string message = Globalization.ValidationIssue.SecretKeyShouldNotExceed100CharactersInLength;
            
            // Three secret-key issues exist side by side with codes 62EEEF6E, 4D993D38 and
            // 8FADB9FF. Which one a caller uses decides whether the limit appears as an argument,
            // as unspecified text, or as the fixed 100.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-8FADB9FF",
                ResourceKey = "SecretKeyShouldNotExceed100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                // The invariant text is stored exactly as the resource holds it, with no
                // formatting step between the lookup and the assignment.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SecretKeyShouldNotExceed100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The number 100 is never compared here. A key of 101 characters has to be detected by
            // the caller before it asks for this issue.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SelectAMobilePlatform.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-464A2A54", "464A2A54", "Plugins", "ValidationIssue", "SelectAMobilePlatform")]
        public static ValidationIssue SelectAMobilePlatform(object arg0)
        {
            // This issue takes one format argument. Both the localized template and the invariant
            // template must use only placeholder {0}, or formatting throws FormatException.
            string message = string.Format(Globalization.ValidationIssue.SelectAMobilePlatform, arg0);
            
            // With a template such as "Pick {0}" and arg0 equal to "abc", Message would become
            // "Pick abc". ResourceKey keeps the unformatted key name.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-464A2A54",
                ResourceKey = "SelectAMobilePlatform",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // Formatting here also uses the current culture for arg0. When arg0 is a number or a
            // date, the invariant text is therefore not fully culture-neutral.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                // The invariant text is formatted with the same arg0 as Message. A null template
                // from GetString throws ArgumentNullException here.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("SelectAMobilePlatform", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            
            // Both texts on the returned object embed the same arg0. Any later change to arg0 is
            // not reflected, because formatting already happened.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SelectedAdAccountMustBeAddedToABusinessFirst.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-81BA83DF", "81BA83DF", "Plugins", "ValidationIssue", "SelectedAdAccountMustBeAddedToABusinessFirst")]
        public static ValidationIssue SelectedAdAccountMustBeAddedToABusinessFirst()
        {
            // The message takes no argument, so the ad account and the business it should join are
            // not named in the text.
            string message = Globalization.ValidationIssue.SelectedAdAccountMustBeAddedToABusinessFirst;
            
            // The code 81BA83DF and the key match the attribute's second and last arguments,
            // following the same hyphen layout as every other entry.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-81BA83DF",
                ResourceKey = "SelectedAdAccountMustBeAddedToABusinessFirst",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SelectedAdAccountMustBeAddedToABusinessFirst", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The instance holds only fixed text and lookup data, so equal calls give issues that
            // a consumer cannot tell apart by content.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SelectedChannelDoesNotSupportRealtimeDynamicContent.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-369D1484", "369D1484", "Plugins", "ValidationIssue", "SelectedChannelDoesNotSupportRealtimeDynamicContent")]
        public static ValidationIssue SelectedChannelDoesNotSupportRealtimeDynamicContent()
        {
            // No channel or content type is passed in, so the message cannot name which channel
            // lacks support.
            string message = Globalization.ValidationIssue.SelectedChannelDoesNotSupportRealtimeDynamicContent;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-369D1484",
                ResourceKey = "SelectedChannelDoesNotSupportRealtimeDynamicContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                // The invariant text comes from the same key as Message, so both describe the same
                // rule in two cultures.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SelectedChannelDoesNotSupportRealtimeDynamicContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // The returned issue records that a channel was unsuitable, but not which one; a
            // caller needing that detail must keep it alongside.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SelectedChannelFacebookActionDoesnTMatchWithTheOffer.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-22B9C3AB", "22B9C3AB", "Plugins", "ValidationIssue", "SelectedChannelFacebookActionDoesnTMatchWithTheOffer")]
        public static ValidationIssue SelectedChannelFacebookActionDoesnTMatchWithTheOffer(object arg0)
        {
            // This issue takes one format argument. Both the localized template and the invariant
            // template must use only placeholder {0}.
            string message = string.Format(Globalization.ValidationIssue.SelectedChannelFacebookActionDoesnTMatchWithTheOffer, arg0);
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-22B9C3AB",
                ResourceKey = "SelectedChannelFacebookActionDoesnTMatchWithTheOffer",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                // The invariant text is formatted with the same arg0 as Message. A null template
                // from GetString throws ArgumentNullException rather than leaving the property
                // unset.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("SelectedChannelFacebookActionDoesnTMatchWithTheOffer", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            
            // Message and InvariantMessage both embed arg0 at this point, and the returned object
            // keeps no separate copy of it.
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-53697B86", "53697B86", "Plugins", "ValidationIssue", "SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute")]
        public static ValidationIssue SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute()
        {
            // The message takes no argument, so it cannot name which attribute was chosen as the
            // recipient.
            string message = Globalization.ValidationIssue.SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute;
            
            // ResourceKey repeats the long key exactly as the attribute's last argument does. A
            // change to either one must also be made in both resource lookups.
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-53697B86",
                ResourceKey = "SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                // Unlike the three formatted factories, a missing invariant entry here cannot make
                // the method throw, because the looked-up value is assigned directly.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // Returning the instance ends the factory. Nothing is logged or raised for the issue
            // itself, so reporting it stays with the caller.
            return validationIssue;
        }
    }
}
