/*
 * Builds ValidationIssue instances from named resource entries, with one static factory per entry,
 * so that calling code can report a problem with a fixed code and localized text. Each factory
 * sets Message from the resource text, tags the issue with a ValidationCode, ResourceKey,
 * ResourceFileName and ResourceGroupName that match its ValidationIssueDisplay attribute, and adds
 * an InvariantMessage read from the invariant resources unless the resource Culture is the
 * invariant UI culture. Factories that take arguments pass them through string.Format into both
 * texts in the same order. No state is kept between calls. The only shared inputs are the resource
 * class's Culture and ResourceManager, which are read again on each call.
 */
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Validation.Globalization;

namespace PelneRex.Shared.Validation
{
    public partial class ValidationIssue
        : IValidationIssue,
          IResource,
          IInvariantMessage
    {
        /// <summary>
        /// Each factory is tied to one resource entry by three pieces that must stay in step: the
        /// attribute, the ValidationCode and the ResourceKey. ValidationCode is built as
        /// ResourceGroupName + "-" + ResourceFileName + "-" + the attribute's second argument. Here
        /// that gives "Shared" + "-" + "ValidationIssue" + "-" + "6725C30E" =
        /// "Shared-ValidationIssue-6725C30E". Change one without the others and the code no longer
        /// matches its display metadata.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-6725C30E", "6725C30E", "Shared", "ValidationIssue", "AuxiliaryDatabaseTableIsNotAllowed")]
        public static ValidationIssue AuxiliaryDatabaseTableIsNotAllowed()
        {
            // A new instance is created on every call, so callers never share or mutate one issue
            // object. Message comes from the strongly typed resource property, which resolves
            // against Globalization.ValidationIssue.Culture.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.AuxiliaryDatabaseTableIsNotAllowed, ValidationCode = "Shared-ValidationIssue-6725C30E", ResourceKey = "AuxiliaryDatabaseTableIsNotAllowed", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // InvariantMessage is assigned only when that Culture is not the invariant UI culture.
            // Otherwise it is left unassigned here, so readers must not assume it is always
            // populated.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AuxiliaryDatabaseTableIsNotAllowed", System.Globalization.CultureInfo.InvariantCulture);
            // The issue is returned as soon as it is built, with no caching. Each caller owns its
            // own instance, and a later change to it stays local to that caller.
            return issue;
        }

        /// <summary>
        /// The three arguments fill {0}, {1} and {2} of the resource text in order. Both Message
        /// and InvariantMessage receive them in that same order, so swapping them changes both
        /// copies.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-3B492E64", "3B492E64", "Shared", "ValidationIssue", "AuxiliaryFilterBlockIsMissingAJoinBetweenAndWithFormat")]
        public static ValidationIssue AuxiliaryFilterBlockIsMissingAJoinBetweenAndWithFormat(object arg0, object arg1, object arg2)
        {
            // string.Format throws FormatException if the resource text holds a placeholder index
            // above {2}, because only three arguments are supplied. Null arguments are formatted
            // as empty text rather than throwing.
            var issue = new ValidationIssue { Message = string.Format(Globalization.ValidationIssue.AuxiliaryFilterBlockIsMissingAJoinBetweenAndWithFormat, arg0, arg1, arg2), ValidationCode = "Shared-ValidationIssue-3B492E64", ResourceKey = "AuxiliaryFilterBlockIsMissingAJoinBetweenAndWithFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // Message is built before this check. A FormatException from the localized text
            // therefore ends the call before the invariant text is read. Neither string.Format
            // call passes a format provider, so numbers and dates inside InvariantMessage still
            // follow the current thread culture. Only the surrounding words come from the
            // invariant resources.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AuxiliaryFilterBlockIsMissingAJoinBetweenAndWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            // When the culture check skips the branch, arg0, arg1 and arg2 are formatted only
            // once, into Message, and InvariantMessage keeps its default value.
            return issue;
        }

        /// <summary>
        /// ValidationCode here is "Shared" + "-" + "ValidationIssue" + "-" + "BD9148F7", which
        /// equals the attribute's first argument. The attribute's last argument is the same string
        /// as ResourceKey and as the typed property read below.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-BD9148F7", "BD9148F7", "Shared", "ValidationIssue", "AverageFunctionCannotBeUsedWithADateOrTimeAttribute")]
        public static ValidationIssue AverageFunctionCannotBeUsedWithADateOrTimeAttribute()
        {
            // Parameterless factories copy the resource text directly, so placeholders in that
            // text are never substituted.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.AverageFunctionCannotBeUsedWithADateOrTimeAttribute, ValidationCode = "Shared-ValidationIssue-BD9148F7", ResourceKey = "AverageFunctionCannotBeUsedWithADateOrTimeAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // The key is passed to GetString as a plain string, not through the typed property. A
            // misspelling here still compiles, and since GetString returns null for a key it
            // cannot find, it leaves InvariantMessage null. A misspelled typed property in Message
            // would fail to compile instead.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AverageFunctionCannotBeUsedWithADateOrTimeAttribute", System.Globalization.CultureInfo.InvariantCulture);
            // With no arguments, Message and InvariantMessage differ only in the culture each text
            // was read from.
            return issue;
        }

        /// <summary>
        /// The attribute's second argument, "D4211960", is the same suffix that ends ValidationCode
        /// below. The attribute's third and fourth arguments repeat ResourceGroupName and
        /// ResourceFileName.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-D4211960", "D4211960", "Shared", "ValidationIssue", "AzureRedisCacheProviderSettingsIsMissingAValueForConnectionString")]
        public static ValidationIssue AzureRedisCacheProviderSettingsIsMissingAValueForConnectionString()
        {
            // The key string is repeated four times in this method: in the attribute, the typed
            // property, ResourceKey and GetString. All four must be renamed together.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.AzureRedisCacheProviderSettingsIsMissingAValueForConnectionString, ValidationCode = "Shared-ValidationIssue-D4211960", ResourceKey = "AzureRedisCacheProviderSettingsIsMissingAValueForConnectionString", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // Culture is read again on every call. If it changes between two calls, whether the
            // second issue gets an InvariantMessage can change too.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AzureRedisCacheProviderSettingsIsMissingAValueForConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        /// <summary>
        /// The attribute arguments follow the same order on every factory here: full code, bare
        /// suffix, group name, file name, key.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-A5735BC0", "A5735BC0", "Shared", "ValidationIssue", "AzureSQLAuthenticationUsernameIsEmptyForClusterOperationalDatabase")]
        public static ValidationIssue AzureSQLAuthenticationUsernameIsEmptyForClusterOperationalDatabase()
        {
            // The ClusterOperationalDatabase and OperationalDatabase variants are separate entries
            // with distinct codes. Merging them would change the code callers see.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.AzureSQLAuthenticationUsernameIsEmptyForClusterOperationalDatabase, ValidationCode = "Shared-ValidationIssue-A5735BC0", ResourceKey = "AzureSQLAuthenticationUsernameIsEmptyForClusterOperationalDatabase", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // When this condition is false, the object initializer above has not set
            // InvariantMessage, so it keeps its default value.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AzureSQLAuthenticationUsernameIsEmptyForClusterOperationalDatabase", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-1C93AD60", "1C93AD60", "Shared", "ValidationIssue", "AzureSQLAuthenticationUsernameIsEmptyForOperationalDatabase")]
        public static ValidationIssue AzureSQLAuthenticationUsernameIsEmptyForOperationalDatabase()
        {
            // Only the key and the code differ from the ClusterOperationalDatabase variant above.
            // The initializer sets the same five members in the same order on every factory.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.AzureSQLAuthenticationUsernameIsEmptyForOperationalDatabase, ValidationCode = "Shared-ValidationIssue-1C93AD60", ResourceKey = "AzureSQLAuthenticationUsernameIsEmptyForOperationalDatabase", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AzureSQLAuthenticationUsernameIsEmptyForOperationalDatabase", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        /// <summary>
        /// Both the full code and its bare suffix are written into the attribute. Changing the
        /// suffix therefore means editing the attribute twice and ValidationCode once.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-BCF694D0", "BCF694D0", "Shared", "ValidationIssue", "AzureSQLCredentialsWereNotProvidedForClusterOperationalDatabase")]
        public static ValidationIssue AzureSQLCredentialsWereNotProvidedForClusterOperationalDatabase()
        {
            // The credentials pair follows the same pattern as the username pair: two keys and two
            // codes, one for each database kind named in the key.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.AzureSQLCredentialsWereNotProvidedForClusterOperationalDatabase, ValidationCode = "Shared-ValidationIssue-BCF694D0", ResourceKey = "AzureSQLCredentialsWereNotProvidedForClusterOperationalDatabase", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AzureSQLCredentialsWereNotProvidedForClusterOperationalDatabase", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-B2F3898C", "B2F3898C", "Shared", "ValidationIssue", "AzureSQLCredentialsWereNotProvidedForOperationalDatabase")]
        public static ValidationIssue AzureSQLCredentialsWereNotProvidedForOperationalDatabase()
        {
            // Apart from the key, this line differs from the ClusterOperationalDatabase version
            // only in its code, "Shared-ValidationIssue-B2F3898C".
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.AzureSQLCredentialsWereNotProvidedForOperationalDatabase, ValidationCode = "Shared-ValidationIssue-B2F3898C", ResourceKey = "AzureSQLCredentialsWereNotProvidedForOperationalDatabase", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AzureSQLCredentialsWereNotProvidedForOperationalDatabase", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        /// <summary>
        /// No path is passed in or inspected. The caller decides that a path has illegal characters
        /// and only asks this method for the issue that reports it.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-896163A8", "896163A8", "Shared", "ValidationIssue", "BackfillFileNetworkPathContainsOneOrMoreIllegalCharacters")]
        public static ValidationIssue BackfillFileNetworkPathContainsOneOrMoreIllegalCharacters()
        {
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.BackfillFileNetworkPathContainsOneOrMoreIllegalCharacters, ValidationCode = "Shared-ValidationIssue-896163A8", ResourceKey = "BackfillFileNetworkPathContainsOneOrMoreIllegalCharacters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("BackfillFileNetworkPathContainsOneOrMoreIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-1A139C47", "1A139C47", "Shared", "ValidationIssue", "BCCIsNotSupportedByTheSelectedEmailChannel")]
        public static ValidationIssue BCCIsNotSupportedByTheSelectedEmailChannel()
        {
            // This factory only builds the message. Whether the selected channel supports the
            // feature is decided by whoever calls it.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.BCCIsNotSupportedByTheSelectedEmailChannel, ValidationCode = "Shared-ValidationIssue-1A139C47", ResourceKey = "BCCIsNotSupportedByTheSelectedEmailChannel", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("BCCIsNotSupportedByTheSelectedEmailChannel", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-3D1790A7", "3D1790A7", "Shared", "ValidationIssue", "BorderShouldBeGreaterThanOrEqualToZero")]
        public static ValidationIssue BorderShouldBeGreaterThanOrEqualToZero()
        {
            // No value is passed, so the message cannot report which border value was rejected.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.BorderShouldBeGreaterThanOrEqualToZero, ValidationCode = "Shared-ValidationIssue-3D1790A7", ResourceKey = "BorderShouldBeGreaterThanOrEqualToZero", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("BorderShouldBeGreaterThanOrEqualToZero", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-30BB0F3D", "30BB0F3D", "Shared", "ValidationIssue", "CannotExcludeFieldFromSingleColumnFile")]
        public static ValidationIssue CannotExcludeFieldFromSingleColumnFile()
        {
            // ResourceFileName and ResourceGroupName are the same fixed strings on every factory
            // in this class. They identify where ResourceKey is looked up.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.CannotExcludeFieldFromSingleColumnFile, ValidationCode = "Shared-ValidationIssue-30BB0F3D", ResourceKey = "CannotExcludeFieldFromSingleColumnFile", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CannotExcludeFieldFromSingleColumnFile", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        /// <summary>
        /// Both string.Format calls pass arg0 and arg1 in the same order. Adding a third
        /// placeholder to the text means adding a parameter and passing it in both calls.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-587BF538", "587BF538", "Shared", "ValidationIssue", "CannotHaveANullValue")]
        public static ValidationIssue CannotHaveANullValue(object arg0, object arg1)
        {
            // Exactly two arguments are supplied, so the resource text may use only {0} and {1}. A
            // higher index throws FormatException when the issue is built.
            var issue = new ValidationIssue { Message = string.Format(Globalization.ValidationIssue.CannotHaveANullValue, arg0, arg1), ValidationCode = "Shared-ValidationIssue-587BF538", ResourceKey = "CannotHaveANullValue", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // If the invariant resources lack this key, GetString returns null and string.Format
            // throws ArgumentNullException. A missing key therefore fails the whole call here,
            // while the parameterless factories only leave InvariantMessage null.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CannotHaveANullValue", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            // Example with a sample text of "{0} in {1}": arg0 = "Name" and arg1 = null give "Name
            // in ", because string.Format writes nothing for a null argument.
            return issue;
        }

        /// <summary>
        /// The key "CappingAmountSNotValid" is used exactly as written in four places: the
        /// attribute, the typed property, ResourceKey and GetString.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-2224927E", "2224927E", "Shared", "ValidationIssue", "CappingAmountSNotValid")]
        public static ValidationIssue CappingAmountSNotValid(object arg0)
        {
            // Only {0} may appear in this resource text, because one argument is passed.
            var issue = new ValidationIssue { Message = string.Format(Globalization.ValidationIssue.CappingAmountSNotValid, arg0), ValidationCode = "Shared-ValidationIssue-2224927E", ResourceKey = "CappingAmountSNotValid", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // This call passes the same single argument in the same position as the Message call.
            // If the parameter list changes, both string.Format calls must be edited together.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CappingAmountSNotValid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-12843F33", "12843F33", "Shared", "ValidationIssue", "CappingValuesAreSelectingMoreThan100")]
        public static ValidationIssue CappingValuesAreSelectingMoreThan100(object arg0)
        {
            // One argument fills {0}. The 100 in the name is part of the resource key and is not a
            // value computed or checked in this code.
            var issue = new ValidationIssue { Message = string.Format(Globalization.ValidationIssue.CappingValuesAreSelectingMoreThan100, arg0), ValidationCode = "Shared-ValidationIssue-12843F33", ResourceKey = "CappingValuesAreSelectingMoreThan100", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // A numeric arg0 such as 12.5 is written with the current culture's decimal separator
            // in both messages, because neither call passes a format provider.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CappingValuesAreSelectingMoreThan100", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-8DAA55C1", "8DAA55C1", "Shared", "ValidationIssue", "CappingWillResultInLastOutputHavingACountOfZero")]
        public static ValidationIssue CappingWillResultInLastOutputHavingACountOfZero(object arg0)
        {
            // One argument fills {0}. The arguments are typed as object, so any value is accepted
            // and rendered with its ToString under the current formatting culture.
            var issue = new ValidationIssue { Message = string.Format(Globalization.ValidationIssue.CappingWillResultInLastOutputHavingACountOfZero, arg0), ValidationCode = "Shared-ValidationIssue-8DAA55C1", ResourceKey = "CappingWillResultInLastOutputHavingACountOfZero", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CappingWillResultInLastOutputHavingACountOfZero", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-D66C0C27", "D66C0C27", "Shared", "ValidationIssue", "CascadeDefinitionHistoryTableCannotStartWithANumericCharacter")]
        public static ValidationIssue CascadeDefinitionHistoryTableCannotStartWithANumericCharacter()
        {
            // CannotStartWithANumericCharacter and StartsWithANumericValue are separate issues
            // with separate codes, even though their wording overlaps.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.CascadeDefinitionHistoryTableCannotStartWithANumericCharacter, ValidationCode = "Shared-ValidationIssue-D66C0C27", ResourceKey = "CascadeDefinitionHistoryTableCannotStartWithANumericCharacter", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // Anything thrown by the culture check or by GetString propagates to the caller, so
            // the caller gets either a complete issue or the exception, never a partly built
            // object.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CascadeDefinitionHistoryTableCannotStartWithANumericCharacter", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-5C217376", "5C217376", "Shared", "ValidationIssue", "CascadeDefinitionHistoryTableContainsIllegalCharacters")]
        public static ValidationIssue CascadeDefinitionHistoryTableContainsIllegalCharacters()
        {
            // The illegal-characters entry is separate from the numeric-start and length entries
            // for the same history table. Each rule maps to its own key and its own code.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.CascadeDefinitionHistoryTableContainsIllegalCharacters, ValidationCode = "Shared-ValidationIssue-5C217376", ResourceKey = "CascadeDefinitionHistoryTableContainsIllegalCharacters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CascadeDefinitionHistoryTableContainsIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        /// <summary>
        /// The 50 in the name belongs to the resource key only. The limit itself is not enforced by
        /// this factory.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-C8775F8B", "C8775F8B", "Shared", "ValidationIssue", "CascadeDefinitionHistoryTableNameMustBeAMaximumOf50Characters")]
        public static ValidationIssue CascadeDefinitionHistoryTableNameMustBeAMaximumOf50Characters()
        {
            // Code "Shared-ValidationIssue-C8775F8B" is attached whatever the real name length
            // was, since no name or length is passed in.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.CascadeDefinitionHistoryTableNameMustBeAMaximumOf50Characters, ValidationCode = "Shared-ValidationIssue-C8775F8B", ResourceKey = "CascadeDefinitionHistoryTableNameMustBeAMaximumOf50Characters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CascadeDefinitionHistoryTableNameMustBeAMaximumOf50Characters", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-E81F8E8B", "E81F8E8B", "Shared", "ValidationIssue", "CascadeDefinitionHistoryTableStartsWithANumericValue")]
        public static ValidationIssue CascadeDefinitionHistoryTableStartsWithANumericValue()
        {
            // This is the counterpart of the CannotStartWithANumericCharacter entry above. The
            // same pair exists again for the key below, giving four codes in all: D66C0C27,
            // E81F8E8B, 1C6DDBD6 and D77CE178.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.CascadeDefinitionHistoryTableStartsWithANumericValue, ValidationCode = "Shared-ValidationIssue-E81F8E8B", ResourceKey = "CascadeDefinitionHistoryTableStartsWithANumericValue", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CascadeDefinitionHistoryTableStartsWithANumericValue", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-1C6DDBD6", "1C6DDBD6", "Shared", "ValidationIssue", "CascadeDefinitionKeyCannotStartWithANumericCharacter")]
        public static ValidationIssue CascadeDefinitionKeyCannotStartWithANumericCharacter()
        {
            // Key and history-table entries share wording patterns, but each pairs its own key
            // with its own code. Copying a factory means changing the attribute, the typed
            // property, the ValidationCode, the ResourceKey and the GetString key together.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.CascadeDefinitionKeyCannotStartWithANumericCharacter, ValidationCode = "Shared-ValidationIssue-1C6DDBD6", ResourceKey = "CascadeDefinitionKeyCannotStartWithANumericCharacter", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CascadeDefinitionKeyCannotStartWithANumericCharacter", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-CED52E07", "CED52E07", "Shared", "ValidationIssue", "CascadeDefinitionKeyContainsIllegalCharacters")]
        public static ValidationIssue CascadeDefinitionKeyContainsIllegalCharacters()
        {
            // This is a parameterless factory, so the stored text is used unchanged for both
            // Message and InvariantMessage.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.CascadeDefinitionKeyContainsIllegalCharacters, ValidationCode = "Shared-ValidationIssue-CED52E07", ResourceKey = "CascadeDefinitionKeyContainsIllegalCharacters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CascadeDefinitionKeyContainsIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        /// <summary>
        /// The 100 in the name belongs to the resource key only. No length is measured here.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-851E318B", "851E318B", "Shared", "ValidationIssue", "CascadeDefinitionKeyMustBeAMaximumOf100Characters")]
        public static ValidationIssue CascadeDefinitionKeyMustBeAMaximumOf100Characters()
        {
            // The key entry's name says 100 and the history table's says 50. Each number lives
            // only in its own key and resource text, not in any comparison in this code.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.CascadeDefinitionKeyMustBeAMaximumOf100Characters, ValidationCode = "Shared-ValidationIssue-851E318B", ResourceKey = "CascadeDefinitionKeyMustBeAMaximumOf100Characters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CascadeDefinitionKeyMustBeAMaximumOf100Characters", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-D77CE178", "D77CE178", "Shared", "ValidationIssue", "CascadeDefinitionKeyStartsWithANumericValue")]
        public static ValidationIssue CascadeDefinitionKeyStartsWithANumericValue()
        {
            // ValidationCode "Shared-ValidationIssue-D77CE178" ends with the attribute's second
            // argument, "D77CE178", as the concatenation rule requires.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.CascadeDefinitionKeyStartsWithANumericValue, ValidationCode = "Shared-ValidationIssue-D77CE178", ResourceKey = "CascadeDefinitionKeyStartsWithANumericValue", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CascadeDefinitionKeyStartsWithANumericValue", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-95EBBFD5", "95EBBFD5", "Shared", "ValidationIssue", "CategoryCanBeUpTo100CharactersInLength")]
        public static ValidationIssue CategoryCanBeUpTo100CharactersInLength(object arg0, object arg1)
        {
            // Two arguments fill {0} and {1}. The 100 in the key is text, not a check performed by
            // this method.
            var issue = new ValidationIssue { Message = string.Format(Globalization.ValidationIssue.CategoryCanBeUpTo100CharactersInLength, arg0, arg1), ValidationCode = "Shared-ValidationIssue-95EBBFD5", ResourceKey = "CategoryCanBeUpTo100CharactersInLength", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // arg0 always fills {0} and arg1 always fills {1} in both texts. A translated text may
            // place the placeholders in a different order within its own wording without any
            // change to this code.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CategoryCanBeUpTo100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return issue;
        }

        /// <summary>
        /// The 0 in the key name is part of the identifier, not the argument index. The single
        /// argument still fills {0} of the resource text.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-FF951C5B", "FF951C5B", "Shared", "ValidationIssue", "CellCode0IsUsedMoreThanOnce")]
        public static ValidationIssue CellCode0IsUsedMoreThanOnce(object arg0)
        {
            // Reporting a cell code used more than once is only a message. Duplicate detection
            // happens wherever this factory is called.
            var issue = new ValidationIssue { Message = string.Format(Globalization.ValidationIssue.CellCode0IsUsedMoreThanOnce, arg0), ValidationCode = "Shared-ValidationIssue-FF951C5B", ResourceKey = "CellCode0IsUsedMoreThanOnce", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // If the localized text formats correctly but the invariant text refers to {1}, this
            // second call throws FormatException after Message has already been set, and the
            // partly built issue is never returned.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CellCode0IsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-A20B0D11", "A20B0D11", "Shared", "ValidationIssue", "CellCodeFormatExceeds100CharactersInLength")]
        public static ValidationIssue CellCodeFormatExceeds100CharactersInLength()
        {
            // This factory takes no arguments, so the text is used as stored with no string.Format
            // pass. Braces in the resource text therefore appear literally.
            var issue = new ValidationIssue { Message = Globalization.ValidationIssue.CellCodeFormatExceeds100CharactersInLength, ValidationCode = "Shared-ValidationIssue-A20B0D11", ResourceKey = "CellCodeFormatExceeds100CharactersInLength", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // Message and InvariantMessage here are both exact copies of their stored texts, so
            // any difference between them comes only from the resource files.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("CellCodeFormatExceeds100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-BBA49EFF", "BBA49EFF", "Shared", "ValidationIssue", "CellContainsAnHtmlTemplate")]
        public static ValidationIssue CellContainsAnHtmlTemplate(object arg0)
        {
            // One argument fills {0}. A null argument yields an empty slot in the message, not an
            // exception.
            var issue = new ValidationIssue { Message = string.Format(Globalization.ValidationIssue.CellContainsAnHtmlTemplate, arg0), ValidationCode = "Shared-ValidationIssue-BBA49EFF", ResourceKey = "CellContainsAnHtmlTemplate", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // arg0's ToString runs once for each text, so a value whose ToString has side effects
            // or changes between calls can render differently in the two messages.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CellContainsAnHtmlTemplate", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return issue;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-BD52E2F6", "BD52E2F6", "Shared", "ValidationIssue", "CellListBlockIsMissingAJoinBetweenAndWithFormat")]
        public static ValidationIssue CellListBlockIsMissingAJoinBetweenAndWithFormat(object arg0, object arg1, object arg2)
        {
            // The arguments fill {0}, {1} and {2} in order. The resource text must not reference a
            // higher index, or building the issue throws FormatException.
            var issue = new ValidationIssue { Message = string.Format(Globalization.ValidationIssue.CellListBlockIsMissingAJoinBetweenAndWithFormat, arg0, arg1, arg2), ValidationCode = "Shared-ValidationIssue-BD52E2F6", ResourceKey = "CellListBlockIsMissingAJoinBetweenAndWithFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // This has the same three-argument shape as the auxiliary filter block factory, but a
            // distinct key and code, "Shared-ValidationIssue-BD52E2F6". Like every factory shown,
            // it never returns null.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CellListBlockIsMissingAJoinBetweenAndWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            return issue;
        }
    }
}
