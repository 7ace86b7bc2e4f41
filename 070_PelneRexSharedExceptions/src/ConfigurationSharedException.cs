/*
 * Builds localized, coded exceptions for configuration, service-control, plugin-loading, share and
 * XML-parameter failures. Each named static factory reads a message template from the generated
 * ConfigurationShared resource class and fills any placeholders with string.Format. It hands that
 * text, plus any inner exception, to a constructor, then replaces ExceptionCode and ResourceKey
 * with values that match its ExceptionDisplay attribute. When the resource class's Culture is not
 * the invariant UI culture, the factory also stores the same entry read under the invariant
 * culture in InvariantMessage, so one exception can carry both a localized and an invariant text.
 * Every factory returns the result of AddMetadata, called last on the new instance.
 */
using System;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Exceptions produced by the ConfigurationShared module
    /// </summary>
    public class ConfigurationSharedException : PelneRexException
    {
        /// <summary>
        /// Creates a new instance of the ConfigurationSharedException class
        /// </summary>
        public ConfigurationSharedException()
        {
            // Sets the defaults that all three constructors share. The file name and group pick
            // the resource set, and DynamicMessage is the key left on exceptions built from a
            // caller-supplied message, as WithMessage does. Each named factory below overwrites
            // ResourceKey and ExceptionCode after construction, so these values survive only for
            // direct construction or WithMessage.
            ResourceFileName = "ConfigurationShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            // The 0000000 suffix matches the code in WithMessage's ExceptionDisplay attribute, so
            // an exception built directly and one built through WithMessage report the same code.
            ExceptionCode = @"Shared-ConfigurationShared-0000000";
        }

        /// <summary>
        /// Creates a new instance of the ConfigurationSharedException class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ConfigurationSharedException(string message)
            : base(message)
        {
            // The message must go through base(message) because Exception.Message has no setter.
            // The assignments run after the base constructor, so this overload ends with the same
            // four values as the parameterless one and differs only in its text.
            ResourceFileName = "ConfigurationShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = @"Shared-ConfigurationShared-0000000";
        }

        /// <summary>
        /// Creates a new instance of the ConfigurationSharedException class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception.</param>
        public ConfigurationSharedException(string message, Exception inner)
            : base(message, inner)
        {
            // The inner exception can only be supplied here because Exception.InnerException is
            // read-only. Every factory in this class that takes an Exception parameter routes it
            // through this overload. The four assignments repeat those of the other constructors,
            // so all three leave the same resource and code state.
            ResourceFileName = "ConfigurationShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = @"Shared-ConfigurationShared-0000000";
        }

        /// <summary>
        /// Creates a ConfigurationSharedException with the specified message.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-0000000", @"0000000", @"Shared", @"ConfigurationShared", @"WithMessage", @"ConfigurationSharedException")]
        public static ConfigurationSharedException WithMessage(string message)
        {
            // No resource lookup happens and InvariantMessage is not set, so the caller's text is
            // used unchanged whatever the culture, and ResourceKey stays DynamicMessage from the
            // constructor. For example, WithMessage("bad value") gives an exception whose Message
            // is "bad value" and whose code ends in 0000000, after AddMetadata has run on it.
            return new ConfigurationSharedException(message).AddMetadata();
        }

        /// <summary>
        /// Creates a ConfigurationSharedException with the specified message and inner exception.
        /// </summary>
        public static ConfigurationSharedException WithMessage(string message, Exception exception)
        {
            // Behaves like the one-argument overload but chains exception as InnerException.
            // Unlike that overload, this one carries no ExceptionDisplay attribute, although the
            // code it leaves is the same 0000000 one set by the constructor.
            return new ConfigurationSharedException(message, exception).AddMetadata();
        }


        /// <summary>
        /// An error occurred while creating creating share for folder &apos;{0}&apos; under &apos;{1}&apos;
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-B63E9672", @"B63E9672", @"Shared", @"ConfigurationShared", @"AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat(Exception exception, object arg0, object arg1)
        {
            // The text is formatted before construction because the message can only reach
            // Exception through the constructor. The template fills {0} and {1} with arg0 and
            // arg1. string.Format formats these with the current culture and renders a null
            // argument as an empty string. Example, if the resource matches the summary: arg0
            // "Logs", arg1 "D:\Data" gives "...share for folder 'Logs' under 'D:\Data'".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat, arg0, arg1);
            // The inner-exception parameter is already named exception, so the new instance is
            // exception2. The caught exception becomes InnerException, which keeps its own type,
            // message and stack trace reachable from whoever catches this one.
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            // Replaces the constructor's 0000000 code. The value equals the first ExceptionDisplay
            // argument above, and its last segment equals the second. Every factory in this class
            // keeps that pairing, so an edit to one side needs the same edit on the other.
            exception2.ExceptionCode = @"Shared-ConfigurationShared-B63E9672";
            // ResourceKey gets the same entry name used by the resource property above and by the
            // GetString call below, so the key recorded on the exception names the entry that
            // produced its message.
            exception2.ResourceKey = @"AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            // The test reads the Culture property of the resource class, not the thread's
            // CurrentUICulture. A second text is built only when that culture is not invariant.
            // Otherwise InvariantMessage is left untouched, because the localized template was
            // already read without a specific culture override.
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture returns the neutral template. If the
                // entry name were absent it would return null and string.Format would throw
                // ArgumentNullException, so this string must match the resource entry exactly. The
                // same arg0 and arg1 are reused and are still formatted with the current culture.
                // For example, a double 1234.5 under a comma-decimal culture shows as 1234,5 in
                // both texts.
                exception2.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // AddMetadata runs only after ExceptionCode, ResourceKey, ResourceFileName,
            // ResourceGroupName and, where it applies, InvariantMessage hold their final values.
            // Its return value, not exception2 itself, is what the caller receives.
            return exception2.AddMetadata();
        }


        /// <summary>
        /// The ApplicationSettings element is missing from the installed NORTALIARealtimeAPI.Web.config. Please re-install the package to fix this problem.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-6B7E7B16", @"6B7E7B16", @"Shared", @"ConfigurationShared", @"ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", @"ConfigurationSharedException")]
        public static ConfigurationSharedException ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            // This entry has no placeholders, so the resource property value is used directly
            // without string.Format. Any braces in the stored text are therefore kept literally
            // instead of being treated as format items.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig;
            // Built with the message-only constructor, so InnerException stays null. The caller
            // supplies nothing, and the text is the same for every call in a given culture.
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // This code is distinct from the ConfigSections and sectionGroup factories further
            // down, so callers can tell the three missing-element cases apart by ExceptionCode
            // alone.
            exception.ExceptionCode = @"Shared-ConfigurationShared-6B7E7B16";
            exception.ResourceKey = @"ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // Because there is no string.Format here, an entry missing from the invariant
                // resources would leave InvariantMessage null instead of throwing, unlike the
                // formatted factories.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Assembly for the plugin &apos;{0}&apos; could not be loaded
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-645983FA", @"645983FA", @"Shared", @"ConfigurationShared", @"AssemblyForThePluginCouldNotBeLoadedWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException AssemblyForThePluginCouldNotBeLoadedWithFormat(object arg0)
        {
            // One placeholder, filled by arg0. Because the parameter is typed object, any value is
            // accepted and rendered through its ToString under the current culture. Example, if
            // the resource matches the summary: arg0 "Reports" gives "Assembly for the plugin
            // 'Reports' could not be loaded".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.AssemblyForThePluginCouldNotBeLoadedWithFormat, arg0);
            // No inner exception is taken on this path. FailedToLoadThePluginFromWithFormat is the
            // plugin-load factory that does chain one.
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-645983FA";
            exception.ResourceKey = @"AssemblyForThePluginCouldNotBeLoadedWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant text repeats the lookup under CultureInfo.InvariantCulture with
                // the same single argument, so both messages name the same plugin value.
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("AssemblyForThePluginCouldNotBeLoadedWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// The ConfigSections element is missing from the installed NORTALIARealtimeAPI.Web.config. Please re-install the package to fix this problem.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-58A90EC1", @"58A90EC1", @"Shared", @"ConfigurationShared", @"ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", @"ConfigurationSharedException")]
        public static ConfigurationSharedException ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            // This is another fixed-text entry with no arguments, so the resource value becomes
            // the message unchanged, just as in the ApplicationSettings factory above.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig;
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // This code differs from the ApplicationSettings and sectionGroup factories even
            // though all three report a missing element, which keeps each case separately
            // identifiable.
            exception.ExceptionCode = @"Shared-ConfigurationShared-58A90EC1";
            exception.ResourceKey = @"ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Configuration job plugin &apos;{0}&apos; could not be loaded from &apos;{1}&apos;. No error information was provided.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-5AEEFDB8", @"5AEEFDB8", @"Shared", @"ConfigurationShared", @"ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", @"ConfigurationSharedException")]
        public static ConfigurationSharedException ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided(object arg0, object arg1)
        {
            // The method name carries the placeholder indexes 0 and 1 instead of a WithFormat
            // suffix, but it formats two arguments in the same way as the others. Example, if the
            // resource matches the summary: arg0 "Archive", arg1 "D:\Plugins" gives "Configuration
            // job plugin 'Archive' could not be loaded from 'D:\Plugins'. No error information was
            // provided."
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided, arg0, arg1);
            // No inner exception parameter exists. This agrees with the summary text saying no
            // error information was provided, so only the two formatted values describe the
            // failure.
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-5AEEFDB8";
            exception.ResourceKey = @"ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The two arguments are reused in the same order as the localized message, so {0}
                // and {1} refer to the same values in both texts.
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Could not connect to the service control manager, cannot install the service.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-3989A85D", @"3989A85D", @"Shared", @"ConfigurationShared", @"CouldNotConnectToTheServiceControlManager", @"ConfigurationSharedException")]
        public static ConfigurationSharedException CouldNotConnectToTheServiceControlManager()
        {
            // Fixed text with no arguments and no inner exception, so nothing about the underlying
            // failure, such as a system error number, travels with this exception.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.CouldNotConnectToTheServiceControlManager;
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // ResourceKey and the attribute's fifth argument both use the method name
            // CouldNotConnectToTheServiceControlManager, the same pairing kept by every named
            // factory here.
            exception.ExceptionCode = @"Shared-ConfigurationShared-3989A85D";
            exception.ResourceKey = @"CouldNotConnectToTheServiceControlManager";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("CouldNotConnectToTheServiceControlManager", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Could not delete service &apos;{0}&apos;. Error Code: {1}
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-42229E9A", @"42229E9A", @"Shared", @"ConfigurationShared", @"CouldNotDeleteServiceErrorCodeWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException CouldNotDeleteServiceErrorCodeWithFormat(object arg0, object arg1)
        {
            // arg0 fills the service name and arg1 the Error Code slot. An int passed as arg1
            // prints without group separators, because the default integer format uses none.
            // Example, if the resource matches the summary: arg0 "Indexer", arg1 1060 gives "Could
            // not delete service 'Indexer'. Error Code: 1060".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.CouldNotDeleteServiceErrorCodeWithFormat, arg0, arg1);
            // The error number is carried only inside the text. No inner exception or separate
            // numeric property is set, so a handler has to read it from Message or
            // InvariantMessage.
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-42229E9A";
            exception.ResourceKey = @"CouldNotDeleteServiceErrorCodeWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("CouldNotDeleteServiceErrorCodeWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Could not find the domain account &apos;{0}&apos;.\n\nError:\n\n{1}
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-93C01876", @"93C01876", @"Shared", @"ConfigurationShared", @"CouldNotFindTheDomainAccountWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException CouldNotFindTheDomainAccountWithFormat(object arg0, object arg1)
        {
            // string.Format does not interpret backslash escapes. Whether the \n sequences shown
            // in the summary appear as real line breaks therefore depends on how the resource
            // stores them, not on this call.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.CouldNotFindTheDomainAccountWithFormat, arg0, arg1);
            // arg1 is placed after "Error:" as text only. If the caller passes an Exception object
            // there, its ToString output, including type and stack trace, is embedded, because no
            // inner exception is chained.
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-93C01876";
            exception.ResourceKey = @"CouldNotFindTheDomainAccountWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("CouldNotFindTheDomainAccountWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Could not open the service &apos;{0}&apos; to start it.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-73DBA897", @"73DBA897", @"Shared", @"ConfigurationShared", @"CouldNotOpenTheServiceToStartItWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException CouldNotOpenTheServiceToStartItWithFormat(object arg0)
        {
            // Single placeholder for the service name. Example, if the resource matches the
            // summary: arg0 "Indexer" gives "Could not open the service 'Indexer' to start it."
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.CouldNotOpenTheServiceToStartItWithFormat, arg0);
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // The start and stop factories have the same shape but separate codes and keys, so the
            // direction of the failed operation can be read from ExceptionCode without parsing the
            // text.
            exception.ExceptionCode = @"Shared-ConfigurationShared-73DBA897";
            exception.ResourceKey = @"CouldNotOpenTheServiceToStartItWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("CouldNotOpenTheServiceToStartItWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Could not open the service &apos;{0}&apos; to stop it.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-972F2F4F", @"972F2F4F", @"Shared", @"ConfigurationShared", @"CouldNotOpenTheServiceToStopItWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException CouldNotOpenTheServiceToStopItWithFormat(object arg0)
        {
            // Mirrors the start factory above. Only the resource entry, code and key differ, and
            // arg0 again names the service.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.CouldNotOpenTheServiceToStopItWithFormat, arg0);
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-972F2F4F";
            exception.ResourceKey = @"CouldNotOpenTheServiceToStopItWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0, so both messages name the
                // same service whatever language the localized text uses.
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("CouldNotOpenTheServiceToStopItWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Directory specified does not exist: {0}
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-F359B555", @"F359B555", @"Shared", @"ConfigurationShared", @"DirectorySpecifiedDoesNotExistWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException DirectorySpecifiedDoesNotExistWithFormat(object arg0)
        {
            // arg0 is appended after the colon with no quoting in the summary template. Example:
            // arg0 "D:\Imports" gives "Directory specified does not exist: D:\Imports"; a null
            // argument gives the text with nothing after the colon.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.DirectorySpecifiedDoesNotExistWithFormat, arg0);
            // No inner exception is accepted, so the result carries only the formatted path; the
            // check that found the directory missing is not part of this exception.
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-F359B555";
            exception.ResourceKey = @"DirectorySpecifiedDoesNotExistWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("DirectorySpecifiedDoesNotExistWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Duplicate token failed for username &apos;{0}&apos;: {1}
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-30CDDA3E", @"30CDDA3E", @"Shared", @"ConfigurationShared", @"DuplicateTokenFailedWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException DuplicateTokenFailedWithFormat(object arg0, object arg1)
        {
            // arg0 is the username and arg1 the failure detail after the colon. Passing an
            // Exception as arg1 embeds its full ToString, while passing its Message embeds only
            // the text.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.DuplicateTokenFailedWithFormat, arg0, arg1);
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // This code is distinct from the LogonUser factory's code, so the two account-related
            // failures remain separable even though both take a username and a detail.
            exception.ExceptionCode = @"Shared-ConfigurationShared-30CDDA3E";
            exception.ResourceKey = @"DuplicateTokenFailedWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("DuplicateTokenFailedWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Error extracting security descriptor of the shared path &apos;{0}&apos;, error code &apos;{1}&apos;
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-B7776D72", @"B7776D72", @"Shared", @"ConfigurationShared", @"ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat(object arg0, object arg1)
        {
            // This variant adds an error code as a second placeholder. Example, if the resource
            // matches the summary: arg0 "Reports", arg1 5 gives "Error extracting security
            // descriptor of the shared path 'Reports', error code '5'".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat, arg0, arg1);
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // This code differs from the one-argument variant that follows, so a handler can tell
            // from ExceptionCode alone whether an error code was included.
            exception.ExceptionCode = @"Shared-ConfigurationShared-B7776D72";
            exception.ResourceKey = @"ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Error extracting security descriptor of the shared path &apos;{0}&apos;
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-861F5D65", @"861F5D65", @"Shared", @"ConfigurationShared", @"ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat(object arg0)
        {
            // This variant has only the path placeholder. If it is called with a value that also
            // contains an error number, that number appears only if the caller has folded it into
            // arg0 itself.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat, arg0);
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-861F5D65";
            exception.ResourceKey = @"ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses this variant's own entry name, not that of the
                // two-argument variant, so each keeps its own neutral template.
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// An error occurred while loading the file
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-CC0C32A2", @"CC0C32A2", @"Shared", @"ConfigurationShared", @"ErrorLoadingFile", @"ConfigurationSharedException")]
        public static ConfigurationSharedException ErrorLoadingFile(Exception exception)
        {
            // The template has no placeholder, so the file being loaded is not named in the
            // message. Detail comes only from the inner exception passed by the caller.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ErrorLoadingFile;
            // The caller's exception is chained as InnerException through the two-argument
            // constructor, and the fixed localized text becomes the outer message.
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-CC0C32A2";
            exception2.ResourceKey = @"ErrorLoadingFile";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant text is read as-is with no formatting step, matching the localized
                // path above.
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ErrorLoadingFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed call to ChangeServiceConfig2(SERVICE_CONFIG_DESCRIPTION). Error Code: {0}
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-F961864C", @"F961864C", @"Shared", @"ConfigurationShared", @"FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat(object arg0)
        {
            // arg0 is the error value returned by the failed ChangeServiceConfig2 call and is
            // printed in the Error Code slot. Example, if the resource matches the summary: arg0 5
            // gives "Failed call to ChangeServiceConfig2(SERVICE_CONFIG_DESCRIPTION). Error Code:
            // 5".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat, arg0);
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // The identifier keeps the SERVICE_CONFIG_DESCRIPTION underscores, and the same
            // spelling is used in the attribute, ResourceKey and GetString name, which must stay
            // identical.
            exception.ExceptionCode = @"Shared-ConfigurationShared-F961864C";
            exception.ResourceKey = @"FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Failed to apply the READ+WRITE+DELETE permissions to the folder {0}
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-8BC9D1CC", @"8BC9D1CC", @"Shared", @"ConfigurationShared", @"FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat(Exception exception, object arg0)
        {
            // The inner exception comes first in the signature and the folder value second.
            // Callers must pass the caught exception before arg0, which is the order every
            // inner-exception factory in this class uses.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat, arg0);
            // The permission failure's exception becomes InnerException, while the folder value
            // appears only in the formatted text.
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-8BC9D1CC";
            exception2.ResourceKey = @"FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to create share for folder &apos;{0}&apos; under &apos;{1}&apos;. Return code: &apos;{2}&apos;
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-5F1A6F60", @"5F1A6F60", @"Shared", @"ConfigurationShared", @"FailedToCreateShareForFolderReturnCodeWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToCreateShareForFolderReturnCodeWithFormat(object arg0, object arg1, object arg2)
        {
            // Three placeholders: folder, parent and return code. Example, if the resource matches
            // the summary: arg0 "Logs", arg1 "D:\Data", arg2 2 gives "Failed to create share for
            // folder 'Logs' under 'D:\Data'. Return code: '2'".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToCreateShareForFolderReturnCodeWithFormat, arg0, arg1, arg2);
            // No inner exception here, unlike the share-creation factory at the top of the class.
            // The failure is described only by the return code in the text.
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-5F1A6F60";
            exception.ResourceKey = @"FailedToCreateShareForFolderReturnCodeWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // All three arguments are passed again in the same order, so the invariant
                // template must use the same indexes {0} to {2}. An index above 2 would make
                // string.Format throw FormatException.
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToCreateShareForFolderReturnCodeWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Failed to get a connection to the local NodeManager agent service
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-2A0A6C15", @"2A0A6C15", @"Shared", @"ConfigurationShared", @"FailedToGetAConnectionToTheLocalNodeManagerAgentService", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToGetAConnectionToTheLocalNodeManagerAgentService(Exception exception)
        {
            // Fixed text, and the local target needs no host value. Compare the next factory,
            // which formats two values for a named target.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToGetAConnectionToTheLocalNodeManagerAgentService;
            // The connection failure is chained as InnerException, so the underlying reason stays
            // available even though the message itself is fixed.
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-2A0A6C15";
            exception2.ResourceKey = @"FailedToGetAConnectionToTheLocalNodeManagerAgentService";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToGetAConnectionToTheLocalNodeManagerAgentService", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to get a connection to the NodeManager agent service on &apos;{0}:{1}&apos;
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-CE82ACDC", @"CE82ACDC", @"Shared", @"ConfigurationShared", @"FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat(Exception exception, object arg0, object arg1)
        {
            // arg0 and arg1 are joined by a colon inside the quotes. Example, if the resource
            // matches the summary: arg0 "node1", arg1 8080 gives "...agent service on
            // 'node1:8080'".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat, arg0, arg1);
            // Takes both an inner exception and two format arguments. The inner exception comes
            // first, as in every factory here that has one.
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-CE82ACDC";
            exception2.ResourceKey = @"FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to get the client configuration parameters as XML
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-BDBBAB73", @"BDBBAB73", @"Shared", @"ConfigurationShared", @"FailedToGetTheClientConfigurationParametersAsXML", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToGetTheClientConfigurationParametersAsXML(Exception exception)
        {
            // This factory is for the client parameters and has its own code. The next factory
            // covers the general parameters with the same fixed-text, inner-exception shape.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToGetTheClientConfigurationParametersAsXML;
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-BDBBAB73";
            exception2.ResourceKey = @"FailedToGetTheClientConfigurationParametersAsXML";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the client-specific entry name, so the two XML export
                // factories never share invariant text.
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToGetTheClientConfigurationParametersAsXML", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to get the configuration parameters as XML
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-CA93FCB6", @"CA93FCB6", @"Shared", @"ConfigurationShared", @"FailedToGetTheConfigurationParametersAsXML", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToGetTheConfigurationParametersAsXML(Exception exception)
        {
            // Fixed text plus inner exception, the counterpart of the client factory above, with a
            // separate code and key.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToGetTheConfigurationParametersAsXML;
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-CA93FCB6";
            exception2.ResourceKey = @"FailedToGetTheConfigurationParametersAsXML";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant text comes from this factory's own entry name, read as-is under
                // CultureInfo.InvariantCulture.
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToGetTheConfigurationParametersAsXML", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to get the &apos;{0}&apos; from the list of fields provided
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-B410FFAB", @"B410FFAB", @"Shared", @"ConfigurationShared", @"FailedToGetTheField0FromTheListOfFieldsProvided", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToGetTheField0FromTheListOfFieldsProvided(Exception exception, object arg0)
        {
            // The name carries index 0 instead of a WithFormat suffix. arg0 is the field that
            // could not be found. Example, if the resource matches the summary: arg0 "Timeout"
            // gives "Failed to get the 'Timeout' from the list of fields provided".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToGetTheField0FromTheListOfFieldsProvided, arg0);
            // The lookup failure is chained as InnerException, and the field name appears only in
            // the message text.
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-B410FFAB";
            exception2.ResourceKey = @"FailedToGetTheField0FromTheListOfFieldsProvided";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToGetTheField0FromTheListOfFieldsProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to install the service. Error Code: {0}
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-9236B21", @"9236B21", @"Shared", @"ConfigurationShared", @"FailedToInstallTheServiceErrorCodeWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToInstallTheServiceErrorCodeWithFormat(object arg0, object arg1)
        {
            // Two arguments are passed to string.Format. string.Format ignores any argument whose
            // index does not appear in the template, so only the placeholders present in the
            // resource text show up.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToInstallTheServiceErrorCodeWithFormat, arg0, arg1);
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // This code's hex segment has seven characters where most have eight. It is kept
            // exactly as written because it must stay equal to the attribute's first argument.
            exception.ExceptionCode = @"Shared-ConfigurationShared-9236B21";
            exception.ResourceKey = @"FailedToInstallTheServiceErrorCodeWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToInstallTheServiceErrorCodeWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Failed to load the client configuration parameters from the XML provided
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-C6E1F775", @"C6E1F775", @"Shared", @"ConfigurationShared", @"FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadTheClientConfigurationParametersFromTheXMLProvided(Exception exception)
        {
            // Fixed text plus inner exception, the load-side counterpart of the client export
            // factory, with its own code.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToLoadTheClientConfigurationParametersFromTheXMLProvided;
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-C6E1F775";
            exception2.ResourceKey = @"FailedToLoadTheClientConfigurationParametersFromTheXMLProvided";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant read has no formatting step, so no argument ordering needs to
                // match between the two texts.
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to load the collection
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-E68B1B15", @"E68B1B15", @"Shared", @"ConfigurationShared", @"FailedToLoadTheCollection", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadTheCollection(Exception exception)
        {
            // Fixed text, and the collection is not named. Only the inner exception tells what
            // failed during loading.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToLoadTheCollection;
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            // This code is distinct from the two save-collection factories further down, so load
            // and save failures stay separable.
            exception2.ExceptionCode = @"Shared-ConfigurationShared-E68B1B15";
            exception2.ResourceKey = @"FailedToLoadTheCollection";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to load the configuration job plugin from &apos;{0}&apos;, {1}
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-10ECCA3C", @"10ECCA3C", @"Shared", @"ConfigurationShared", @"FailedToLoadTheConfigurationJobPluginFromWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadTheConfigurationJobPluginFromWithFormat(Exception exception, object arg0, object arg1)
        {
            // arg0 fills the source location and arg1 the text after the comma. Example, if the
            // resource matches the summary: arg0 "D:\Plugins\Jobs", arg1 "not found" gives "Failed
            // to load the configuration job plugin from 'D:\Plugins\Jobs', not found".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToLoadTheConfigurationJobPluginFromWithFormat, arg0, arg1);
            // Unlike the job-plugin factory without error information earlier, this one chains the
            // cause as InnerException.
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-10ECCA3C";
            exception2.ResourceKey = @"FailedToLoadTheConfigurationJobPluginFromWithFormat";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadTheConfigurationJobPluginFromWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to load the configuration parameters from the XML provided
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-19C7175E", @"19C7175E", @"Shared", @"ConfigurationShared", @"FailedToLoadTheConfigurationParametersFromTheXMLProvided", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadTheConfigurationParametersFromTheXMLProvided(Exception exception)
        {
            // Load-side counterpart of the general XML export factory, with fixed text and the
            // cause passed as an inner exception.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToLoadTheConfigurationParametersFromTheXMLProvided;
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            // This code differs from the client variant, so client and general parameter-load
            // failures are reported under separate codes.
            exception2.ExceptionCode = @"Shared-ConfigurationShared-19C7175E";
            exception2.ResourceKey = @"FailedToLoadTheConfigurationParametersFromTheXMLProvided";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadTheConfigurationParametersFromTheXMLProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to load the job queue
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-7CEFD821", @"7CEFD821", @"Shared", @"ConfigurationShared", @"FailedToLoadTheJobQueue", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadTheJobQueue(Exception exception)
        {
            // Fixed text with the cause chained. The job queue is not identified in the message.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToLoadTheJobQueue;
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            // This code is separate from the start-executing factory below, so loading and
            // starting the job queue fail under different codes.
            exception2.ExceptionCode = @"Shared-ConfigurationShared-7CEFD821";
            exception2.ResourceKey = @"FailedToLoadTheJobQueue";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadTheJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to load the plugin from &apos;{0}&apos;, {1}
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-5E946249", @"5E946249", @"Shared", @"ConfigurationShared", @"FailedToLoadThePluginFromWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToLoadThePluginFromWithFormat(Exception exception, object arg0, object arg1)
        {
            // This is the general plugin counterpart of the job-plugin factory above. It has the
            // same two placeholders and an inner exception, but its own entry and code.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToLoadThePluginFromWithFormat, arg0, arg1);
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-5E946249";
            exception2.ResourceKey = @"FailedToLoadThePluginFromWithFormat";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same two arguments in the same
                // order as the localized one.
                exception2.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToLoadThePluginFromWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to overwrite the connection string details. Name: &apos;{0}&apos;, New Value: &apos;{1}&apos;, New Provider Name: &apos;{2}&apos;
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-959F6DFE", @"959F6DFE", @"Shared", @"ConfigurationShared", @"FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat(Exception exception, object arg0, object arg1, object arg2)
        {
            // Three placeholders receive name, new value and new provider name. Whatever is passed
            // as arg1 is copied verbatim into both Message and InvariantMessage, so the full value
            // travels wherever the exception text is logged or shown.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat, arg0, arg1, arg2);
            // The overwrite failure is chained as InnerException, while all three values appear
            // only in the formatted text.
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-959F6DFE";
            exception2.ResourceKey = @"FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // All three arguments are passed again, so the invariant entry must use the same
                // indexes {0} to {2}; any higher index would make string.Format throw
                // FormatException.
                exception2.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to overwrite the service base address
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-7F504818", @"7F504818", @"Shared", @"ConfigurationShared", @"FailedToOverwriteTheServiceBaseAddress", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToOverwriteTheServiceBaseAddress(Exception exception)
        {
            // Fixed text with the cause chained, and the address involved is not included in the
            // message.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToOverwriteTheServiceBaseAddress;
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            // This code identifies the base-address overwrite separately from the
            // connection-string overwrite above.
            exception2.ExceptionCode = @"Shared-ConfigurationShared-7F504818";
            exception2.ResourceKey = @"FailedToOverwriteTheServiceBaseAddress";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToOverwriteTheServiceBaseAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to query the config of service &apos;{0}&apos; using the provided service handle.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-D0581360", @"D0581360", @"Shared", @"ConfigurationShared", @"FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle(object arg0)
        {
            // The name carries index 0. arg0 names the service whose configuration query failed.
            // Example, if the resource matches the summary: arg0 "Indexer" gives "Failed to query
            // the config of service 'Indexer' using the provided service handle."
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle, arg0);
            // There is no inner exception, and the handle itself is not included in the text, only
            // the service value from arg0.
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-D0581360";
            exception.ResourceKey = @"FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Failed to query the status of a service using the provided service handle
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-E570D8A5", @"E570D8A5", @"Shared", @"ConfigurationShared", @"FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle()
        {
            // Fixed text with no arguments, so unlike the configuration-query factory above, the
            // service is not named in the message.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle;
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // This code is distinct from the configuration-query code, so status and configuration
            // query failures are reported separately.
            exception.ExceptionCode = @"Shared-ConfigurationShared-E570D8A5";
            exception.ResourceKey = @"FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Failed to replace parameters in the root XML element
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-C36D80A9", @"C36D80A9", @"Shared", @"ConfigurationShared", @"FailedToReplaceParametersInTheRootXMLElement", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToReplaceParametersInTheRootXMLElement(Exception exception)
        {
            // Fixed text with the cause chained. The parameters being replaced are not listed in
            // the message.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToReplaceParametersInTheRootXMLElement;
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-C36D80A9";
            exception2.ResourceKey = @"FailedToReplaceParametersInTheRootXMLElement";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant text is read directly under CultureInfo.InvariantCulture with this
                // factory's entry name and no formatting step.
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToReplaceParametersInTheRootXMLElement", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to save the collection
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-57DEA1DE", @"57DEA1DE", @"Shared", @"ConfigurationShared", @"FailedToSaveTheCollection", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToSaveTheCollection(Exception exception)
        {
            // This variant takes the underlying exception. UnexpectedErrorSavingTheCollection at
            // the end of the class takes none, and the two use different codes.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToSaveTheCollection;
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            // This save-side code is distinct from the load-collection code, so the direction of
            // the failed operation is visible in ExceptionCode.
            exception2.ExceptionCode = @"Shared-ConfigurationShared-57DEA1DE";
            exception2.ResourceKey = @"FailedToSaveTheCollection";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToSaveTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to set the description for the service &apos;{0}&apos;
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-199737", @"199737", @"Shared", @"ConfigurationShared", @"FailedToSetTheDescriptionForTheServiceWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToSetTheDescriptionForTheServiceWithFormat(Exception exception, object arg0)
        {
            // One placeholder for the service, and the description-setting failure is chained as
            // InnerException. Example, if the resource matches the summary: arg0 "Indexer" gives
            // "Failed to set the description for the service 'Indexer'".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToSetTheDescriptionForTheServiceWithFormat, arg0);
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            // This code has a six-character final segment. It matches the attribute's first and
            // second arguments exactly, which is the only pairing the code keeps.
            exception2.ExceptionCode = @"Shared-ConfigurationShared-199737";
            exception2.ResourceKey = @"FailedToSetTheDescriptionForTheServiceWithFormat";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToSetTheDescriptionForTheServiceWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// Failed to start executing the job queue
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-6E8F5EA9", @"6E8F5EA9", @"Shared", @"ConfigurationShared", @"FailedToStartExecutingTheJobQueue", @"ConfigurationSharedException")]
        public static ConfigurationSharedException FailedToStartExecutingTheJobQueue(Exception exception)
        {
            // Fixed text with the cause chained, the start-side counterpart of the job-queue load
            // factory.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.FailedToStartExecutingTheJobQueue;
            ConfigurationSharedException exception2 = new ConfigurationSharedException(message, exception);
            exception2.ExceptionCode = @"Shared-ConfigurationShared-6E8F5EA9";
            exception2.ResourceKey = @"FailedToStartExecutingTheJobQueue";
            exception2.ResourceFileName = @"ConfigurationShared";
            exception2.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant text uses this factory's own entry name and needs no formatting.
                exception2.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("FailedToStartExecutingTheJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }


        /// <summary>
        /// LogonUser for username &apos;{0}&apos; failed: {1}
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-B55A45AC", @"B55A45AC", @"Shared", @"ConfigurationShared", @"LogonUserFailedWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException LogonUserFailedWithFormat(object arg0, object arg1)
        {
            // arg0 is the username and arg1 the failure detail. Example, if the resource matches
            // the summary: arg0 "svc-runner", arg1 "denied" gives "LogonUser for username
            // 'svc-runner' failed: denied".
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.LogonUserFailedWithFormat, arg0, arg1);
            // There is no inner exception, so any error detail reaches the exception only through
            // arg1 in the text.
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-B55A45AC";
            exception.ResourceKey = @"LogonUserFailedWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("LogonUserFailedWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// No HttpClient could be created as there is no AccessToken available, and no username/password was supplied to retrieve a new one.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-63593B37", @"63593B37", @"Shared", @"ConfigurationShared", @"NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", @"ConfigurationSharedException")]
        public static ConfigurationSharedException NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne()
        {
            // Fixed text with no arguments or inner exception. The message alone states that
            // neither a token nor credentials were available.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne;
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // The attribute, ResourceKey and GetString all use this long entry name, and all three
            // must stay character-for-character equal to the resource entry.
            exception.ExceptionCode = @"Shared-ConfigurationShared-63593B37";
            exception.ResourceKey = @"NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// The PelneRexInteractionRealtimeProperties.Settings element is missing from the installed web.config. Please re-install the package to fix this problem.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-ECBF0883", @"ECBF0883", @"Shared", @"ConfigurationShared", @"PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", @"ConfigurationSharedException")]
        public static ConfigurationSharedException PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig()
        {
            // Fixed text for another missing-element case, with no arguments. The element named
            // here differs from the three earlier missing-element factories.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig;
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // This code is separate from the other missing-element codes, so each missing element
            // has a distinct identifier.
            exception.ExceptionCode = @"Shared-ConfigurationShared-ECBF0883";
            exception.ResourceKey = @"PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// The sectionGroup element is missing from the installed NORTALIARealtimeAPI.Web.config. Please re-install the package to fix this problem.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-DE91B007", @"DE91B007", @"Shared", @"ConfigurationShared", @"SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", @"ConfigurationSharedException")]
        public static ConfigurationSharedException SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            // This is the third fixed-text factory for the same installed configuration file,
            // after ApplicationSettings and ConfigSections, and it has the same shape as those.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig;
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-DE91B007";
            exception.ResourceKey = @"SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant read has no formatting step. A missing entry would leave
                // InvariantMessage null instead of throwing.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Service &apos;{0}&apos; cannot be uninstalled as it is not installed.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-F4457571", @"F4457571", @"Shared", @"ConfigurationShared", @"ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat(object arg0)
        {
            // arg0 names the service that is not installed. Example, if the resource matches the
            // summary: arg0 "Indexer" gives "Service 'Indexer' cannot be uninstalled as it is not
            // installed."
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat, arg0);
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // This and the next two factories all report a service that is not installed, each for
            // a different operation and each with its own code.
            exception.ExceptionCode = @"Shared-ConfigurationShared-F4457571";
            exception.ResourceKey = @"ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Service &apos;{0}&apos; is not installed to get the username for.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-9307EA89", @"9307EA89", @"Shared", @"ConfigurationShared", @"ServiceIsNotInstalledToGetTheUsernameWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException ServiceIsNotInstalledToGetTheUsernameWithFormat(object arg0)
        {
            // This factory covers the username query on a service that is not installed. It has
            // one placeholder for the service and no inner exception.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ServiceIsNotInstalledToGetTheUsernameWithFormat, arg0);
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-9307EA89";
            exception.ResourceKey = @"ServiceIsNotInstalledToGetTheUsernameWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same service value as the localized
                // text.
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ServiceIsNotInstalledToGetTheUsernameWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Service status for &apos;{0}&apos; cannot be returned as it is not installed.
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-CC9283AC", @"CC9283AC", @"Shared", @"ConfigurationShared", @"ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat", @"ConfigurationSharedException")]
        public static ConfigurationSharedException ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat(object arg0)
        {
            // This factory covers the status query on a service that is not installed. It has one
            // placeholder, no inner exception and a code distinct from the uninstall and username
            // cases.
            string message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat, arg0);
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            exception.ExceptionCode = @"Shared-ConfigurationShared-CC9283AC";
            exception.ResourceKey = @"ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The lookup uses this factory's own entry name and the same arg0 as the localized
                // message.
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Shared folder with given name does not exist
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-614CB55A", @"614CB55A", @"Shared", @"ConfigurationShared", @"SharedFolderWithGivenNameDoesNotExist", @"ConfigurationSharedException")]
        public static ConfigurationSharedException SharedFolderWithGivenNameDoesNotExist()
        {
            // Fixed text. The requested share name is not included, so the caller gets no value
            // identifying which share was looked up.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.SharedFolderWithGivenNameDoesNotExist;
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // The code differs from the share-creation factories, so a missing share is
            // distinguishable from a failed creation.
            exception.ExceptionCode = @"Shared-ConfigurationShared-614CB55A";
            exception.ResourceKey = @"SharedFolderWithGivenNameDoesNotExist";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("SharedFolderWithGivenNameDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Unable to allocate the SERVICE_DESCRIPTION buffer
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-3F82AB05", @"3F82AB05", @"Shared", @"ConfigurationShared", @"UnableToAllocateTheSERVICEDESCRIPTIONBuffer", @"ConfigurationSharedException")]
        public static ConfigurationSharedException UnableToAllocateTheSERVICEDESCRIPTIONBuffer()
        {
            // Fixed text with no arguments, reporting a buffer allocation failure without any size
            // or error value.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.UnableToAllocateTheSERVICEDESCRIPTIONBuffer;
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // The identifier drops the underscore that SERVICE_CONFIG_DESCRIPTION keeps in the
            // earlier factory, and this spelling must match the resource entry name exactly.
            exception.ExceptionCode = @"Shared-ConfigurationShared-3F82AB05";
            exception.ResourceKey = @"UnableToAllocateTheSERVICEDESCRIPTIONBuffer";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("UnableToAllocateTheSERVICEDESCRIPTIONBuffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }


        /// <summary>
        /// Unexpected error saving the collection
        /// </summary>
        [ExceptionDisplay(@"Shared-ConfigurationShared-23E4A06E", @"23E4A06E", @"Shared", @"ConfigurationShared", @"UnexpectedErrorSavingTheCollection", @"ConfigurationSharedException")]
        public static ConfigurationSharedException UnexpectedErrorSavingTheCollection()
        {
            // Fixed text with no inner exception. This is the counterpart of
            // FailedToSaveTheCollection, which chains the underlying exception.
            string message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.UnexpectedErrorSavingTheCollection;
            ConfigurationSharedException exception = new ConfigurationSharedException(message);
            // This code is separate from FailedToSaveTheCollection's, so a handler can tell from
            // ExceptionCode whether an underlying exception is chained.
            exception.ExceptionCode = @"Shared-ConfigurationShared-23E4A06E";
            exception.ResourceKey = @"UnexpectedErrorSavingTheCollection";
            exception.ResourceFileName = @"ConfigurationShared";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // The invariant entry is read as-is, as in every fixed-text factory here.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared.ResourceManager.GetString("UnexpectedErrorSavingTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last here too, once every property has been assigned, and its
            // result is returned to the caller.
            return exception.AddMetadata();
        }

    }
}
