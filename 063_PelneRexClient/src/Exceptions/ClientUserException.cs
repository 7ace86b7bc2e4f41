/*
 * Creates the client's user-facing exceptions: one subclass of UserException, plus static
 * factories that each build a new instance with a fixed exception code and resource key and return
 * it for the caller to throw. Each keyed factory runs the same steps in the same order. It reads
 * the text through the generated resource class for its current culture, then constructs with that
 * text and, where given, a caught inner exception. An object initializer then replaces the
 * constructor's default code and key, and when the resource culture is not the invariant UI
 * culture, the invariant text for the same key is stored as well. Last, the instance goes through
 * AddMetadata. Some factories fill a one-argument template with string.Format, and the
 * ExceptionDisplay attribute on each keyed factory repeats the code, suffix, file, group and key
 * its body assigns.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// All three constructors write the same defaults: resource file and group "Client", key
    /// "DynamicMessage" and code "Client-Client-0000000". An instance built directly, rather than
    /// through a keyed factory, therefore reports the generic dynamic-message code. The keyed
    /// factories depend on these defaults being written first and then replaced by their object
    /// initializers.
    /// </summary>
    public class ClientUserException : UserException
    {
        /// <summary>
        /// Sets only the resource identifiers and the code; the message is whatever the base
        /// parameterless constructor provides.
        /// </summary>
        public ClientUserException()
        {
            this.ResourceFileName = "Client";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            // The code is the "Client-Client-" prefix followed by the all-zero suffix listed in
            // the WithMessage attribute. It marks free text rather than text read under a resource
            // key.
            this.ExceptionCode = "Client-Client-0000000";
        }

        /// <summary>
        /// The text goes to the base class as given, so no resource lookup or culture check happens
        /// on this path. Only a factory adds those.
        /// </summary>
        public ClientUserException(string message) : base(message)
        {
            this.ResourceFileName = "Client";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Client-0000000";
        }

        /// <summary>
        /// Used by every factory that receives a caught exception. The inner exception and text go
        /// to the base constructor, then the defaults below are written, and the factory's
        /// initializer then replaces the key and code.
        /// </summary>
        public ClientUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Client";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Client-0000000";
        }

        /// <summary>
        /// For caller-supplied text, the instance keeps the constructor defaults: code
        /// "Client-Client-0000000" and key "DynamicMessage", although the attribute's fifth
        /// argument is "WithMessage". InvariantMessage is not set because the text did not come
        /// from the resource class, so there is no invariant version to look up.
        /// </summary>
        [ExceptionDisplay("Client-Client-0000000", "0000000", "Client", "Client", "WithMessage", "ClientUserException")]
        public static ClientUserException WithMessage(string message) => new ClientUserException(message).AddMetadata<ClientUserException>();
        /// <summary>
        /// Same as the one-argument form but keeps the caught exception as InnerException. Code and
        /// key stay at the constructor defaults, and no invariant text is added.
        /// </summary>
        public static ClientUserException WithMessage(string message, Exception exception) => new ClientUserException(message, exception).AddMetadata<ClientUserException>();
        /// <summary>
        /// Wraps a caught exception under code "Client-Client-DF0D3FDB" and key
        /// "AccountHasBeenLockedOut". The attribute's first and fifth arguments repeat the code and
        /// key set in the body, so a change to one needs the same change in the other for them to
        /// keep matching.
        /// </summary>
        [ExceptionDisplay("Client-Client-DF0D3FDB", "DF0D3FDB", "Client", "Client", "AccountHasBeenLockedOut", "ClientUserException")]
        public static ClientUserException AccountHasBeenLockedOut(Exception exception)
        {
            // The getter on the generated resource class returns the text for that class's current
            // culture; this becomes Exception.Message.
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.AccountHasBeenLockedOut;
            // The object initializer runs after the constructor body, so these assignments replace
            // the "DynamicMessage" key and the all-zero code the constructor wrote. Reordering
            // them into the constructor call would not change the result, but removing them leaves
            // the defaults.
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-DF0D3FDB", ResourceKey = "AccountHasBeenLockedOut", ResourceFileName = "Client", ResourceGroupName = "Client" };
            // The invariant copy is fetched only when the resource class's Culture is not the
            // invariant UI culture. When it is, Message already holds the invariant wording and
            // InvariantMessage stays as the base class left it.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resource for the
                // same key, so the exception carries a culture-independent message next to the
                // localized one. A key absent from that resource gives null here.
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("AccountHasBeenLockedOut", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after code, key and both messages are in place, and its
            // result is what the caller throws; the factory itself never throws.
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Keeps the caught exception as inner and reports code "Client-Client-7C149C94". Only the
        /// key and code literals differ from the other keyed factories, and they must stay
        /// identical across the attribute, the initializer and the GetString call.
        /// </summary>
        [ExceptionDisplay("Client-Client-7C149C94", "7C149C94", "Client", "Client", "AnErrorOccurredWhileShowingClientUpdateWindow", "ClientUserException")]
        public static ClientUserException AnErrorOccurredWhileShowingClientUpdateWindow(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.AnErrorOccurredWhileShowingClientUpdateWindow;
            // The key is written as a literal here, in the attribute and in the invariant lookup
            // below. A rename that misses one of the three makes the reported key differ from the
            // text actually shown.
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-7C149C94", ResourceKey = "AnErrorOccurredWhileShowingClientUpdateWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            // This check is made on every call, so a change to the resource class's culture
            // between calls affects only exceptions built afterwards.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("AnErrorOccurredWhileShowingClientUpdateWindow", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-3B924C57". It builds the exception
        /// only and performs no shutdown or update work itself.
        /// </summary>
        [ExceptionDisplay("Client-Client-3B924C57", "3B924C57", "Client", "Client", "AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess", "ClientUserException")]
        public static ClientUserException AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess;
            // ResourceFileName and ResourceGroupName repeat the constructor's "Client" values; the
            // net result equals the attribute's third and fourth arguments.
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-3B924C57", ResourceKey = "AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                // The lookup key must match the resource property read above character for
                // character, because ResourceManager lookups are case-sensitive by default.
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Takes no inner exception, so it uses the message-only constructor; code
        /// "Client-Client-C5B3068B". The factory performs no URL check; it only builds the
        /// exception that reports one.
        /// </summary>
        [ExceptionDisplay("Client-Client-C5B3068B", "C5B3068B", "Client", "Client", "ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", "ClientUserException")]
        public static ClientUserException ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser;
            // With no inner exception, InnerException on the result is whatever the base
            // message-only constructor leaves.
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-C5B3068B", ResourceKey = "ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers must use the returned instance in a throw statement; discarding it raises
            // nothing.
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-9C20DC55" and key
        /// "CannotConvertBack".
        /// </summary>
        [ExceptionDisplay("Client-Client-9C20DC55", "9C20DC55", "Client", "Client", "CannotConvertBack", "ClientUserException")]
        public static ClientUserException CannotConvertBack(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CannotConvertBack;
            // Passing the caught exception through as inner keeps its type and stack trace
            // reachable through InnerException, while Message carries only the localized text.
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-9C20DC55", ResourceKey = "CannotConvertBack", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CannotConvertBack", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Takes no inner exception and no argument; code "Client-Client-33762DD4". No version
        /// comparison happens here, so the text cannot name either version.
        /// </summary>
        [ExceptionDisplay("Client-Client-33762DD4", "33762DD4", "Client", "Client", "ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo", "ClientUserException")]
        public static ClientUserException ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo;
            // Being message-only, this factory's result has no inner exception to explain how the
            // condition was detected; any detail must come from the caller's own logging.
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-33762DD4", ResourceKey = "ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-E4338654" and key "CollectionFileItemNotFound".
        /// The message names no item because the factory takes no argument.
        /// </summary>
        [ExceptionDisplay("Client-Client-E4338654", "E4338654", "Client", "Client", "CollectionFileItemNotFound", "ClientUserException")]
        public static ClientUserException CollectionFileItemNotFound()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CollectionFileItemNotFound;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-E4338654", ResourceKey = "CollectionFileItemNotFound", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CollectionFileItemNotFound", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-AE615AB1". It takes no URL argument, so the text
        /// is exactly what the resource holds, with nothing filled in.
        /// </summary>
        [ExceptionDisplay("Client-Client-AE615AB1", "AE615AB1", "Client", "Client", "ConfiguredURLForApplicationSupport", "ClientUserException")]
        public static ClientUserException ConfiguredURLForApplicationSupport()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ConfiguredURLForApplicationSupport;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-AE615AB1", ResourceKey = "ConfiguredURLForApplicationSupport", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ConfiguredURLForApplicationSupport", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-99BF0BA5", so the connection failure
        /// that triggered it stays available as InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Client-99BF0BA5", "99BF0BA5", "Client", "Client", "CouldNotConnectToServerToRetrieveListOfAvailableClients", "ClientUserException")]
        public static ClientUserException CouldNotConnectToServerToRetrieveListOfAvailableClients(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CouldNotConnectToServerToRetrieveListOfAvailableClients;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-99BF0BA5", ResourceKey = "CouldNotConnectToServerToRetrieveListOfAvailableClients", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CouldNotConnectToServerToRetrieveListOfAvailableClients", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-27EF4939" and key
        /// "CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad".
        /// </summary>
        [ExceptionDisplay("Client-Client-27EF4939", "27EF4939", "Client", "Client", "CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad", "ClientUserException")]
        public static ClientUserException CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-27EF4939", ResourceKey = "CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-A80C82A1". The key keeps the resource
        /// property's exact casing, "Currenteditormode", which the case-sensitive lookup below
        /// depends on.
        /// </summary>
        [ExceptionDisplay("Client-Client-A80C82A1", "A80C82A1", "Client", "Client", "CurrenteditormodeIsNotSetToKnownValue", "ClientUserException")]
        public static ClientUserException CurrenteditormodeIsNotSetToKnownValue(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CurrenteditormodeIsNotSetToKnownValue;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-A80C82A1", ResourceKey = "CurrenteditormodeIsNotSetToKnownValue", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CurrenteditormodeIsNotSetToKnownValue", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-69A16445" and key "CurrentItemIsNotValid".
        /// </summary>
        [ExceptionDisplay("Client-Client-69A16445", "69A16445", "Client", "Client", "CurrentItemIsNotValid", "ClientUserException")]
        public static ClientUserException CurrentItemIsNotValid()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.CurrentItemIsNotValid;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-69A16445", ResourceKey = "CurrentItemIsNotValid", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("CurrentItemIsNotValid", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-2CFDBE34" and key
        /// "FailedToAddNewRecentItemToCollection".
        /// </summary>
        [ExceptionDisplay("Client-Client-2CFDBE34", "2CFDBE34", "Client", "Client", "FailedToAddNewRecentItemToCollection", "ClientUserException")]
        public static ClientUserException FailedToAddNewRecentItemToCollection(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToAddNewRecentItemToCollection;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-2CFDBE34", ResourceKey = "FailedToAddNewRecentItemToCollection", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToAddNewRecentItemToCollection", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-DE63BB1C". The file is not named
        /// because the factory takes no argument.
        /// </summary>
        [ExceptionDisplay("Client-Client-DE63BB1C", "DE63BB1C", "Client", "Client", "FailedToBackgroundLoadFile", "ClientUserException")]
        public static ClientUserException FailedToBackgroundLoadFile(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToBackgroundLoadFile;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-DE63BB1C", ResourceKey = "FailedToBackgroundLoadFile", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToBackgroundLoadFile", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception and fills the template with arg0; code
        /// "Client-Client-C7D1C46A". It is the first of the factories that format their text.
        /// </summary>
        [ExceptionDisplay("Client-Client-C7D1C46A", "C7D1C46A", "Client", "Client", "FailedToCheckIfCurrentIsDirty", "ClientUserException")]
        public static ClientUserException FailedToCheckIfCurrentIsDirty(Exception exception, object arg0)
        {
            // string.Format(string, object) inserts arg0 into the localized template using the
            // current culture. A null arg0 becomes an empty string, and a template that refers to
            // any index above {0} throws FormatException. For a template such as "Could not check
            // {0}" and arg0 "Report1", Message becomes "Could not check Report1".
            string message = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToCheckIfCurrentIsDirty, arg0);
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-C7D1C46A", ResourceKey = "FailedToCheckIfCurrentIsDirty", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant template, so the two messages differ only
                // in wording. This overload also formats with the current culture, so a number or
                // date in arg0 looks the same in both. If GetString returned null here,
                // string.Format would throw ArgumentNullException instead of returning.
                e.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToCheckIfCurrentIsDirty", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-120C89C5" and key
        /// "FailedToClearSessionObjects".
        /// </summary>
        [ExceptionDisplay("Client-Client-120C89C5", "120C89C5", "Client", "Client", "FailedToClearSessionObjects", "ClientUserException")]
        public static ClientUserException FailedToClearSessionObjects(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToClearSessionObjects;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-120C89C5", ResourceKey = "FailedToClearSessionObjects", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToClearSessionObjects", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-F8779514" and key
        /// "FailedToClearStorageObjects".
        /// </summary>
        [ExceptionDisplay("Client-Client-F8779514", "F8779514", "Client", "Client", "FailedToClearStorageObjects", "ClientUserException")]
        public static ClientUserException FailedToClearStorageObjects(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToClearStorageObjects;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-F8779514", ResourceKey = "FailedToClearStorageObjects", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToClearStorageObjects", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-4F9EBD9". This suffix has seven
        /// characters, not eight, so codes vary in length and should be compared as whole strings.
        /// </summary>
        [ExceptionDisplay("Client-Client-4F9EBD9", "4F9EBD9", "Client", "Client", "FailedToCopyInformationFromAboutDialogToClipboard", "ClientUserException")]
        public static ClientUserException FailedToCopyInformationFromAboutDialogToClipboard(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToCopyInformationFromAboutDialogToClipboard;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-4F9EBD9", ResourceKey = "FailedToCopyInformationFromAboutDialogToClipboard", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToCopyInformationFromAboutDialogToClipboard", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-2E8AAC54". The key spelling
        /// "TheProvideFile" must match the resource property exactly.
        /// </summary>
        [ExceptionDisplay("Client-Client-2E8AAC54", "2E8AAC54", "Client", "Client", "FailedToCopyTheContentTagOfTheProvideFileToTheClipboard", "ClientUserException")]
        public static ClientUserException FailedToCopyTheContentTagOfTheProvideFileToTheClipboard(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToCopyTheContentTagOfTheProvideFileToTheClipboard;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-2E8AAC54", ResourceKey = "FailedToCopyTheContentTagOfTheProvideFileToTheClipboard", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToCopyTheContentTagOfTheProvideFileToTheClipboard", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception and formats arg0 into the text; code "Client-Client-5CEF47A0".
        /// </summary>
        [ExceptionDisplay("Client-Client-5CEF47A0", "5CEF47A0", "Client", "Client", "FailedToCreateNew", "ClientUserException")]
        public static ClientUserException FailedToCreateNew(Exception exception, object arg0)
        {
            // arg0 is typed object, so any value is accepted. string.Format turns it into text
            // through IFormattable when it implements that interface and through ToString
            // otherwise.
            string message = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToCreateNew, arg0);
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-5CEF47A0", ResourceKey = "FailedToCreateNew", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToCreateNew", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception and formats arg0 into the text; code "Client-Client-E4DD6A3A".
        /// It only reports the failed check and does not determine anything about the file type.
        /// </summary>
        [ExceptionDisplay("Client-Client-E4DD6A3A", "E4DD6A3A", "Client", "Client", "FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", "ClientUserException")]
        public static ClientUserException FailedToDetermineIfFileTypeSupportsCreateAndLinkOption(Exception exception, object arg0)
        {
            // The localized template is formatted before the exception exists, so a
            // FormatException from a bad template escapes this factory in place of the intended
            // exception.
            string message = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToDetermineIfFileTypeSupportsCreateAndLinkOption, arg0);
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-E4DD6A3A", ResourceKey = "FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-A2B7D020" and key
        /// "FailedToDisplayHomePageDashboard".
        /// </summary>
        [ExceptionDisplay("Client-Client-A2B7D020", "A2B7D020", "Client", "Client", "FailedToDisplayHomePageDashboard", "ClientUserException")]
        public static ClientUserException FailedToDisplayHomePageDashboard(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToDisplayHomePageDashboard;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-A2B7D020", ResourceKey = "FailedToDisplayHomePageDashboard", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToDisplayHomePageDashboard", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-8607A0F".
        /// FailedToNavigateToThePageRequestedWithException, further down, covers the case with a
        /// caught exception and an argument, under its own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Client-8607A0F", "8607A0F", "Client", "Client", "FailedToNavigateToPageRequested", "ClientUserException")]
        public static ClientUserException FailedToNavigateToPageRequested()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToNavigateToPageRequested;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-8607A0F", ResourceKey = "FailedToNavigateToPageRequested", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToNavigateToPageRequested", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception and formats arg0 into the text; code "Client-Client-BF9FB4EB".
        /// Choosing this factory or FailedToNavigateToPageRequested determines which of the two
        /// codes is reported.
        /// </summary>
        [ExceptionDisplay("Client-Client-BF9FB4EB", "BF9FB4EB", "Client", "Client", "FailedToNavigateToThePageRequestedWithException", "ClientUserException")]
        public static ClientUserException FailedToNavigateToThePageRequestedWithException(Exception exception, object arg0)
        {
            string message = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToNavigateToThePageRequestedWithException, arg0);
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-BF9FB4EB", ResourceKey = "FailedToNavigateToThePageRequestedWithException", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                // Both the localized and the invariant text receive the same arg0, so whatever it
                // identifies appears in both messages.
                e.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToNavigateToThePageRequestedWithException", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception and formats arg0 into the text; code "Client-Client-8D5645C4"
        /// and key "FailedToOpenSpecified".
        /// </summary>
        [ExceptionDisplay("Client-Client-8D5645C4", "8D5645C4", "Client", "Client", "FailedToOpenSpecified", "ClientUserException")]
        public static ClientUserException FailedToOpenSpecified(Exception exception, object arg0)
        {
            string message = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToOpenSpecified, arg0);
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-8D5645C4", ResourceKey = "FailedToOpenSpecified", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToOpenSpecified", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-EAC907A5" and key
        /// "FailedToRefreshDataViewerResults".
        /// </summary>
        [ExceptionDisplay("Client-Client-EAC907A5", "EAC907A5", "Client", "Client", "FailedToRefreshDataViewerResults", "ClientUserException")]
        public static ClientUserException FailedToRefreshDataViewerResults(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToRefreshDataViewerResults;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-EAC907A5", ResourceKey = "FailedToRefreshDataViewerResults", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToRefreshDataViewerResults", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-CFB18CE3". The inner exception
        /// carries the reason, since the message takes no argument.
        /// </summary>
        [ExceptionDisplay("Client-Client-CFB18CE3", "CFB18CE3", "Client", "Client", "FailedToResetCurrentPassword", "ClientUserException")]
        public static ClientUserException FailedToResetCurrentPassword(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToResetCurrentPassword;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-CFB18CE3", ResourceKey = "FailedToResetCurrentPassword", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToResetCurrentPassword", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-A5824DB7" and key
        /// "FailedToStartDownloadingClientUpdates".
        /// </summary>
        [ExceptionDisplay("Client-Client-A5824DB7", "A5824DB7", "Client", "Client", "FailedToStartDownloadingClientUpdates", "ClientUserException")]
        public static ClientUserException FailedToStartDownloadingClientUpdates(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToStartDownloadingClientUpdates;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-A5824DB7", ResourceKey = "FailedToStartDownloadingClientUpdates", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToStartDownloadingClientUpdates", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-14A6AC16". The key's casing,
        /// "Waitoverlay", must match the resource property exactly.
        /// </summary>
        [ExceptionDisplay("Client-Client-14A6AC16", "14A6AC16", "Client", "Client", "FailedToUpdateWaitoverlayControlWithFailureMessage", "ClientUserException")]
        public static ClientUserException FailedToUpdateWaitoverlayControlWithFailureMessage(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToUpdateWaitoverlayControlWithFailureMessage;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-14A6AC16", ResourceKey = "FailedToUpdateWaitoverlayControlWithFailureMessage", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToUpdateWaitoverlayControlWithFailureMessage", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-E29A5DBA" and key
        /// "FailedToViewNotificationPulses".
        /// </summary>
        [ExceptionDisplay("Client-Client-E29A5DBA", "E29A5DBA", "Client", "Client", "FailedToViewNotificationPulses", "ClientUserException")]
        public static ClientUserException FailedToViewNotificationPulses(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToViewNotificationPulses;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-E29A5DBA", ResourceKey = "FailedToViewNotificationPulses", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToViewNotificationPulses", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-EF71DE27" and key
        /// "FailedToViewRecentWarningAndErrorMessages".
        /// </summary>
        [ExceptionDisplay("Client-Client-EF71DE27", "EF71DE27", "Client", "Client", "FailedToViewRecentWarningAndErrorMessages", "ClientUserException")]
        public static ClientUserException FailedToViewRecentWarningAndErrorMessages(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedToViewRecentWarningAndErrorMessages;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-EF71DE27", ResourceKey = "FailedToViewRecentWarningAndErrorMessages", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedToViewRecentWarningAndErrorMessages", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-F1084DE7" and key
        /// "FailedWhileSavingFileAttachment".
        /// </summary>
        [ExceptionDisplay("Client-Client-F1084DE7", "F1084DE7", "Client", "Client", "FailedWhileSavingFileAttachment", "ClientUserException")]
        public static ClientUserException FailedWhileSavingFileAttachment(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FailedWhileSavingFileAttachment;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-F1084DE7", ResourceKey = "FailedWhileSavingFileAttachment", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FailedWhileSavingFileAttachment", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-5F4AD983" and key
        /// "FileCouldNotBeLoadedIntoThisPage"; no file or page is named.
        /// </summary>
        [ExceptionDisplay("Client-Client-5F4AD983", "5F4AD983", "Client", "Client", "FileCouldNotBeLoadedIntoThisPage", "ClientUserException")]
        public static ClientUserException FileCouldNotBeLoadedIntoThisPage()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.FileCouldNotBeLoadedIntoThisPage;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-5F4AD983", ResourceKey = "FileCouldNotBeLoadedIntoThisPage", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("FileCouldNotBeLoadedIntoThisPage", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-9C68F26E". The timeout itself is not
        /// measured here; it is whatever the caller caught.
        /// </summary>
        [ExceptionDisplay("Client-Client-9C68F26E", "9C68F26E", "Client", "Client", "ItTookTooLongToConnectToServerPleaseTryAgain", "ClientUserException")]
        public static ClientUserException ItTookTooLongToConnectToServerPleaseTryAgain(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ItTookTooLongToConnectToServerPleaseTryAgain;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-9C68F26E", ResourceKey = "ItTookTooLongToConnectToServerPleaseTryAgain", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ItTookTooLongToConnectToServerPleaseTryAgain", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-1EECADF7" and key
        /// "LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded".
        /// </summary>
        [ExceptionDisplay("Client-Client-1EECADF7", "1EECADF7", "Client", "Client", "LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded", "ClientUserException")]
        public static ClientUserException LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-1EECADF7", ResourceKey = "LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-AE113553". The factory applies no tab limit of
        /// its own; it only reports that one was reached.
        /// </summary>
        [ExceptionDisplay("Client-Client-AE113553", "AE113553", "Client", "Client", "MaximumAmountOfTabsHasReached", "ClientUserException")]
        public static ClientUserException MaximumAmountOfTabsHasReached()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.MaximumAmountOfTabsHasReached;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-AE113553", ResourceKey = "MaximumAmountOfTabsHasReached", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("MaximumAmountOfTabsHasReached", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Formats arg0 into the text but takes no inner exception, so it uses the message-only
        /// constructor; code "Client-Client-DC109C9".
        /// </summary>
        [ExceptionDisplay("Client-Client-DC109C9", "DC109C9", "Client", "Client", "NavigateToFileHasBeenDeleted", "ClientUserException")]
        public static ClientUserException NavigateToFileHasBeenDeleted(object arg0)
        {
            // Example: for a template such as "{0} has been deleted" and arg0 "Plan.xml", Message
            // becomes "Plan.xml has been deleted"; with a null arg0 the placeholder becomes empty,
            // leaving " has been deleted".
            string message = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NavigateToFileHasBeenDeleted, arg0);
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-DC109C9", ResourceKey = "NavigateToFileHasBeenDeleted", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0, so both messages name the
                // same file.
                e.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NavigateToFileHasBeenDeleted", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-3C5093CB". It takes no count or list of audience
        /// definitions, so the text is fixed.
        /// </summary>
        [ExceptionDisplay("Client-Client-3C5093CB", "3C5093CB", "Client", "Client", "NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable", "ClientUserException")]
        public static ClientUserException NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-3C5093CB", ResourceKey = "NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-FAFA9F07" and key
        /// "NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable".
        /// </summary>
        [ExceptionDisplay("Client-Client-FAFA9F07", "FAFA9F07", "Client", "Client", "NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable", "ClientUserException")]
        public static ClientUserException NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-FAFA9F07", ResourceKey = "NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-1967332A". It shares its ending with the
        /// selection-rule factory below but has its own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Client-1967332A", "1967332A", "Client", "Client", "NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", "ClientUserException")]
        public static ClientUserException NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-1967332A", ResourceKey = "NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-3279595A" and key
        /// "NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable".
        /// </summary>
        [ExceptionDisplay("Client-Client-3279595A", "3279595A", "Client", "Client", "NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", "ClientUserException")]
        public static ClientUserException NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-3279595A", ResourceKey = "NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-25ED6A30" and key
        /// "NoOnlineTrainingPageHasBeenDefined".
        /// </summary>
        [ExceptionDisplay("Client-Client-25ED6A30", "25ED6A30", "Client", "Client", "NoOnlineTrainingPageHasBeenDefined", "ClientUserException")]
        public static ClientUserException NoOnlineTrainingPageHasBeenDefined()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NoOnlineTrainingPageHasBeenDefined;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-25ED6A30", ResourceKey = "NoOnlineTrainingPageHasBeenDefined", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NoOnlineTrainingPageHasBeenDefined", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-520B8861" and key
        /// "NoTechnicalSupportWebPageHasBeenDefined".
        /// </summary>
        [ExceptionDisplay("Client-Client-520B8861", "520B8861", "Client", "Client", "NoTechnicalSupportWebPageHasBeenDefined", "ClientUserException")]
        public static ClientUserException NoTechnicalSupportWebPageHasBeenDefined()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.NoTechnicalSupportWebPageHasBeenDefined;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-520B8861", ResourceKey = "NoTechnicalSupportWebPageHasBeenDefined", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("NoTechnicalSupportWebPageHasBeenDefined", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-B115A55B". The name-resolution
        /// failure stays available as InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Client-B115A55B", "B115A55B", "Client", "Client", "ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain", "ClientUserException")]
        public static ClientUserException ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-B115A55B", ResourceKey = "ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-51F5519F". The key keeps the casing
        /// "Pelnerex" exactly as the resource property has it.
        /// </summary>
        [ExceptionDisplay("Client-Client-51F5519F", "51F5519F", "Client", "Client", "ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled", "ClientUserException")]
        public static ClientUserException ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-51F5519F", ResourceKey = "ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-529C031B" and key
        /// "ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain".
        /// </summary>
        [ExceptionDisplay("Client-Client-529C031B", "529C031B", "Client", "Client", "ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain", "ClientUserException")]
        public static ClientUserException ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-529C031B", ResourceKey = "ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-92EB3934". The maintenance factory that follows
        /// has a near-identical name but a separate key and code, so callers choosing between them
        /// decide which code is reported.
        /// </summary>
        [ExceptionDisplay("Client-Client-92EB3934", "92EB3934", "Client", "Client", "ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation", "ClientUserException")]
        public static ClientUserException ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-92EB3934", ResourceKey = "ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-97174C58"; its key is the longer wording of the
        /// maintenance message just above.
        /// </summary>
        [ExceptionDisplay("Client-Client-97174C58", "97174C58", "Client", "Client", "ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation", "ClientUserException")]
        public static ClientUserException ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-97174C58", ResourceKey = "ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-C00C34D5".
        /// ServerVersionCouldNotBeDeterminedFrom, below, is the variant that names its source
        /// through arg0.
        /// </summary>
        [ExceptionDisplay("Client-Client-C00C34D5", "C00C34D5", "Client", "Client", "ServerVersionCouldNotBeDetermined", "ClientUserException")]
        public static ClientUserException ServerVersionCouldNotBeDetermined()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerVersionCouldNotBeDetermined;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-C00C34D5", ResourceKey = "ServerVersionCouldNotBeDetermined", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerVersionCouldNotBeDetermined", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Formats arg0 into the text without an inner exception; code "Client-Client-D5ED8D5F" and
        /// key "ServerVersionCouldNotBeDeterminedFrom".
        /// </summary>
        [ExceptionDisplay("Client-Client-D5ED8D5F", "D5ED8D5F", "Client", "Client", "ServerVersionCouldNotBeDeterminedFrom", "ClientUserException")]
        public static ClientUserException ServerVersionCouldNotBeDeterminedFrom(object arg0)
        {
            // The argument is formatted once into the localized template here, and once into the
            // invariant template below when that branch runs.
            string message = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ServerVersionCouldNotBeDeterminedFrom, arg0);
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-D5ED8D5F", ResourceKey = "ServerVersionCouldNotBeDeterminedFrom", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ServerVersionCouldNotBeDeterminedFrom", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-DAD8E808" and key
        /// "SessionAndUserDetailsCouldNotBeLoaded".
        /// </summary>
        [ExceptionDisplay("Client-Client-DAD8E808", "DAD8E808", "Client", "Client", "SessionAndUserDetailsCouldNotBeLoaded", "ClientUserException")]
        public static ClientUserException SessionAndUserDetailsCouldNotBeLoaded()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.SessionAndUserDetailsCouldNotBeLoaded;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-DAD8E808", ResourceKey = "SessionAndUserDetailsCouldNotBeLoaded", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("SessionAndUserDetailsCouldNotBeLoaded", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-214474CB". The key reads as a description rather
        /// than a failure, but it is built and reported the same way as every other keyed factory.
        /// </summary>
        [ExceptionDisplay("Client-Client-214474CB", "214474CB", "Client", "Client", "ThisActivityExecutesAMessageList", "ClientUserException")]
        public static ClientUserException ThisActivityExecutesAMessageList()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ThisActivityExecutesAMessageList;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-214474CB", ResourceKey = "ThisActivityExecutesAMessageList", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("ThisActivityExecutesAMessageList", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Wraps a caught exception under code "Client-Client-D10F5732". The trust failure caught
        /// by the caller stays available as InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Client-D10F5732", "D10F5732", "Client", "Client", "TrustErrorOccurredWhileConnectingToServer", "ClientUserException")]
        public static ClientUserException TrustErrorOccurredWhileConnectingToServer(Exception exception)
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.TrustErrorOccurredWhileConnectingToServer;
            var e = new ClientUserException(message, exception) { ExceptionCode = "Client-Client-D10F5732", ResourceKey = "TrustErrorOccurredWhileConnectingToServer", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("TrustErrorOccurredWhileConnectingToServer", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ClientUserException>();
        }

        /// <summary>
        /// Message-only, under code "Client-Client-A57D5AC3". It takes no user name, so the message
        /// cannot name the account.
        /// </summary>
        [ExceptionDisplay("Client-Client-A57D5AC3", "A57D5AC3", "Client", "Client", "UsernameIsNotAssociatedWithAnyClients", "ClientUserException")]
        public static ClientUserException UsernameIsNotAssociatedWithAnyClients()
        {
            string message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.UsernameIsNotAssociatedWithAnyClients;
            var e = new ClientUserException(message) { ExceptionCode = "Client-Client-A57D5AC3", ResourceKey = "UsernameIsNotAssociatedWithAnyClients", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Client.ResourceManager.GetString("UsernameIsNotAssociatedWithAnyClients", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every keyed factory, this one returns the result of AddMetadata typed as
            // ClientUserException, so callers can catch this type regardless of which factory
            // built it.
            return e.AddMetadata<ClientUserException>();
        }
    }
}
