/*
 * Builds ConfigurationSharedException instances whose messages come from the ConfigurationShared
 * resource class, with one static factory per resource entry and a fixed exception code for each.
 * Each resource factory runs the same steps in order. It reads or formats the entry in the
 * resource class's current culture to get the message, passes any caught exception to the
 * constructor as inner, and overwrites the constructor's default code and key. When the culture
 * check is false, it also stores a copy from the invariant-culture lookup in InvariantMessage,
 * then finishes with AddMetadata. The constructors only seed a generic code ending in 0000000 and
 * the DynamicMessage key, and those values remain only on instances built directly or through
 * WithMessage. The ExceptionDisplay attribute above each resource factory repeats the code, key,
 * file and group that its body assigns, so the two must change together.
 */
using System;
using System.Globalization;
using PelneRex.Shared.Exceptions.Globalization;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Besides its message, each instance carries four identifiers inherited from
    /// PelneRexException: ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName. The
    /// constructors give them generic values. The static factories below then replace the code and
    /// key with ones tied to a single resource entry, so two instances built by different factories
    /// differ in those two properties.
    /// </summary>
    public class ConfigurationSharedException : PelneRexException
    {
        /// <summary>
        /// Parameterless form: no message and no inner exception reach the base, and the four
        /// identifiers get the generic defaults. These defaults are what remains on any instance
        /// that never passes through one of the resource factories further down.
        /// </summary>
        public ConfigurationSharedException()
        {
            // Every resource factory also assigns the file name ConfigurationShared and the group
            // Shared set here. Of the four identifiers, only ExceptionCode and ResourceKey end up
            // differing between instances.
            ResourceFileName = "ConfigurationShared";
            ResourceGroupName = "Shared";
            // DynamicMessage stays the key for instances created through a constructor directly or
            // through either WithMessage overload, because neither path overwrites it afterwards.
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ConfigurationShared-0000000";
        }


        /// <summary>
        /// Passes the caller's text straight to the base as the message. Nothing is looked up in
        /// resources and InvariantMessage is not assigned here, so on this path it keeps whatever
        /// value the base gives it.
        /// </summary>
        public ConfigurationSharedException(string message) : base(message)
        {
            ResourceFileName = "ConfigurationShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ConfigurationShared-0000000";
        }
        /// <summary>
        /// Same defaults as the other two constructors, plus an inner exception handed to the base.
        /// Factories that take an Exception parameter route it through this overload. The ones
        /// without such a parameter call the message-only overload instead, so no inner exception
        /// is supplied.
        /// </summary>
        public ConfigurationSharedException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "ConfigurationShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ConfigurationShared-0000000";
        }

        /// <summary>
        /// Wraps caller-supplied text with no resource lookup, then runs AddMetadata. The instance
        /// keeps the constructor defaults for code, key, file and group. InvariantMessage is never
        /// assigned on this path, so the only text is whatever language the caller wrote it in.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-0000000", exceptionCodeEnd: "0000000", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "WithMessage", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException WithMessage(string message) => new ConfigurationSharedException(message: message).AddMetadata();

        /// <summary>
        /// Differs from the single-argument WithMessage above only in passing the exception to the
        /// constructor as inner. It carries no ExceptionDisplay attribute of its own. The named
        /// arguments bind message and inner explicitly, so reordering the constructor's parameters
        /// would not silently swap them.
        /// </summary>
        public static ConfigurationSharedException WithMessage(string message, Exception exception) => new ConfigurationSharedException(message: message, inner: exception).AddMetadata();

        /// <summary>
        /// Two format values plus an inner exception. Example: a call with a caught exception, arg0
        /// = 3 and arg1 = "docs" puts 3 wherever the resource text has {0} and "docs" wherever it
        /// has {1}. The caught exception becomes the inner exception, and the code ends in
        /// B63E9672.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-B63E9672", exceptionCodeEnd: "B63E9672", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat(Exception exception, object arg0, object arg1)
        {
            // The message is formatted from the resource property, which follows the culture set
            // on PelneRexExceptions.ConfigurationShared, so it reads in the user's language. The
            // inner exception is passed to the constructor here because it cannot be attached
            // after construction.
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat, arg0, arg1), exception);
            // Overwrites the constructor's 0000000 default. The part after the last hyphen is the
            // same string the attribute above lists as exceptionCodeEnd, so changing the code
            // means updating this line and both attribute arguments together.
            ex.ExceptionCode = "Shared-ConfigurationShared-B63E9672";
            // This literal must stay identical to the resource property read for the message and
            // to the key passed to GetString below. Otherwise ResourceKey would name a different
            // entry from the text actually stored.
            ex.ResourceKey = "AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            // ResourceFileName and ResourceGroupName are reassigned to the same values the
            // constructor already set, so these two lines leave them unchanged.
            ex.ResourceGroupName = "Shared";
            // A second text is produced only when the culture check is false. When it is true, no
            // further lookup happens and InvariantMessage keeps whatever value the base gives it.
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with the invariant culture looks the string up in the
                // neutral resources, not under PelneRexExceptions.ConfigurationShared.Culture. The same
                // arguments go into both messages, so the two texts differ only in wording, never
                // in the values shown. For example, with arg0 set to a folder path and arg1 set to
                // a share name, both texts show that same path and name.
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat", CultureInfo.InvariantCulture), arg0, arg1);
            }
            // AddMetadata runs last, on an instance whose code, key, file, group and invariant
            // text are already final. Moving the call earlier would hand it the constructor
            // defaults instead.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory: no values and no inner exception. Each call returns a new
        /// instance with code suffix 6B7E7B16, so changing properties on one returned instance does
        /// not affect later calls.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-6B7E7B16", exceptionCodeEnd: "6B7E7B16", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            // The resource text is used as stored, with no string.Format call. Braces in this
            // entry are therefore shown literally and can never raise a FormatException here.
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig);
            ex.ExceptionCode = "Shared-ConfigurationShared-6B7E7B16";
            ex.ResourceKey = "ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // This has no format step either, so the stored invariant copy is exactly what
                // GetString returns for the key under the invariant culture.
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// One format value, no inner exception. string.Format turns a null arg0 into an empty
        /// string. So AssemblyForThePluginCouldNotBeLoadedWithFormat(null) still builds an
        /// instance, with nothing shown where {0} appears.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-645983FA", exceptionCodeEnd: "645983FA", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "AssemblyForThePluginCouldNotBeLoadedWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException AssemblyForThePluginCouldNotBeLoadedWithFormat(object arg0)
        {
            // arg0 is formatted with the thread's current culture, not with the resource culture.
            // For example, 1234.5 prints as 1234,5 when the current culture uses a decimal comma,
            // even if the resource text itself is in English.
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.AssemblyForThePluginCouldNotBeLoadedWithFormat, arg0));
            ex.ExceptionCode = "Shared-ConfigurationShared-645983FA";
            ex.ResourceKey = "AssemblyForThePluginCouldNotBeLoadedWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // Only one value is supplied, so a {1} or higher in the neutral text would make
                // string.Format throw FormatException at this point. Both the localized and the
                // neutral entries must stay within {0}.
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("AssemblyForThePluginCouldNotBeLoadedWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same shape as the ApplicationSettings factory above: fixed text, no values, no inner
        /// exception. Only the resource key and the code suffix 58A90EC1 differ.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-58A90EC1", exceptionCodeEnd: "58A90EC1", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig);
            ex.ExceptionCode = "Shared-ConfigurationShared-58A90EC1";
            ex.ResourceKey = "ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Two values, no inner exception. Trace: arg0 = 7 and arg1 = null give string.Format the
        /// texts 7 and an empty string for {0} and {1}. The same pair then goes into the invariant
        /// copy when the culture check is false.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-5AEEFDB8", exceptionCodeEnd: "5AEEFDB8", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided(object arg0, object arg1)
        {
            // Both values go through one string.Format call. If the resource text uses {2} or
            // higher, a FormatException is thrown here, before any property is assigned, and no
            // instance is returned.
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided, arg0, arg1));
            ex.ExceptionCode = "Shared-ConfigurationShared-5AEEFDB8";
            ex.ResourceKey = "ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed-text factory with code suffix 3989A85D, taking neither values nor an inner
        /// exception. The message is identical on every call for a given resource culture.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-3989A85D", exceptionCodeEnd: "3989A85D", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "CouldNotConnectToTheServiceControlManager", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException CouldNotConnectToTheServiceControlManager()
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.CouldNotConnectToTheServiceControlManager);
            ex.ExceptionCode = "Shared-ConfigurationShared-3989A85D";
            ex.ResourceKey = "CouldNotConnectToTheServiceControlManager";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("CouldNotConnectToTheServiceControlManager", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Two values, placed in call order. CouldNotDeleteServiceErrorCodeWithFormat("Svc", 42)
        /// puts "Svc" at {0} and 42 at {1}. Swapping the arguments at the call site swaps them in
        /// both the localized and the invariant text.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-42229E9A", exceptionCodeEnd: "42229E9A", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "CouldNotDeleteServiceErrorCodeWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException CouldNotDeleteServiceErrorCodeWithFormat(object arg0, object arg1)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.CouldNotDeleteServiceErrorCodeWithFormat, arg0, arg1));
            ex.ExceptionCode = "Shared-ConfigurationShared-42229E9A";
            ex.ResourceKey = "CouldNotDeleteServiceErrorCodeWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("CouldNotDeleteServiceErrorCodeWithFormat", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes two values and no inner exception, so any exception caught at the call site is not
        /// carried on this instance. In this class, WithMessage(string, Exception) is the path that
        /// keeps one alongside caller text.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-93C01876", exceptionCodeEnd: "93C01876", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "CouldNotFindTheDomainAccountWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException CouldNotFindTheDomainAccountWithFormat(object arg0, object arg1)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.CouldNotFindTheDomainAccountWithFormat, arg0, arg1));
            ex.ExceptionCode = "Shared-ConfigurationShared-93C01876";
            ex.ResourceKey = "CouldNotFindTheDomainAccountWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("CouldNotFindTheDomainAccountWithFormat", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// One-value factory. It and the stop variant below differ only in resource key and code
        /// suffix (73DBA897 here). The two must not share either value, or their codes would no
        /// longer tell the cases apart.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-73DBA897", exceptionCodeEnd: "73DBA897", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "CouldNotOpenTheServiceToStartItWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException CouldNotOpenTheServiceToStartItWithFormat(object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.CouldNotOpenTheServiceToStartItWithFormat, arg0));
            ex.ExceptionCode = "Shared-ConfigurationShared-73DBA897";
            ex.ResourceKey = "CouldNotOpenTheServiceToStartItWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("CouldNotOpenTheServiceToStartItWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The stop counterpart of the factory above, with suffix 972F2F4F. Its single arg0 is
        /// formatted in the same current-culture way as its start counterpart.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-972F2F4F", exceptionCodeEnd: "972F2F4F", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "CouldNotOpenTheServiceToStopItWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException CouldNotOpenTheServiceToStopItWithFormat(object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.CouldNotOpenTheServiceToStopItWithFormat, arg0));
            ex.ExceptionCode = "Shared-ConfigurationShared-972F2F4F";
            ex.ResourceKey = "CouldNotOpenTheServiceToStopItWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("CouldNotOpenTheServiceToStopItWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Only the value passed as arg0 appears in the text. The method itself performs no
        /// file-system check; it wraps a result the caller has already determined.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-F359B555", exceptionCodeEnd: "F359B555", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "DirectorySpecifiedDoesNotExistWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException DirectorySpecifiedDoesNotExistWithFormat(object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.DirectorySpecifiedDoesNotExistWithFormat, arg0));
            ex.ExceptionCode = "Shared-ConfigurationShared-F359B555";
            ex.ResourceKey = "DirectorySpecifiedDoesNotExistWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("DirectorySpecifiedDoesNotExistWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Two values, no inner exception. A number passed as arg1 is boxed to object and printed
        /// with its default current-culture ToString. No specifier such as hex is applied unless
        /// the resource text itself contains one, for example {1:X}.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-30CDDA3E", exceptionCodeEnd: "30CDDA3E", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "DuplicateTokenFailedWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException DuplicateTokenFailedWithFormat(object arg0, object arg1)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.DuplicateTokenFailedWithFormat, arg0, arg1));
            ex.ExceptionCode = "Shared-ConfigurationShared-30CDDA3E";
            ex.ResourceKey = "DuplicateTokenFailedWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("DuplicateTokenFailedWithFormat", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Two-value variant of the single-value security-descriptor factory below. The two have
        /// separate keys and codes (B7776D72 here, 861F5D65 there), so callers choose by how many
        /// values they have to report.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-B7776D72", exceptionCodeEnd: "B7776D72", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat(object arg0, object arg1)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat, arg0, arg1));
            ex.ExceptionCode = "Shared-ConfigurationShared-B7776D72";
            ex.ResourceKey = "ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Single-value counterpart of the factory above. A neutral entry for this key that
        /// contained {1} would throw FormatException in the invariant branch, since only arg0 is
        /// passed.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-861F5D65", exceptionCodeEnd: "861F5D65", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat(object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat, arg0));
            ex.ExceptionCode = "Shared-ConfigurationShared-861F5D65";
            ex.ResourceKey = "ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Inner exception only. The message is the fixed resource text, and the specifics of the
        /// failure travel in the inner exception rather than in the text.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-CC0C32A2", exceptionCodeEnd: "CC0C32A2", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "ErrorLoadingFile", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException ErrorLoadingFile(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.ErrorLoadingFile, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-CC0C32A2";
            ex.ResourceKey = "ErrorLoadingFile";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // There is no format step here, so the outer message's wording is the only thing
                // that varies between cultures. The inner exception's own message is not affected
                // by this lookup.
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ErrorLoadingFile", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception. The suffix F961864C appears three times for this factory:
        /// in the attribute's exceptionCode, in its exceptionCodeEnd and in the assignment below.
        /// All three must stay equal.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-F961864C", exceptionCodeEnd: "F961864C", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat(object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat, arg0));
            ex.ExceptionCode = "Shared-ConfigurationShared-F961864C";
            ex.ResourceKey = "FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Inner exception plus one value. With a caught exception and the path C:\data, the
        /// message shows that path at {0} and the caught exception is kept as inner. The invariant
        /// copy, when made, shows the same path.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-8BC9D1CC", exceptionCodeEnd: "8BC9D1CC", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat(Exception exception, object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat, arg0), exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-8BC9D1CC";
            ex.ResourceKey = "FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Three format values and no inner exception. arg0, arg1 and arg2 map to {0}, {1} and {2}
        /// in both the localized and the neutral text, and any of them may be null, which appears
        /// as an empty string.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-5F1A6F60", exceptionCodeEnd: "5F1A6F60", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToCreateShareForFolderReturnCodeWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToCreateShareForFolderReturnCodeWithFormat(object arg0, object arg1, object arg2)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedToCreateShareForFolderReturnCodeWithFormat, arg0, arg1, arg2));
            ex.ExceptionCode = "Shared-ConfigurationShared-5F1A6F60";
            ex.ResourceKey = "FailedToCreateShareForFolderReturnCodeWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // Passes the same three values in the same order as the message line above.
                // Reordering them in only one of the two calls would make the localized and
                // invariant texts disagree.
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToCreateShareForFolderReturnCodeWithFormat", CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed text plus inner exception, with no value naming the target. The variant below,
        /// ending in On, takes two values for that purpose in addition to the inner exception.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-2A0A6C15", exceptionCodeEnd: "2A0A6C15", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToGetAConnectionToTheLocalNodeManagerAgentService", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToGetAConnectionToTheLocalNodeManagerAgentService(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToGetAConnectionToTheLocalNodeManagerAgentService, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-2A0A6C15";
            ex.ResourceKey = "FailedToGetAConnectionToTheLocalNodeManagerAgentService";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToGetAConnectionToTheLocalNodeManagerAgentService", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Inner exception and two values. Message and InvariantMessage both include arg0 and arg1,
        /// but the inner exception's text appears in neither, so the underlying cause has to be
        /// read from the inner exception itself.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-CE82ACDC", exceptionCodeEnd: "CE82ACDC", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat(Exception exception, object arg0, object arg1)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat, arg0, arg1), exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-CE82ACDC";
            ex.ResourceKey = "FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed text plus inner exception, with code suffix BDBBAB73. It differs from the
        /// non-client factory directly below only in key and code.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-BDBBAB73", exceptionCodeEnd: "BDBBAB73", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToGetTheClientConfigurationParametersAsXML", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToGetTheClientConfigurationParametersAsXML(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToGetTheClientConfigurationParametersAsXML, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-BDBBAB73";
            ex.ResourceKey = "FailedToGetTheClientConfigurationParametersAsXML";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToGetTheClientConfigurationParametersAsXML", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Counterpart of the client factory above, with suffix CA93FCB6. Callers distinguish the
        /// two cases by ExceptionCode or ResourceKey, since both keep the caught exception as inner
        /// in the same way.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-CA93FCB6", exceptionCodeEnd: "CA93FCB6", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToGetTheConfigurationParametersAsXML", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToGetTheConfigurationParametersAsXML(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToGetTheConfigurationParametersAsXML, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-CA93FCB6";
            ex.ResourceKey = "FailedToGetTheConfigurationParametersAsXML";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToGetTheConfigurationParametersAsXML", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 even though the key does not end in WithFormat, as does the service-config
        /// query factory further down. Whether a factory formats is decided by its parameter list,
        /// not by the key's wording.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-B410FFAB", exceptionCodeEnd: "B410FFAB", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToGetTheField0FromTheListOfFieldsProvided", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToGetTheField0FromTheListOfFieldsProvided(Exception exception, object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedToGetTheField0FromTheListOfFieldsProvided, arg0), exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-B410FFAB";
            ex.ResourceKey = "FailedToGetTheField0FromTheListOfFieldsProvided";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToGetTheField0FromTheListOfFieldsProvided", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The code suffix 9236B21 has seven characters, and the description factory further down
        /// uses the six-character 199737. Code that splits or compares these codes cannot assume an
        /// eight-character suffix.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-9236B21", exceptionCodeEnd: "9236B21", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToInstallTheServiceErrorCodeWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToInstallTheServiceErrorCodeWithFormat(object arg0, object arg1)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedToInstallTheServiceErrorCodeWithFormat, arg0, arg1));
            ex.ExceptionCode = "Shared-ConfigurationShared-9236B21";
            ex.ResourceKey = "FailedToInstallTheServiceErrorCodeWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToInstallTheServiceErrorCodeWithFormat", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed text plus inner exception, with suffix C6E1F775. It pairs with the non-client XML
        /// load factory further down in the same way that the two XML get factories above pair with
        /// each other.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-C6E1F775", exceptionCodeEnd: "C6E1F775", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadTheClientConfigurationParametersFromTheXMLProvided(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToLoadTheClientConfigurationParametersFromTheXMLProvided, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-C6E1F775";
            ex.ResourceKey = "FailedToLoadTheClientConfigurationParametersFromTheXMLProvided";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Of the three collection factories, this one and FailedToSaveTheCollection keep a caught
        /// exception as inner. UnexpectedErrorSavingTheCollection at the end takes none.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-E68B1B15", exceptionCodeEnd: "E68B1B15", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToLoadTheCollection", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadTheCollection(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToLoadTheCollection, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-E68B1B15";
            ex.ResourceKey = "FailedToLoadTheCollection";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadTheCollection", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Inner exception plus two values. FailedToLoadThePluginFromWithFormat below has the same
        /// parameter list but its own key and code (5E946249), so callers must pick the one whose
        /// code they expect to see reported.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-10ECCA3C", exceptionCodeEnd: "10ECCA3C", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToLoadTheConfigurationJobPluginFromWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadTheConfigurationJobPluginFromWithFormat(Exception exception, object arg0, object arg1)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedToLoadTheConfigurationJobPluginFromWithFormat, arg0, arg1), exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-10ECCA3C";
            ex.ResourceKey = "FailedToLoadTheConfigurationJobPluginFromWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadTheConfigurationJobPluginFromWithFormat", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed text plus inner exception, with suffix 19C7175E. No value from the XML is placed
        /// in the message, so the only detail about the cause is in the inner exception.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-19C7175E", exceptionCodeEnd: "19C7175E", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToLoadTheConfigurationParametersFromTheXMLProvided", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadTheConfigurationParametersFromTheXMLProvided(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToLoadTheConfigurationParametersFromTheXMLProvided, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-19C7175E";
            ex.ResourceKey = "FailedToLoadTheConfigurationParametersFromTheXMLProvided";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadTheConfigurationParametersFromTheXMLProvided", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed text plus inner exception, with suffix 7CEFD821. The job-queue start factory
        /// further down has the same shape with a different key and code.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-7CEFD821", exceptionCodeEnd: "7CEFD821", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToLoadTheJobQueue", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadTheJobQueue(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToLoadTheJobQueue, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-7CEFD821";
            ex.ResourceKey = "FailedToLoadTheJobQueue";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadTheJobQueue", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Inner exception and two values, formatted in call order into {0} and {1} of both texts.
        /// It matches the configuration job plugin factory above in parameters but not in code.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-5E946249", exceptionCodeEnd: "5E946249", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToLoadThePluginFromWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadThePluginFromWithFormat(Exception exception, object arg0, object arg1)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedToLoadThePluginFromWithFormat, arg0, arg1), exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-5E946249";
            ex.ResourceKey = "FailedToLoadThePluginFromWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadThePluginFromWithFormat", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The one factory here with both an inner exception and three format values. All three
        /// values are written as given into Message and, when the culture check is false, into
        /// InvariantMessage, so whatever the caller passes becomes part of both stored texts.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-959F6DFE", exceptionCodeEnd: "959F6DFE", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat(Exception exception, object arg0, object arg1, object arg2)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat, arg0, arg1, arg2), exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-959F6DFE";
            ex.ResourceKey = "FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat", CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed text plus inner exception, with suffix 7F504818. The address itself is not a
        /// parameter, so it appears in neither text.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-7F504818", exceptionCodeEnd: "7F504818", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToOverwriteTheServiceBaseAddress", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToOverwriteTheServiceBaseAddress(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToOverwriteTheServiceBaseAddress, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-7F504818";
            ex.ResourceKey = "FailedToOverwriteTheServiceBaseAddress";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToOverwriteTheServiceBaseAddress", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Formats its single value into {0} even though the key has no WithFormat ending. A null
        /// arg0 yields an empty string at that position.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-D0581360", exceptionCodeEnd: "D0581360", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle(object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle, arg0));
            ex.ExceptionCode = "Shared-ConfigurationShared-D0581360";
            ex.ResourceKey = "FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory with suffix E570D8A5, unlike the config query factory above which
        /// takes one value. Neither takes an inner exception.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-E570D8A5", exceptionCodeEnd: "E570D8A5", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle()
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle);
            ex.ExceptionCode = "Shared-ConfigurationShared-E570D8A5";
            ex.ResourceKey = "FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed text plus inner exception, with suffix C36D80A9. As with the other fixed-text
        /// factories, braces in the resource entry are not interpreted.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-C36D80A9", exceptionCodeEnd: "C36D80A9", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToReplaceParametersInTheRootXMLElement", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToReplaceParametersInTheRootXMLElement(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToReplaceParametersInTheRootXMLElement, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-C36D80A9";
            ex.ResourceKey = "FailedToReplaceParametersInTheRootXMLElement";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToReplaceParametersInTheRootXMLElement", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Keeps the caught exception as inner, with suffix 57DEA1DE.
        /// UnexpectedErrorSavingTheCollection at the end covers a save failure with no exception to
        /// attach.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-57DEA1DE", exceptionCodeEnd: "57DEA1DE", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToSaveTheCollection", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToSaveTheCollection(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToSaveTheCollection, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-57DEA1DE";
            ex.ResourceKey = "FailedToSaveTheCollection";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToSaveTheCollection", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Inner exception plus one value, with the six-character suffix 199737. Its attribute's
        /// exceptionCodeEnd repeats that exact string.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-199737", exceptionCodeEnd: "199737", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToSetTheDescriptionForTheServiceWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToSetTheDescriptionForTheServiceWithFormat(Exception exception, object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.FailedToSetTheDescriptionForTheServiceWithFormat, arg0), exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-199737";
            ex.ResourceKey = "FailedToSetTheDescriptionForTheServiceWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToSetTheDescriptionForTheServiceWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed text plus inner exception, with suffix 6E8F5EA9. It differs from the job-queue
        /// load factory above only in key and code.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-6E8F5EA9", exceptionCodeEnd: "6E8F5EA9", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "FailedToStartExecutingTheJobQueue", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToStartExecutingTheJobQueue(Exception exception)
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.FailedToStartExecutingTheJobQueue, exception);
            ex.ExceptionCode = "Shared-ConfigurationShared-6E8F5EA9";
            ex.ResourceKey = "FailedToStartExecutingTheJobQueue";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToStartExecutingTheJobQueue", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Two values, no inner exception. Example: "svc" and 1326 give {0} = svc and {1} = 1326,
        /// the number printed with the current culture's default formatting in both texts.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-B55A45AC", exceptionCodeEnd: "B55A45AC", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "LogonUserFailedWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException LogonUserFailedWithFormat(object arg0, object arg1)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.LogonUserFailedWithFormat, arg0, arg1));
            ex.ExceptionCode = "Shared-ConfigurationShared-B55A45AC";
            ex.ResourceKey = "LogonUserFailedWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("LogonUserFailedWithFormat", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless fixed-text factory with suffix 63593B37. The resource key is long, and the
        /// same full literal has to be repeated in the attribute, the ResourceKey assignment and
        /// the GetString call.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-63593B37", exceptionCodeEnd: "63593B37", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne()
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne);
            ex.ExceptionCode = "Shared-ConfigurationShared-63593B37";
            ex.ResourceKey = "NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless fixed-text factory with suffix ECBF0883. It has the same structure as the
        /// other missing-element factories in this class: ApplicationSettings, ConfigSections and
        /// SectionGroup.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-ECBF0883", exceptionCodeEnd: "ECBF0883", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig()
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig);
            ex.ExceptionCode = "Shared-ConfigurationShared-ECBF0883";
            ex.ResourceKey = "PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless fixed-text factory with suffix DE91B007. Its message never varies with
        /// input, so the code and key are the only way to tell it apart from the other
        /// missing-element cases.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-DE91B007", exceptionCodeEnd: "DE91B007", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig);
            ex.ExceptionCode = "Shared-ConfigurationShared-DE91B007";
            ex.ResourceKey = "SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception, with suffix F4457571. The two service factories that
        /// follow also take a single arg0 and differ only in key and code.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-F4457571", exceptionCodeEnd: "F4457571", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat(object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat, arg0));
            ex.ExceptionCode = "Shared-ConfigurationShared-F4457571";
            ex.ResourceKey = "ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same parameter list as the uninstall factory above. Here arg0 is formatted into {0} of
        /// the resource entry, and the code suffix is 9307EA89.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-9307EA89", exceptionCodeEnd: "9307EA89", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "ServiceIsNotInstalledToGetTheUsernameWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException ServiceIsNotInstalledToGetTheUsernameWithFormat(object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.ServiceIsNotInstalledToGetTheUsernameWithFormat, arg0));
            ex.ExceptionCode = "Shared-ConfigurationShared-9307EA89";
            ex.ResourceKey = "ServiceIsNotInstalledToGetTheUsernameWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ServiceIsNotInstalledToGetTheUsernameWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// One value, suffix CC9283AC. Like the other single-value factories, it throws
        /// FormatException if either resource text references an index above {0}.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-CC9283AC", exceptionCodeEnd: "CC9283AC", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat(object arg0)
        {
            var ex = new ConfigurationSharedException(string.Format(PelneRexExceptions.ConfigurationShared.ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat, arg0));
            ex.ExceptionCode = "Shared-ConfigurationShared-CC9283AC";
            ex.ResourceKey = "ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless fixed-text factory with suffix 614CB55A. No name is passed in, so the
        /// message cannot include the folder it refers to.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-614CB55A", exceptionCodeEnd: "614CB55A", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "SharedFolderWithGivenNameDoesNotExist", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException SharedFolderWithGivenNameDoesNotExist()
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.SharedFolderWithGivenNameDoesNotExist);
            ex.ExceptionCode = "Shared-ConfigurationShared-614CB55A";
            ex.ResourceKey = "SharedFolderWithGivenNameDoesNotExist";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("SharedFolderWithGivenNameDoesNotExist", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless fixed-text factory with suffix 3F82AB05. No inner exception or error value
        /// is attached, so the instance holds only the resource text and its identifiers.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-3F82AB05", exceptionCodeEnd: "3F82AB05", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "UnableToAllocateTheSERVICEDESCRIPTIONBuffer", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException UnableToAllocateTheSERVICEDESCRIPTIONBuffer()
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.UnableToAllocateTheSERVICEDESCRIPTIONBuffer);
            ex.ExceptionCode = "Shared-ConfigurationShared-3F82AB05";
            ex.ResourceKey = "UnableToAllocateTheSERVICEDESCRIPTIONBuffer";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("UnableToAllocateTheSERVICEDESCRIPTIONBuffer", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless save-failure factory with suffix 23E4A06E. It is the only collection
        /// factory here that takes no exception, so no inner exception is attached.
        /// </summary>
        [Shared.Exceptions.ExceptionDisplay(exceptionCode: "Shared-ConfigurationShared-23E4A06E", exceptionCodeEnd: "23E4A06E", resourceGroupName: "Shared", resourceFileName: "ConfigurationShared", resourceKey: "UnexpectedErrorSavingTheCollection", exceptionClassName: "ConfigurationSharedException")]
        public static ConfigurationSharedException UnexpectedErrorSavingTheCollection()
        {
            var ex = new ConfigurationSharedException(PelneRexExceptions.ConfigurationShared.UnexpectedErrorSavingTheCollection);
            ex.ExceptionCode = "Shared-ConfigurationShared-23E4A06E";
            ex.ResourceKey = "UnexpectedErrorSavingTheCollection";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("UnexpectedErrorSavingTheCollection", CultureInfo.InvariantCulture);
            }
            // As in every resource factory above, AddMetadata is the final call and its result is
            // returned as the new instance.
            return ex.AddMetadata();
        }

    }
}
