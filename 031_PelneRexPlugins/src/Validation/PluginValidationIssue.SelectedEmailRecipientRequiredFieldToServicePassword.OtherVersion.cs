/*
 * Builds ValidationIssue objects for the Plugins group, with one static factory per resource
 * entry. Each factory is paired with a ValidationIssueDisplay attribute that carries the same
 * code, suffix, group, file name and key. A factory reads the localized text through the typed
 * resource property, formats it with one argument where the method takes one, and fills in the
 * code and resource coordinates as fixed literals. A second lookup by key through
 * ResourceManager.GetString with the invariant culture fills InvariantMessage, but only when
 * ExceptionExtensions.IsInvariantUICulture returns false for the resource class's Culture;
 * otherwise InvariantMessage stays null. No state is kept between calls, and no method depends on
 * another being called first.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    /// <summary>
    /// Factory methods that each return a new ValidationIssue for one entry of the ValidationIssue
    /// resource file in the Plugins group. Every method follows the same pattern, so a new entry
    /// should copy one of them. The attribute arguments, ValidationCode, ResourceKey,
    /// ResourceFileName and ResourceGroupName must all name the same resource entry.
    /// </summary>
    public static class PluginValidationIssue
    {
        /// <summary>
        /// The first attribute argument equals ValidationCode, the second is its suffix, and the
        /// last equals ResourceKey. If any of these is changed in one place, it must be changed in
        /// the other places too, or the attribute and the returned issue will name different
        /// entries.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4A012218", "4A012218", "Plugins", "ValidationIssue", "SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute")]
        public static ValidationIssue SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute()
        {
            // The Message comes from the typed resource property. The same text is read again
            // below by name through ResourceManager.GetString, so the property name and the
            // ResourceKey string must stay spelled the same.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute;
            // A new ValidationIssue is built on every call and nothing is cached, so two calls
            // return two separate objects. The ternary runs the invariant lookup only when
            // IsInvariantUICulture returns false for the resource Culture. When it returns true,
            // InvariantMessage is null and only Message carries text.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4A012218",
                ResourceKey = "SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// Unlike its sibling 7237C5B8, this issue takes no argument, so its text is used
        /// unformatted. The two codes and resource keys are separate entries and should not be
        /// merged.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CC87D056", "CC87D056", "Plugins", "ValidationIssue", "SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction")]
        public static ValidationIssue SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction()
        {
            // No string.Format is applied here, so any braces such as {0} in this resource text
            // reach Message literally instead of being treated as placeholders or causing a
            // FormatException.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction;
            // The invariant lookup names the entry by a string literal, so the compiler does not
            // check it the way it checks the property above. If that string names no entry,
            // GetString returns null and InvariantMessage is null, which looks the same as the
            // branch that skips the lookup.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CC87D056",
                ResourceKey = "SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// arg0 is inserted into the resource text's placeholder by string.Format. A null arg0 is
        /// formatted as an empty string. If the resource text has no placeholder, the argument is
        /// ignored. A placeholder index above {0} makes string.Format throw a FormatException,
        /// because only one argument is passed.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7237C5B8", "7237C5B8", "Plugins", "ValidationIssue", "SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction")]
        public static ValidationIssue SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction(object arg0)
        {
            // Formatting happens here at creation time, so Message holds the final text and not
            // the template.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction, arg0);
            // Message and InvariantMessage are formatted separately, each from its own template,
            // with the same arg0. No format provider is passed, so arg0 is formatted with the
            // current culture in both; a value of 1.5 can appear as 1,5 even in the invariant
            // text. If the invariant lookup returns null, string.Format throws
            // ArgumentNullException and no issue is returned.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7237C5B8",
                ResourceKey = "SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction", System.Globalization.CultureInfo.InvariantCulture), arg0)
                    : null
            };
        }

        /// <summary>
        /// Takes no argument and returns the stored text unchanged. This entry and 1AB0C668 share
        /// the ending NotSupportedInDatabaseQueries, but they are separate entries with separate
        /// codes, so one cannot stand in for the other.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DE80DC8C", "DE80DC8C", "Plugins", "ValidationIssue", "SelectedIdentityAttributeIsNotSupportedInDatabaseQueries")]
        public static ValidationIssue SelectedIdentityAttributeIsNotSupportedInDatabaseQueries()
        {
            // The typed property reads the entry for the resource class's Culture. The key literal
            // further down must name this same entry, or Message and InvariantMessage will come
            // from different texts.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedIdentityAttributeIsNotSupportedInDatabaseQueries;
            // Every string in this initializer is a literal copied from the attribute above. A
            // typo in any one of them is not caught by the compiler and produces an issue whose
            // code and resource coordinates disagree with its attribute.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DE80DC8C",
                ResourceKey = "SelectedIdentityAttributeIsNotSupportedInDatabaseQueries",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedIdentityAttributeIsNotSupportedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// Unlike the other codes in this class, the code suffix 398AC36 has seven characters. It
        /// is used verbatim in the attribute and in ValidationCode, so both places must keep the
        /// same string.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-398AC36", "398AC36", "Plugins", "ValidationIssue", "SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy")]
        public static ValidationIssue SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy(object arg0)
        {
            // arg0 fills the placeholder in this resource text. See the method for 7237C5B8 for
            // how null and extra placeholders behave.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy, arg0);
            // Worked case: if the template were Only {0} is allowed and arg0 were the string X,
            // Message would become Only X is allowed. The invariant template is formatted with the
            // same X, so both fields name the same value.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-398AC36",
                ResourceKey = "SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy", System.Globalization.CultureInfo.InvariantCulture), arg0)
                    : null
            };
        }

        /// <summary>
        /// Tag-attribute counterpart of DE80DC8C. The suffix 1AB0C668 appears twice in the
        /// attribute and once more inside the ValidationCode literal below, and all three must
        /// agree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1AB0C668", "1AB0C668", "Plugins", "ValidationIssue", "SelectedTagAttributeIsNotSupportedInDatabaseQueries")]
        public static ValidationIssue SelectedTagAttributeIsNotSupportedInDatabaseQueries()
        {
            // The text is taken as stored, with no placeholder handling.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedTagAttributeIsNotSupportedInDatabaseQueries;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1AB0C668",
                ResourceKey = "SelectedTagAttributeIsNotSupportedInDatabaseQueries",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedTagAttributeIsNotSupportedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// This issue takes one format argument, handled in the same way as for 7237C5B8.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9096E3C5", "9096E3C5", "Plugins", "ValidationIssue", "SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement")]
        public static ValidationIssue SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement(object arg0)
        {
            // Formatted once at creation time, so Message holds the final text with arg0 already
            // inserted.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement, arg0);
            // Each call formats afresh, so two calls with different arg0 values return issues
            // whose Message text differs but whose ValidationCode and ResourceKey are identical.
            // The code alone therefore does not tell such issues apart.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9096E3C5",
                ResourceKey = "SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement", System.Globalization.CultureInfo.InvariantCulture), arg0)
                    : null
            };
        }

        /// <summary>
        /// First of two SenderId entries; 859E0D3D covers the length rule. The character rule named
        /// here is only described by the resource text and is not checked anywhere in this class.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4A8882E0", "4A8882E0", "Plugins", "ValidationIssue", "SenderIdMustBeAlphanumericOrHyphenCharacters")]
        public static ValidationIssue SenderIdMustBeAlphanumericOrHyphenCharacters()
        {
            // The text is read once per call into a local string. A later change to the resource
            // Culture changes the language of issues created afterwards, but not of issues already
            // returned.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SenderIdMustBeAlphanumericOrHyphenCharacters;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4A8882E0",
                ResourceKey = "SenderIdMustBeAlphanumericOrHyphenCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SenderIdMustBeAlphanumericOrHyphenCharacters", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// The limit of 20 appears only in the resource key and text. No check is made here, so any
        /// length check elsewhere and this text have to be kept in step by hand.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-859E0D3D", "859E0D3D", "Plugins", "ValidationIssue", "SenderIdShouldNotBeMoreThan20CharactersLong")]
        public static ValidationIssue SenderIdShouldNotBeMoreThan20CharactersLong()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SenderIdShouldNotBeMoreThan20CharactersLong;
            // Only InvariantMessage depends on the Culture test. Message is filled in both
            // branches of the ternary.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-859E0D3D",
                ResourceKey = "SenderIdShouldNotBeMoreThan20CharactersLong",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SenderIdShouldNotBeMoreThan20CharactersLong", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// First of three entries about sending a message as a JSON payload. This one says the mode
        /// is not supported at all, while 2B107F29 and D7D6077D each state a rule for the payload
        /// content. All three are separate codes that take no argument.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-707AC654", "707AC654", "Plugins", "ValidationIssue", "SendingMessageAsJSONPayloadIsCurrentlyNotSupported")]
        public static ValidationIssue SendingMessageAsJSONPayloadIsCurrentlyNotSupported()
        {
            // Plain lookup with no arguments, so the returned Message is exactly the stored
            // resource text for the current Culture.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SendingMessageAsJSONPayloadIsCurrentlyNotSupported;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-707AC654",
                ResourceKey = "SendingMessageAsJSONPayloadIsCurrentlyNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SendingMessageAsJSONPayloadIsCurrentlyNotSupported", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// JSON validity rule. No parsing happens here; the issue only carries the message and its
        /// coordinates.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2B107F29", "2B107F29", "Plugins", "ValidationIssue", "SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat")]
        public static ValidationIssue SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat;
            // ResourceFileName and ResourceGroupName are the same two literals in every method of
            // this class. They match the fourth and third attribute arguments respectively.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2B107F29",
                ResourceKey = "SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// Required-key rule for the JSON payload. It takes no argument, so any key name shown to
        /// users comes only from the resource text and not from the caller.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D7D6077D", "D7D6077D", "Plugins", "ValidationIssue", "SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload")]
        public static ValidationIssue SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload;
            // This key is the longest in the JSON group. The attribute, the ResourceKey literal
            // and the GetString literal must all be the same string, character for character.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D7D6077D",
                ResourceKey = "SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// Standalone entry with no argument and no sibling code in this class. It returns the
        /// fixed resource text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F633F97E", "F633F97E", "Plugins", "ValidationIssue", "SendingTransactionalEmailIsNotSupported")]
        public static ValidationIssue SendingTransactionalEmailIsNotSupported()
        {
            // Read through the typed property. A missing entry here fails at compile time, unlike
            // the key literals in the initializer.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SendingTransactionalEmailIsNotSupported;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F633F97E",
                ResourceKey = "SendingTransactionalEmailIsNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SendingTransactionalEmailIsNotSupported", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// The range of 1 to 1800 seconds exists only in the key and message. If the accepted range
        /// changes, the key, the method name and the resource text all need to change together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-71F2B6E1", "71F2B6E1", "Plugins", "ValidationIssue", "SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds")]
        public static ValidationIssue SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds()
        {
            // If the resource entry is renamed, the property name on this line changes and the
            // compiler flags it here. The two key literals below still compile unchanged, however,
            // and would then no longer match.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-71F2B6E1",
                ResourceKey = "SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// The bounds 1 and 10 live only in the name and text of this entry, not in any code in
        /// this class.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9B1263B8", "9B1263B8", "Plugins", "ValidationIssue", "SendThresholdMustBeBetween1And10")]
        public static ValidationIssue SendThresholdMustBeBetween1And10()
        {
            // No argument is taken, so the bounds appear in the message only as far as the
            // resource text contains them.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SendThresholdMustBeBetween1And10;
            // Worked case: on a non-invariant culture, Message holds the localized text and
            // InvariantMessage holds the invariant-culture text for the same key. Both fields then
            // describe the same entry in two languages.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9B1263B8",
                ResourceKey = "SendThresholdMustBeBetween1And10",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SendThresholdMustBeBetween1And10", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// This issue and BC1E3F80 are separate codes for the lower bound (zero) and the upper
        /// bound (1000) of the same setting. A caller picks one of them depending on which bound
        /// failed.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4EB74F40", "4EB74F40", "Plugins", "ValidationIssue", "SerialSendLimitMustBeANumberGreaterThanOrEqualToZero")]
        public static ValidationIssue SerialSendLimitMustBeANumberGreaterThanOrEqualToZero()
        {
            // Lower-bound text for the serial send limit. It carries no value from the caller, so
            // the rejected number does not appear in the message.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SerialSendLimitMustBeANumberGreaterThanOrEqualToZero;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4EB74F40",
                ResourceKey = "SerialSendLimitMustBeANumberGreaterThanOrEqualToZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SerialSendLimitMustBeANumberGreaterThanOrEqualToZero", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// Upper-bound counterpart of 4EB74F40. Together the two texts describe a range of 0 to
        /// 1000 inclusive, but no bound is enforced in this class.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BC1E3F80", "BC1E3F80", "Plugins", "ValidationIssue", "SerialSendLimitMustBeANumberLessThanOrEqualTo1000")]
        public static ValidationIssue SerialSendLimitMustBeANumberLessThanOrEqualTo1000()
        {
            // Like its lower-bound sibling, this takes no argument and returns the text
            // unformatted.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SerialSendLimitMustBeANumberLessThanOrEqualTo1000;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BC1E3F80",
                ResourceKey = "SerialSendLimitMustBeANumberLessThanOrEqualTo1000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SerialSendLimitMustBeANumberLessThanOrEqualTo1000", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// Several server URL limits exist as separate codes: 100, 500 and 4096 characters. Each
        /// has its own key and code, so callers must choose the one that matches the limit they
        /// actually check.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5001FF98", "5001FF98", "Plugins", "ValidationIssue", "ServerUrlShouldBeNoMoreThan100Characters")]
        public static ValidationIssue ServerUrlShouldBeNoMoreThan100Characters()
        {
            // Smallest of the server URL limits. The value 100 appears only in the key and the
            // resource text.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ServerUrlShouldBeNoMoreThan100Characters;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5001FF98",
                ResourceKey = "ServerUrlShouldBeNoMoreThan100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ServerUrlShouldBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// This entry and 330AB35A both describe a 4096 limit but have different codes and resource
        /// keys. Renaming or merging them would change the codes returned to callers.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F9F2E09F", "F9F2E09F", "Plugins", "ValidationIssue", "ServerURLShouldBeNoMoreThan4096InLength")]
        public static ValidationIssue ServerURLShouldBeNoMoreThan4096InLength()
        {
            // This key spells ServerURL with a capital URL, unlike ServerUrl in 5001FF98 and
            // 330AB35A. ResourceManager lookups are case-sensitive unless IgnoreCase is set, so
            // the literal must keep this exact casing.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ServerURLShouldBeNoMoreThan4096InLength;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F9F2E09F",
                ResourceKey = "ServerURLShouldBeNoMoreThan4096InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ServerURLShouldBeNoMoreThan4096InLength", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// Uses the same ServerURL casing as F9F2E09F. The 500 limit sits between the 100 and 4096
        /// entries and has its own code, B86AF88D.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B86AF88D", "B86AF88D", "Plugins", "ValidationIssue", "ServerURLShouldBeNoMoreThan500InLength")]
        public static ValidationIssue ServerURLShouldBeNoMoreThan500InLength()
        {
            // The typed property name keeps the key's casing, so a casing mismatch between it and
            // the literals below would point the two messages at different entries.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ServerURLShouldBeNoMoreThan500InLength;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B86AF88D",
                ResourceKey = "ServerURLShouldBeNoMoreThan500InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ServerURLShouldBeNoMoreThan500InLength", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// This is the counterpart to F9F2E09F. The similar name differs in case and wording, and
        /// the key string must match the resource entry exactly.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-330AB35A", "330AB35A", "Plugins", "ValidationIssue", "ServerUrlShouldNotBeMoreThan4096Characters")]
        public static ValidationIssue ServerUrlShouldNotBeMoreThan4096Characters()
        {
            // This key spells ServerUrl with a lowercase rl, unlike F9F2E09F. The property name,
            // the ResourceKey and the GetString literal all use this casing.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ServerUrlShouldNotBeMoreThan4096Characters;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-330AB35A",
                ResourceKey = "ServerUrlShouldNotBeMoreThan4096Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ServerUrlShouldNotBeMoreThan4096Characters", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// Service-name length rule with a limit of 50. It shares no logic with the two
        /// ServicePassword entries below and has its own code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C2FFA439", "C2FFA439", "Plugins", "ValidationIssue", "ServiceNameShouldBeNoMoreThan50InLength")]
        public static ValidationIssue ServiceNameShouldBeNoMoreThan50InLength()
        {
            // Unformatted text; the limit of 50 is not passed in and exists only in the resource.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ServiceNameShouldBeNoMoreThan50InLength;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C2FFA439",
                ResourceKey = "ServiceNameShouldBeNoMoreThan50InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ServiceNameShouldBeNoMoreThan50InLength", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// The mandatory check and the length check (EF5D01A1) are separate issues for the same
        /// field, so a caller may return either one depending on the failure.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-64ABE80E", "64ABE80E", "Plugins", "ValidationIssue", "ServicePasswordIsAMandatoryField")]
        public static ValidationIssue ServicePasswordIsAMandatoryField()
        {
            // The mandatory-field text takes no argument, so the field name in the message is
            // fixed by the resource and not supplied by the caller.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ServicePasswordIsAMandatoryField;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-64ABE80E",
                ResourceKey = "ServicePasswordIsAMandatoryField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ServicePasswordIsAMandatoryField", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// Length rule for the same field as 64ABE80E. The limit of 100 is carried only by the key
        /// and the resource text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EF5D01A1", "EF5D01A1", "Plugins", "ValidationIssue", "ServicePasswordShouldBeNoMoreThan100InLength")]
        public static ValidationIssue ServicePasswordShouldBeNoMoreThan100InLength()
        {
            // Plain lookup in the same form as the other argument-free factories in this class.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ServicePasswordShouldBeNoMoreThan100InLength;
            // Last factory in the class. A new entry added after it needs its own code and key,
            // with the same literals repeated in the attribute, in the typed property name and in
            // the initializer.
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-EF5D01A1",
                ResourceKey = "ServicePasswordShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ServicePasswordShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }
    }
}
