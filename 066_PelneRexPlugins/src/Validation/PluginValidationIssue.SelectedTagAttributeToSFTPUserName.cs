/*
 * Builds ready-made ValidationIssue objects for plugin settings checks. Each static factory pairs
 * a localized message with a fixed validation code, the resource key, and the resource file and
 * group names. When the resource class's Culture is not judged to be the invariant UI culture, it
 * also stores a second copy of the message read from the invariant-culture resources. The
 * factories share no state and can be called in any order, and each call creates a new object. All
 * but one take no arguments; the one that takes arg0 formats it into both messages with
 * string.Format.
 */
using PelneRex.Shared.Validation;
using Localization = PelneRex.Plugins.Validation.Globalization.ValidationIssue;
namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Message comes from the aliased resource class, read when the method runs.
        /// InvariantMessage is filled only when IsInvariantUICulture returns false for
        /// Localization.Culture; otherwise it stays null. ResourceManager.GetString with
        /// CultureInfo.InvariantCulture returns the neutral-resource text, or null if the key is
        /// absent. The key literal here must match ResourceKey, the attribute's last argument and
        /// the resource property name. Renaming only some of them makes the invariant lookup come
        /// back null.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1AB0C668", "1AB0C668", "Plugins", "ValidationIssue", "SelectedTagAttributeIsNotSupportedInDatabaseQueries")]
        public static ValidationIssue SelectedTagAttributeIsNotSupportedInDatabaseQueries() => new ValidationIssue { Message = Localization.SelectedTagAttributeIsNotSupportedInDatabaseQueries, ValidationCode = "Plugins-ValidationIssue-1AB0C668", ResourceKey = "SelectedTagAttributeIsNotSupportedInDatabaseQueries", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SelectedTagAttributeIsNotSupportedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This is the only factory here with a parameter, and the same arg0 is formatted into both
        /// Message and InvariantMessage. For example, arg0 = 3 and a resource text holding {0} give
        /// a message with 3 in that place. A null arg0 formats as an empty string. If GetString
        /// finds no invariant entry, string.Format gets a null format and throws
        /// ArgumentNullException, but only on the non-invariant branch.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9096E3C5", "9096E3C5", "Plugins", "ValidationIssue", "SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement")]
        public static ValidationIssue SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement(object arg0) => new ValidationIssue { Message = string.Format(Localization.SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement, arg0), ValidationCode = "Plugins-ValidationIssue-9096E3C5", ResourceKey = "SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? string.Format(Localization.ResourceManager.GetString("SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement", System.Globalization.CultureInfo.InvariantCulture),arg0) : null };
        /// <summary>
        /// ValidationCode is "Plugins-ValidationIssue-" followed by the attribute's second
        /// argument, here 707AC654. The attribute's first argument repeats the full code, so an
        /// edit to the suffix has to be made in three places.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-707AC654", "707AC654", "Plugins", "ValidationIssue", "SendingMessageAsJSONPayloadIsCurrentlyNotSupported")]
        public static ValidationIssue SendingMessageAsJSONPayloadIsCurrentlyNotSupported() => new ValidationIssue { Message = Localization.SendingMessageAsJSONPayloadIsCurrentlyNotSupported, ValidationCode = "Plugins-ValidationIssue-707AC654", ResourceKey = "SendingMessageAsJSONPayloadIsCurrentlyNotSupported", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SendingMessageAsJSONPayloadIsCurrentlyNotSupported", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// No JSON is parsed or inspected here; the factory only produces the issue, and the caller
        /// decides when the content fails to qualify.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2B107F29", "2B107F29", "Plugins", "ValidationIssue", "SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat")]
        public static ValidationIssue SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat() => new ValidationIssue { Message = Localization.SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat, ValidationCode = "Plugins-ValidationIssue-2B107F29", ResourceKey = "SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// Like its neighbours, this factory takes no arguments, so the missing key's name cannot
        /// be inserted into the text. The message is whatever the resource holds.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D7D6077D", "D7D6077D", "Plugins", "ValidationIssue", "SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload")]
        public static ValidationIssue SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload() => new ValidationIssue { Message = Localization.SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload, ValidationCode = "Plugins-ValidationIssue-D7D6077D", ResourceKey = "SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// Built the same way as the other argument-free factories. The attribute's fields and the
        /// object's properties repeat identical literals, so any consumer reading either gets the
        /// same code and key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F633F97E", "F633F97E", "Plugins", "ValidationIssue", "SendingTransactionalEmailIsNotSupported")]
        public static ValidationIssue SendingTransactionalEmailIsNotSupported() => new ValidationIssue { Message = Localization.SendingTransactionalEmailIsNotSupported, ValidationCode = "Plugins-ValidationIssue-F633F97E", ResourceKey = "SendingTransactionalEmailIsNotSupported", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SendingTransactionalEmailIsNotSupported", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// The bounds 1 and 1800 exist only in the key name and resource text; no value is checked
        /// here. Changing the allowed range means a new resource entry and key, updated in the
        /// attribute, ResourceKey, the property access and the GetString call.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-71F2B6E1", "71F2B6E1", "Plugins", "ValidationIssue", "SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds")]
        public static ValidationIssue SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds() => new ValidationIssue { Message = Localization.SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds, ValidationCode = "Plugins-ValidationIssue-71F2B6E1", ResourceKey = "SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// As with the timeout issue, the range 1 to 10 is not enforced by this method; it returns
        /// the same message whatever the threshold was.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9B1263B8", "9B1263B8", "Plugins", "ValidationIssue", "SendThresholdMustBeBetween1And10")]
        public static ValidationIssue SendThresholdMustBeBetween1And10() => new ValidationIssue { Message = Localization.SendThresholdMustBeBetween1And10, ValidationCode = "Plugins-ValidationIssue-9B1263B8", ResourceKey = "SendThresholdMustBeBetween1And10", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SendThresholdMustBeBetween1And10", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// The lower and upper limits of the serial send limit have separate issues and codes. A
        /// caller can therefore report which side failed. This one covers values below zero.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4EB74F40", "4EB74F40", "Plugins", "ValidationIssue", "SerialSendLimitMustBeANumberGreaterThanOrEqualToZero")]
        public static ValidationIssue SerialSendLimitMustBeANumberGreaterThanOrEqualToZero() => new ValidationIssue { Message = Localization.SerialSendLimitMustBeANumberGreaterThanOrEqualToZero, ValidationCode = "Plugins-ValidationIssue-4EB74F40", ResourceKey = "SerialSendLimitMustBeANumberGreaterThanOrEqualToZero", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SerialSendLimitMustBeANumberGreaterThanOrEqualToZero", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This is the upper-limit counterpart of the previous issue, with its own code. Both can
        /// be raised for different inputs, but nothing here prevents raising both.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BC1E3F80", "BC1E3F80", "Plugins", "ValidationIssue", "SerialSendLimitMustBeANumberLessThanOrEqualTo1000")]
        public static ValidationIssue SerialSendLimitMustBeANumberLessThanOrEqualTo1000() => new ValidationIssue { Message = Localization.SerialSendLimitMustBeANumberLessThanOrEqualTo1000, ValidationCode = "Plugins-ValidationIssue-BC1E3F80", ResourceKey = "SerialSendLimitMustBeANumberLessThanOrEqualTo1000", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SerialSendLimitMustBeANumberLessThanOrEqualTo1000", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This is one of several server URL length issues with different limits, each with its own
        /// code. Callers must pick the one whose limit matches the check they actually run.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5001FF98", "5001FF98", "Plugins", "ValidationIssue", "ServerUrlShouldBeNoMoreThan100Characters")]
        public static ValidationIssue ServerUrlShouldBeNoMoreThan100Characters() => new ValidationIssue { Message = Localization.ServerUrlShouldBeNoMoreThan100Characters, ValidationCode = "Plugins-ValidationIssue-5001FF98", ResourceKey = "ServerUrlShouldBeNoMoreThan100Characters", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("ServerUrlShouldBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// Both this and the later "NotBeMoreThan4096Characters" issue mention 4096, yet they
        /// differ in key and code. Consumers matching on ValidationCode treat them as unrelated
        /// issues.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F9F2E09F", "F9F2E09F", "Plugins", "ValidationIssue", "ServerURLShouldBeNoMoreThan4096InLength")]
        public static ValidationIssue ServerURLShouldBeNoMoreThan4096InLength() => new ValidationIssue { Message = Localization.ServerURLShouldBeNoMoreThan4096InLength, ValidationCode = "Plugins-ValidationIssue-F9F2E09F", ResourceKey = "ServerURLShouldBeNoMoreThan4096InLength", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("ServerURLShouldBeNoMoreThan4096InLength", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This one is for the 500 limit. Apart from the key and code, it is built exactly like the
        /// other server URL length factories.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B86AF88D", "B86AF88D", "Plugins", "ValidationIssue", "ServerURLShouldBeNoMoreThan500InLength")]
        public static ValidationIssue ServerURLShouldBeNoMoreThan500InLength() => new ValidationIssue { Message = Localization.ServerURLShouldBeNoMoreThan500InLength, ValidationCode = "Plugins-ValidationIssue-B86AF88D", ResourceKey = "ServerURLShouldBeNoMoreThan500InLength", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("ServerURLShouldBeNoMoreThan500InLength", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This has its own resource key and code despite sharing the 4096 figure with an earlier
        /// issue, so the resource file must contain both entries.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-330AB35A", "330AB35A", "Plugins", "ValidationIssue", "ServerUrlShouldNotBeMoreThan4096Characters")]
        public static ValidationIssue ServerUrlShouldNotBeMoreThan4096Characters() => new ValidationIssue { Message = Localization.ServerUrlShouldNotBeMoreThan4096Characters, ValidationCode = "Plugins-ValidationIssue-330AB35A", ResourceKey = "ServerUrlShouldNotBeMoreThan4096Characters", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("ServerUrlShouldNotBeMoreThan4096Characters", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// The limit of 50 appears only in the key name; the method takes no length, so the actual
        /// value never appears in the message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C2FFA439", "C2FFA439", "Plugins", "ValidationIssue", "ServiceNameShouldBeNoMoreThan50InLength")]
        public static ValidationIssue ServiceNameShouldBeNoMoreThan50InLength() => new ValidationIssue { Message = Localization.ServiceNameShouldBeNoMoreThan50InLength, ValidationCode = "Plugins-ValidationIssue-C2FFA439", ResourceKey = "ServiceNameShouldBeNoMoreThan50InLength", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("ServiceNameShouldBeNoMoreThan50InLength", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This reports a required field with no argument. The caller decides what counts as
        /// missing, whether null, empty or whitespace.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-64ABE80E", "64ABE80E", "Plugins", "ValidationIssue", "ServicePasswordIsAMandatoryField")]
        public static ValidationIssue ServicePasswordIsAMandatoryField() => new ValidationIssue { Message = Localization.ServicePasswordIsAMandatoryField, ValidationCode = "Plugins-ValidationIssue-64ABE80E", ResourceKey = "ServicePasswordIsAMandatoryField", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("ServicePasswordIsAMandatoryField", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This is a length issue for the service password. The password itself is never passed in,
        /// so it cannot end up in either message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EF5D01A1", "EF5D01A1", "Plugins", "ValidationIssue", "ServicePasswordShouldBeNoMoreThan100InLength")]
        public static ValidationIssue ServicePasswordShouldBeNoMoreThan100InLength() => new ValidationIssue { Message = Localization.ServicePasswordShouldBeNoMoreThan100InLength, ValidationCode = "Plugins-ValidationIssue-EF5D01A1", ResourceKey = "ServicePasswordShouldBeNoMoreThan100InLength", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("ServicePasswordShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// The key name is used as it stands in the attribute, ResourceKey, the property access and
        /// the GetString call. All four must stay identical.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B6D8D6D6", "B6D8D6D6", "Plugins", "ValidationIssue", "ServiceUrlShouldMoreThan1000Length")]
        public static ValidationIssue ServiceUrlShouldMoreThan1000Length() => new ValidationIssue { Message = Localization.ServiceUrlShouldMoreThan1000Length, ValidationCode = "Plugins-ValidationIssue-B6D8D6D6", ResourceKey = "ServiceUrlShouldMoreThan1000Length", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("ServiceUrlShouldMoreThan1000Length", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This is the mandatory-field issue for the service user name. Like the others, it returns
        /// a fresh object on every call, so callers may modify it without affecting later calls.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5A750830", "5A750830", "Plugins", "ValidationIssue", "ServiceUserNameIsMandatoryField")]
        public static ValidationIssue ServiceUserNameIsMandatoryField() => new ValidationIssue { Message = Localization.ServiceUserNameIsMandatoryField, ValidationCode = "Plugins-ValidationIssue-5A750830", ResourceKey = "ServiceUserNameIsMandatoryField", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("ServiceUserNameIsMandatoryField", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This is the length issue for the service user name. Note that "Username" here and
        /// "UserName" in the previous key differ in case, and resource lookups use the exact
        /// literal.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5E0FE6A6", "5E0FE6A6", "Plugins", "ValidationIssue", "ServiceUsernameShouldBeNoMoreThan100InLength")]
        public static ValidationIssue ServiceUsernameShouldBeNoMoreThan100InLength() => new ValidationIssue { Message = Localization.ServiceUsernameShouldBeNoMoreThan100InLength, ValidationCode = "Plugins-ValidationIssue-5E0FE6A6", ResourceKey = "ServiceUsernameShouldBeNoMoreThan100InLength", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("ServiceUsernameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// The code suffix B498247 has seven characters and is used as written, not padded. Any
        /// consumer comparing codes must match the literal string.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B498247", "B498247", "Plugins", "ValidationIssue", "SFTPHostIsAMandatoryField")]
        public static ValidationIssue SFTPHostIsAMandatoryField() => new ValidationIssue { Message = Localization.SFTPHostIsAMandatoryField, ValidationCode = "Plugins-ValidationIssue-B498247", ResourceKey = "SFTPHostIsAMandatoryField", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SFTPHostIsAMandatoryField", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// The suffix F0EA62 has six characters and likewise appears verbatim in both the attribute
        /// and ValidationCode.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F0EA62", "F0EA62", "Plugins", "ValidationIssue", "SFTPHostShouldBeNoMoreThan100InLength")]
        public static ValidationIssue SFTPHostShouldBeNoMoreThan100InLength() => new ValidationIssue { Message = Localization.SFTPHostShouldBeNoMoreThan100InLength, ValidationCode = "Plugins-ValidationIssue-F0EA62", ResourceKey = "SFTPHostShouldBeNoMoreThan100InLength", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SFTPHostShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This is the SFTP password mandatory issue, built like the service password one but with
        /// its own key and code, so the two can be told apart.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CE17512D", "CE17512D", "Plugins", "ValidationIssue", "SFTPPasswordIsMandatoryField")]
        public static ValidationIssue SFTPPasswordIsMandatoryField() => new ValidationIssue { Message = Localization.SFTPPasswordIsMandatoryField, ValidationCode = "Plugins-ValidationIssue-CE17512D", ResourceKey = "SFTPPasswordIsMandatoryField", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SFTPPasswordIsMandatoryField", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This is the SFTP password length issue. It takes no input, so the rejected value is
        /// never echoed into Message or InvariantMessage.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A32D8A59", "A32D8A59", "Plugins", "ValidationIssue", "SFTPPasswordShouldBeNoMoreThan100InLength")]
        public static ValidationIssue SFTPPasswordShouldBeNoMoreThan100InLength() => new ValidationIssue { Message = Localization.SFTPPasswordShouldBeNoMoreThan100InLength, ValidationCode = "Plugins-ValidationIssue-A32D8A59", ResourceKey = "SFTPPasswordShouldBeNoMoreThan100InLength", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SFTPPasswordShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture) : null };
        /// <summary>
        /// This is the last factory here. It follows the same pattern, with InvariantMessage left
        /// null whenever the culture check reports the invariant UI culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7CBA596E", "7CBA596E", "Plugins", "ValidationIssue", "SFTPUserNameIsMandatoryField")]
        public static ValidationIssue SFTPUserNameIsMandatoryField() => new ValidationIssue { Message = Localization.SFTPUserNameIsMandatoryField, ValidationCode = "Plugins-ValidationIssue-7CBA596E", ResourceKey = "SFTPUserNameIsMandatoryField", ResourceFileName = @"ValidationIssue", ResourceGroupName = @"Plugins", InvariantMessage = !global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Localization.Culture) ? Localization.ResourceManager.GetString("SFTPUserNameIsMandatoryField", System.Globalization.CultureInfo.InvariantCulture) : null };
    }
}
