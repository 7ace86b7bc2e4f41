/*
 * Builds the localized user-facing exceptions for the channels administration page and tags each
 * one with a fixed exception code and the resource coordinates its text came from. Each named
 * factory follows the same sequence: it takes the message from the
 * UserExceptions.ChannelsAdminPage resource property, fills in code, key, file and group through
 * an object initializer, and adds an invariant-culture copy of the text when the current resource
 * culture is not invariant. AddMetadata is called last on the finished instance. The constructors
 * set only the generic "DynamicMessage" coordinates, which the named factories then replace.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Instances hold four identifying strings. ResourceFileName and ResourceGroupName are
    /// "ChannelsAdminPage" and "Client" in every constructor and factory here. ResourceKey and
    /// ExceptionCode differ per factory. The ExceptionDisplay attribute on each factory repeats the
    /// same code, the code suffix, the group, the file, the key and the class name, so an attribute
    /// and its method body must be edited together.
    /// </summary>
    public class ChannelsAdminPageUserException : UserException
    {
        /// <summary>
        /// All three constructors assign the same catch-all coordinates: key "DynamicMessage" and
        /// the code ending in seven zeros. A bare constructor call therefore yields an exception
        /// whose text is not tied to any specific resource entry.
        /// </summary>
        public ChannelsAdminPageUserException()
        {
            // These assignments run after the base constructor. Any object initializer used at the
            // call site runs after this body, so the values written here are only defaults.
            this.ResourceFileName = "ChannelsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            // The zero-suffixed code also appears in the ExceptionDisplay attribute on
            // WithMessage, which links that factory to this default code.
            this.ExceptionCode = "Client-ChannelsAdminPage-0000000";
        }

        /// <summary>
        /// The caller's message goes to the base constructor unchanged. The resource coordinates
        /// still point at the generic DynamicMessage entry, not at a specific message key.
        /// </summary>
        public ChannelsAdminPageUserException(string message) : base(message)
        {
            this.ResourceFileName = "ChannelsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ChannelsAdminPage-0000000";
        }

        /// <summary>
        /// This overload is the same as the message-only one, but it also hands the inner exception
        /// to the base class. The wrapping factories below depend on it to keep the original
        /// failure attached.
        /// </summary>
        public ChannelsAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "ChannelsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ChannelsAdminPage-0000000";
        }

        /// <summary>
        /// WithMessage does not look up any resource and does not set InvariantMessage. The
        /// exception carries exactly the caller's text together with the default DynamicMessage
        /// code and key from the constructor.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-0000000", "0000000", "Client", "ChannelsAdminPage", "WithMessage", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException WithMessage(string message)
        {
            // AddMetadata is called on the new instance and its result is returned, so callers get
            // whatever that call yields, not the raw constructed object.
            return new ChannelsAdminPageUserException(message).AddMetadata();
        }

        /// <summary>
        /// This overload mirrors the one above but keeps the given exception as the inner
        /// exception. It has no ExceptionDisplay attribute.
        /// </summary>
        public static ChannelsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return new ChannelsAdminPageUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// A parameterless factory. The message is fixed entirely by the resource entry with the
        /// same name as the method, read in the resource class's current culture.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-630AF73F", "630AF73F", "Client", "ChannelsAdminPage", "ChannelDoesNotSupportReSubscriptions", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException ChannelDoesNotSupportReSubscriptions()
        {
            // The object initializer runs after the constructor body, so these values overwrite
            // "DynamicMessage" and the zero-suffixed code that the constructor just assigned.
            // Example: the final ExceptionCode is "Client-ChannelsAdminPage-630AF73F", not the
            // default.
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.ChannelDoesNotSupportReSubscriptions)
            {
                ExceptionCode = "Client-ChannelsAdminPage-630AF73F",
                ResourceKey = "ChannelDoesNotSupportReSubscriptions",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            // When the resource culture is already the invariant UI culture, the localized text
            // and the invariant text would be the same lookup. In that case InvariantMessage is
            // left unset, so consumers cannot expect it to be populated on every instance.
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with InvariantCulture reads the neutral resource text
                // for the same key. It returns null if the key string does not match an entry, so
                // this literal must stay identical to the resource property name used above.
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("ChannelDoesNotSupportReSubscriptions", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after code, keys and the optional invariant text are
            // assigned, so it runs on the completed instance.
            return result.AddMetadata();
        }

        /// <summary>
        /// Follows the same pattern as ChannelDoesNotSupportReSubscriptions, differing only in the
        /// resource key and the code suffix.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-4AF3FDE7", "4AF3FDE7", "Client", "ChannelsAdminPage", "ChannelDoesNotSupportTestingConnectivity", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException ChannelDoesNotSupportTestingConnectivity()
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.ChannelDoesNotSupportTestingConnectivity)
            {
                ExceptionCode = "Client-ChannelsAdminPage-4AF3FDE7",
                ResourceKey = "ChannelDoesNotSupportTestingConnectivity",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("ChannelDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments and wraps nothing. The exception is raised purely as a user message
        /// with no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-BE164896", "BE164896", "Client", "ChannelsAdminPage", "ChannelTypeIsNotCurrentlySupported", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException ChannelTypeIsNotCurrentlySupported()
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.ChannelTypeIsNotCurrentlySupported)
            {
                ExceptionCode = "Client-ChannelsAdminPage-BE164896",
                ResourceKey = "ChannelTypeIsNotCurrentlySupported",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("ChannelTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// The code suffix here has seven hex digits where most others have eight. The attribute
        /// and the ExceptionCode assignment in the body use the same value, so lookups by code must
        /// match it exactly as written.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-74E31AC", "74E31AC", "Client", "ChannelsAdminPage", "ChooseChannelToTestConnectivity", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException ChooseChannelToTestConnectivity()
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.ChooseChannelToTestConnectivity)
            {
                ExceptionCode = "Client-ChannelsAdminPage-74E31AC",
                ResourceKey = "ChooseChannelToTestConnectivity",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("ChooseChannelToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Another parameterless factory. Its text comes from the ExternalFolderMustBeSelected
        /// resource entry.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-87EE05E0", "87EE05E0", "Client", "ChannelsAdminPage", "ExternalFolderMustBeSelected", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException ExternalFolderMustBeSelected()
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.ExternalFolderMustBeSelected)
            {
                ExceptionCode = "Client-ChannelsAdminPage-87EE05E0",
                ResourceKey = "ExternalFolderMustBeSelected",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("ExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// This factory takes the failure that caused it and passes it as the inner exception, so
        /// the original stack and message stay reachable from the user-facing exception.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-5D86885E", "5D86885E", "Client", "ChannelsAdminPage", "FailedToChooseAnIconForSelectedProject", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException FailedToChooseAnIconForSelectedProject(Exception exception)
        {
            // This uses the two-argument constructor, so the localized text becomes Message and
            // the caught exception becomes InnerException. The initializer then replaces the
            // default coordinates, as in the parameterless factories.
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToChooseAnIconForSelectedProject, exception)
            {
                ExceptionCode = "Client-ChannelsAdminPage-5D86885E",
                ResourceKey = "FailedToChooseAnIconForSelectedProject",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToChooseAnIconForSelectedProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Same wrapping pattern as FailedToChooseAnIconForSelectedProject: the resource text
        /// describes the failure and the exception argument is kept as its cause.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-244031D9", "244031D9", "Client", "ChannelsAdminPage", "FailedToCloneSelectedChannel", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException FailedToCloneSelectedChannel(Exception exception)
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToCloneSelectedChannel, exception)
            {
                ExceptionCode = "Client-ChannelsAdminPage-244031D9",
                ResourceKey = "FailedToCloneSelectedChannel",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToCloneSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps the given exception under the FailedToCopyContactsToClipboard message and code.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-4B2D6219", "4B2D6219", "Client", "ChannelsAdminPage", "FailedToCopyContactsToClipboard", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException FailedToCopyContactsToClipboard(Exception exception)
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToCopyContactsToClipboard, exception)
            {
                ExceptionCode = "Client-ChannelsAdminPage-4B2D6219",
                ResourceKey = "FailedToCopyContactsToClipboard",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToCopyContactsToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// This is one of two factories that format their text. arg0 is inserted into the resource
        /// template with string.Format, and no inner exception is kept even though the name
        /// describes a failure.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-67366408", "67366408", "Client", "ChannelsAdminPage", "FailedToCreateJobToReSubscribeTheChosen", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException FailedToCreateJobToReSubscribeTheChosen(object arg0)
        {
            // string.Format with a single object argument replaces {0} in the template with arg0.
            // A null arg0 is formatted as an empty string. If the template contained an index
            // above {0}, FormatException would be thrown. Example: a template such as "Could not
            // create job for {0}" with arg0 = 5 produces "Could not create job for 5".
            var result = new ChannelsAdminPageUserException(string.Format(UserExceptions.ChannelsAdminPage.FailedToCreateJobToReSubscribeTheChosen, arg0))
            {
                ExceptionCode = "Client-ChannelsAdminPage-67366408",
                ResourceKey = "FailedToCreateJobToReSubscribeTheChosen",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                // The invariant copy is formatted with the same arg0, so both messages carry the
                // same inserted value. If GetString returns null because the key does not match,
                // string.Format throws ArgumentNullException.
                result.InvariantMessage = string.Format(UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToCreateJobToReSubscribeTheChosen", System.Globalization.CultureInfo.InvariantCulture), arg0 );
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Unlike FailedToCreateJobToReSubscribeTheChosen, this variant takes the causing exception
        /// instead of a format argument. Its text is not formatted.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-3CDC2C96", "3CDC2C96", "Client", "ChannelsAdminPage", "FailedToCreateTheJobToReSubscribeChosenContactKeys", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException FailedToCreateTheJobToReSubscribeChosenContactKeys(Exception exception)
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToCreateTheJobToReSubscribeChosenContactKeys, exception)
            {
                ExceptionCode = "Client-ChannelsAdminPage-3CDC2C96",
                ResourceKey = "FailedToCreateTheJobToReSubscribeChosenContactKeys",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToCreateTheJobToReSubscribeChosenContactKeys", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps the given exception under the FailedToPasteClipboardAsSelectedValues resource text
        /// and its own code.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-AC047D16", "AC047D16", "Client", "ChannelsAdminPage", "FailedToPasteClipboardAsSelectedValues", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException FailedToPasteClipboardAsSelectedValues(Exception exception)
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToPasteClipboardAsSelectedValues, exception)
            {
                ExceptionCode = "Client-ChannelsAdminPage-AC047D16",
                ResourceKey = "FailedToPasteClipboardAsSelectedValues",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps the given exception with the FailedToShowBrowserForAuthentication message. The
        /// inner exception is passed through unchanged.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-BBB8703C", "BBB8703C", "Client", "ChannelsAdminPage", "FailedToShowBrowserForAuthentication", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException FailedToShowBrowserForAuthentication(Exception exception)
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToShowBrowserForAuthentication, exception)
            {
                ExceptionCode = "Client-ChannelsAdminPage-BBB8703C",
                ResourceKey = "FailedToShowBrowserForAuthentication",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToShowBrowserForAuthentication", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps the given exception with the FailedToShowTheReSubscribeDialog message and code.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-E8F29D51", "E8F29D51", "Client", "ChannelsAdminPage", "FailedToShowTheReSubscribeDialog", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException FailedToShowTheReSubscribeDialog(Exception exception)
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToShowTheReSubscribeDialog, exception)
            {
                ExceptionCode = "Client-ChannelsAdminPage-E8F29D51",
                ResourceKey = "FailedToShowTheReSubscribeDialog",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToShowTheReSubscribeDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps the given exception with the FailedToStartConnectivityTestForSelectedChannel
        /// message. The exception argument goes to the base class as the cause.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-22F34FA8", "22F34FA8", "Client", "ChannelsAdminPage", "FailedToStartConnectivityTestForSelectedChannel", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException FailedToStartConnectivityTestForSelectedChannel(Exception exception)
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToStartConnectivityTestForSelectedChannel, exception)
            {
                ExceptionCode = "Client-ChannelsAdminPage-22F34FA8",
                ResourceKey = "FailedToStartConnectivityTestForSelectedChannel",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToStartConnectivityTestForSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Parameterless. The resource key matches the method name, which is the rule every factory
        /// here follows for its ResourceKey and GetString lookup.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-1ADB8123", "1ADB8123", "Client", "ChannelsAdminPage", "NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated()
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated)
            {
                ExceptionCode = "Client-ChannelsAdminPage-1ADB8123",
                ResourceKey = "NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Parameterless. Its text comes from the PleaseMakeSureContactKeysProvidedAreNotBlank
        /// entry, with no formatting and no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-8AD97F3", "8AD97F3", "Client", "ChannelsAdminPage", "PleaseMakeSureContactKeysProvidedAreNotBlank", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException PleaseMakeSureContactKeysProvidedAreNotBlank()
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.PleaseMakeSureContactKeysProvidedAreNotBlank)
            {
                ExceptionCode = "Client-ChannelsAdminPage-8AD97F3",
                ResourceKey = "PleaseMakeSureContactKeysProvidedAreNotBlank",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("PleaseMakeSureContactKeysProvidedAreNotBlank", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// This is the second formatting factory. arg0 fills the resource template's placeholder in
        /// both the localized and the invariant message.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-2CFA4D07", "2CFA4D07", "Client", "ChannelsAdminPage", "PleaseMakeSureProvidedAreNotBlank", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException PleaseMakeSureProvidedAreNotBlank(object arg0)
        {
            // The formatted localized text becomes Message through the single-argument
            // constructor. Because formatting happens before construction, a FormatException from
            // a mismatched template escapes this factory before any exception object exists.
            var result = new ChannelsAdminPageUserException(string.Format(UserExceptions.ChannelsAdminPage.PleaseMakeSureProvidedAreNotBlank, arg0))
            {
                ExceptionCode = "Client-ChannelsAdminPage-2CFA4D07",
                ResourceKey = "PleaseMakeSureProvidedAreNotBlank",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                // This formats the invariant template the same way as the localized one. The two
                // messages stay parallel when a placeholder is present.
                result.InvariantMessage = string.Format(UserExceptions.ChannelsAdminPage.ResourceManager.GetString("PleaseMakeSureProvidedAreNotBlank", System.Globalization.CultureInfo.InvariantCulture), arg0 );
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Parameterless. It is separate from ExternalFolderMustBeSelected, with its own resource
        /// entry and exception code.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-98E6ACA8", "98E6ACA8", "Client", "ChannelsAdminPage", "PleaseSelectAnExternalFolder", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException PleaseSelectAnExternalFolder()
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.PleaseSelectAnExternalFolder)
            {
                ExceptionCode = "Client-ChannelsAdminPage-98E6ACA8",
                ResourceKey = "PleaseSelectAnExternalFolder",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("PleaseSelectAnExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Parameterless. Its text comes from the SelectedChannelTypeCouldNotBeCreated resource
        /// entry.
        /// </summary>
        [ExceptionDisplay("Client-ChannelsAdminPage-9232D5D1", "9232D5D1", "Client", "ChannelsAdminPage", "SelectedChannelTypeCouldNotBeCreated", "ChannelsAdminPageUserException")]
        public static ChannelsAdminPageUserException SelectedChannelTypeCouldNotBeCreated()
        {
            var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.SelectedChannelTypeCouldNotBeCreated)
            {
                ExceptionCode = "Client-ChannelsAdminPage-9232D5D1",
                ResourceKey = "SelectedChannelTypeCouldNotBeCreated",
                ResourceFileName = "ChannelsAdminPage",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.ChannelsAdminPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("SelectedChannelTypeCouldNotBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the final step here as in every named factory, so each returned
            // exception has had it applied once.
            return result.AddMetadata();
        }
    }
}
