/*
 * Builds the exceptions of the shared miscellaneous category and fills in their code, resource and
 * message fields. The three constructors set a generic DynamicMessage key and the 0000000 code,
 * and WithMessage wraps caller text under those defaults. Each named factory reads a localized
 * template from PelneRexExceptions.PelneRexMiscellaneous, fills it with string.Format when it
 * takes values, and uses an object initializer to replace the defaults with its own code and key.
 * When IsInvariantUICulture reports that the resource class's Culture is not invariant, the same
 * entry is also read with CultureInfo.InvariantCulture into InvariantMessage. AddMetadata is
 * applied last, and its result is returned rather than thrown.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Thrown when one of many miscellaneous other exceptions are unable to proceed.
    /// </summary>
    public class PelneRexMiscellaneousException : PelneRexException
    {
        /// <summary>
        /// Parameterless constructor: Message is whatever the base supplies, and the body sets the
        /// DynamicMessage key, the PelneRexMiscellaneous file, the Shared group and the 0000000
        /// code. The other two constructors set the same four values. An instance made with new
        /// keeps this generic code unless those fields are reassigned, as the named factories do
        /// through their object initializers.
        /// </summary>
        public PelneRexMiscellaneousException() { ResourceFileName = "PelneRexMiscellaneous"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-PelneRexMiscellaneous-0000000"; }

        /// <param name="message">application generated error message</param>
        public PelneRexMiscellaneousException(string message) : base(message) { ResourceFileName = "PelneRexMiscellaneous"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-PelneRexMiscellaneous-0000000"; }

        /// <param name="message">application generated error message</param>
        /// <param name="inner">inner .NET exception</param>
        public PelneRexMiscellaneousException(string message, System.Exception inner) : base(message, inner) { ResourceFileName = "PelneRexMiscellaneous"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-PelneRexMiscellaneous-0000000"; }

        /// <summary>
        /// Exception with message
        /// </summary>
        /// <param name="message">.NET Exception message</param>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-0000000", Suffix = "0000000", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "WithMessage", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException WithMessage(string message)
        {
            // The text goes straight to the message constructor and is not formatted, so braces in
            // it stay as typed and no InvariantMessage is computed. The result keeps the
            // DynamicMessage key and the 0000000 code set by that constructor, which are the
            // values named in the attribute above.
            return new PelneRexMiscellaneousException(message).AddMetadata();
        }

        /// <summary>
        /// Exception with message and exception
        /// </summary>
        /// <param name="message">.NET Exception message</param>
        /// <param name="exception">.NET Inner Exception</param>
        public static PelneRexMiscellaneousException WithMessage(string message, System.Exception exception)
        {
            // Works like the one-argument overload, but the given exception is handed to the base
            // as the inner exception. Its text does not feed into the message, and a null
            // exception is passed on unchanged.
            return new PelneRexMiscellaneousException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute's ErrorCode has to match the ExceptionCode set in the initializer below,
        /// and its Suffix has to equal the tail of that code. For example,
        /// "Shared-PelneRexMiscellaneous-" + "F1C0BEDF". The ResourceKey has to name the same
        /// resource entry that the method reads.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-F1C0BEDF", Suffix = "F1C0BEDF", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "AttributeTypeNotFound", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException AttributeTypeNotFound()
        {
            // Reads the localized text through the resource class's property and uses it directly
            // as the message. No string.Format is applied because this factory takes no values to
            // insert.
            var message = PelneRexExceptions.PelneRexMiscellaneous.AttributeTypeNotFound;
            // The initializer runs after the constructor body. The one-argument constructor first
            // sets DynamicMessage and the 0000000 code, then these assignments replace all four
            // fields, so the returned object carries the F1C0BEDF code and the
            // AttributeTypeNotFound key rather than the defaults.
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-F1C0BEDF", ResourceKey = "AttributeTypeNotFound", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            // IsInvariantUICulture inspects the resource class's Culture at call time. Only when
            // it reports false is a second, invariant-culture text looked up; otherwise
            // InvariantMessage is left as the constructor left it.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resources whatever
                // the thread's UI culture is. If no entry has this key it returns null, and that
                // null is stored as is because nothing is formatted here.
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("AttributeTypeNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The factory returns the exception instead of throwing it, so a call site needs throw
            // in front of the call. AddMetadata runs last so it sees the final code, key and both
            // messages.
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes one value, arg0, for the template and attaches no inner exception. The value is
        /// typed object, so numbers, strings or identifiers of any type are accepted and turned
        /// into text by string.Format.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-A6439E29", Suffix = "A6439E29", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "ClientWithIdNotFound", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException ClientWithIdNotFound(object arg0)
        {
            // string.Format without a format provider writes arg0 with the current culture and
            // turns a null arg0 into an empty string. Example: arg0 = 42 fills a {0} placeholder
            // with "42". If the template named {1} or higher, this line would throw
            // FormatException before any exception object exists.
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.ClientWithIdNotFound, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-A6439E29", ResourceKey = "ClientWithIdNotFound", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                // The invariant template is filled with the same arg0 and still with the current
                // culture, since no provider is passed. The two messages therefore differ in
                // wording but write the value the same way. A null from GetString would make
                // string.Format throw ArgumentNullException here.
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("ClientWithIdNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no values and attaches no inner exception. Both texts are plain resource strings,
        /// so neither lookup can throw FormatException, and the message is the same on every call
        /// for a given Culture.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-2E89B255", Suffix = "2E89B255", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "ClusterVersionIsNull", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException ClusterVersionIsNull()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.ClusterVersionIsNull;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-2E89B255", ResourceKey = "ClusterVersionIsNull", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("ClusterVersionIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// The caught exception comes first and becomes the inner exception. The three objects
        /// after it fill placeholders {0}, {1} and {2} in that order, and none of the inner
        /// exception's text is copied into the message.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-18D71F76", Suffix = "18D71F76", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "CouldNotConvertToPropertyOfType", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException CouldNotConvertToPropertyOfType(System.Exception exception, object arg0, object arg1, object arg2)
        {
            // Example: arg0 = "Age", arg1 = "abc", arg2 = typeof(int) inserts "Age", "abc" and
            // "System.Int32", since a Type is written through ToString. Passing the values in
            // another order swaps them in the text without any error, and string.Format ignores
            // values the template never references.
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.CouldNotConvertToPropertyOfType, arg0, arg1, arg2);
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-18D71F76", ResourceKey = "CouldNotConvertToPropertyOfType", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                // Formats the invariant template with the same three values in the same order.
                // Every culture's version of this entry must therefore number its placeholders the
                // same way for the values to land in the intended spots.
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("CouldNotConvertToPropertyOfType", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// The long identifier appears four times: as the attribute's ResourceKey, the property
        /// read below, the initializer's ResourceKey and the GetString name. None is derived from
        /// another, so renaming the resource entry means changing all four.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-F05CD43E", Suffix = "F05CD43E", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "CurrentValueOfThisCounterCannotBeLoadedAsThereIsNoCategoryNameOrCounterName", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException CurrentValueOfThisCounterCannotBeLoadedAsThereIsNoCategoryNameOrCounterName()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.CurrentValueOfThisCounterCannotBeLoadedAsThereIsNoCategoryNameOrCounterName;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-F05CD43E", 
                    ResourceKey = "CurrentValueOfThisCounterCannotBeLoadedAsThereIsNoCategoryNameOrCounterName", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("CurrentValueOfThisCounterCannotBeLoadedAsThereIsNoCategoryNameOrCounterName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no values and attaches no inner exception. To tell this case apart, compare
        /// ExceptionCode, which is a fixed literal, rather than Message, which changes with the
        /// resource class's Culture.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-25BD180A", Suffix = "25BD180A", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "DataManagementExecutionServer", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException DataManagementExecutionServer()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.DataManagementExecutionServer;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-25BD180A", ResourceKey = "DataManagementExecutionServer", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            // Culture is read from the resource class on each call, so it is shared static state.
            // Changing it between two calls changes both the Message text and whether
            // InvariantMessage gets filled.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("DataManagementExecutionServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// No string.Format is applied to either text. If this resource entry contained a
        /// placeholder such as {0}, it would appear literally in both messages instead of being
        /// replaced.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-F79E639F", Suffix = "F79E639F", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "DataManagementOAPIWebServiceAddress", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException DataManagementOAPIWebServiceAddress()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.DataManagementOAPIWebServiceAddress;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-F79E639F", ResourceKey = "DataManagementOAPIWebServiceAddress", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("DataManagementOAPIWebServiceAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// arg0 is typed object and is only turned into text, never checked. An empty or null value
        /// still produces an exception, whose message simply has nothing at the placeholder.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-385F42E8", Suffix = "385F42E8", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "DirectoryDoesNotExist", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException DirectoryDoesNotExist(object arg0)
        {
            // Example: arg0 = @"C:\data\in" is inserted as typed. Backslashes, and even braces
            // inside the value, need no escaping, because only the template string is parsed for
            // placeholders.
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.DirectoryDoesNotExist, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-385F42E8", ResourceKey = "DirectoryDoesNotExist", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("DirectoryDoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Has the same no-argument shape as the factories around it. Only the code, the attribute
        /// data and the resource key differ, and these are all a handler can use to tell this case
        /// from its neighbours.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-6A883F80", Suffix = "6A883F80", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "DMRunCommandManagement", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException DMRunCommandManagement()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.DMRunCommandManagement;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-6A883F80", ResourceKey = "DMRunCommandManagement", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                // The key is given here as a string literal rather than through the property, so a
                // typo in it still compiles. At run time GetString would then return null, leaving
                // InvariantMessage null while Message is still filled.
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("DMRunCommandManagement", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught error. The message is the fixed resource text, and the detail of what
        /// failed is reachable only through the inner exception.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-6E1FCA95", Suffix = "6E1FCA95", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "ErrorOccurredWhileBuildingUpAndAddingNewSystemHealthEventNotification", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException ErrorOccurredWhileBuildingUpAndAddingNewSystemHealthEventNotification(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.ErrorOccurredWhileBuildingUpAndAddingNewSystemHealthEventNotification;
            // The two-argument constructor receives the caught exception. The initializer that
            // follows sets only the four resource fields and leaves the inner exception as the
            // constructor stored it.
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-6E1FCA95", 
                    ResourceKey = "ErrorOccurredWhileBuildingUpAndAddingNewSystemHealthEventNotification", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("ErrorOccurredWhileBuildingUpAndAddingNewSystemHealthEventNotification", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Has the same wrapping shape as the factory above, with its own code. The invariant
        /// branch below touches only InvariantMessage, so Message and the inner exception keep what
        /// the constructor set.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-A7D21AFB", Suffix = "A7D21AFB", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "ErrorOccurredWhilePersistingCurrentSystemHealthMonitorXML", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException ErrorOccurredWhilePersistingCurrentSystemHealthMonitorXML(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.ErrorOccurredWhilePersistingCurrentSystemHealthMonitorXML;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-A7D21AFB", 
                    ResourceKey = "ErrorOccurredWhilePersistingCurrentSystemHealthMonitorXML", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("ErrorOccurredWhilePersistingCurrentSystemHealthMonitorXML", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no values, so the message cannot include the details that were rejected. No inner
        /// exception is attached either.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-B9C3F2F9", Suffix = "B9C3F2F9", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "ExternalPackageDetailsNotRecognised", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException ExternalPackageDetailsNotRecognised()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.ExternalPackageDetailsNotRecognised;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-B9C3F2F9", 
                    ResourceKey = "ExternalPackageDetailsNotRecognised", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("ExternalPackageDetailsNotRecognised", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes one caught exception and keeps it as the inner exception. Since no value is
        /// passed, the text cannot name a particular client.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-82CBEFF8", Suffix = "82CBEFF8", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedToCloseAllTheClients", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedToCloseAllTheClients(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.FailedToCloseAllTheClients;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-82CBEFF8", 
                    ResourceKey = "FailedToCloseAllTheClients", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedToCloseAllTheClients", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception under its own code. The single-property variant
        /// FailedTopCopyPropertyFromSourceObjectToDestinationObject further down also takes arg0
        /// and uses a different code and key.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-C0EA1E8D", Suffix = "C0EA1E8D", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedToCopyThePropertiesFromTheSourceObjectToTheDestinationObject", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedToCopyThePropertiesFromTheSourceObjectToTheDestinationObject(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.FailedToCopyThePropertiesFromTheSourceObjectToTheDestinationObject;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-C0EA1E8D", 
                    ResourceKey = "FailedToCopyThePropertiesFromTheSourceObjectToTheDestinationObject", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedToCopyThePropertiesFromTheSourceObjectToTheDestinationObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Builds a fixed message around an inner exception. A null exception argument is handed to
        /// the base constructor unchanged, and nothing here checks for it.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-D6942163", Suffix = "D6942163", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedToCreateAndReturnUserFromTheMembershipUserProvided", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedToCreateAndReturnUserFromTheMembershipUserProvided(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.FailedToCreateAndReturnUserFromTheMembershipUserProvided;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-D6942163", 
                    ResourceKey = "FailedToCreateAndReturnUserFromTheMembershipUserProvided", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedToCreateAndReturnUserFromTheMembershipUserProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception. This factory and the one below share the same shape and differ
        /// only in code and resource key, so calling the wrong one compiles and yields the other
        /// code.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-7AE9710E", Suffix = "7AE9710E", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedToDetermineIfUserHasAllOfProvidedPermissions", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedToDetermineIfUserHasAllOfProvidedPermissions(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.FailedToDetermineIfUserHasAllOfProvidedPermissions;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-7AE9710E", 
                    ResourceKey = "FailedToDetermineIfUserHasAllOfProvidedPermissions", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedToDetermineIfUserHasAllOfProvidedPermissions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Counterpart of the factory above for the any-of case. Its FA2F1199 code is what
        /// distinguishes the two to anything inspecting ExceptionCode.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-FA2F1199", Suffix = "FA2F1199", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedToDetermineIfUserHasAnyOfProvidedPermissions", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedToDetermineIfUserHasAnyOfProvidedPermissions(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.FailedToDetermineIfUserHasAnyOfProvidedPermissions;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-FA2F1199", 
                    ResourceKey = "FailedToDetermineIfUserHasAnyOfProvidedPermissions", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedToDetermineIfUserHasAnyOfProvidedPermissions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes both a caught exception and one value: the exception becomes the inner exception
        /// and arg0 fills {0}. Example: FailedToDetermineIfUserHasPermission(ex, "Reports.Edit")
        /// gives the template with "Reports.Edit" inserted and ex as the cause.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-9842619A", Suffix = "9842619A", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedToDetermineIfUserHasPermission", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedToDetermineIfUserHasPermission(System.Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.FailedToDetermineIfUserHasPermission, arg0);
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-9842619A", 
                    ResourceKey = "FailedToDetermineIfUserHasPermission", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedToDetermineIfUserHasPermission", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception. The plugins that were requested are not passed in, so the
        /// message cannot list them.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-2B1D28CF", Suffix = "2B1D28CF", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedToGetTheSpecifiedPlugins", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedToGetTheSpecifiedPlugins(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.FailedToGetTheSpecifiedPlugins;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-2B1D28CF", 
                    ResourceKey = "FailedToGetTheSpecifiedPlugins", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedToGetTheSpecifiedPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Uses the same parameter order as the other mixed factories, exception first and arg0
        /// second. arg0 fills {0} in both the localized and the invariant text.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-54C710E4", Suffix = "54C710E4", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedTopCopyPropertyFromSourceObjectToDestinationObject", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedTopCopyPropertyFromSourceObjectToDestinationObject(System.Exception exception, object arg0)
        {
            // Example: arg0 = "Name" puts "Name" at {0}. A numeric arg0 such as 3 is written as
            // "3", since string.Format converts it with the current culture.
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.FailedTopCopyPropertyFromSourceObjectToDestinationObject, arg0);
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-54C710E4", 
                    ResourceKey = "FailedTopCopyPropertyFromSourceObjectToDestinationObject", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedTopCopyPropertyFromSourceObjectToDestinationObject", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception with a fixed message under its own code and resource key. The
        /// cause stays available through the inner exception.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-2A418202", Suffix = "2A418202", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedToRefreshListOfCounterValues", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedToRefreshListOfCounterValues(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.FailedToRefreshListOfCounterValues;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-2A418202", 
                    ResourceKey = "FailedToRefreshListOfCounterValues", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedToRefreshListOfCounterValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception whose text takes no values. The cause is kept only as the inner
        /// exception, and the code and key literals here are repeated in the attribute.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-265EA80", Suffix = "265EA80", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedToRetrieveTheMembershipCommentXMLFromTheCurrentUser", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedToRetrieveTheMembershipCommentXMLFromTheCurrentUser(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.FailedToRetrieveTheMembershipCommentXMLFromTheCurrentUser;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-265EA80", 
                    ResourceKey = "FailedToRetrieveTheMembershipCommentXMLFromTheCurrentUser", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedToRetrieveTheMembershipCommentXMLFromTheCurrentUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Another fixed-message wrapper. If the resource class's Culture counts as invariant,
        /// InvariantMessage is not assigned here and only Message carries the text.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-9FC11006", Suffix = "9FC11006", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FailedToRetrieveTheSystemHealth", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FailedToRetrieveTheSystemHealth(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.FailedToRetrieveTheSystemHealth;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-9FC11006", 
                    ResourceKey = "FailedToRetrieveTheSystemHealth", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FailedToRetrieveTheSystemHealth", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so the message cannot name the missing file. PathDoesNotExist and
        /// DirectoryDoesNotExist, by contrast, take the missing location as arg0.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-A6C4A329", Suffix = "A6C4A329", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "FileNotFound", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException FileNotFound()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.FileNotFound;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-A6C4A329", ResourceKey = "FileNotFound", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("FileNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no values. Neither the expected nor the received argument count is passed, so the
        /// text is the same on every call for a given Culture.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-11D89DC1", Suffix = "11D89DC1", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "IncorrectNumberOfQueryArguments", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException IncorrectNumberOfQueryArguments()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.IncorrectNumberOfQueryArguments;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-11D89DC1", 
                    ResourceKey = "IncorrectNumberOfQueryArguments", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("IncorrectNumberOfQueryArguments", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// arg0 holds the rejected value and is written with the current culture. Example: arg0 =
        /// 2.5 appears as "2.5" under an English culture and "2,5" under a culture with a decimal
        /// comma, and both the localized and the invariant message show that same form.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-3D2FFCF6", Suffix = "3D2FFCF6", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "InvalidBatchLimitFound", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException InvalidBatchLimitFound(object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.InvalidBatchLimitFound, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-3D2FFCF6", 
                    ResourceKey = "InvalidBatchLimitFound", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("InvalidBatchLimitFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Nothing here checks any order value. The method only builds the exception with its code,
        /// and the caller decides when it applies.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-DC714B39", Suffix = "DC714B39", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "ItemHasAnOrderOfZero", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException ItemHasAnOrderOfZero()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.ItemHasAnOrderOfZero;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-DC714B39", ResourceKey = "ItemHasAnOrderOfZero", 
                    ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("ItemHasAnOrderOfZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// arg0 is placed into the template at {0}. A template that referenced more placeholders
        /// than the one value supplied would throw FormatException when this method runs.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-BCFF0FC9", Suffix = "BCFF0FC9", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "LoadingTheFileWillResultInCircularFileDependencyLoadWasCancelled", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException LoadingTheFileWillResultInCircularFileDependencyLoadWasCancelled(object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.LoadingTheFileWillResultInCircularFileDependencyLoadWasCancelled, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-BCFF0FC9", 
                    ResourceKey = "LoadingTheFileWillResultInCircularFileDependencyLoadWasCancelled", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("LoadingTheFileWillResultInCircularFileDependencyLoadWasCancelled", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no values and attaches no inner exception. It and NoClusterVersionDetailsFound
        /// below share their shape and differ only in code and key.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-A717288B", Suffix = "A717288B", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "NoClusterDetailsFound", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException NoClusterDetailsFound()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.NoClusterDetailsFound;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-A717288B", ResourceKey = "NoClusterDetailsFound", 
                    ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("NoClusterDetailsFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Differs from ClusterVersionIsNull and UnableToParseTheClusterVersion only in code and
        /// resource key. All three are built the same way, so ExceptionCode is what separates them.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-6B6B4E85", Suffix = "6B6B4E85", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "NoClusterVersionDetailsFound", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException NoClusterVersionDetailsFound()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.NoClusterVersionDetailsFound;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-6B6B4E85", 
                    ResourceKey = "NoClusterVersionDetailsFound", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("NoClusterVersionDetailsFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Two values fill {0} and {1} in order. Example: NodeAlreadyExistsOn("node-7", "server-a")
        /// puts "node-7" at {0} and "server-a" at {1}; reversing the call's arguments reverses them
        /// in the text with no error.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-C8FDC05B", Suffix = "C8FDC05B", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "NodeAlreadyExistsOn", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException NodeAlreadyExistsOn(object arg0, object arg1)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.NodeAlreadyExistsOn, arg0, arg1);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-C8FDC05B", 
                    ResourceKey = "NodeAlreadyExistsOn", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("NodeAlreadyExistsOn", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no values and attaches no inner exception, so the message cannot say which node
        /// was missing.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-CC9D55D7", Suffix = "CC9D55D7", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "NodeNotFoundInLocalCollection", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException NodeNotFoundInLocalCollection()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.NodeNotFoundInLocalCollection;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-CC9D55D7", 
                    ResourceKey = "NodeNotFoundInLocalCollection", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("NodeNotFoundInLocalCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// The query text is not passed in, so the message names no position or command in it.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-20BC120D", Suffix = "20BC120D", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "NoEndCommandMarkerFoundInTheQuery", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException NoEndCommandMarkerFoundInTheQuery()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.NoEndCommandMarkerFoundInTheQuery;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-20BC120D", 
                    ResourceKey = "NoEndCommandMarkerFoundInTheQuery", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("NoEndCommandMarkerFoundInTheQuery", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no values, so the rejected index is not shown in the message. Nothing here checks
        /// an index; the method only builds the exception.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-FEFBC201", Suffix = "FEFBC201", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "NoInsertPossibleWithAnOrderIndexOfLessThanOne", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException NoInsertPossibleWithAnOrderIndexOfLessThanOne()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.NoInsertPossibleWithAnOrderIndexOfLessThanOne;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-FEFBC201", 
                    ResourceKey = "NoInsertPossibleWithAnOrderIndexOfLessThanOne", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("NoInsertPossibleWithAnOrderIndexOfLessThanOne", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// arg0 fills the {0} placeholder in both texts, and no inner exception is attached. A null
        /// arg0 leaves that spot empty.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-B9CDAE88", Suffix = "B9CDAE88", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "NoOperationalDatabaseConnectionConfiguredForClientWithIdNotFound", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException NoOperationalDatabaseConnectionConfiguredForClientWithIdNotFound(object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.NoOperationalDatabaseConnectionConfiguredForClientWithIdNotFound, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-B9CDAE88", 
                    ResourceKey = "NoOperationalDatabaseConnectionConfiguredForClientWithIdNotFound", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("NoOperationalDatabaseConnectionConfiguredForClientWithIdNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no values and attaches no inner exception. The resource key matches the method
        /// name letter for letter, and the lookup by key string below depends on that exact
        /// spelling.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-19931F73", Suffix = "19931F73", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "NoTotalParamaterHasBeenFoundPercentCannotBeCalculated", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException NoTotalParamaterHasBeenFoundPercentCannotBeCalculated()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.NoTotalParamaterHasBeenFoundPercentCannotBeCalculated;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-19931F73", 
                    ResourceKey = "NoTotalParamaterHasBeenFoundPercentCannotBeCalculated", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("NoTotalParamaterHasBeenFoundPercentCannotBeCalculated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// arg0 is written into the text at {0}. Example:
        /// ObjectAlreadyExistsInTheWorkspace("Sales") yields the template with "Sales" inserted,
        /// while a null gives an empty gap rather than an error.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-F3DBCE20", Suffix = "F3DBCE20", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "ObjectAlreadyExistsInTheWorkspace", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException ObjectAlreadyExistsInTheWorkspace(object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.ObjectAlreadyExistsInTheWorkspace, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-F3DBCE20", 
                    ResourceKey = "ObjectAlreadyExistsInTheWorkspace", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("ObjectAlreadyExistsInTheWorkspace", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Builds a fixed message under its own code. ItemHasAnOrderOfZero and
        /// NoInsertPossibleWithAnOrderIndexOfLessThanOne are built the same way, so only
        /// ExceptionCode separates the three for a handler.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-1F9741AB", Suffix = "1F9741AB", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "OrderIndexMustBeGreaterThanZero", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException OrderIndexMustBeGreaterThanZero()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.OrderIndexMustBeGreaterThanZero;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-1F9741AB", 
                    ResourceKey = "OrderIndexMustBeGreaterThanZero", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("OrderIndexMustBeGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// arg0 fills {0}. Example: PathDoesNotExist("/tmp/out") inserts "/tmp/out", and a value
        /// that is not a string is written through its ToString with the current culture.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-3E3EF054", Suffix = "3E3EF054", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "PathDoesNotExist", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException PathDoesNotExist(object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.PathDoesNotExist, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-3E3EF054", ResourceKey = "PathDoesNotExist", 
                    ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("PathDoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// arg0 fills {0} in both texts. No inner exception is attached, and the value is not
        /// checked before it is inserted.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-87EC88FF", Suffix = "87EC88FF", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "QueryParamaterHasBeenFound", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException QueryParamaterHasBeenFound(object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.QueryParamaterHasBeenFound, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-87EC88FF", 
                    ResourceKey = "QueryParamaterHasBeenFound", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("QueryParamaterHasBeenFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no values and attaches no inner exception, so the message does not name the
        /// missing resource.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-79107D38", Suffix = "79107D38", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "ResourceWasNotFound", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException ResourceWasNotFound()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.ResourceWasNotFound;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-79107D38", ResourceKey = "ResourceWasNotFound", 
                    ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("ResourceWasNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Has the same shape as DirectoryDoesNotExist and TargetDirectoryDoesNotExist: one object
        /// arg0 placed at {0} and no inner exception, with its own code and key.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-64758A4B", Suffix = "64758A4B", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "SourceDirectoryDoesNotExist", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException SourceDirectoryDoesNotExist(object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.SourceDirectoryDoesNotExist, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-64758A4B", 
                    ResourceKey = "SourceDirectoryDoesNotExist", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("SourceDirectoryDoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Builds a fixed message with no values. The query text that lacked the bracket is not
        /// included.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-E236B082", Suffix = "E236B082", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "SQLCommandBracketNotFound", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException SQLCommandBracketNotFound()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.SQLCommandBracketNotFound;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-E236B082", 
                    ResourceKey = "SQLCommandBracketNotFound", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("SQLCommandBracketNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// One value goes at {0} and no inner exception is attached. The code differs from
        /// SourceDirectoryDoesNotExist, so the two cases can be told apart by ExceptionCode.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-4254E86F", Suffix = "4254E86F", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "TargetDirectoryDoesNotExist", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException TargetDirectoryDoesNotExist(object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.TargetDirectoryDoesNotExist, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-4254E86F", 
                    ResourceKey = "TargetDirectoryDoesNotExist", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("TargetDirectoryDoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Mixed factory: the caught exception is kept as the inner exception and arg0 fills {0}.
        /// Example: UnableToCreateFileOutputFolder(ioEx, @"D:\out") inserts D:\out into both texts
        /// while ioEx stays the cause.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-FF551005", Suffix = "FF551005", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "UnableToCreateFileOutputFolder", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException UnableToCreateFileOutputFolder(System.Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.UnableToCreateFileOutputFolder, arg0);
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-FF551005", 
                    ResourceKey = "UnableToCreateFileOutputFolder", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("UnableToCreateFileOutputFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception with a fixed message. No seed value is passed, so the text
        /// names none.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-E08D2FF4", Suffix = "E08D2FF4", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "UnableToGetNextProcessInstanceSeed", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException UnableToGetNextProcessInstanceSeed(System.Exception exception)
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.UnableToGetNextProcessInstanceSeed;
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-E08D2FF4", 
                    ResourceKey = "UnableToGetNextProcessInstanceSeed", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("UnableToGetNextProcessInstanceSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Mixed factory: the exception from the failed load becomes the inner exception. arg0, for
        /// example an assembly name string, fills {0} in both texts.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-D140B550", Suffix = "D140B550", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "UnableToLoadAssembly", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException UnableToLoadAssembly(System.Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.UnableToLoadAssembly, arg0);
            var result = new PelneRexMiscellaneousException(message, exception)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-D140B550", ResourceKey = "UnableToLoadAssembly", 
                    ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("UnableToLoadAssembly", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// One value goes at {0} and, unlike UnableToLoadAssembly above, no inner exception is
        /// attached. Any exception raised while opening is not carried by this factory.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-BB83603E", Suffix = "BB83603E", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "UnableToOpenMSMQ", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException UnableToOpenMSMQ(object arg0)
        {
            var message = string.Format(PelneRexExceptions.PelneRexMiscellaneous.UnableToOpenMSMQ, arg0);
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-BB83603E", ResourceKey = "UnableToOpenMSMQ", 
                    ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    string.Format(PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("UnableToOpenMSMQ", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes no values and attaches no inner exception, so neither the text that failed to
        /// parse nor a parsing exception is carried.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-CE32662C", Suffix = "CE32662C", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "UnableToParseTheClusterVersion", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException UnableToParseTheClusterVersion()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.UnableToParseTheClusterVersion;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-CE32662C", 
                    ResourceKey = "UnableToParseTheClusterVersion", ResourceFileName = "PelneRexMiscellaneous", 
                    ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("UnableToParseTheClusterVersion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Built like the other no-argument factories, with the method name used as it stands for
        /// the resource key, the property and the GetString lookup.
        /// </summary>
        [ExceptionDisplay(ErrorCode = "Shared-PelneRexMiscellaneous-17B6509F", Suffix = "17B6509F", ResourceGroupName = "Shared", ResourceFileName = "PelneRexMiscellaneous", ResourceKey = "UnexpectedNumberIfNthingArguments", ResourceClassName = "PelneRexMiscellaneousException")]
        public static PelneRexMiscellaneousException UnexpectedNumberIfNthingArguments()
        {
            var message = PelneRexExceptions.PelneRexMiscellaneous.UnexpectedNumberIfNthingArguments;
            var result = new PelneRexMiscellaneousException(message)
                {
                    ExceptionCode = "Shared-PelneRexMiscellaneous-17B6509F", 
                    ResourceKey = "UnexpectedNumberIfNthingArguments", 
                    ResourceFileName = "PelneRexMiscellaneous", ResourceGroupName = "Shared"
                };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRexMiscellaneous.Culture))
            {
                result.InvariantMessage =
                    PelneRexExceptions.PelneRexMiscellaneous.ResourceManager.GetString("UnexpectedNumberIfNthingArguments", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
    }
}
