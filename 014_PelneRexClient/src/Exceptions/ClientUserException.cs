/*
 * Builds localized, user-facing exceptions for the client, each carrying an exception code, a
 * resource key, and the resource file and group names that point back to its message text. Three
 * constructors give every instance the same default file, group, dynamic-message key and zero
 * code. The resource-backed static factories then read the message from the generated resource
 * class, overwrite the code and key in an object initializer, and, when IsInvariantUICulture()
 * reports false for that class's Culture, also store the invariant-culture text in
 * InvariantMessage. Every factory ends by passing its instance through
 * AddMetadata<ClientUserException>() and returning that result. Where a factory has an
 * ExceptionDisplay attribute, the attribute repeats the code, token, file, group and key as
 * literals, so the attribute and the body have to be kept in step by hand.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;


namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Derives from UserException and declares no fields of its own. All of its state lives in
    /// inherited properties that the constructors and factories assign: ResourceFileName,
    /// ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage. Every factory here is
    /// static and builds a fresh instance, so no state is shared between calls.
    /// </summary>
    public class ClientUserException : UserException
    {
        /// <summary>
        /// This constructor sets the same four defaults as the other two. An instance created with
        /// new and no factory therefore reports the generic zero code and the DynamicMessage key.
        /// Its message is whatever the base parameterless constructor supplies.
        /// </summary>
        public ClientUserException()
        {
            // ResourceFileName and ResourceGroupName are "Client" in every constructor and every
            // factory in this class. The factories assign them again in their initializers, which
            // leaves the values unchanged.
            ResourceFileName = "Client";
            ResourceGroupName = "Client";
            // DynamicMessage is the key that stays in place when the caller's own text is the
            // message, as in WithMessage. Resource-backed factories replace it with their own key
            // as soon as the constructor returns.
            ResourceKey = "DynamicMessage";
            // The zero code matches the first ExceptionDisplay attribute below, whose token is
            // 0000000. A factory that left ExceptionCode out of its initializer would report this
            // generic code instead of its own.
            ExceptionCode = "Client-Client-0000000";
        }

        /// <summary>
        /// Passes the caller's text to the base constructor as the message, then applies the
        /// defaults. Factories that have no inner exception to wrap build their instance through
        /// this overload.
        /// </summary>
        public ClientUserException(string message) : base(message)
        {
            ResourceFileName = "Client";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Client-0000000";
        }

        /// <summary>
        /// Every factory that takes an Exception uses this overload. The base receives both the
        /// message and the inner exception, so the original failure stays reachable through
        /// InnerException while Message holds the localized text. The defaults set here are applied
        /// after base construction, and the factory's initializer then overwrites them.
        /// </summary>
        public ClientUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Client";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Client-0000000";
        }

        /// <summary>
        /// Wraps free text with no resource lookup. The message is the caller's string exactly as
        /// given, ResourceKey stays DynamicMessage and ExceptionCode stays at the zero code. No
        /// InvariantMessage is set, because there is no resource entry to read in the invariant
        /// culture. For example, WithMessage("Disk full") yields Message "Disk full" with code
        /// Client-Client-0000000.
        /// </summary>
        [ExceptionDisplay("Client-Client-0000000", "0000000", "Client", "Client", "WithMessage", "ClientUserException")]
        public static ClientUserException WithMessage(string message)
        {
            // AddMetadata is generic over this type and its result is returned directly, so
            // callers get a ClientUserException without a cast. In every factory this call comes
            // last, after all properties are assigned, so it works on the finished instance.
            return new ClientUserException(message).AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Behaves like the single-argument overload but keeps exception as InnerException. It has
        /// no ExceptionDisplay attribute of its own; the zero code is declared only on the
        /// single-argument overload above.
        /// </summary>
        public static ClientUserException WithMessage(string message, Exception exception)
        {
            return new ClientUserException(message, exception).AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// This factory shows the pattern that every resource-backed factory below repeats. The
        /// attribute arguments are the full code, the token after the "Client-Client-" prefix, two
        /// "Client" values matching the file and group names, the key (identical to the method
        /// name) and the class name. The body must repeat the same code and key. The compiler does
        /// not compare the attribute with the initializer, so editing only one of them leaves the
        /// two out of step.
        /// </summary>
        [ExceptionDisplay("Client-Client-DF0D3FDB", "DF0D3FDB", "Client", "Client", "AccountHasBeenLockedOut", "ClientUserException")]
        public static ClientUserException AccountHasBeenLockedOut(Exception exception)
        {
            // The message comes from the generated resource property of the same name, which
            // supplies the localized text, and exception becomes InnerException. The initializer
            // runs after the constructor, so the ExceptionCode and ResourceKey set here replace
            // the DynamicMessage defaults.
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.AccountHasBeenLockedOut, exception)
            {
                ExceptionCode = "Client-Client-DF0D3FDB",
                ResourceKey = "AccountHasBeenLockedOut",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            // IsInvariantUICulture is called on the resource class's Culture value, and a second
            // copy of the text is stored only when it returns false. When it returns true this
            // step is skipped, and InvariantMessage keeps whatever value the base type gave it.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the
                // invariant-culture text for this key. GetString returns null for a name it cannot
                // find, so the literal key must match both the resource entry and the property
                // used on the line above.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("AccountHasBeenLockedOut", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Same shape as AccountHasBeenLockedOut: it wraps a caught exception under its own code
        /// and key. There are no format arguments, so Message is the resource text unchanged.
        /// </summary>
        [ExceptionDisplay("Client-Client-7C149C94", "7C149C94", "Client", "Client", "AnErrorOccurredWhileShowingClientUpdateWindow", "ClientUserException")]
        public static ClientUserException AnErrorOccurredWhileShowingClientUpdateWindow(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.AnErrorOccurredWhileShowingClientUpdateWindow, exception)
            {
                ExceptionCode = "Client-Client-7C149C94",
                ResourceKey = "AnErrorOccurredWhileShowingClientUpdateWindow",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("AnErrorOccurredWhileShowingClientUpdateWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Wraps the exception passed in under the code Client-Client-3B924C57. The long key
        /// appears four times (in the attribute, the initializer, the GetString call and the
        /// resource property name), and all four must stay identical for the lookups to line up.
        /// </summary>
        [ExceptionDisplay("Client-Client-3B924C57", "3B924C57", "Client", "Client", "AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess", "ClientUserException")]
        public static ClientUserException AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess, exception)
            {
                ExceptionCode = "Client-Client-3B924C57",
                ResourceKey = "AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Takes no inner exception, so it is built with the message-only constructor and
        /// InnerException is not set here. The key contains "URL" in capitals, and it must match
        /// the resource entry in exactly that casing.
        /// </summary>
        [ExceptionDisplay("Client-Client-C5B3068B", "C5B3068B", "Client", "Client", "ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", "ClientUserException")]
        public static ClientUserException ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser()
        {
            // The local variable is named exception2 even though this method has no exception
            // parameter. The name has no effect on the result.
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser)
            {
                ExceptionCode = "Client-Client-C5B3068B",
                ResourceKey = "ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Inner-exception form with a fixed message. The local is named exception2 because the
        /// parameter already uses the name exception; parameterless factories such as the next one
        /// name their local exception instead.
        /// </summary>
        [ExceptionDisplay("Client-Client-9C20DC55", "9C20DC55", "Client", "Client", "CannotConvertBack", "ClientUserException")]
        public static ClientUserException CannotConvertBack(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CannotConvertBack, exception)
            {
                ExceptionCode = "Client-Client-9C20DC55",
                ResourceKey = "CannotConvertBack",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CannotConvertBack", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless factory with no wrapped error and no placeholders. Every call yields the
        /// same message, code and key for a given resource culture.
        /// </summary>
        [ExceptionDisplay("Client-Client-33762DD4", "33762DD4", "Client", "Client", "ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo", "ClientUserException")]
        public static ClientUserException ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo)
            {
                ExceptionCode = "Client-Client-33762DD4",
                ResourceKey = "ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// The message is built only from the resource text. No argument identifies the item, so
        /// the message cannot name which one was not found.
        /// </summary>
        [ExceptionDisplay("Client-Client-E4338654", "E4338654", "Client", "Client", "CollectionFileItemNotFound", "ClientUserException")]
        public static ClientUserException CollectionFileItemNotFound()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CollectionFileItemNotFound)
            {
                ExceptionCode = "Client-Client-E4338654",
                ResourceKey = "CollectionFileItemNotFound",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CollectionFileItemNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless, with neither an inner exception nor a placeholder. The resulting
        /// ExceptionCode is Client-Client-AE615AB1: the prefix followed by the attribute's second
        /// argument, as in every factory in this class.
        /// </summary>
        [ExceptionDisplay("Client-Client-AE615AB1", "AE615AB1", "Client", "Client", "ConfiguredURLForApplicationSupport", "ClientUserException")]
        public static ClientUserException ConfiguredURLForApplicationSupport()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ConfiguredURLForApplicationSupport)
            {
                ExceptionCode = "Client-Client-AE615AB1",
                ResourceKey = "ConfiguredURLForApplicationSupport",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ConfiguredURLForApplicationSupport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Wraps a connection failure, keeping it as InnerException. The specific error therefore
        /// remains available to whoever catches this exception, while Message shows only the
        /// resource text.
        /// </summary>
        [ExceptionDisplay("Client-Client-99BF0BA5", "99BF0BA5", "Client", "Client", "CouldNotConnectToServerToRetrieveListOfAvailableClients", "ClientUserException")]
        public static ClientUserException CouldNotConnectToServerToRetrieveListOfAvailableClients(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CouldNotConnectToServerToRetrieveListOfAvailableClients, exception)
            {
                ExceptionCode = "Client-Client-99BF0BA5",
                ResourceKey = "CouldNotConnectToServerToRetrieveListOfAvailableClients",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CouldNotConnectToServerToRetrieveListOfAvailableClients", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Fixed-message wrapper. Nothing from the caught exception is copied into Message, which
        /// comes only from the resource entry; the caught exception is reachable only through
        /// InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Client-27EF4939", "27EF4939", "Client", "Client", "CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad", "ClientUserException")]
        public static ClientUserException CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad, exception)
            {
                ExceptionCode = "Client-Client-27EF4939",
                ResourceKey = "CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// The key and the method name keep the lowercase run "Currenteditormode". The attribute,
        /// the initializer and the GetString call all use that exact spelling, and changing it in
        /// only one place would break the resource lookup.
        /// </summary>
        [ExceptionDisplay("Client-Client-A80C82A1", "A80C82A1", "Client", "Client", "CurrenteditormodeIsNotSetToKnownValue", "ClientUserException")]
        public static ClientUserException CurrenteditormodeIsNotSetToKnownValue(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CurrenteditormodeIsNotSetToKnownValue, exception)
            {
                ExceptionCode = "Client-Client-A80C82A1",
                ResourceKey = "CurrenteditormodeIsNotSetToKnownValue",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CurrenteditormodeIsNotSetToKnownValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless, so it is built with the message-only constructor and no inner exception
        /// is set. Code Client-Client-69A16445 and key CurrentItemIsNotValid replace the defaults.
        /// </summary>
        [ExceptionDisplay("Client-Client-69A16445", "69A16445", "Client", "Client", "CurrentItemIsNotValid", "ClientUserException")]
        public static ClientUserException CurrentItemIsNotValid()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CurrentItemIsNotValid)
            {
                ExceptionCode = "Client-Client-69A16445",
                ResourceKey = "CurrentItemIsNotValid",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CurrentItemIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Passes exception straight to the two-argument constructor without inspecting it, like
        /// the other wrappers here. The message, code and key come only from this method's literals
        /// and the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Client-2CFDBE34", "2CFDBE34", "Client", "Client", "FailedToAddNewRecentItemToCollection", "ClientUserException")]
        public static ClientUserException FailedToAddNewRecentItemToCollection(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToAddNewRecentItemToCollection, exception)
            {
                ExceptionCode = "Client-Client-2CFDBE34",
                ResourceKey = "FailedToAddNewRecentItemToCollection",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToAddNewRecentItemToCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Inner-exception wrapper with code Client-Client-DE63BB1C. The invariant copy is stored
        /// only under the same culture condition as in every other resource-backed factory.
        /// </summary>
        [ExceptionDisplay("Client-Client-DE63BB1C", "DE63BB1C", "Client", "Client", "FailedToBackgroundLoadFile", "ClientUserException")]
        public static ClientUserException FailedToBackgroundLoadFile(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToBackgroundLoadFile, exception)
            {
                ExceptionCode = "Client-Client-DE63BB1C",
                ResourceKey = "FailedToBackgroundLoadFile",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToBackgroundLoadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// First of the formatting factories: arg0 fills placeholder {0} of the resource text. The
        /// same arg0 is applied to the invariant template as well, so both messages carry the same
        /// inserted value.
        /// </summary>
        [ExceptionDisplay("Client-Client-C7D1C46A", "C7D1C46A", "Client", "Client", "FailedToCheckIfCurrentIsDirty", "ClientUserException")]
        public static ClientUserException FailedToCheckIfCurrentIsDirty(Exception exception, object arg0)
        {
            // string.Format without a provider formats arg0 with the current culture. A null arg0
            // becomes an empty string, and a template with a placeholder beyond {0} would throw
            // FormatException. For example, with a template such as "Failed for {0}" and arg0
            // "Report1", Message becomes "Failed for Report1".
            var exception2 = new ClientUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToCheckIfCurrentIsDirty, arg0), exception)
            {
                ExceptionCode = "Client-Client-C7D1C46A",
                ResourceKey = "FailedToCheckIfCurrentIsDirty",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                // The invariant template is read first and then formatted. If GetString returned
                // null here, string.Format would throw ArgumentNullException inside the factory
                // instead of the factory returning an exception.
                exception2.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToCheckIfCurrentIsDirty", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Inner-exception wrapper with a fixed message, code Client-Client-120C89C5 and key
        /// FailedToClearSessionObjects.
        /// </summary>
        [ExceptionDisplay("Client-Client-120C89C5", "120C89C5", "Client", "Client", "FailedToClearSessionObjects", "ClientUserException")]
        public static ClientUserException FailedToClearSessionObjects(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToClearSessionObjects, exception)
            {
                ExceptionCode = "Client-Client-120C89C5",
                ResourceKey = "FailedToClearSessionObjects",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToClearSessionObjects", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Same shape as FailedToClearSessionObjects, but with its own key and code,
        /// Client-Client-F8779514. The two must stay distinct so that each resolves to its own
        /// resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Client-F8779514", "F8779514", "Client", "Client", "FailedToClearStorageObjects", "ClientUserException")]
        public static ClientUserException FailedToClearStorageObjects(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToClearStorageObjects, exception)
            {
                ExceptionCode = "Client-Client-F8779514",
                ResourceKey = "FailedToClearStorageObjects",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToClearStorageObjects", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// The token here has seven characters rather than eight, so ExceptionCode values are not
        /// fixed-width. Code that splits or compares them should go by the "Client-Client-" prefix,
        /// not by length.
        /// </summary>
        [ExceptionDisplay("Client-Client-4F9EBD9", "4F9EBD9", "Client", "Client", "FailedToCopyInformationFromAboutDialogToClipboard", "ClientUserException")]
        public static ClientUserException FailedToCopyInformationFromAboutDialogToClipboard(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToCopyInformationFromAboutDialogToClipboard, exception)
            {
                ExceptionCode = "Client-Client-4F9EBD9",
                ResourceKey = "FailedToCopyInformationFromAboutDialogToClipboard",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToCopyInformationFromAboutDialogToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Inner-exception wrapper with a fixed message. Its key differs from the previous
        /// factory's only in the middle word, so a copy-paste edit between the two needs care to
        /// keep each key with its own code.
        /// </summary>
        [ExceptionDisplay("Client-Client-665A5A2F", "665A5A2F", "Client", "Client", "FailedToCopyInformationFromLicenseToClipboard", "ClientUserException")]
        public static ClientUserException FailedToCopyInformationFromLicenseToClipboard(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToCopyInformationFromLicenseToClipboard, exception)
            {
                ExceptionCode = "Client-Client-665A5A2F",
                ResourceKey = "FailedToCopyInformationFromLicenseToClipboard",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToCopyInformationFromLicenseToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// The key keeps the wording "TheProvideFile" exactly as written. The literal, the property
        /// name and the resource entry must all agree, or GetString returns null for the invariant
        /// copy.
        /// </summary>
        [ExceptionDisplay("Client-Client-2E8AAC54", "2E8AAC54", "Client", "Client", "FailedToCopyTheContentTagOfTheProvideFileToTheClipboard", "ClientUserException")]
        public static ClientUserException FailedToCopyTheContentTagOfTheProvideFileToTheClipboard(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToCopyTheContentTagOfTheProvideFileToTheClipboard, exception)
            {
                ExceptionCode = "Client-Client-2E8AAC54",
                ResourceKey = "FailedToCopyTheContentTagOfTheProvideFileToTheClipboard",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToCopyTheContentTagOfTheProvideFileToTheClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Formatting factory with an inner exception: arg0 fills {0} in both the localized and the
        /// invariant text, and exception becomes InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Client-5CEF47A0", "5CEF47A0", "Client", "Client", "FailedToCreateNew", "ClientUserException")]
        public static ClientUserException FailedToCreateNew(Exception exception, object arg0)
        {
            // arg0 is typed object, so value types are boxed and rendered through their formatting
            // under the current culture. For example, an int 5 renders as "5" in the message.
            var exception2 = new ClientUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToCreateNew, arg0), exception)
            {
                ExceptionCode = "Client-Client-5CEF47A0",
                ResourceKey = "FailedToCreateNew",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToCreateNew", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Formats arg0 into the text and keeps exception as InnerException. arg0 is inserted as
        /// given, with no validation, so a null arg0 simply leaves an empty gap where {0} was.
        /// </summary>
        [ExceptionDisplay("Client-Client-E4DD6A3A", "E4DD6A3A", "Client", "Client", "FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", "ClientUserException")]
        public static ClientUserException FailedToDetermineIfFileTypeSupportsCreateAndLinkOption(Exception exception, object arg0)
        {
            var exception2 = new ClientUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToDetermineIfFileTypeSupportsCreateAndLinkOption, arg0), exception)
            {
                ExceptionCode = "Client-Client-E4DD6A3A",
                ResourceKey = "FailedToDetermineIfFileTypeSupportsCreateAndLinkOption",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Inner-exception wrapper with code Client-Client-A2B7D020. The message is the resource
        /// text with nothing inserted.
        /// </summary>
        [ExceptionDisplay("Client-Client-A2B7D020", "A2B7D020", "Client", "Client", "FailedToDisplayHomePageDashboard", "ClientUserException")]
        public static ClientUserException FailedToDisplayHomePageDashboard(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToDisplayHomePageDashboard, exception)
            {
                ExceptionCode = "Client-Client-A2B7D020",
                ResourceKey = "FailedToDisplayHomePageDashboard",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToDisplayHomePageDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless, and its token is also seven characters long. The counterpart
        /// FailedToNavigateToThePageRequestedWithException below has a separate key and code, so
        /// the two resolve to different resource entries.
        /// </summary>
        [ExceptionDisplay("Client-Client-8607A0F", "8607A0F", "Client", "Client", "FailedToNavigateToPageRequested", "ClientUserException")]
        public static ClientUserException FailedToNavigateToPageRequested()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToNavigateToPageRequested)
            {
                ExceptionCode = "Client-Client-8607A0F",
                ResourceKey = "FailedToNavigateToPageRequested",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToNavigateToPageRequested", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Despite its name, this factory does not insert the wrapped error into the text.
        /// exception is kept only as InnerException, and arg0 is the sole value placed into {0}.
        /// </summary>
        [ExceptionDisplay("Client-Client-BF9FB4EB", "BF9FB4EB", "Client", "Client", "FailedToNavigateToThePageRequestedWithException", "ClientUserException")]
        public static ClientUserException FailedToNavigateToThePageRequestedWithException(Exception exception, object arg0)
        {
            var exception2 = new ClientUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToNavigateToThePageRequestedWithException, arg0), exception)
            {
                ExceptionCode = "Client-Client-BF9FB4EB",
                ResourceKey = "FailedToNavigateToThePageRequestedWithException",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToNavigateToThePageRequestedWithException", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Formatting wrapper: arg0 fills {0} in both the localized and the invariant message, and
        /// exception becomes InnerException, under code Client-Client-8D5645C4.
        /// </summary>
        [ExceptionDisplay("Client-Client-8D5645C4", "8D5645C4", "Client", "Client", "FailedToOpenSpecified", "ClientUserException")]
        public static ClientUserException FailedToOpenSpecified(Exception exception, object arg0)
        {
            var exception2 = new ClientUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToOpenSpecified, arg0), exception)
            {
                ExceptionCode = "Client-Client-8D5645C4",
                ResourceKey = "FailedToOpenSpecified",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToOpenSpecified", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Fixed-message wrapper with code Client-Client-EAC907A5. The caught exception is kept
        /// only as InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Client-EAC907A5", "EAC907A5", "Client", "Client", "FailedToRefreshDataViewerResults", "ClientUserException")]
        public static ClientUserException FailedToRefreshDataViewerResults(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToRefreshDataViewerResults, exception)
            {
                ExceptionCode = "Client-Client-EAC907A5",
                ResourceKey = "FailedToRefreshDataViewerResults",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToRefreshDataViewerResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Inner-exception wrapper. The message carries no details from the wrapped error; those
        /// remain only in InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Client-CFB18CE3", "CFB18CE3", "Client", "Client", "FailedToResetCurrentPassword", "ClientUserException")]
        public static ClientUserException FailedToResetCurrentPassword(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToResetCurrentPassword, exception)
            {
                ExceptionCode = "Client-Client-CFB18CE3",
                ResourceKey = "FailedToResetCurrentPassword",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToResetCurrentPassword", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Inner-exception wrapper with code Client-Client-A5824DB7. Like the other update-related
        /// factories, it has its own key and is not shared with them.
        /// </summary>
        [ExceptionDisplay("Client-Client-A5824DB7", "A5824DB7", "Client", "Client", "FailedToStartDownloadingClientUpdates", "ClientUserException")]
        public static ClientUserException FailedToStartDownloadingClientUpdates(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToStartDownloadingClientUpdates, exception)
            {
                ExceptionCode = "Client-Client-A5824DB7",
                ResourceKey = "FailedToStartDownloadingClientUpdates",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToStartDownloadingClientUpdates", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// The key keeps the lowercase "Waitoverlay" spelling. It has to match the resource entry
        /// character for character, because both the property and the GetString call look it up by
        /// that name.
        /// </summary>
        [ExceptionDisplay("Client-Client-14A6AC16", "14A6AC16", "Client", "Client", "FailedToUpdateWaitoverlayControlWithFailureMessage", "ClientUserException")]
        public static ClientUserException FailedToUpdateWaitoverlayControlWithFailureMessage(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToUpdateWaitoverlayControlWithFailureMessage, exception)
            {
                ExceptionCode = "Client-Client-14A6AC16",
                ResourceKey = "FailedToUpdateWaitoverlayControlWithFailureMessage",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToUpdateWaitoverlayControlWithFailureMessage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Inner-exception wrapper with code Client-Client-E29A5DBA. The key matches the method
        /// name, as everywhere in this class.
        /// </summary>
        [ExceptionDisplay("Client-Client-E29A5DBA", "E29A5DBA", "Client", "Client", "FailedToViewNotificationPulses", "ClientUserException")]
        public static ClientUserException FailedToViewNotificationPulses(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToViewNotificationPulses, exception)
            {
                ExceptionCode = "Client-Client-E29A5DBA",
                ResourceKey = "FailedToViewNotificationPulses",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToViewNotificationPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Fixed-message wrapper. The invariant copy is read with the same key literal as the
        /// initializer's ResourceKey.
        /// </summary>
        [ExceptionDisplay("Client-Client-EF71DE27", "EF71DE27", "Client", "Client", "FailedToViewRecentWarningAndErrorMessages", "ClientUserException")]
        public static ClientUserException FailedToViewRecentWarningAndErrorMessages(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToViewRecentWarningAndErrorMessages, exception)
            {
                ExceptionCode = "Client-Client-EF71DE27",
                ResourceKey = "FailedToViewRecentWarningAndErrorMessages",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToViewRecentWarningAndErrorMessages", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Inner-exception wrapper with code Client-Client-F1084DE7 and a fixed message.
        /// </summary>
        [ExceptionDisplay("Client-Client-F1084DE7", "F1084DE7", "Client", "Client", "FailedWhileSavingFileAttachment", "ClientUserException")]
        public static ClientUserException FailedWhileSavingFileAttachment(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedWhileSavingFileAttachment, exception)
            {
                ExceptionCode = "Client-Client-F1084DE7",
                ResourceKey = "FailedWhileSavingFileAttachment",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedWhileSavingFileAttachment", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless, so no inner exception is attached. Message and, when the culture check
        /// allows, InvariantMessage both come from the single key FileCouldNotBeLoadedIntoThisPage.
        /// </summary>
        [ExceptionDisplay("Client-Client-5F4AD983", "5F4AD983", "Client", "Client", "FileCouldNotBeLoadedIntoThisPage", "ClientUserException")]
        public static ClientUserException FileCouldNotBeLoadedIntoThisPage()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FileCouldNotBeLoadedIntoThisPage)
            {
                ExceptionCode = "Client-Client-5F4AD983",
                ResourceKey = "FileCouldNotBeLoadedIntoThisPage",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FileCouldNotBeLoadedIntoThisPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Wraps the exception passed in, keeping it as InnerException. Message comes only from the
        /// fixed resource text.
        /// </summary>
        [ExceptionDisplay("Client-Client-9C68F26E", "9C68F26E", "Client", "Client", "ItTookTooLongToConnectToServerPleaseTryAgain", "ClientUserException")]
        public static ClientUserException ItTookTooLongToConnectToServerPleaseTryAgain(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ItTookTooLongToConnectToServerPleaseTryAgain, exception)
            {
                ExceptionCode = "Client-Client-9C68F26E",
                ResourceKey = "ItTookTooLongToConnectToServerPleaseTryAgain",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ItTookTooLongToConnectToServerPleaseTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless: the message-only constructor is used and nothing identifies the user in
        /// the text.
        /// </summary>
        [ExceptionDisplay("Client-Client-1EECADF7", "1EECADF7", "Client", "Client", "LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded", "ClientUserException")]
        public static ClientUserException LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded)
            {
                ExceptionCode = "Client-Client-1EECADF7",
                ResourceKey = "LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless factory with a fixed message. No count is passed in, so the text cannot
        /// state the limit itself.
        /// </summary>
        [ExceptionDisplay("Client-Client-AE113553", "AE113553", "Client", "Client", "MaximumAmountOfTabsHasReached", "ClientUserException")]
        public static ClientUserException MaximumAmountOfTabsHasReached()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.MaximumAmountOfTabsHasReached)
            {
                ExceptionCode = "Client-Client-AE113553",
                ResourceKey = "MaximumAmountOfTabsHasReached",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("MaximumAmountOfTabsHasReached", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Formatting factory without an inner exception, so it uses the message-only constructor.
        /// Its token, DC109C9, is seven characters long. For example, arg0 "Budget.xlsx" is
        /// inserted at {0} in both messages.
        /// </summary>
        [ExceptionDisplay("Client-Client-DC109C9", "DC109C9", "Client", "Client", "NavigateToFileHasBeenDeleted", "ClientUserException")]
        public static ClientUserException NavigateToFileHasBeenDeleted(object arg0)
        {
            // The local is named exception, since no parameter uses that name here. arg0 is
            // formatted under the current culture as in every formatting factory.
            var exception = new ClientUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NavigateToFileHasBeenDeleted, arg0))
            {
                ExceptionCode = "Client-Client-DC109C9",
                ResourceKey = "NavigateToFileHasBeenDeleted",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                // Even though Message was built from the localized template, the invariant copy is
                // formatted from the invariant template with the same arg0, so the two can differ
                // in wording but not in the inserted value.
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NavigateToFileHasBeenDeleted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless factory with code Client-Client-3C5093CB; the message comes straight from
        /// the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Client-3C5093CB", "3C5093CB", "Client", "Client", "NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable", "ClientUserException")]
        public static ClientUserException NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable)
            {
                ExceptionCode = "Client-Client-3C5093CB",
                ResourceKey = "NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless, with the key spelled with "DocDB" exactly as in the method name. The
        /// attribute, initializer and GetString literal all repeat that spelling.
        /// </summary>
        [ExceptionDisplay("Client-Client-FAFA9F07", "FAFA9F07", "Client", "Client", "NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable", "ClientUserException")]
        public static ClientUserException NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable)
            {
                ExceptionCode = "Client-Client-FAFA9F07",
                ResourceKey = "NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless factory. The NewSelectionRule factory below has similar wording but a
        /// separate key and code, so each resolves to its own resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Client-1967332A", "1967332A", "Client", "Client", "NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", "ClientUserException")]
        public static ClientUserException NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable)
            {
                ExceptionCode = "Client-Client-1967332A",
                ResourceKey = "NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Shares its wording pattern with the export-template factory above but uses key
        /// NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable and code
        /// Client-Client-3279595A.
        /// </summary>
        [ExceptionDisplay("Client-Client-3279595A", "3279595A", "Client", "Client", "NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", "ClientUserException")]
        public static ClientUserException NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable)
            {
                ExceptionCode = "Client-Client-3279595A",
                ResourceKey = "NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless factory with no inner exception and no placeholder, under code
        /// Client-Client-25ED6A30.
        /// </summary>
        [ExceptionDisplay("Client-Client-25ED6A30", "25ED6A30", "Client", "Client", "NoOnlineTrainingPageHasBeenDefined", "ClientUserException")]
        public static ClientUserException NoOnlineTrainingPageHasBeenDefined()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NoOnlineTrainingPageHasBeenDefined)
            {
                ExceptionCode = "Client-Client-25ED6A30",
                ResourceKey = "NoOnlineTrainingPageHasBeenDefined",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NoOnlineTrainingPageHasBeenDefined", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless, with code Client-Client-520B8861. Its body follows the same
        /// initializer-then-culture-check sequence as the rest.
        /// </summary>
        [ExceptionDisplay("Client-Client-520B8861", "520B8861", "Client", "Client", "NoTechnicalSupportWebPageHasBeenDefined", "ClientUserException")]
        public static ClientUserException NoTechnicalSupportWebPageHasBeenDefined()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NoTechnicalSupportWebPageHasBeenDefined)
            {
                ExceptionCode = "Client-Client-520B8861",
                ResourceKey = "NoTechnicalSupportWebPageHasBeenDefined",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NoTechnicalSupportWebPageHasBeenDefined", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Wraps the exception passed in under key
        /// ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain. The original
        /// error stays available through InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Client-B115A55B", "B115A55B", "Client", "Client", "ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain", "ClientUserException")]
        public static ClientUserException ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain, exception)
            {
                ExceptionCode = "Client-Client-B115A55B",
                ResourceKey = "ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// The key keeps "Pelnerex" in this casing. It must stay identical to the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Client-51F5519F", "51F5519F", "Client", "Client", "ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled", "ClientUserException")]
        public static ClientUserException ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled(Exception exception)
        {
            // The localized text comes from the resource property with the same casing as the key,
            // and exception becomes InnerException under code Client-Client-51F5519F.
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled, exception)
            {
                ExceptionCode = "Client-Client-51F5519F",
                ResourceKey = "ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Inner-exception wrapper with code Client-Client-529C031B. Apart from its key and code,
        /// it is built the same way as the proxy-name factory above.
        /// </summary>
        [ExceptionDisplay("Client-Client-529C031B", "529C031B", "Client", "Client", "ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain", "ClientUserException")]
        public static ClientUserException ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain, exception)
            {
                ExceptionCode = "Client-Client-529C031B",
                ResourceKey = "ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless. This factory and the next have nearly the same name, but each has its own
        /// key and code, so the one a caller chooses determines which resource text and code
        /// appear.
        /// </summary>
        [ExceptionDisplay("Client-Client-92EB3934", "92EB3934", "Client", "Client", "ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation", "ClientUserException")]
        public static ClientUserException ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation)
            {
                ExceptionCode = "Client-Client-92EB3934",
                ResourceKey = "ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// The longer-named counterpart of the previous factory, with key
        /// ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation
        /// and code Client-Client-97174C58.
        /// </summary>
        [ExceptionDisplay("Client-Client-97174C58", "97174C58", "Client", "Client", "ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation", "ClientUserException")]
        public static ClientUserException ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation)
            {
                ExceptionCode = "Client-Client-97174C58",
                ResourceKey = "ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless variant that names no source. ServerVersionCouldNotBeDeterminedFrom below
        /// takes the source as arg0 and uses a separate key.
        /// </summary>
        [ExceptionDisplay("Client-Client-C00C34D5", "C00C34D5", "Client", "Client", "ServerVersionCouldNotBeDetermined", "ClientUserException")]
        public static ClientUserException ServerVersionCouldNotBeDetermined()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerVersionCouldNotBeDetermined)
            {
                ExceptionCode = "Client-Client-C00C34D5",
                ResourceKey = "ServerVersionCouldNotBeDetermined",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerVersionCouldNotBeDetermined", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Formatting factory without an inner exception: arg0 fills {0} in both the localized and
        /// the invariant text, under code Client-Client-D5ED8D5F.
        /// </summary>
        [ExceptionDisplay("Client-Client-D5ED8D5F", "D5ED8D5F", "Client", "Client", "ServerVersionCouldNotBeDeterminedFrom", "ClientUserException")]
        public static ClientUserException ServerVersionCouldNotBeDeterminedFrom(object arg0)
        {
            var exception = new ClientUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerVersionCouldNotBeDeterminedFrom, arg0))
            {
                ExceptionCode = "Client-Client-D5ED8D5F",
                ResourceKey = "ServerVersionCouldNotBeDeterminedFrom",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerVersionCouldNotBeDeterminedFrom", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless factory with code Client-Client-DAD8E808. No inner exception or argument
        /// is taken.
        /// </summary>
        [ExceptionDisplay("Client-Client-DAD8E808", "DAD8E808", "Client", "Client", "SessionAndUserDetailsCouldNotBeLoaded", "ClientUserException")]
        public static ClientUserException SessionAndUserDetailsCouldNotBeLoaded()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.SessionAndUserDetailsCouldNotBeLoaded)
            {
                ExceptionCode = "Client-Client-DAD8E808",
                ResourceKey = "SessionAndUserDetailsCouldNotBeLoaded",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("SessionAndUserDetailsCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Parameterless, with a fixed message for key ThisActivityExecutesAMessageList.
        /// </summary>
        [ExceptionDisplay("Client-Client-214474CB", "214474CB", "Client", "Client", "ThisActivityExecutesAMessageList", "ClientUserException")]
        public static ClientUserException ThisActivityExecutesAMessageList()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ThisActivityExecutesAMessageList)
            {
                ExceptionCode = "Client-Client-214474CB",
                ResourceKey = "ThisActivityExecutesAMessageList",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ThisActivityExecutesAMessageList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Wraps the exception passed in under code Client-Client-D10F5732, keeping it as
        /// InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Client-D10F5732", "D10F5732", "Client", "Client", "TrustErrorOccurredWhileConnectingToServer", "ClientUserException")]
        public static ClientUserException TrustErrorOccurredWhileConnectingToServer(Exception exception)
        {
            var exception2 = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.TrustErrorOccurredWhileConnectingToServer, exception)
            {
                ExceptionCode = "Client-Client-D10F5732",
                ResourceKey = "TrustErrorOccurredWhileConnectingToServer",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("TrustErrorOccurredWhileConnectingToServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<ClientUserException>();
        }
        
        /// <summary>
        /// Last parameterless factory. Like the others, it relies on the constructor's file and
        /// group values and overwrites only the code and key in its initializer.
        /// </summary>
        [ExceptionDisplay("Client-Client-A57D5AC3", "A57D5AC3", "Client", "Client", "UsernameIsNotAssociatedWithAnyClients", "ClientUserException")]
        public static ClientUserException UsernameIsNotAssociatedWithAnyClients()
        {
            var exception = new ClientUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.UsernameIsNotAssociatedWithAnyClients)
            {
                ExceptionCode = "Client-Client-A57D5AC3",
                ResourceKey = "UsernameIsNotAssociatedWithAnyClients",
                ResourceFileName = "Client",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("UsernameIsNotAssociatedWithAnyClients", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientUserException>();
        }
        
    }
}
