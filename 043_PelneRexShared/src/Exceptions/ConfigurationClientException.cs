/*
 * Builds ConfigurationClientException instances through a catalogue of static factory methods,
 * each of which ties one localized message to a fixed error code and resource identity. Apart from
 * the two WithMessage overloads, each factory reads its resource text through the
 * ConfigurationClient resource accessor, formats it with the caller's arguments, and passes it
 * (with any inner exception) to a constructor. An object initializer then replaces the
 * constructor's default code, key, file and group. When the accessor's culture is not the
 * invariant one, the same key is read again in the invariant culture and formatted into
 * InvariantMessage. AddMetadata runs last, after every property is set, and its result is
 * returned.
 */
#nullable enable

using PelneRex;
using PelneRex.Shared.Exceptions.Globalization;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Exception type for this group: the three constructors match the usual exception constructor
    /// shapes, and each stamps the same generic resource identity, so even an instance built with
    /// plain new carries a complete code, key, file and group.
    /// </summary>
    public class ConfigurationClientException
        : PelneRexException
    {
        /// <summary>
        /// With no message, Message falls back to whatever the base exception supplies, while the
        /// resource fields still name the generic dynamic-message entry set below.
        /// </summary>
        public ConfigurationClientException() : base()
        {
            // These four values are the fallback identity, and the factories replace all of them
            // through an object initializer. The code is the group, the file name and a suffix
            // joined by hyphens: "Shared" + "-" + "ConfigurationClient" + "-" + "0000000" gives
            // "Shared-ConfigurationClient-0000000".
            this.ResourceFileName = "ConfigurationClient";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ConfigurationClient-0000000";
        }

        /// <summary>
        /// The caller's text becomes Message unchanged, with no resource lookup. ResourceKey
        /// "DynamicMessage" marks that the text came from the caller rather than from a keyed
        /// resource entry.
        /// </summary>
        public ConfigurationClientException(string message) : base(message)
        {
            // Same defaults as the parameterless constructor. The keyed factories call this
            // constructor and then override these values, because an object initializer runs only
            // after the constructor body has finished.
            this.ResourceFileName = "ConfigurationClient";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ConfigurationClient-0000000";
        }

        /// <summary>
        /// Keeps the caught exception as the inner exception, so its type and stack stay reachable
        /// from the wrapper. The keyed factories that take a System.Exception route through this
        /// overload.
        /// </summary>
        public ConfigurationClientException(string message, System.Exception inner) : base(message, inner)
        {
            // Defaults are repeated in each constructor rather than chained, so a change to the
            // fallback identity must be made in all three bodies to stay consistent.
            this.ResourceFileName = "ConfigurationClient";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ConfigurationClient-0000000";
        }


        /// <summary>
        /// In this attribute the fifth argument is the method name "WithMessage", while the
        /// instance's ResourceKey stays "DynamicMessage" from the constructor. The display metadata
        /// therefore names the factory, not the resource key, for this entry.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-0000000", "0000000", "Shared", "ConfigurationClient", "WithMessage", "ConfigurationClientException")]
        public static ConfigurationClientException WithMessage(string message)
        {
            // No InvariantMessage is assigned here, because there is no resource key to look up in
            // the invariant culture. The caller's string is used as is in every culture.
            return new ConfigurationClientException(message).AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Carries the same fallback code "Shared-ConfigurationClient-0000000" as the
        /// single-argument overload, since only constructor defaults apply and no initializer
        /// overrides them. The given exception becomes the inner exception.
        /// </summary>
        public static ConfigurationClientException WithMessage(string message, System.Exception exception)
        {
            return new ConfigurationClientException(message, exception).AddMetadata<ConfigurationClientException>();
        }


        /// <summary>
        /// Each attribute repeats as literals what the initializer below sets: the full code, its
        /// suffix ("D12A9A40"), the group, the file, the key and the type name. Because these are
        /// strings, the compiler does not check that they agree, so an edit to one must be copied
        /// to the other.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-D12A9A40", "D12A9A40", "Shared", "ConfigurationClient", "AnErrorOccurredWhileCreatingCreatingShare0ForFolder1", "ConfigurationClientException")]
        public static ConfigurationClientException AnErrorOccurredWhileCreatingCreatingShare0ForFolder1(System.Exception exception, object arg0, object arg1)
        {
            // The inner exception comes first in the parameter list and the two format values
            // follow. string.Format puts arg0 into placeholder {0} and arg1 into {1}; a null value
            // formats as an empty string in its slot.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.AnErrorOccurredWhileCreatingCreatingShare0ForFolder1, arg0, arg1), exception) { ExceptionCode = "Shared-ConfigurationClient-D12A9A40", ResourceKey = "AnErrorOccurredWhileCreatingCreatingShare0ForFolder1", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            // The invariant copy is built only when the accessor's culture fails the invariant
            // check. Otherwise Message already holds the invariant text, and InvariantMessage is
            // left as the base class has it.
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("AnErrorOccurredWhileCreatingCreatingShare0ForFolder1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            // AddMetadata is called after the initializer and the invariant branch, so anything it
            // reads from the instance sees the final code, key and messages rather than the
            // constructor defaults.
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless factory for code "Shared-ConfigurationClient-3989A85D". With no arguments
        /// and no inner exception, its message is just the resource text for the key.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-3989A85D", "3989A85D", "Shared", "ConfigurationClient", "CouldNotConnectToTheServiceControlManager", "ConfigurationClientException")]
        public static ConfigurationClientException CouldNotConnectToTheServiceControlManager()
        {
            // No string.Format is applied, so braces in the resource text are kept literally and
            // cannot raise a FormatException here.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.CouldNotConnectToTheServiceControlManager) { ExceptionCode = "Shared-ConfigurationClient-3989A85D", ResourceKey = "CouldNotConnectToTheServiceControlManager", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            // If the key were missing from the invariant resources, GetString would return null
            // and InvariantMessage would be null. Nothing here checks for that.
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotConnectToTheServiceControlManager", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }


        /// <summary>
        /// Takes two format values and no inner exception. With arg0 = "SvcA" and arg1 = 5, the
        /// slots {0} and {1} in the resource text become "SvcA" and "5".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E5633880", "E5633880", "Shared", "ConfigurationClient", "CouldNotDeleteService0ErrorCode1", "ConfigurationClientException")]
        public static ConfigurationClientException CouldNotDeleteService0ErrorCode1(object arg0, object arg1)
        {
            // The localized text must have no placeholder above {1}, or string.Format throws a
            // FormatException while the exception is being built and the intended exception is
            // never returned.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.CouldNotDeleteService0ErrorCode1, arg0, arg1)) { ExceptionCode = "Shared-ConfigurationClient-E5633880", ResourceKey = "CouldNotDeleteService0ErrorCode1", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            // The invariant text is formatted with the same two values, so both messages describe
            // the same case and differ only in language.
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotDeleteService0ErrorCode1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Shared-ConfigurationClient-4349B46D". The message
        /// is fixed resource text with nothing formatted into it.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-4349B46D", "4349B46D", "Shared", "ConfigurationClient", "CouldNotDetermineRealtimeConfigVersionFromProvidedFile", "ConfigurationClientException")]
        public static ConfigurationClientException CouldNotDetermineRealtimeConfigVersionFromProvidedFile(System.Exception exception)
        {
            // The caught exception is passed as the inner exception, and its own message is not
            // merged into this one.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.CouldNotDetermineRealtimeConfigVersionFromProvidedFile, exception) { ExceptionCode = "Shared-ConfigurationClient-4349B46D", ResourceKey = "CouldNotDetermineRealtimeConfigVersionFromProvidedFile", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotDetermineRealtimeConfigVersionFromProvidedFile", System.Globalization.CultureInfo.InvariantCulture);
            // The returned value is AddMetadata's result, so callers get whatever that helper
            // hands back, typed as ConfigurationClientException.
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Two-value factory with no inner exception. The resource key, the accessor property and
        /// the GetString literal all spell "CouldNotFindTheDomainAccount01", and all three must
        /// change together if it is renamed.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-8DDD698A", "8DDD698A", "Shared", "ConfigurationClient", "CouldNotFindTheDomainAccount01", "ConfigurationClientException")]
        public static ConfigurationClientException CouldNotFindTheDomainAccount01(object arg0, object arg1)
        {
            // Because no format provider is passed, values such as numbers or dates are formatted
            // with the current thread culture.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.CouldNotFindTheDomainAccount01, arg0, arg1)) { ExceptionCode = "Shared-ConfigurationClient-8DDD698A", ResourceKey = "CouldNotFindTheDomainAccount01", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            // The invariant copy also uses string.Format with no provider, so only the template
            // comes from the invariant culture. The values are still formatted with the current
            // thread culture.
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotFindTheDomainAccount01", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// One format value, placed into {0} of the resource text. Code is
        /// "Shared-ConfigurationClient-6C63C2A", with the suffix "6C63C2A" repeated as the
        /// attribute's second argument.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6C63C2A", "6C63C2A", "Shared", "ConfigurationClient", "CouldNotOpenThe0ServiceToStartIt", "ConfigurationClientException")]
        public static ConfigurationClientException CouldNotOpenThe0ServiceToStartIt(object arg0)
        {
            // A null arg0 yields an empty slot rather than an error, since string.Format treats
            // null arguments as empty strings.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.CouldNotOpenThe0ServiceToStartIt, arg0)) { ExceptionCode = "Shared-ConfigurationClient-6C63C2A", ResourceKey = "CouldNotOpenThe0ServiceToStartIt", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotOpenThe0ServiceToStartIt", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parallel to the factory above, but with its own key and code
        /// "Shared-ConfigurationClient-A37CE1A8". Each factory keeps a separate resource entry even
        /// when the wording is close.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A37CE1A8", "A37CE1A8", "Shared", "ConfigurationClient", "CouldNotOpenThe0ServiceToStopIt", "ConfigurationClientException")]
        public static ConfigurationClientException CouldNotOpenThe0ServiceToStopIt(object arg0)
        {
            // Single-value format with no inner exception. The template is read through the
            // accessor in its current culture.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.CouldNotOpenThe0ServiceToStopIt, arg0)) { ExceptionCode = "Shared-ConfigurationClient-A37CE1A8", ResourceKey = "CouldNotOpenThe0ServiceToStopIt", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            // The GetString literal is not checked by the compiler, unlike the accessor property
            // above. A typo here would not fail the build, but with a missing key the null
            // template would make string.Format throw.
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotOpenThe0ServiceToStopIt", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Two values into {0} and {1}. For example, arg0 = "UserX" and arg1 = 1314 fill those
        /// slots as "UserX" and "1314".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-43FE8E96", "43FE8E96", "Shared", "ConfigurationClient", "DuplicateTokenFailed01", "ConfigurationClientException")]
        public static ConfigurationClientException DuplicateTokenFailed01(object arg0, object arg1)
        {
            // Values are boxed as object, so value types such as int are accepted directly and
            // formatted through their ToString.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.DuplicateTokenFailed01, arg0, arg1)) { ExceptionCode = "Shared-ConfigurationClient-43FE8E96", ResourceKey = "DuplicateTokenFailed01", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("DuplicateTokenFailed01", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// One-value variant for code suffix "F0B42F56". A related factory below uses a separate
        /// key and code, with an extra second value.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F0B42F56", "F0B42F56", "Shared", "ConfigurationClient", "ErrorExtractingSecurityDescriptorOfTheSharedPath0", "ConfigurationClientException")]
        public static ConfigurationClientException ErrorExtractingSecurityDescriptorOfTheSharedPath0(object arg0)
        {
            // arg0 fills {0}. Any further placeholder in the localized text would raise a
            // FormatException, since only one value is supplied.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.ErrorExtractingSecurityDescriptorOfTheSharedPath0, arg0)) { ExceptionCode = "Shared-ConfigurationClient-F0B42F56", ResourceKey = "ErrorExtractingSecurityDescriptorOfTheSharedPath0", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPath0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Two-value sibling of the factory above, under code
        /// "Shared-ConfigurationClient-37FF7BC0". Choosing between them decides which resource
        /// entry and which code the caller reports.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-37FF7BC0", "37FF7BC0", "Shared", "ConfigurationClient", "ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1", "ConfigurationClientException")]
        public static ConfigurationClientException ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1(object arg0, object arg1)
        {
            // arg0 goes into {0} and arg1 into {1}, in both the localized and the invariant
            // message.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1, arg0, arg1)) { ExceptionCode = "Shared-ConfigurationClient-37FF7BC0", ResourceKey = "ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-CC0C32A2". Fixed message with the caught exception kept
        /// as the inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-CC0C32A2", "CC0C32A2", "Shared", "ConfigurationClient", "ErrorLoadingFile", "ConfigurationClientException")]
        public static ConfigurationClientException ErrorLoadingFile(System.Exception exception)
        {
            // Message does not include the inner exception's message, so detail about the failure
            // has to be read from InnerException.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.ErrorLoadingFile, exception) { ExceptionCode = "Shared-ConfigurationClient-CC0C32A2", ResourceKey = "ErrorLoadingFile", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            // Plain GetString with no formatting: a missing invariant entry gives a null
            // InvariantMessage instead of an exception.
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ErrorLoadingFile", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Two format values, no inner exception. Code suffix "E68CD9C" is repeated between the
        /// attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E68CD9C", "E68CD9C", "Shared", "ConfigurationClient", "ErrorUpgradingPushToConsolidatedOfferForClientWithFormat", "ConfigurationClientException")]
        public static ConfigurationClientException ErrorUpgradingPushToConsolidatedOfferForClientWithFormat(object arg0, object arg1)
        {
            // Both values are applied to the localized template. If that template uses only {0},
            // the extra value is ignored without error.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.ErrorUpgradingPushToConsolidatedOfferForClientWithFormat, arg0, arg1)) { ExceptionCode = "Shared-ConfigurationClient-E68CD9C", ResourceKey = "ErrorUpgradingPushToConsolidatedOfferForClientWithFormat", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ErrorUpgradingPushToConsolidatedOfferForClientWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }


        /// <summary>
        /// Single value and no inner exception. Code "Shared-ConfigurationClient-855CC632".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-855CC632", "855CC632", "Shared", "ConfigurationClient", "FailedCallToChangeServiceConfig2ErrorCode", "ConfigurationClientException")]
        public static ConfigurationClientException FailedCallToChangeServiceConfig2ErrorCode(object arg0)
        {
            // The value fills {0}. With arg0 = 1060 the slot reads "1060", formatted with the
            // current thread culture.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedCallToChangeServiceConfig2ErrorCode, arg0)) { ExceptionCode = "Shared-ConfigurationClient-855CC632", ResourceKey = "FailedCallToChangeServiceConfig2ErrorCode", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedCallToChangeServiceConfig2ErrorCode", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-B409891D". The message is fixed, and the cause is kept
        /// only as the inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B409891D", "B409891D", "Shared", "ConfigurationClient", "FailedToAddANewClient", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToAddANewClient(System.Exception exception)
        {
            // The initializer overrides the constructor's "DynamicMessage" key and "0000000" code,
            // because initializers run after the constructor body.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToAddANewClient, exception) { ExceptionCode = "Shared-ConfigurationClient-B409891D", ResourceKey = "FailedToAddANewClient", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToAddANewClient", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "6319E145". Same shape as the factory above, but with its own key and
        /// resource entry.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6319E145", "6319E145", "Shared", "ConfigurationClient", "FailedToAddANewUser", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToAddANewUser(System.Exception exception)
        {
            // Built through the (message, inner) constructor, so the caught exception stays
            // reachable through InnerException.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToAddANewUser, exception) { ExceptionCode = "Shared-ConfigurationClient-6319E145", ResourceKey = "FailedToAddANewUser", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToAddANewUser", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-E67CD65A". Plain message with an inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E67CD65A", "E67CD65A", "Shared", "ConfigurationClient", "FailedToAddNewListItemInRealtimeProfiles", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToAddNewListItemInRealtimeProfiles(System.Exception exception)
        {
            // The resource is read through the accessor property, so a missing property is a
            // compile error, while a missing invariant entry shows up only at run time.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToAddNewListItemInRealtimeProfiles, exception) { ExceptionCode = "Shared-ConfigurationClient-E67CD65A", ResourceKey = "FailedToAddNewListItemInRealtimeProfiles", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToAddNewListItemInRealtimeProfiles", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }
        

        /// <summary>
        /// Code suffix "5438CCAF". Fixed message plus the caught exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-5438CCAF", "5438CCAF", "Shared", "ConfigurationClient", "FailedToApplySortingToTheSourceObjectProvided", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToApplySortingToTheSourceObjectProvided(System.Exception exception)
        {
            // The key string "FailedToApplySortingToTheSourceObjectProvided" appears here and
            // again in the GetString call and the attribute; all three must match.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToApplySortingToTheSourceObjectProvided, exception) { ExceptionCode = "Shared-ConfigurationClient-5438CCAF", ResourceKey = "FailedToApplySortingToTheSourceObjectProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToApplySortingToTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Inner exception first, then one value for {0}. Code
        /// "Shared-ConfigurationClient-163AD9FB".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-163AD9FB", "163AD9FB", "Shared", "ConfigurationClient", "FailedToApplyTheReadWriteDeletePermissionsToThe0Folder", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToApplyTheReadWriteDeletePermissionsToThe0Folder(System.Exception exception, object arg0)
        {
            // arg0 fills {0}. A path such as "C:\Data" is inserted as is; backslashes in an
            // argument are not escapes for string.Format.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedToApplyTheReadWriteDeletePermissionsToThe0Folder, arg0), exception) { ExceptionCode = "Shared-ConfigurationClient-163AD9FB", ResourceKey = "FailedToApplyTheReadWriteDeletePermissionsToThe0Folder", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            // Same value, invariant template. Both messages carry the same inserted text.
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToApplyTheReadWriteDeletePermissionsToThe0Folder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "AD59A674". Fixed text with an inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AD59A674", "AD59A674", "Shared", "ConfigurationClient", "FailedToCallUpTheDialogToAddClientsToTheSelectedUser", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToCallUpTheDialogToAddClientsToTheSelectedUser(System.Exception exception)
        {
            // The message is the resource text alone and does not change with input, so callers
            // tell these cases apart by ExceptionCode.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToCallUpTheDialogToAddClientsToTheSelectedUser, exception) { ExceptionCode = "Shared-ConfigurationClient-AD59A674", ResourceKey = "FailedToCallUpTheDialogToAddClientsToTheSelectedUser", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCallUpTheDialogToAddClientsToTheSelectedUser", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-8FB1A7D4". A separate key from the similarly named
        /// factory above, so the two stay distinguishable by code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-8FB1A7D4", "8FB1A7D4", "Shared", "ConfigurationClient", "FailedToCallUpTheDialogToAddUsersToTheSelectedClient", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToCallUpTheDialogToAddUsersToTheSelectedClient(System.Exception exception)
        {
            // Same (message, inner) construction. Only the key and the code differ from the
            // neighbouring factory.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToCallUpTheDialogToAddUsersToTheSelectedClient, exception) { ExceptionCode = "Shared-ConfigurationClient-8FB1A7D4", ResourceKey = "FailedToCallUpTheDialogToAddUsersToTheSelectedClient", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCallUpTheDialogToAddUsersToTheSelectedClient", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "A7EE9CA5". Fixed text, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A7EE9CA5", "A7EE9CA5", "Shared", "ConfigurationClient", "FailedToCallUpTheGroupChooseForTheClientUserProvided", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToCallUpTheGroupChooseForTheClientUserProvided(System.Exception exception)
        {
            // No string.Format, so a brace in the localized text is shown literally instead of
            // causing a FormatException.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToCallUpTheGroupChooseForTheClientUserProvided, exception) { ExceptionCode = "Shared-ConfigurationClient-A7EE9CA5", ResourceKey = "FailedToCallUpTheGroupChooseForTheClientUserProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCallUpTheGroupChooseForTheClientUserProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-6EDDBACE". The resource key keeps the capital S exactly
        /// as written.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6EDDBACE", "6EDDBACE", "Shared", "ConfigurationClient", "FailedToChangeTheClientSIcon", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToChangeTheClientSIcon(System.Exception exception)
        {
            // The key literal "FailedToChangeTheClientSIcon" is case-sensitive in ResourceManager
            // lookups only as far as the manager's IgnoreCase setting allows, so it should be kept
            // identical to the resource entry.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToChangeTheClientSIcon, exception) { ExceptionCode = "Shared-ConfigurationClient-6EDDBACE", ResourceKey = "FailedToChangeTheClientSIcon", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToChangeTheClientSIcon", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "3DE24265". Fixed message with the caught exception as inner.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-3DE24265", "3DE24265", "Shared", "ConfigurationClient", "FailedToCheckThisConfigurationPageForChanges", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToCheckThisConfigurationPageForChanges(System.Exception exception)
        {
            // Built through the two-argument constructor, whose defaults are then replaced by the
            // initializer values.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToCheckThisConfigurationPageForChanges, exception) { ExceptionCode = "Shared-ConfigurationClient-3DE24265", ResourceKey = "FailedToCheckThisConfigurationPageForChanges", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCheckThisConfigurationPageForChanges", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-25AD7F6A". Fixed text, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-25AD7F6A", "25AD7F6A", "Shared", "ConfigurationClient", "FailedToCreateANewExternalContentProvider", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToCreateANewExternalContentProvider(System.Exception exception)
        {
            // The invariant branch below runs only when the accessor's culture is not invariant;
            // this localized text is what Message holds in either case.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToCreateANewExternalContentProvider, exception) { ExceptionCode = "Shared-ConfigurationClient-25AD7F6A", ResourceKey = "FailedToCreateANewExternalContentProvider", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCreateANewExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "26E68534". A separate key from the external-provider factory above.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-26E68534", "26E68534", "Shared", "ConfigurationClient", "FailedToCreateANewProvider", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToCreateANewProvider(System.Exception exception)
        {
            // The inner exception is passed straight through to the base constructor.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToCreateANewProvider, exception) { ExceptionCode = "Shared-ConfigurationClient-26E68534", ResourceKey = "FailedToCreateANewProvider", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCreateANewProvider", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-ACB3CA71". Fixed message plus inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-ACB3CA71", "ACB3CA71", "Shared", "ConfigurationClient", "FailedToCreateARealtimeProfile", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToCreateARealtimeProfile(System.Exception exception)
        {
            // The key, file and group set here identify the resource entry that was used, so a
            // consumer can look it up again in another culture.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToCreateARealtimeProfile, exception) { ExceptionCode = "Shared-ConfigurationClient-ACB3CA71", ResourceKey = "FailedToCreateARealtimeProfile", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCreateARealtimeProfile", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// The only three-value factory without an inner exception. arg0, arg1 and arg2 fill {0},
        /// {1} and {2}.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-BBBB9B14", "BBBB9B14", "Shared", "ConfigurationClient", "FailedToCreateShare0ForFolder1ReturnCode2", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToCreateShare0ForFolder1ReturnCode2(object arg0, object arg1, object arg2)
        {
            // Example: arg0 = "Share", arg1 = "D:\Out", arg2 = 2 fill the three slots as "Share",
            // "D:\Out" and "2". Any placeholder above {2} in the template throws a
            // FormatException.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedToCreateShare0ForFolder1ReturnCode2, arg0, arg1, arg2)) { ExceptionCode = "Shared-ConfigurationClient-BBBB9B14", ResourceKey = "FailedToCreateShare0ForFolder1ReturnCode2", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            // The invariant template receives the same three values in the same order.
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCreateShare0ForFolder1ReturnCode2", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "40EA95C7". Fixed text with an inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-40EA95C7", "40EA95C7", "Shared", "ConfigurationClient", "FailedToDeleteTheSelectedProviders", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToDeleteTheSelectedProviders(System.Exception exception)
        {
            // Message never includes the inner exception's text; both parts stay separate on the
            // instance.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToDeleteTheSelectedProviders, exception) { ExceptionCode = "Shared-ConfigurationClient-40EA95C7", ResourceKey = "FailedToDeleteTheSelectedProviders", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToDeleteTheSelectedProviders", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }
        
        /// <summary>
        /// Code "Shared-ConfigurationClient-2DA1B529". Fixed message, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-2DA1B529", "2DA1B529", "Shared", "ConfigurationClient", "FailedToDeleteTheSelectedRealtimeConfigurations", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToDeleteTheSelectedRealtimeConfigurations(System.Exception exception)
        {
            // The object initializer sets all four identity fields together, so none of the
            // constructor defaults survive on this instance.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToDeleteTheSelectedRealtimeConfigurations, exception) { ExceptionCode = "Shared-ConfigurationClient-2DA1B529", ResourceKey = "FailedToDeleteTheSelectedRealtimeConfigurations", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToDeleteTheSelectedRealtimeConfigurations", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }
        

        /// <summary>
        /// Code suffix "CF1CC14D". Fixed message plus the caught exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-CF1CC14D", "CF1CC14D", "Shared", "ConfigurationClient", "FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided(System.Exception exception)
        {
            // Plain resource text, so the message does not change with input.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided, exception) { ExceptionCode = "Shared-ConfigurationClient-CF1CC14D", ResourceKey = "FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless, with no inner exception. Code "Shared-ConfigurationClient-4061197E".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-4061197E", "4061197E", "Shared", "ConfigurationClient", "FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient()
        {
            // Uses the message-only constructor, so no inner exception is passed to the base.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient) { ExceptionCode = "Shared-ConfigurationClient-4061197E", ResourceKey = "FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "4A829AE0". Fixed text and inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-4A829AE0", "4A829AE0", "Shared", "ConfigurationClient", "FailedToGenerateRealtimeProfileExportContent", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToGenerateRealtimeProfileExportContent(System.Exception exception)
        {
            // The resource text is read at the moment the factory runs, so later changes to the
            // accessor's culture do not alter this Message.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToGenerateRealtimeProfileExportContent, exception) { ExceptionCode = "Shared-ConfigurationClient-4A829AE0", ResourceKey = "FailedToGenerateRealtimeProfileExportContent", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGenerateRealtimeProfileExportContent", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-2A0A6C15". Fixed message, inner exception kept; the
        /// two-value variant follows.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-2A0A6C15", "2A0A6C15", "Shared", "ConfigurationClient", "FailedToGetAConnectionToTheLocalNodeManagerAgentService", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToGetAConnectionToTheLocalNodeManagerAgentService(System.Exception exception)
        {
            // No formatting; the localized text is used as is.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToGetAConnectionToTheLocalNodeManagerAgentService, exception) { ExceptionCode = "Shared-ConfigurationClient-2A0A6C15", ResourceKey = "FailedToGetAConnectionToTheLocalNodeManagerAgentService", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetAConnectionToTheLocalNodeManagerAgentService", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Inner exception plus two values. Code suffix "6149E038". arg0 fills {0} and arg1 fills
        /// {1}.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6149E038", "6149E038", "Shared", "ConfigurationClient", "FailedToGetAConnectionToTheNodeManagerAgentServiceOn01", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToGetAConnectionToTheNodeManagerAgentServiceOn01(System.Exception exception, object arg0, object arg1)
        {
            // Example: arg0 = "NodeA", arg1 = 8080 become "NodeA" and "8080" in their slots, with
            // the number formatted under the current thread culture.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedToGetAConnectionToTheNodeManagerAgentServiceOn01, arg0, arg1), exception) { ExceptionCode = "Shared-ConfigurationClient-6149E038", ResourceKey = "FailedToGetAConnectionToTheNodeManagerAgentServiceOn01", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetAConnectionToTheNodeManagerAgentServiceOn01", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-BDBBAB73". Fixed message with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-BDBBAB73", "BDBBAB73", "Shared", "ConfigurationClient", "FailedToGetTheClientConfigurationParametersAsXML", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToGetTheClientConfigurationParametersAsXML(System.Exception exception)
        {
            // A separate key from the non-client variant below, so the two report different codes.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToGetTheClientConfigurationParametersAsXML, exception) { ExceptionCode = "Shared-ConfigurationClient-BDBBAB73", ResourceKey = "FailedToGetTheClientConfigurationParametersAsXML", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetTheClientConfigurationParametersAsXML", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "CA93FCB6". Fixed text, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-CA93FCB6", "CA93FCB6", "Shared", "ConfigurationClient", "FailedToGetTheConfigurationParametersAsXML", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToGetTheConfigurationParametersAsXML(System.Exception exception)
        {
            // Same construction as the client variant above, with its own key and code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToGetTheConfigurationParametersAsXML, exception) { ExceptionCode = "Shared-ConfigurationClient-CA93FCB6", ResourceKey = "FailedToGetTheConfigurationParametersAsXML", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetTheConfigurationParametersAsXML", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Inner exception and one value. Code "Shared-ConfigurationClient-B410FFAB".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B410FFAB", "B410FFAB", "Shared", "ConfigurationClient", "FailedToGetTheField0FromTheListOfFieldsProvided", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToGetTheField0FromTheListOfFieldsProvided(System.Exception exception, object arg0)
        {
            // arg0 fills {0}. A null field name leaves that slot empty instead of throwing.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedToGetTheField0FromTheListOfFieldsProvided, arg0), exception) { ExceptionCode = "Shared-ConfigurationClient-B410FFAB", ResourceKey = "FailedToGetTheField0FromTheListOfFieldsProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetTheField0FromTheListOfFieldsProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "AB87FFF6". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AB87FFF6", "AB87FFF6", "Shared", "ConfigurationClient", "FailedToGetTheListOfStringValuesAsLines", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToGetTheListOfStringValuesAsLines(System.Exception exception)
        {
            // The message is fixed resource text, so the inner exception holds the specific cause.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToGetTheListOfStringValuesAsLines, exception) { ExceptionCode = "Shared-ConfigurationClient-AB87FFF6", ResourceKey = "FailedToGetTheListOfStringValuesAsLines", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetTheListOfStringValuesAsLines", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-DA5BAA0E". Fixed message plus inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-DA5BAA0E", "DA5BAA0E", "Shared", "ConfigurationClient", "FailedToImportThePlugins", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToImportThePlugins(System.Exception exception)
        {
            // The (message, inner) constructor is used; its defaults are replaced by the
            // initializer that follows.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToImportThePlugins, exception) { ExceptionCode = "Shared-ConfigurationClient-DA5BAA0E", ResourceKey = "FailedToImportThePlugins", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToImportThePlugins", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "C72D7649". Fixed text, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C72D7649", "C72D7649", "Shared", "ConfigurationClient", "FailedToInitializeTheQueueProvidersPageAfterItHasLoaded", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToInitializeTheQueueProvidersPageAfterItHasLoaded(System.Exception exception)
        {
            // Message is read through the accessor in its current culture when the factory runs.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToInitializeTheQueueProvidersPageAfterItHasLoaded, exception) { ExceptionCode = "Shared-ConfigurationClient-C72D7649", ResourceKey = "FailedToInitializeTheQueueProvidersPageAfterItHasLoaded", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToInitializeTheQueueProvidersPageAfterItHasLoaded", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Two values and no inner exception. Code "Shared-ConfigurationClient-FAF07FB5".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-FAF07FB5", "FAF07FB5", "Shared", "ConfigurationClient", "FailedToInstallThe0ServiceErrorCode1", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToInstallThe0ServiceErrorCode1(object arg0, object arg1)
        {
            // Example: arg0 = "Svc", arg1 = 1073 give "Svc" in {0} and "1073" in {1}.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedToInstallThe0ServiceErrorCode1, arg0, arg1)) { ExceptionCode = "Shared-ConfigurationClient-FAF07FB5", ResourceKey = "FailedToInstallThe0ServiceErrorCode1", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToInstallThe0ServiceErrorCode1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "C720F5F2". Fixed message with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C720F5F2", "C720F5F2", "Shared", "ConfigurationClient", "FailedToLoadAnAttachAndImageToTheImageContentFile", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToLoadAnAttachAndImageToTheImageContentFile(System.Exception exception)
        {
            // No formatting step, so only a missing resource property would matter here, and that
            // is caught at compile time.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToLoadAnAttachAndImageToTheImageContentFile, exception) { ExceptionCode = "Shared-ConfigurationClient-C720F5F2", ResourceKey = "FailedToLoadAnAttachAndImageToTheImageContentFile", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadAnAttachAndImageToTheImageContentFile", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Inner exception first, then two values. Code "Shared-ConfigurationClient-ACA6B0E5".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-ACA6B0E5", "ACA6B0E5", "Shared", "ConfigurationClient", "FailedToLoadThe0PluginFrom1", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToLoadThe0PluginFrom1(System.Exception exception, object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}. Swapping them at a call site swaps their places
            // in both messages.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedToLoadThe0PluginFrom1, arg0, arg1), exception) { ExceptionCode = "Shared-ConfigurationClient-ACA6B0E5", ResourceKey = "FailedToLoadThe0PluginFrom1", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadThe0PluginFrom1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "C6E1F775". Fixed text with inner exception; the non-client variant below
        /// has its own key.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C6E1F775", "C6E1F775", "Shared", "ConfigurationClient", "FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToLoadTheClientConfigurationParametersFromTheXMLProvided(System.Exception exception)
        {
            // The localized text alone becomes Message, and the caught exception becomes
            // InnerException.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToLoadTheClientConfigurationParametersFromTheXMLProvided, exception) { ExceptionCode = "Shared-ConfigurationClient-C6E1F775", ResourceKey = "FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-E68B1B15". Fixed message, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E68B1B15", "E68B1B15", "Shared", "ConfigurationClient", "FailedToLoadTheCollection", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToLoadTheCollection(System.Exception exception)
        {
            // Same (message, inner) pattern; only the key and the code identify this case.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToLoadTheCollection, exception) { ExceptionCode = "Shared-ConfigurationClient-E68B1B15", ResourceKey = "FailedToLoadTheCollection", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Inner exception plus two values. Code suffix "36D9571C". A related factory below reports
        /// the same kind of load failure without an inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-36D9571C", "36D9571C", "Shared", "ConfigurationClient", "FailedToLoadTheConfigurationJobPlugin0From1", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToLoadTheConfigurationJobPlugin0From1(System.Exception exception, object arg0, object arg1)
        {
            // arg0 goes into {0} and arg1 into {1}. The inner exception is passed alongside, not
            // formatted into the text.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedToLoadTheConfigurationJobPlugin0From1, arg0, arg1), exception) { ExceptionCode = "Shared-ConfigurationClient-36D9571C", ResourceKey = "FailedToLoadTheConfigurationJobPlugin0From1", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheConfigurationJobPlugin0From1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-19C7175E". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-19C7175E", "19C7175E", "Shared", "ConfigurationClient", "FailedToLoadTheConfigurationParametersFromTheXMLProvided", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToLoadTheConfigurationParametersFromTheXMLProvided(System.Exception exception)
        {
            // Separate key from the client variant above, so each reports its own code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToLoadTheConfigurationParametersFromTheXMLProvided, exception) { ExceptionCode = "Shared-ConfigurationClient-19C7175E", ResourceKey = "FailedToLoadTheConfigurationParametersFromTheXMLProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheConfigurationParametersFromTheXMLProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "7CEFD821". Fixed message, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-7CEFD821", "7CEFD821", "Shared", "ConfigurationClient", "FailedToLoadTheJobQueue", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToLoadTheJobQueue(System.Exception exception)
        {
            // The resource accessor supplies the text in its current culture; no values are
            // inserted.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToLoadTheJobQueue, exception) { ExceptionCode = "Shared-ConfigurationClient-7CEFD821", ResourceKey = "FailedToLoadTheJobQueue", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-13F78C28". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-13F78C28", "13F78C28", "Shared", "ConfigurationClient", "FailedToLoadTheQueueProviderAdminPlugins", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToLoadTheQueueProviderAdminPlugins(System.Exception exception)
        {
            // Built through the two-argument constructor, so the original failure stays on
            // InnerException.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToLoadTheQueueProviderAdminPlugins, exception) { ExceptionCode = "Shared-ConfigurationClient-13F78C28", ResourceKey = "FailedToLoadTheQueueProviderAdminPlugins", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheQueueProviderAdminPlugins", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "64E52CFD". Fixed message plus inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-64E52CFD", "64E52CFD", "Shared", "ConfigurationClient", "FailedToLoadTheSpecifiedFileAsAnImage", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToLoadTheSpecifiedFileAsAnImage(System.Exception exception)
        {
            // The message does not name the file; only the inner exception can carry such detail.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToLoadTheSpecifiedFileAsAnImage, exception) { ExceptionCode = "Shared-ConfigurationClient-64E52CFD", ResourceKey = "FailedToLoadTheSpecifiedFileAsAnImage", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheSpecifiedFileAsAnImage", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-F064B68D". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F064B68D", "F064B68D", "Shared", "ConfigurationClient", "FailedToManageTheAdditionalDataWarehouseConnections", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToManageTheAdditionalDataWarehouseConnections(System.Exception exception)
        {
            // The initializer fixes the key to match the accessor property used for the message,
            // so both lookups read the same entry.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToManageTheAdditionalDataWarehouseConnections, exception) { ExceptionCode = "Shared-ConfigurationClient-F064B68D", ResourceKey = "FailedToManageTheAdditionalDataWarehouseConnections", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToManageTheAdditionalDataWarehouseConnections", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Inner exception plus three values, the widest signature here. Code suffix "F7F3A790".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F7F3A790", "F7F3A790", "Shared", "ConfigurationClient", "FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2(System.Exception exception, object arg0, object arg1, object arg2)
        {
            // arg0, arg1 and arg2 fill {0}, {1} and {2}. For example "Db", "Server=x" and
            // "SqlClient" land in those slots in that order, with the text exactly as passed in.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2, arg0, arg1, arg2), exception) { ExceptionCode = "Shared-ConfigurationClient-F7F3A790", ResourceKey = "FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            // The invariant copy receives the same three values, so it holds the same inserted
            // text.
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-7F504818". Fixed message with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-7F504818", "7F504818", "Shared", "ConfigurationClient", "FailedToOverwriteTheServiceBaseAddress", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToOverwriteTheServiceBaseAddress(System.Exception exception)
        {
            // Plain text, so nothing from the input reaches the message.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToOverwriteTheServiceBaseAddress, exception) { ExceptionCode = "Shared-ConfigurationClient-7F504818", ResourceKey = "FailedToOverwriteTheServiceBaseAddress", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToOverwriteTheServiceBaseAddress", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// One value and no inner exception. Code suffix "D0581360".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-D0581360", "D0581360", "Shared", "ConfigurationClient", "FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle(object arg0)
        {
            // arg0 fills {0}. If the template had a {1}, string.Format would throw a
            // FormatException, because only one value is given.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle, arg0)) { ExceptionCode = "Shared-ConfigurationClient-D0581360", ResourceKey = "FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless, with no inner exception. Code "Shared-ConfigurationClient-E570D8A5".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E570D8A5", "E570D8A5", "Shared", "ConfigurationClient", "FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle()
        {
            // Message-only constructor; InnerException is not set by this factory.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle) { ExceptionCode = "Shared-ConfigurationClient-E570D8A5", ResourceKey = "FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "19E53688". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-19E53688", "19E53688", "Shared", "ConfigurationClient", "FailedToReadInputFile", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToReadInputFile(System.Exception exception)
        {
            // The caught exception is kept as inner, so file-system detail from it is not lost.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToReadInputFile, exception) { ExceptionCode = "Shared-ConfigurationClient-19E53688", ResourceKey = "FailedToReadInputFile", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToReadInputFile", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-E1C6772D". Fixed message, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E1C6772D", "E1C6772D", "Shared", "ConfigurationClient", "FailedToRefreshTheListOfPlugins", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToRefreshTheListOfPlugins(System.Exception exception)
        {
            // Key, file and group are set together so that the code and the resource entry stay
            // paired.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToRefreshTheListOfPlugins, exception) { ExceptionCode = "Shared-ConfigurationClient-E1C6772D", ResourceKey = "FailedToRefreshTheListOfPlugins", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRefreshTheListOfPlugins", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }


        /// <summary>
        /// Code suffix "F17ED777". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F17ED777", "F17ED777", "Shared", "ConfigurationClient", "FailedToRefreshThePage", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToRefreshThePage(System.Exception exception)
        {
            // No values are formatted; the message is the same on every call in a given culture.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToRefreshThePage, exception) { ExceptionCode = "Shared-ConfigurationClient-F17ED777", ResourceKey = "FailedToRefreshThePage", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRefreshThePage", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-B14B6120". Counterpart of the add-list-item factory,
        /// with its own key.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B14B6120", "B14B6120", "Shared", "ConfigurationClient", "FailedToRemoveSelectedListItemInRealtimeProfiles", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToRemoveSelectedListItemInRealtimeProfiles(System.Exception exception)
        {
            // The (message, inner) constructor carries the caught exception.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToRemoveSelectedListItemInRealtimeProfiles, exception) { ExceptionCode = "Shared-ConfigurationClient-B14B6120", ResourceKey = "FailedToRemoveSelectedListItemInRealtimeProfiles", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRemoveSelectedListItemInRealtimeProfiles", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }
        
        /// <summary>
        /// Code suffix "59C0352B". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-59C0352B", "59C0352B", "Shared", "ConfigurationClient", "FailedToRemoveTheSelectedClient", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToRemoveTheSelectedClient(System.Exception exception)
        {
            // The identity fields override the defaults, so the resulting code is
            // "Shared-ConfigurationClient-59C0352B" and not the "0000000" fallback.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToRemoveTheSelectedClient, exception) { ExceptionCode = "Shared-ConfigurationClient-59C0352B", ResourceKey = "FailedToRemoveTheSelectedClient", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRemoveTheSelectedClient", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-987E298B". Fixed message plus inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-987E298B", "987E298B", "Shared", "ConfigurationClient", "FailedToRemoveTheSelectedClientsFromTheSelectedUser", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToRemoveTheSelectedClientsFromTheSelectedUser(System.Exception exception)
        {
            // Distinct key from the users-from-client factory below, even though the wording
            // mirrors it.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToRemoveTheSelectedClientsFromTheSelectedUser, exception) { ExceptionCode = "Shared-ConfigurationClient-987E298B", ResourceKey = "FailedToRemoveTheSelectedClientsFromTheSelectedUser", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRemoveTheSelectedClientsFromTheSelectedUser", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "6F71F933". Fixed text, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6F71F933", "6F71F933", "Shared", "ConfigurationClient", "FailedToRemoveTheSelectedUser", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToRemoveTheSelectedUser(System.Exception exception)
        {
            // Resource text is read in the accessor's current culture; nothing is inserted.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToRemoveTheSelectedUser, exception) { ExceptionCode = "Shared-ConfigurationClient-6F71F933", ResourceKey = "FailedToRemoveTheSelectedUser", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRemoveTheSelectedUser", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-53603C8B". Fixed message with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-53603C8B", "53603C8B", "Shared", "ConfigurationClient", "FailedToRemoveTheSelectedUsersFromTheSelectedClient", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToRemoveTheSelectedUsersFromTheSelectedClient(System.Exception exception)
        {
            // Same pattern as the mirrored factory above, with its own key and code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToRemoveTheSelectedUsersFromTheSelectedClient, exception) { ExceptionCode = "Shared-ConfigurationClient-53603C8B", ResourceKey = "FailedToRemoveTheSelectedUsersFromTheSelectedClient", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRemoveTheSelectedUsersFromTheSelectedClient", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "C36D80A9". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C36D80A9", "C36D80A9", "Shared", "ConfigurationClient", "FailedToReplaceParametersInTheRootXMLElement", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToReplaceParametersInTheRootXMLElement(System.Exception exception)
        {
            // The message is fixed; the cause of the failure is found only through InnerException.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToReplaceParametersInTheRootXMLElement, exception) { ExceptionCode = "Shared-ConfigurationClient-C36D80A9", ResourceKey = "FailedToReplaceParametersInTheRootXMLElement", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToReplaceParametersInTheRootXMLElement", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-7EBD3410". Fixed message, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-7EBD3410", "7EBD3410", "Shared", "ConfigurationClient", "FailedToResumeTheDeploymentOperation", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToResumeTheDeploymentOperation(System.Exception exception)
        {
            // Separate key from the start-deployment factory further down, so each reports its own
            // code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToResumeTheDeploymentOperation, exception) { ExceptionCode = "Shared-ConfigurationClient-7EBD3410", ResourceKey = "FailedToResumeTheDeploymentOperation", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToResumeTheDeploymentOperation", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "EDD58FF1". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-EDD58FF1", "EDD58FF1", "Shared", "ConfigurationClient", "FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer(System.Exception exception)
        {
            // No formatting; only the accessor's culture selects which text is used.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer, exception) { ExceptionCode = "Shared-ConfigurationClient-EDD58FF1", ResourceKey = "FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-239A8DCD". Fixed message plus inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-239A8DCD", "239A8DCD", "Shared", "ConfigurationClient", "FailedToRetrieveTheMemoryStreamFromTheImageProvided", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToRetrieveTheMemoryStreamFromTheImageProvided(System.Exception exception)
        {
            // The caught exception is passed through unchanged as the inner exception.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToRetrieveTheMemoryStreamFromTheImageProvided, exception) { ExceptionCode = "Shared-ConfigurationClient-239A8DCD", ResourceKey = "FailedToRetrieveTheMemoryStreamFromTheImageProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRetrieveTheMemoryStreamFromTheImageProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }
        
        /// <summary>
        /// Code suffix "AD21035C". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AD21035C", "AD21035C", "Shared", "ConfigurationClient", "FailedToSaveChanges", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToSaveChanges(System.Exception exception)
        {
            // Built through the (message, inner) constructor; the initializer then replaces the
            // default identity.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToSaveChanges, exception) { ExceptionCode = "Shared-ConfigurationClient-AD21035C", ResourceKey = "FailedToSaveChanges", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSaveChanges", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-57DEA1DE". A parameterless factory further down reports
        /// a related save failure without an inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-57DEA1DE", "57DEA1DE", "Shared", "ConfigurationClient", "FailedToSaveTheCollection", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToSaveTheCollection(System.Exception exception)
        {
            // Keeps the caught exception, unlike the parameterless save-collection factory.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToSaveTheCollection, exception) { ExceptionCode = "Shared-ConfigurationClient-57DEA1DE", ResourceKey = "FailedToSaveTheCollection", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSaveTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "627183BC". Fixed message with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-627183BC", "627183BC", "Shared", "ConfigurationClient", "FailedToSaveTheListOfAuxiliaryDatabasesToTheServer", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToSaveTheListOfAuxiliaryDatabasesToTheServer(System.Exception exception)
        {
            // Plain text; the server-side cause is carried only by the inner exception.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToSaveTheListOfAuxiliaryDatabasesToTheServer, exception) { ExceptionCode = "Shared-ConfigurationClient-627183BC", ResourceKey = "FailedToSaveTheListOfAuxiliaryDatabasesToTheServer", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSaveTheListOfAuxiliaryDatabasesToTheServer", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-1A591789". Fixed text, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-1A591789", "1A591789", "Shared", "ConfigurationClient", "FailedToSelectTheFirstItemWithinTheSourceObjectProvided", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToSelectTheFirstItemWithinTheSourceObjectProvided(System.Exception exception)
        {
            // A separate key from the select-item factory below, so the first-item case reports
            // its own code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToSelectTheFirstItemWithinTheSourceObjectProvided, exception) { ExceptionCode = "Shared-ConfigurationClient-1A591789", ResourceKey = "FailedToSelectTheFirstItemWithinTheSourceObjectProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSelectTheFirstItemWithinTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "887661FB". Fixed message plus inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-887661FB", "887661FB", "Shared", "ConfigurationClient", "FailedToSelectTheItemWithinTheSourceObjectProvided", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToSelectTheItemWithinTheSourceObjectProvided(System.Exception exception)
        {
            // Same construction as the factory above, differing only in key and code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToSelectTheItemWithinTheSourceObjectProvided, exception) { ExceptionCode = "Shared-ConfigurationClient-887661FB", ResourceKey = "FailedToSelectTheItemWithinTheSourceObjectProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSelectTheItemWithinTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Inner exception plus one value. Code "Shared-ConfigurationClient-47EC59F0".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-47EC59F0", "47EC59F0", "Shared", "ConfigurationClient", "FailedToSetTheDescriptionForThe0Service", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToSetTheDescriptionForThe0Service(System.Exception exception, object arg0)
        {
            // arg0 fills {0}. Passing a service name such as "SvcB" gives "SvcB" in that slot in
            // both messages.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.FailedToSetTheDescriptionForThe0Service, arg0), exception) { ExceptionCode = "Shared-ConfigurationClient-47EC59F0", ResourceKey = "FailedToSetTheDescriptionForThe0Service", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSetTheDescriptionForThe0Service", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "51FBA587". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-51FBA587", "51FBA587", "Shared", "ConfigurationClient", "FailedToShowTheSetPasswordDialog", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToShowTheSetPasswordDialog(System.Exception exception)
        {
            // The message is fixed text with no values inserted.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToShowTheSetPasswordDialog, exception) { ExceptionCode = "Shared-ConfigurationClient-51FBA587", ResourceKey = "FailedToShowTheSetPasswordDialog", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToShowTheSetPasswordDialog", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-6E8F5EA9". Fixed message, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6E8F5EA9", "6E8F5EA9", "Shared", "ConfigurationClient", "FailedToStartExecutingTheJobQueue", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToStartExecutingTheJobQueue(System.Exception exception)
        {
            // The (message, inner) constructor carries the failure; the initializer sets the code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToStartExecutingTheJobQueue, exception) { ExceptionCode = "Shared-ConfigurationClient-6E8F5EA9", ResourceKey = "FailedToStartExecutingTheJobQueue", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToStartExecutingTheJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "A0A068BD". The start counterpart of the resume-deployment factory above.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A0A068BD", "A0A068BD", "Shared", "ConfigurationClient", "FailedToStartTheDeploymentOperation", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToStartTheDeploymentOperation(System.Exception exception)
        {
            // Separate key and code from the resume variant, so callers can tell the two apart.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToStartTheDeploymentOperation, exception) { ExceptionCode = "Shared-ConfigurationClient-A0A068BD", ResourceKey = "FailedToStartTheDeploymentOperation", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToStartTheDeploymentOperation", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-8D7A962A". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-8D7A962A", "8D7A962A", "Shared", "ConfigurationClient", "FailedToStartTheProcess", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToStartTheProcess(System.Exception exception)
        {
            // The message does not name the process; any such detail can only come from the inner
            // exception.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToStartTheProcess, exception) { ExceptionCode = "Shared-ConfigurationClient-8D7A962A", ResourceKey = "FailedToStartTheProcess", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToStartTheProcess", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "34BC6886". Fixed message plus inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-34BC6886", "34BC6886", "Shared", "ConfigurationClient", "FailedToTestTheAuxiliaryDatabaseConnection", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToTestTheAuxiliaryDatabaseConnection(System.Exception exception)
        {
            // Plain resource text, read in the accessor's current culture.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToTestTheAuxiliaryDatabaseConnection, exception) { ExceptionCode = "Shared-ConfigurationClient-34BC6886", ResourceKey = "FailedToTestTheAuxiliaryDatabaseConnection", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToTestTheAuxiliaryDatabaseConnection", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-DA961909". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-DA961909", "DA961909", "Shared", "ConfigurationClient", "FailedToTestTheClientDataWarehouseConnection", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToTestTheClientDataWarehouseConnection(System.Exception exception)
        {
            // Distinct from the auxiliary and operational connection-test factories by key and
            // code only.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToTestTheClientDataWarehouseConnection, exception) { ExceptionCode = "Shared-ConfigurationClient-DA961909", ResourceKey = "FailedToTestTheClientDataWarehouseConnection", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToTestTheClientDataWarehouseConnection", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "6A9DB8E1". Fixed message, inner exception kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6A9DB8E1", "6A9DB8E1", "Shared", "ConfigurationClient", "FailedToTestTheClientOperationalDatabasesConnections", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToTestTheClientOperationalDatabasesConnections(System.Exception exception)
        {
            // The caught exception becomes InnerException; Message is the resource text alone.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToTestTheClientOperationalDatabasesConnections, exception) { ExceptionCode = "Shared-ConfigurationClient-6A9DB8E1", ResourceKey = "FailedToTestTheClientOperationalDatabasesConnections", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToTestTheClientOperationalDatabasesConnections", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-FEAE0ACB". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-FEAE0ACB", "FEAE0ACB", "Shared", "ConfigurationClient", "FailedToUpdateTheDesignerForTheConnectorProvided", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToUpdateTheDesignerForTheConnectorProvided(System.Exception exception)
        {
            // Built with the two-argument constructor; identity fields come from the initializer.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToUpdateTheDesignerForTheConnectorProvided, exception) { ExceptionCode = "Shared-ConfigurationClient-FEAE0ACB", ResourceKey = "FailedToUpdateTheDesignerForTheConnectorProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToUpdateTheDesignerForTheConnectorProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }
        

        /// <summary>
        /// Code suffix "5846D0BF". Fixed message plus inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-5846D0BF", "5846D0BF", "Shared", "ConfigurationClient", "FailedToUpdateTheEditArea", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToUpdateTheEditArea(System.Exception exception)
        {
            // No formatting, so braces in the resource text are shown as written.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToUpdateTheEditArea, exception) { ExceptionCode = "Shared-ConfigurationClient-5846D0BF", ResourceKey = "FailedToUpdateTheEditArea", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToUpdateTheEditArea", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-47D8C51C". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-47D8C51C", "47D8C51C", "Shared", "ConfigurationClient", "FailedToUpdateTheWaitoverlayControlWithTheFailureMessage", "ConfigurationClientException")]
        public static ConfigurationClientException FailedToUpdateTheWaitoverlayControlWithTheFailureMessage(System.Exception exception)
        {
            // The key literal is repeated three times in this factory, plus once in the attribute,
            // and all copies must match.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.FailedToUpdateTheWaitoverlayControlWithTheFailureMessage, exception) { ExceptionCode = "Shared-ConfigurationClient-47D8C51C", ResourceKey = "FailedToUpdateTheWaitoverlayControlWithTheFailureMessage", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToUpdateTheWaitoverlayControlWithTheFailureMessage", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code suffix "6DB28776". Fixed message with the parser's exception as inner.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6DB28776", "6DB28776", "Shared", "ConfigurationClient", "ImportFileIsNotAValidJSONDocument", "ConfigurationClientException")]
        public static ConfigurationClientException ImportFileIsNotAValidJSONDocument(System.Exception exception)
        {
            // The inner exception holds any parse detail; the message itself is fixed.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.ImportFileIsNotAValidJSONDocument, exception) { ExceptionCode = "Shared-ConfigurationClient-6DB28776", ResourceKey = "ImportFileIsNotAValidJSONDocument", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ImportFileIsNotAValidJSONDocument", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Code "Shared-ConfigurationClient-2A177002". Fixed text with inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-2A177002", "2A177002", "Shared", "ConfigurationClient", "ImportFileNotFound", "ConfigurationClientException")]
        public static ConfigurationClientException ImportFileNotFound(System.Exception exception)
        {
            // Separate key from the invalid-JSON factory above, so a missing file and a bad
            // document report different codes.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.ImportFileNotFound, exception) { ExceptionCode = "Shared-ConfigurationClient-2A177002", ResourceKey = "ImportFileNotFound", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ImportFileNotFound", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless, with no inner exception. Code suffix "BC26EAC2".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-BC26EAC2", "BC26EAC2", "Shared", "ConfigurationClient", "InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand", "ConfigurationClientException")]
        public static ConfigurationClientException InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand()
        {
            // Message-only constructor; nothing about the actual argument is included in the text.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand) { ExceptionCode = "Shared-ConfigurationClient-BC26EAC2", ResourceKey = "InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Two values and no inner exception. Code "Shared-ConfigurationClient-1B510DE4".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-1B510DE4", "1B510DE4", "Shared", "ConfigurationClient", "LogonUserFailed01", "ConfigurationClientException")]
        public static ConfigurationClientException LogonUserFailed01(object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}. With arg1 = 1326 the second slot reads "1326".
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.LogonUserFailed01, arg0, arg1)) { ExceptionCode = "Shared-ConfigurationClient-1B510DE4", ResourceKey = "LogonUserFailed01", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("LogonUserFailed01", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }


        /// <summary>
        /// Parameterless. Code suffix "453F3977".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-453F3977", "453F3977", "Shared", "ConfigurationClient", "NoDesignerCouldBeFoundForTheChosenProviderTypeCreated", "ConfigurationClientException")]
        public static ConfigurationClientException NoDesignerCouldBeFoundForTheChosenProviderTypeCreated()
        {
            // Plain text and no inner exception; the code alone identifies this case.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.NoDesignerCouldBeFoundForTheChosenProviderTypeCreated) { ExceptionCode = "Shared-ConfigurationClient-453F3977", ResourceKey = "NoDesignerCouldBeFoundForTheChosenProviderTypeCreated", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("NoDesignerCouldBeFoundForTheChosenProviderTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless, with no inner exception. Code "Shared-ConfigurationClient-63593B37",
        /// under the longest key in this group.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-63593B37", "63593B37", "Shared", "ConfigurationClient", "NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", "ConfigurationClientException")]
        public static ConfigurationClientException NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne()
        {
            // The long key must match the resource entry character for character, both here and in
            // the GetString call below.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne) { ExceptionCode = "Shared-ConfigurationClient-63593B37", ResourceKey = "NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }


        /// <summary>
        /// Parameterless. Code suffix "BE5D8A9E". The online counterpart follows with its own key.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-BE5D8A9E", "BE5D8A9E", "Shared", "ConfigurationClient", "OnlyAClusterNodeOrServerRoleCanGoOffline", "ConfigurationClientException")]
        public static ConfigurationClientException OnlyAClusterNodeOrServerRoleCanGoOffline()
        {
            // Message-only constructor, so InnerException is not set by this factory.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.OnlyAClusterNodeOrServerRoleCanGoOffline) { ExceptionCode = "Shared-ConfigurationClient-BE5D8A9E", ResourceKey = "OnlyAClusterNodeOrServerRoleCanGoOffline", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("OnlyAClusterNodeOrServerRoleCanGoOffline", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-D2F533A4".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-D2F533A4", "D2F533A4", "Shared", "ConfigurationClient", "OnlyAClusterNodeOrServerRoleCanGoOnline", "ConfigurationClientException")]
        public static ConfigurationClientException OnlyAClusterNodeOrServerRoleCanGoOnline()
        {
            // Same shape as the offline factory above, differing only in key and code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.OnlyAClusterNodeOrServerRoleCanGoOnline) { ExceptionCode = "Shared-ConfigurationClient-D2F533A4", ResourceKey = "OnlyAClusterNodeOrServerRoleCanGoOnline", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("OnlyAClusterNodeOrServerRoleCanGoOnline", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "8407CE3F".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-8407CE3F", "8407CE3F", "Shared", "ConfigurationClient", "PleaseChooseAProviderToTestConnectivity", "ConfigurationClientException")]
        public static ConfigurationClientException PleaseChooseAProviderToTestConnectivity()
        {
            // Fixed text with no values; the message is constant for a given culture.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.PleaseChooseAProviderToTestConnectivity) { ExceptionCode = "Shared-ConfigurationClient-8407CE3F", ResourceKey = "PleaseChooseAProviderToTestConnectivity", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("PleaseChooseAProviderToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// One value and no inner exception. Code "Shared-ConfigurationClient-45A60866".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-45A60866", "45A60866", "Shared", "ConfigurationClient", "RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0", "ConfigurationClientException")]
        public static ConfigurationClientException RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0(object arg0)
        {
            // arg0 fills {0}. With arg0 = "4.2" the slot reads "4.2"; the comparison that led here
            // is not made in this method.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0, arg0)) { ExceptionCode = "Shared-ConfigurationClient-45A60866", ResourceKey = "RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "400F64D5".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-400F64D5", "400F64D5", "Shared", "ConfigurationClient", "SearchCompletedButNoResultsWereReturned", "ConfigurationClientException")]
        public static ConfigurationClientException SearchCompletedButNoResultsWereReturned()
        {
            // Message-only construction; nothing is formatted.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.SearchCompletedButNoResultsWereReturned) { ExceptionCode = "Shared-ConfigurationClient-400F64D5", ResourceKey = "SearchCompletedButNoResultsWereReturned", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("SearchCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// One value and no inner exception. Code "Shared-ConfigurationClient-5EC8BBAC".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-5EC8BBAC", "5EC8BBAC", "Shared", "ConfigurationClient", "Service0CannotBeUninstalledAsItIsNotInstalled", "ConfigurationClientException")]
        public static ConfigurationClientException Service0CannotBeUninstalledAsItIsNotInstalled(object arg0)
        {
            // arg0 fills {0}. A null service name gives an empty slot.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.Service0CannotBeUninstalledAsItIsNotInstalled, arg0)) { ExceptionCode = "Shared-ConfigurationClient-5EC8BBAC", ResourceKey = "Service0CannotBeUninstalledAsItIsNotInstalled", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("Service0CannotBeUninstalledAsItIsNotInstalled", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// One value and no inner exception. Code suffix "65A9BD52".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-65A9BD52", "65A9BD52", "Shared", "ConfigurationClient", "The0NodeCouldNotBeFoundInTheDeploymentXML", "ConfigurationClientException")]
        public static ConfigurationClientException The0NodeCouldNotBeFoundInTheDeploymentXML(object arg0)
        {
            // arg0 fills {0}, for example "Root" in that slot. The invariant copy uses the same
            // value.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.The0NodeCouldNotBeFoundInTheDeploymentXML, arg0)) { ExceptionCode = "Shared-ConfigurationClient-65A9BD52", ResourceKey = "The0NodeCouldNotBeFoundInTheDeploymentXML", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("The0NodeCouldNotBeFoundInTheDeploymentXML", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-A70B6F46". The API-config variant
        /// follows with its own key.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A70B6F46", "A70B6F46", "Shared", "ConfigurationClient", "TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", "ConfigurationClientException")]
        public static ConfigurationClientException TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig()
        {
            // Message-only constructor; the key literal must match the accessor property name.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig) { ExceptionCode = "Shared-ConfigurationClient-A70B6F46", ResourceKey = "TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "C0E0367", repeated between the attribute and the
        /// initializer.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C0E0367", "C0E0367", "Shared", "ConfigurationClient", "TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", "ConfigurationClientException")]
        public static ConfigurationClientException TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            // Same shape as the agent variant above, with a separate key and code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig) { ExceptionCode = "Shared-ConfigurationClient-C0E0367", ResourceKey = "TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }
       
        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-58EBFF06".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-58EBFF06", "58EBFF06", "Shared", "ConfigurationClient", "TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor", "ConfigurationClientException")]
        public static ConfigurationClientException TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor()
        {
            // Fixed text; the actual argument type is not included in the message.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor) { ExceptionCode = "Shared-ConfigurationClient-58EBFF06", ResourceKey = "TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// One value and no inner exception. Code suffix "7C58AE9E".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-7C58AE9E", "7C58AE9E", "Shared", "ConfigurationClient", "TheAssemblyForThePluginCouldNotBeLoaded0", "ConfigurationClientException")]
        public static ConfigurationClientException TheAssemblyForThePluginCouldNotBeLoaded0(object arg0)
        {
            // arg0 fills {0}. Because there is no inner exception, any load failure detail has to
            // come through this value.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.TheAssemblyForThePluginCouldNotBeLoaded0, arg0)) { ExceptionCode = "Shared-ConfigurationClient-7C58AE9E", ResourceKey = "TheAssemblyForThePluginCouldNotBeLoaded0", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheAssemblyForThePluginCouldNotBeLoaded0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-EE98D6E9". The key keeps the "HasnT"
        /// spelling exactly.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-EE98D6E9", "EE98D6E9", "Shared", "ConfigurationClient", "TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved", "ConfigurationClientException")]
        public static ConfigurationClientException TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved()
        {
            // The spelling of the key must match the resource entry, or the invariant lookup finds
            // nothing and InvariantMessage ends up null.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved) { ExceptionCode = "Shared-ConfigurationClient-EE98D6E9", ResourceKey = "TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "68957EA6".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-68957EA6", "68957EA6", "Shared", "ConfigurationClient", "TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned", "ConfigurationClientException")]
        public static ConfigurationClientException TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned()
        {
            // Message-only constructor, so no inner exception is set.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned) { ExceptionCode = "Shared-ConfigurationClient-68957EA6", ResourceKey = "TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-AD05F2F9". The API variant follows.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AD05F2F9", "AD05F2F9", "Shared", "ConfigurationClient", "TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", "ConfigurationClientException")]
        public static ConfigurationClientException TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig()
        {
            // Fixed text; the agent and API cases differ only by key and code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig) { ExceptionCode = "Shared-ConfigurationClient-AD05F2F9", ResourceKey = "TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "A340EFC4".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A340EFC4", "A340EFC4", "Shared", "ConfigurationClient", "TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", "ConfigurationClientException")]
        public static ConfigurationClientException TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            // Same construction as the agent variant above.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig) { ExceptionCode = "Shared-ConfigurationClient-A340EFC4", ResourceKey = "TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Two values and no inner exception, unlike the load-plugin factory with the inner
        /// exception above. Code "Shared-ConfigurationClient-B7D5587".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B7D5587", "B7D5587", "Shared", "ConfigurationClient", "TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", "ConfigurationClientException")]
        public static ConfigurationClientException TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided(object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}, for example a plugin name and a path.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided, arg0, arg1)) { ExceptionCode = "Shared-ConfigurationClient-B7D5587", ResourceKey = "TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "34A755CF".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-34A755CF", "34A755CF", "Shared", "ConfigurationClient", "TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable", "ConfigurationClientException")]
        public static ConfigurationClientException TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable()
        {
            // Message-only constructor with fixed text.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable) { ExceptionCode = "Shared-ConfigurationClient-34A755CF", ResourceKey = "TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-3229B3D7". Takes no inner exception, so
        /// parse detail is not kept.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-3229B3D7", "3229B3D7", "Shared", "ConfigurationClient", "TheDeploymentXMLCouldNotBeParsed", "ConfigurationClientException")]
        public static ConfigurationClientException TheDeploymentXMLCouldNotBeParsed()
        {
            // Fixed text. A separate key from the empty-XML factory below.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheDeploymentXMLCouldNotBeParsed) { ExceptionCode = "Shared-ConfigurationClient-3229B3D7", ResourceKey = "TheDeploymentXMLCouldNotBeParsed", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheDeploymentXMLCouldNotBeParsed", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }
        
        /// <summary>
        /// Parameterless. Code suffix "3DCBDE0E".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-3DCBDE0E", "3DCBDE0E", "Shared", "ConfigurationClient", "TheDeploymentXMLIsEmptyOrNotSet", "ConfigurationClientException")]
        public static ConfigurationClientException TheDeploymentXMLIsEmptyOrNotSet()
        {
            // Distinct code from the parse failure above, so an empty input and a malformed one
            // are reported differently.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheDeploymentXMLIsEmptyOrNotSet) { ExceptionCode = "Shared-ConfigurationClient-3DCBDE0E", ResourceKey = "TheDeploymentXMLIsEmptyOrNotSet", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheDeploymentXMLIsEmptyOrNotSet", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// One value and no inner exception. Code "Shared-ConfigurationClient-B2D8A9BD".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B2D8A9BD", "B2D8A9BD", "Shared", "ConfigurationClient", "TheDirectorySpecifiedDoesNotExist0", "ConfigurationClientException")]
        public static ConfigurationClientException TheDirectorySpecifiedDoesNotExist0(object arg0)
        {
            // arg0 fills {0}. A path is inserted as passed in.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.TheDirectorySpecifiedDoesNotExist0, arg0)) { ExceptionCode = "Shared-ConfigurationClient-B2D8A9BD", ResourceKey = "TheDirectorySpecifiedDoesNotExist0", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheDirectorySpecifiedDoesNotExist0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }
        

        /// <summary>
        /// Parameterless. Code suffix "64BC5CF8".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-64BC5CF8", "64BC5CF8", "Shared", "ConfigurationClient", "ThePluginRequestedDoesNotExistInTheAssemblyProvided", "ConfigurationClientException")]
        public static ConfigurationClientException ThePluginRequestedDoesNotExistInTheAssemblyProvided()
        {
            // Fixed text; the missing plugin is not named in the message.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.ThePluginRequestedDoesNotExistInTheAssemblyProvided) { ExceptionCode = "Shared-ConfigurationClient-64BC5CF8", ResourceKey = "ThePluginRequestedDoesNotExistInTheAssemblyProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThePluginRequestedDoesNotExistInTheAssemblyProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-26D6B279".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-26D6B279", "26D6B279", "Shared", "ConfigurationClient", "ThePluginRequestedDoesNotMatchTheTypeProvided", "ConfigurationClientException")]
        public static ConfigurationClientException ThePluginRequestedDoesNotMatchTheTypeProvided()
        {
            // Separate key from the does-not-exist factory above.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.ThePluginRequestedDoesNotMatchTheTypeProvided) { ExceptionCode = "Shared-ConfigurationClient-26D6B279", ResourceKey = "ThePluginRequestedDoesNotMatchTheTypeProvided", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThePluginRequestedDoesNotMatchTheTypeProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "A8F36FAB".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A8F36FAB", "A8F36FAB", "Shared", "ConfigurationClient", "TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile", "ConfigurationClientException")]
        public static ConfigurationClientException TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile()
        {
            // Message-only constructor with a fixed resource text.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile) { ExceptionCode = "Shared-ConfigurationClient-A8F36FAB", ResourceKey = "TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-A7C27B17".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A7C27B17", "A7C27B17", "Shared", "ConfigurationClient", "TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig", "ConfigurationClientException")]
        public static ConfigurationClientException TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig()
        {
            // Same shape as the provided-file variant above, with its own key and code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig) { ExceptionCode = "Shared-ConfigurationClient-A7C27B17", ResourceKey = "TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "CB9810C8".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-CB9810C8", "CB9810C8", "Shared", "ConfigurationClient", "ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", "ConfigurationClientException")]
        public static ConfigurationClientException ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig()
        {
            // Fixed text; the long key must match in the attribute, the initializer and GetString.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig) { ExceptionCode = "Shared-ConfigurationClient-CB9810C8", ResourceKey = "ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-EF2ED432".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-EF2ED432", "EF2ED432", "Shared", "ConfigurationClient", "ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig", "ConfigurationClientException")]
        public static ConfigurationClientException ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig()
        {
            // Same construction as the factory above, differing in key and code.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig) { ExceptionCode = "Shared-ConfigurationClient-EF2ED432", ResourceKey = "ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "75E912AF". Two sibling factories follow for other kinds of
        /// empty refresh result.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-75E912AF", "75E912AF", "Shared", "ConfigurationClient", "TheRefreshCompletedButNoConfigurationParametersWereReturned", "ConfigurationClientException")]
        public static ConfigurationClientException TheRefreshCompletedButNoConfigurationParametersWereReturned()
        {
            // Fixed text; each empty-result case has its own key.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheRefreshCompletedButNoConfigurationParametersWereReturned) { ExceptionCode = "Shared-ConfigurationClient-75E912AF", ResourceKey = "TheRefreshCompletedButNoConfigurationParametersWereReturned", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheRefreshCompletedButNoConfigurationParametersWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-D2ABA", whose suffix "D2ABA" is repeated
        /// in the attribute.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-D2ABA", "D2ABA", "Shared", "ConfigurationClient", "TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned", "ConfigurationClientException")]
        public static ConfigurationClientException TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned()
        {
            // Message-only constructor; no inner exception.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned) { ExceptionCode = "Shared-ConfigurationClient-D2ABA", ResourceKey = "TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "AAEA1E2B".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AAEA1E2B", "AAEA1E2B", "Shared", "ConfigurationClient", "TheRefreshCompletedButNoPluginsWereReturned", "ConfigurationClientException")]
        public static ConfigurationClientException TheRefreshCompletedButNoPluginsWereReturned()
        {
            // Fixed text, distinct by key from the two refresh factories above.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheRefreshCompletedButNoPluginsWereReturned) { ExceptionCode = "Shared-ConfigurationClient-AAEA1E2B", ResourceKey = "TheRefreshCompletedButNoPluginsWereReturned", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheRefreshCompletedButNoPluginsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-F9947D3C".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F9947D3C", "F9947D3C", "Shared", "ConfigurationClient", "TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", "ConfigurationClientException")]
        public static ConfigurationClientException TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            // Message-only constructor with a fixed resource text.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig) { ExceptionCode = "Shared-ConfigurationClient-F9947D3C", ResourceKey = "TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "49FB6652".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-49FB6652", "49FB6652", "Shared", "ConfigurationClient", "TheSelectedProviderTypeCouldNotBeCreated", "ConfigurationClientException")]
        public static ConfigurationClientException TheSelectedProviderTypeCouldNotBeCreated()
        {
            // Fixed text; no detail about the selected type is inserted.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheSelectedProviderTypeCouldNotBeCreated) { ExceptionCode = "Shared-ConfigurationClient-49FB6652", ResourceKey = "TheSelectedProviderTypeCouldNotBeCreated", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheSelectedProviderTypeCouldNotBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// One value and no inner exception. Code "Shared-ConfigurationClient-C9ECDFB1".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C9ECDFB1", "C9ECDFB1", "Shared", "ConfigurationClient", "TheService0IsNotInstalledToGetTheUsername", "ConfigurationClientException")]
        public static ConfigurationClientException TheService0IsNotInstalledToGetTheUsername(object arg0)
        {
            // arg0 fills {0}, for example a service name, in both messages.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.TheService0IsNotInstalledToGetTheUsername, arg0)) { ExceptionCode = "Shared-ConfigurationClient-C9ECDFB1", ResourceKey = "TheService0IsNotInstalledToGetTheUsername", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheService0IsNotInstalledToGetTheUsername", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// One value and no inner exception. Code suffix "F8F54A0E".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F8F54A0E", "F8F54A0E", "Shared", "ConfigurationClient", "TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled", "ConfigurationClientException")]
        public static ConfigurationClientException TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled(object arg0)
        {
            // arg0 fills {0}. A null value gives an empty slot, not an exception.
            var exc = new ConfigurationClientException(string.Format(PelneRexExceptions.ConfigurationClient.TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled, arg0)) { ExceptionCode = "Shared-ConfigurationClient-F8F54A0E", ResourceKey = "TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exc.AddMetadata<ConfigurationClientException>();
        }
        

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-1D39E34B". The folder name is not part
        /// of the message.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-1D39E34B", "1D39E34B", "Shared", "ConfigurationClient", "TheSharedFolderWithGivenNameDoesNotExist", "ConfigurationClientException")]
        public static ConfigurationClientException TheSharedFolderWithGivenNameDoesNotExist()
        {
            // Fixed text; no value is formatted into it.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.TheSharedFolderWithGivenNameDoesNotExist) { ExceptionCode = "Shared-ConfigurationClient-1D39E34B", ResourceKey = "TheSharedFolderWithGivenNameDoesNotExist", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheSharedFolderWithGivenNameDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "25044ED3".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-25044ED3", "25044ED3", "Shared", "ConfigurationClient", "ThisProviderDoesNotSupportTestingConnectivity", "ConfigurationClientException")]
        public static ConfigurationClientException ThisProviderDoesNotSupportTestingConnectivity()
        {
            // Message-only constructor with fixed text.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.ThisProviderDoesNotSupportTestingConnectivity) { ExceptionCode = "Shared-ConfigurationClient-25044ED3", ResourceKey = "ThisProviderDoesNotSupportTestingConnectivity", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThisProviderDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code "Shared-ConfigurationClient-861F9D28".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-861F9D28", "861F9D28", "Shared", "ConfigurationClient", "ThisProviderTypeIsNotCurrentlySupported", "ConfigurationClientException")]
        public static ConfigurationClientException ThisProviderTypeIsNotCurrentlySupported()
        {
            // Fixed text; the unsupported type is not named in the message.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.ThisProviderTypeIsNotCurrentlySupported) { ExceptionCode = "Shared-ConfigurationClient-861F9D28", ResourceKey = "ThisProviderTypeIsNotCurrentlySupported", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThisProviderTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless. Code suffix "AD0BE4C5".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AD0BE4C5", "AD0BE4C5", "Shared", "ConfigurationClient", "UnableToAllocateTheServiceDescriptionBuffer", "ConfigurationClientException")]
        public static ConfigurationClientException UnableToAllocateTheServiceDescriptionBuffer()
        {
            // Message-only constructor; no inner exception is set.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.UnableToAllocateTheServiceDescriptionBuffer) { ExceptionCode = "Shared-ConfigurationClient-AD0BE4C5", ResourceKey = "UnableToAllocateTheServiceDescriptionBuffer", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("UnableToAllocateTheServiceDescriptionBuffer", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }

        /// <summary>
        /// Parameterless, with no inner exception, unlike the save-collection factory above that
        /// takes one. Code "Shared-ConfigurationClient-23E4A06E".
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-23E4A06E", "23E4A06E", "Shared", "ConfigurationClient", "UnexpectedErrorSavingTheCollection", "ConfigurationClientException")]
        public static ConfigurationClientException UnexpectedErrorSavingTheCollection()
        {
            // Fixed text. A separate key from the save-collection factory with the inner
            // exception.
            var exc = new ConfigurationClientException(PelneRexExceptions.ConfigurationClient.UnexpectedErrorSavingTheCollection) { ExceptionCode = "Shared-ConfigurationClient-23E4A06E", ResourceKey = "UnexpectedErrorSavingTheCollection", ResourceFileName = "ConfigurationClient", ResourceGroupName = "Shared" };
            if (!PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
                exc.InvariantMessage = PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("UnexpectedErrorSavingTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            return exc.AddMetadata<ConfigurationClientException>();
        }
    }
}
