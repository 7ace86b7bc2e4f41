/*
 * Defines the exception type for the ExactTarget plugin, along with static factories that each
 * build one fully tagged instance. A factory reads a localized template from the
 * PelneRexExceptions.ExactTarget resources and fills in any caller values. An object initializer
 * then replaces the constructor's fallback code and resource key. If the resource culture is not
 * the invariant UI culture, the factory also builds the invariant-culture text. Every factory ends
 * by passing the object through AddMetadata and returning that call's result. The ExceptionDisplay
 * attribute on a factory repeats the same code, group, file and key.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;



namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Adds no members of its own; it only assigns the code and resource properties inherited from
    /// PelneRexException. Only the static factories set a specific code, a matching ResourceKey and
    /// an InvariantMessage; the constructors leave shared fallback values.
    /// </summary>
    public class ExactTargetPelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless form leaves Message to the base type and tags the instance with the
        /// fallback code ending in 0000000 and the DynamicMessage key; no resource lookup happens
        /// here.
        /// </summary>
        public ExactTargetPelneRexException()
        {
            // Each constructor assigns the same four values, so an instance built through any
            // overload has the same fallback identity. A factory's object initializer runs after
            // this body and replaces the values.
            this.ResourceFileName = "ExactTarget";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ExactTarget-0000000";
        }

        /// <summary>
        /// Hands the caller's text straight to the base constructor without a resource lookup, so
        /// the text stays in whatever language the caller used.
        /// </summary>
        public ExactTargetPelneRexException(string message)
            : base(message)
        {
            // These values match the parameterless constructor exactly. If one overload's defaults
            // change and the others do not, instances will differ depending on which overload
            // created them.
            this.ResourceFileName = "ExactTarget";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ExactTarget-0000000";
        }

        /// <summary>
        /// Passes the cause to the base constructor together with the message, so the original
        /// failure stays reachable as the inner exception.
        /// </summary>
        public ExactTargetPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "ExactTarget";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ExactTarget-0000000";
        }

        /// <summary>
        /// The attribute arguments are, in order: full code, short id, resource group, resource
        /// file, factory name and type name. The full code is always the group, the file and the id
        /// joined by hyphens, as in Plugins-ExactTarget-0000000.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-0000000", "0000000", "Plugins", "ExactTarget", "WithMessage", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException WithMessage(string message)
        {
            // Free-text path: the instance keeps the constructor's fallback code and key, and
            // InvariantMessage is never assigned, so no invariant-culture copy of the text exists.
            // The caller receives whatever AddMetadata returns.
            return new ExactTargetPelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// Same as the single-argument form, but also records a cause. This overload has no
        /// ExceptionDisplay attribute, so it does not appear as a separate entry wherever those
        /// attributes are read.
        /// </summary>
        public static ExactTargetPelneRexException WithMessage(string message, Exception exception)
        {
            return new ExactTargetPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The resource-backed factories follow one pattern. The attribute's first argument must
        /// equal the ExceptionCode set in the initializer, and its key argument must equal
        /// ResourceKey; otherwise the attribute and the thrown instance describe different entries.
        /// Here the parts are Plugins, ExactTarget and F72DF352.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-F72DF352", "F72DF352", "Plugins", "ExactTarget", "AttributeParameterIsNotSupportedInDatabaseQueries", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException AttributeParameterIsNotSupportedInDatabaseQueries()
        {
            // Reading the static resource property resolves the text for the resource class's
            // current Culture. No string.Format step follows, so any braces in this text stay
            // literal.
            var str = PelneRexExceptions.ExactTarget.AttributeParameterIsNotSupportedInDatabaseQueries;
            // The initializer runs after the constructor, so the code and key below replace the
            // 0000000 and DynamicMessage defaults; the file and group are set again to the same
            // values. If Culture passes IsInvariantUICulture, Message already holds the invariant
            // text and InvariantMessage stays null. Otherwise GetString fetches the same key under
            // CultureInfo.InvariantCulture.
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-F72DF352",
                ResourceKey = "AttributeParameterIsNotSupportedInDatabaseQueries",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("AttributeParameterIsNotSupportedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so the message carries no runtime values. It is the fixed resource
        /// entry DataExtensionWasNotCreated under code 69D931FD.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-69D931FD", "69D931FD", "Plugins", "ExactTarget", "DataExtensionWasNotCreated", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException DataExtensionWasNotCreated()
        {
            // The property and the GetString call in the initializer must name the same entry;
            // otherwise Message and InvariantMessage would come from two different resource
            // strings.
            var str = PelneRexExceptions.ExactTarget.DataExtensionWasNotCreated;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-69D931FD",
                ResourceKey = "DataExtensionWasNotCreated",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("DataExtensionWasNotCreated", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// One-value factory: arg0 fills {0} in both the localized and the invariant template, so
        /// both messages contain the same value.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-E7FA1B7C", "E7FA1B7C", "Plugins", "ExactTarget", "EmailNameWithPreviousExecutionsCannotBeUsed", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException EmailNameWithPreviousExecutionsCannotBeUsed(object arg0)
        {
            // Neither Format call passes a format provider, so arg0 is rendered with the thread's
            // current culture in both texts; only the templates differ. A null arg0 becomes an
            // empty string. An index above {0} in the template throws FormatException here, before
            // any object exists.
            var str = string.Format(PelneRexExceptions.ExactTarget.EmailNameWithPreviousExecutionsCannotBeUsed, arg0);
            // The invariant branch formats a second time with the same arg0. If GetString returns
            // null because the key is missing, string.Format throws ArgumentNullException from
            // inside the initializer instead of returning an exception object.
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-E7FA1B7C",
                ResourceKey = "EmailNameWithPreviousExecutionsCannotBeUsed",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("EmailNameWithPreviousExecutionsCannotBeUsed", System.Globalization.CultureInfo.InvariantCulture), arg0)
            }.AddMetadata();
        }

        /// <summary>
        /// No-argument factory with id 32BED36. Message and InvariantMessage are the raw resource
        /// strings, with no formatting step.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-32BED36", "32BED36", "Plugins", "ExactTarget", "EmailTemplateImageNotFound", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException EmailTemplateImageNotFound()
        {
            var str = PelneRexExceptions.ExactTarget.EmailTemplateImageNotFound;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-32BED36",
                ResourceKey = "EmailTemplateImageNotFound",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("EmailTemplateImageNotFound", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Reports invalid encrypted data without an inner cause. The key-ring factories further
        /// down, by contrast, take the underlying exception and pass it on as the inner one.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-BD99CEB", "BD99CEB", "Plugins", "ExactTarget", "EncryptedDataIsNotValid", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException EncryptedDataIsNotValid()
        {
            var str = PelneRexExceptions.ExactTarget.EncryptedDataIsNotValid;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-BD99CEB",
                ResourceKey = "EncryptedDataIsNotValid",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("EncryptedDataIsNotValid", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// The two values fill {0} and {1} by position. Both parameters are typed object, so
        /// swapping them at a call site compiles and simply swaps them in the text.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-27B23959", "27B23959", "Plugins", "ExactTarget", "ErrorImportingData", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException ErrorImportingData(object arg0, object arg1)
        {
            // Example: for a template such as "{0} ... {1}" with arguments 5 and "x", the result
            // puts 5 in the first slot and x in the second. A template that uses {2} throws
            // FormatException, because only two arguments are supplied.
            var str = string.Format(PelneRexExceptions.ExactTarget.ErrorImportingData, arg0, arg1);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-27B23959",
                ResourceKey = "ErrorImportingData",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ErrorImportingData", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
            }.AddMetadata();
        }

        /// <summary>
        /// Two-argument factory under id BC7A1DDD. The localized and invariant texts stay aligned
        /// only while both resource versions use the same placeholder indexes.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-BC7A1DDD", "BC7A1DDD", "Plugins", "ExactTarget", "ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned(object arg0, object arg1)
        {
            // The pair is formatted now, at construction; if a mutable argument object changes
            // later, the stored message does not.
            var str = string.Format(PelneRexExceptions.ExactTarget.ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned, arg0, arg1);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-BC7A1DDD",
                ResourceKey = "ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
            }.AddMetadata();
        }

        /// <summary>
        /// Takes two values and no cause. There is no overload with an Exception parameter, so a
        /// caught failure cannot be attached through this factory.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-F5295A0C", "F5295A0C", "Plugins", "ExactTarget", "ExactTargetCheckingEventType", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException ExactTargetCheckingEventType(object arg0, object arg1)
        {
            // A template that leaves out {1} is still valid for string.Format; the second value is
            // then silently dropped from that message.
            var str = string.Format(PelneRexExceptions.ExactTarget.ExactTargetCheckingEventType, arg0, arg1);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-F5295A0C",
                ResourceKey = "ExactTargetCheckingEventType",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ExactTargetCheckingEventType", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
            }.AddMetadata();
        }

        /// <summary>
        /// Widest factory in the file: five values fill {0} to {4}. Every translation of this entry
        /// must keep its indexes in that range, because {5} or higher makes string.Format throw.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-7AA11219", "7AA11219", "Plugins", "ExactTarget", "ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode(object arg0, object arg1, object arg2, object arg3, object arg4)
        {
            // The same five arguments appear again in the invariant branch. When editing, keep
            // both argument lists in the same order, or InvariantMessage will put values in
            // different slots than Message.
            var str = string.Format(PelneRexExceptions.ExactTarget.ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode, arg0, arg1, arg2, arg3, arg4);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-7AA11219",
                ResourceKey = "ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2, arg3, arg4)
            }.AddMetadata();
        }

        /// <summary>
        /// Three values fill {0} through {2}. Value-type arguments are boxed to object and written
        /// out through their ToString during formatting.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-1CEA580A", "1CEA580A", "Plugins", "ExactTarget", "ExactTargetErrorWithIDAndStatus", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException ExactTargetErrorWithIDAndStatus(object arg0, object arg1, object arg2)
        {
            // Unlike the no-argument factories, a missing resource entry fails here, at the first
            // Format call, before the constructor runs.
            var str = string.Format(PelneRexExceptions.ExactTarget.ExactTargetErrorWithIDAndStatus, arg0, arg1, arg2);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-1CEA580A",
                ResourceKey = "ExactTargetErrorWithIDAndStatus",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ExactTargetErrorWithIDAndStatus", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2)
            }.AddMetadata();
        }

        /// <summary>
        /// Exception-wrapping factory: the caught exception becomes the inner cause through the
        /// two-argument constructor, and the message is taken unformatted from resources.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-CEB006FB", "CEB006FB", "Plugins", "ExactTarget", "FailedToCreateANewChannelEmailDataTransferChannelObject", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException FailedToCreateANewChannelEmailDataTransferChannelObject(Exception exception)
        {
            var str = PelneRexExceptions.ExactTarget.FailedToCreateANewChannelEmailDataTransferChannelObject;
            // Because the inner exception is given to the constructor, it is already in place
            // before the initializer runs; the initializer assigns only the code, resource and
            // message properties.
            return new ExactTargetPelneRexException(str, exception)
            {
                ExceptionCode = "Plugins-ExactTarget-CEB006FB",
                ResourceKey = "FailedToCreateANewChannelEmailDataTransferChannelObject",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("FailedToCreateANewChannelEmailDataTransferChannelObject", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Same shape as the previous factory, with id B488B11A. The exception argument goes to the
        /// base constructor without a null check in this method.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-B488B11A", "B488B11A", "Plugins", "ExactTarget", "FailedToCreateANewChannelExactTargetEmailChannelObject", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException FailedToCreateANewChannelExactTargetEmailChannelObject(Exception exception)
        {
            var str = PelneRexExceptions.ExactTarget.FailedToCreateANewChannelExactTargetEmailChannelObject;
            return new ExactTargetPelneRexException(str, exception)
            {
                ExceptionCode = "Plugins-ExactTarget-B488B11A",
                ResourceKey = "FailedToCreateANewChannelExactTargetEmailChannelObject",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("FailedToCreateANewChannelExactTargetEmailChannelObject", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Wraps a cause, but the message takes no values from it. Details such as the inner
        /// exception's own message are reachable only through the inner exception, not through this
        /// text.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-C9119446", "C9119446", "Plugins", "ExactTarget", "FailedToCreateANewExactTargetSMSChannelObject", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException FailedToCreateANewExactTargetSMSChannelObject(Exception exception)
        {
            var str = PelneRexExceptions.ExactTarget.FailedToCreateANewExactTargetSMSChannelObject;
            return new ExactTargetPelneRexException(str, exception)
            {
                ExceptionCode = "Plugins-ExactTarget-C9119446",
                ResourceKey = "FailedToCreateANewExactTargetSMSChannelObject",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("FailedToCreateANewExactTargetSMSChannelObject", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// The method name, ResourceKey, the attribute's key argument and the GetString key all use
        /// this one long identifier. If only some of them are renamed, GetString can return null
        /// for a key that no longer exists.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-BBF29EE8", "BBF29EE8", "Plugins", "ExactTarget", "FailedToImportEmailStatesViaDataManagementFileImportJobVerifyIfDataManagementServerIsRunningAndProvidedAValidCredentials", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException FailedToImportEmailStatesViaDataManagementFileImportJobVerifyIfDataManagementServerIsRunningAndProvidedAValidCredentials(Exception exception)
        {
            var str = PelneRexExceptions.ExactTarget.FailedToImportEmailStatesViaDataManagementFileImportJobVerifyIfDataManagementServerIsRunningAndProvidedAValidCredentials;
            return new ExactTargetPelneRexException(str, exception)
            {
                ExceptionCode = "Plugins-ExactTarget-BBF29EE8",
                ResourceKey = "FailedToImportEmailStatesViaDataManagementFileImportJobVerifyIfDataManagementServerIsRunningAndProvidedAValidCredentials",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("FailedToImportEmailStatesViaDataManagementFileImportJobVerifyIfDataManagementServerIsRunningAndProvidedAValidCredentials", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// No path is passed in, so the message cannot name the missing file. A caller that needs
        /// the path in the text would have to use WithMessage, which tags the instance with
        /// DynamicMessage instead of this key.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-96A11C2B", "96A11C2B", "Plugins", "ExactTarget", "FileToDecryptNotFound", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException FileToDecryptNotFound()
        {
            var str = PelneRexExceptions.ExactTarget.FileToDecryptNotFound;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-96A11C2B",
                ResourceKey = "FileToDecryptNotFound",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("FileToDecryptNotFound", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Counterpart of FileToDecryptNotFound with id 728A9BD. The two build identical structures
        /// and differ only in resource key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-728A9BD", "728A9BD", "Plugins", "ExactTarget", "FileToEncryptNotFound", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException FileToEncryptNotFound()
        {
            var str = PelneRexExceptions.ExactTarget.FileToEncryptNotFound;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-728A9BD",
                ResourceKey = "FileToEncryptNotFound",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("FileToEncryptNotFound", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// No-argument factory. The property read on the next line and the GetString key in the
        /// initializer are both ImportTaskIdWasNotGenerated, so Message and InvariantMessage are
        /// two cultures of the same entry.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-D2455D8A", "D2455D8A", "Plugins", "ExactTarget", "ImportTaskIdWasNotGenerated", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException ImportTaskIdWasNotGenerated()
        {
            var str = PelneRexExceptions.ExactTarget.ImportTaskIdWasNotGenerated;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-D2455D8A",
                ResourceKey = "ImportTaskIdWasNotGenerated",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("ImportTaskIdWasNotGenerated", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// The two values fill the template by position. Both calls format the values at
        /// construction, so a later change to an argument does not change the stored text.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-5FF30D1A", "5FF30D1A", "Plugins", "ExactTarget", "ImportTimedOut", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException ImportTimedOut(object arg0, object arg1)
        {
            var str = string.Format(PelneRexExceptions.ExactTarget.ImportTimedOut, arg0, arg1);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-5FF30D1A",
                ResourceKey = "ImportTimedOut",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ImportTimedOut", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
            }.AddMetadata();
        }

        /// <summary>
        /// Takes no inputs, so the text is fixed per culture, with code 1C7F1AB3 on both the
        /// attribute and the instance.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-1C7F1AB3", "1C7F1AB3", "Plugins", "ExactTarget", "NeitherEmailAddressNorSubscriberKeyIsConfigured", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException NeitherEmailAddressNorSubscriberKeyIsConfigured()
        {
            var str = PelneRexExceptions.ExactTarget.NeitherEmailAddressNorSubscriberKeyIsConfigured;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-1C7F1AB3",
                ResourceKey = "NeitherEmailAddressNorSubscriberKeyIsConfigured",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("NeitherEmailAddressNorSubscriberKeyIsConfigured", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory whose resource key and method name are identical, as in every
        /// resource-backed factory here. The attribute's key argument repeats that name.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-5507B6C8", "5507B6C8", "Plugins", "ExactTarget", "NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud()
        {
            var str = PelneRexExceptions.ExactTarget.NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-5507B6C8",
                ResourceKey = "NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// One value fills {0}. A null or empty arg0 leaves that slot blank in both messages; it
        /// does not cause an error.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-95F4DC4D", "95F4DC4D", "Plugins", "ExactTarget", "NoEmailSendResultsFound", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException NoEmailSendResultsFound(object arg0)
        {
            var str = string.Format(PelneRexExceptions.ExactTarget.NoEmailSendResultsFound, arg0);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-95F4DC4D",
                ResourceKey = "NoEmailSendResultsFound",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoEmailSendResultsFound", System.Globalization.CultureInfo.InvariantCulture), arg0)
            }.AddMetadata();
        }

        /// <summary>
        /// Reports a missing key without an inner cause. ThereWasAProblemWithThePublicKeyRing, in
        /// contrast, wraps the exception it is given.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-379F7FA8", "379F7FA8", "Plugins", "ExactTarget", "NoEncryptionKeyFoundInPublicKeyRing", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException NoEncryptionKeyFoundInPublicKeyRing()
        {
            var str = PelneRexExceptions.ExactTarget.NoEncryptionKeyFoundInPublicKeyRing;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-379F7FA8",
                ResourceKey = "NoEncryptionKeyFoundInPublicKeyRing",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoEncryptionKeyFoundInPublicKeyRing", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Takes two values for {0} and {1}. The localized text is built first; the invariant text
        /// is built only when Culture does not pass IsInvariantUICulture.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-89FDA9EA", "89FDA9EA", "Plugins", "ExactTarget", "NoImportResultsFound", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException NoImportResultsFound(object arg0, object arg1)
        {
            // If the current culture's template has fewer placeholders than the arguments
            // supplied, the extra values are ignored rather than raising an error.
            var str = string.Format(PelneRexExceptions.ExactTarget.NoImportResultsFound, arg0, arg1);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-89FDA9EA",
                ResourceKey = "NoImportResultsFound",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoImportResultsFound", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
            }.AddMetadata();
        }

        /// <summary>
        /// Fixed-text factory with id 242F61D2. It takes no arguments and has no inner-cause
        /// overload.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-242F61D2", "242F61D2", "Plugins", "ExactTarget", "NoImportSummaryRetrievedFromSalesforceMarketingCloud", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException NoImportSummaryRetrievedFromSalesforceMarketingCloud()
        {
            var str = PelneRexExceptions.ExactTarget.NoImportSummaryRetrievedFromSalesforceMarketingCloud;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-242F61D2",
                ResourceKey = "NoImportSummaryRetrievedFromSalesforceMarketingCloud",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoImportSummaryRetrievedFromSalesforceMarketingCloud", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments and no cause, so the message comes only from resources, under code
        /// 5F6DED8F.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-5F6DED8F", "5F6DED8F", "Plugins", "ExactTarget", "NoPrivateKeyFoundInSecretKey", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException NoPrivateKeyFoundInSecretKey()
        {
            var str = PelneRexExceptions.ExactTarget.NoPrivateKeyFoundInSecretKey;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-5F6DED8F",
                ResourceKey = "NoPrivateKeyFoundInSecretKey",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoPrivateKeyFoundInSecretKey", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// One value fills {0}. The invariant branch applies the same arg0 to the invariant
        /// template, so both texts name the same value.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-DCDE3D34", "DCDE3D34", "Plugins", "ExactTarget", "NoRecordsWereImportedSuccessfullyToTheDataExtension", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException NoRecordsWereImportedSuccessfullyToTheDataExtension(object arg0)
        {
            var str = string.Format(PelneRexExceptions.ExactTarget.NoRecordsWereImportedSuccessfullyToTheDataExtension, arg0);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-DCDE3D34",
                ResourceKey = "NoRecordsWereImportedSuccessfullyToTheDataExtension",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoRecordsWereImportedSuccessfullyToTheDataExtension", System.Globalization.CultureInfo.InvariantCulture), arg0)
            }.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory under id F4944F7D. Its construction matches the other fixed-text
        /// factories; only the key and code differ.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-F4944F7D", "F4944F7D", "Plugins", "ExactTarget", "PrivateKeyWasNotProvided", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException PrivateKeyWasNotProvided()
        {
            var str = PelneRexExceptions.ExactTarget.PrivateKeyWasNotProvided;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-F4944F7D",
                ResourceKey = "PrivateKeyWasNotProvided",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("PrivateKeyWasNotProvided", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Two values fill {0} and {1}. Because both parameters are object, a call with a single
        /// argument does not compile, so every call site must supply both.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-F97A249D", "F97A249D", "Plugins", "ExactTarget", "RetrieveErrorFor", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException RetrieveErrorFor(object arg0, object arg1)
        {
            // Format placeholders may carry format strings such as {0:N0}; these are applied with
            // the current culture in both the localized and invariant texts.
            var str = string.Format(PelneRexExceptions.ExactTarget.RetrieveErrorFor, arg0, arg1);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-F97A249D",
                ResourceKey = "RetrieveErrorFor",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("RetrieveErrorFor", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
            }.AddMetadata();
        }

        /// <summary>
        /// One value fills {0}. The code 9A504D20 appears both in the attribute and in the
        /// initializer and must be changed in both places together.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-9A504D20", "9A504D20", "Plugins", "ExactTarget", "SalesforceMarketingCloudRetrievingSendMetricsFinishedWithAnErrorState", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException SalesforceMarketingCloudRetrievingSendMetricsFinishedWithAnErrorState(object arg0)
        {
            var str = string.Format(PelneRexExceptions.ExactTarget.SalesforceMarketingCloudRetrievingSendMetricsFinishedWithAnErrorState, arg0);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-9A504D20",
                ResourceKey = "SalesforceMarketingCloudRetrievingSendMetricsFinishedWithAnErrorState",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("SalesforceMarketingCloudRetrievingSendMetricsFinishedWithAnErrorState", System.Globalization.CultureInfo.InvariantCulture), arg0)
            }.AddMetadata();
        }

        /// <summary>
        /// One-value factory. arg0 is passed as object, so a custom type prints through its own
        /// ToString override when it has one.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-B2BE2225", "B2BE2225", "Plugins", "ExactTarget", "SendClassificationNotFound", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException SendClassificationNotFound(object arg0)
        {
            var str = string.Format(PelneRexExceptions.ExactTarget.SendClassificationNotFound, arg0);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-B2BE2225",
                ResourceKey = "SendClassificationNotFound",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("SendClassificationNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0)
            }.AddMetadata();
        }

        /// <summary>
        /// One value fills {0}, with id FD80C2AE. If Culture already passes IsInvariantUICulture,
        /// InvariantMessage stays null even though Message was formatted.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-FD80C2AE", "FD80C2AE", "Plugins", "ExactTarget", "SendLogDataExtensionIsNotValid", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException SendLogDataExtensionIsNotValid(object arg0)
        {
            var str = string.Format(PelneRexExceptions.ExactTarget.SendLogDataExtensionIsNotValid, arg0);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-FD80C2AE",
                ResourceKey = "SendLogDataExtensionIsNotValid",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("SendLogDataExtensionIsNotValid", System.Globalization.CultureInfo.InvariantCulture), arg0)
            }.AddMetadata();
        }

        /// <summary>
        /// One value fills {0}, under code AB04FFA. Both messages are built from the same argument,
        /// in the same order.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-AB04FFA", "AB04FFA", "Plugins", "ExactTarget", "SendLogDataExtensionTemplateNotFound", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException SendLogDataExtensionTemplateNotFound(object arg0)
        {
            var str = string.Format(PelneRexExceptions.ExactTarget.SendLogDataExtensionTemplateNotFound, arg0);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-AB04FFA",
                ResourceKey = "SendLogDataExtensionTemplateNotFound",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("SendLogDataExtensionTemplateNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0)
            }.AddMetadata();
        }

        /// <summary>
        /// Fixed-text factory. Like the other no-argument entries, it reads the resource through
        /// two routes: the property for the current Culture and GetString for the invariant
        /// culture.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-77CE9F25", "77CE9F25", "Plugins", "ExactTarget", "SMSActivityTimedOutAwaitingNotificationOfCompletion", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException SMSActivityTimedOutAwaitingNotificationOfCompletion()
        {
            var str = PelneRexExceptions.ExactTarget.SMSActivityTimedOutAwaitingNotificationOfCompletion;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-77CE9F25",
                ResourceKey = "SMSActivityTimedOutAwaitingNotificationOfCompletion",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("SMSActivityTimedOutAwaitingNotificationOfCompletion", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// No-argument factory under id 15039D28. The text gives no detail of which errors
        /// occurred, because no values reach it.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-15039D28", "15039D28", "Plugins", "ExactTarget", "SMSSendFinishedWithErrors", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException SMSSendFinishedWithErrors()
        {
            var str = PelneRexExceptions.ExactTarget.SMSSendFinishedWithErrors;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-15039D28",
                ResourceKey = "SMSSendFinishedWithErrors",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("SMSSendFinishedWithErrors", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Same structure as SMSSendFinishedWithErrors, with its own key and code 5860ADD5; the two
        /// differ in nothing else.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-5860ADD5", "5860ADD5", "Plugins", "ExactTarget", "TestSendFinishedWithErrors", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException TestSendFinishedWithErrors()
        {
            var str = PelneRexExceptions.ExactTarget.TestSendFinishedWithErrors;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-5860ADD5",
                ResourceKey = "TestSendFinishedWithErrors",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("TestSendFinishedWithErrors", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory. The resource property read uses whatever Culture is set on the
        /// resource class at the moment of the call, not at the point of a later catch.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-8384EBDF", "8384EBDF", "Plugins", "ExactTarget", "TestSendTimedOutAwaitingNotificationOfCompletion", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException TestSendTimedOutAwaitingNotificationOfCompletion()
        {
            var str = PelneRexExceptions.ExactTarget.TestSendTimedOutAwaitingNotificationOfCompletion;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-8384EBDF",
                ResourceKey = "TestSendTimedOutAwaitingNotificationOfCompletion",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("TestSendTimedOutAwaitingNotificationOfCompletion", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Exception-wrapping factory: the given exception becomes the inner cause, and the message
        /// stays the unformatted resource text for ThereWasAProblemWithThePrivateKeyRing.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-9DEEAEE2", "9DEEAEE2", "Plugins", "ExactTarget", "ThereWasAProblemWithThePrivateKeyRing", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException ThereWasAProblemWithThePrivateKeyRing(Exception exception)
        {
            var str = PelneRexExceptions.ExactTarget.ThereWasAProblemWithThePrivateKeyRing;
            return new ExactTargetPelneRexException(str, exception)
            {
                ExceptionCode = "Plugins-ExactTarget-9DEEAEE2",
                ResourceKey = "ThereWasAProblemWithThePrivateKeyRing",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("ThereWasAProblemWithThePrivateKeyRing", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Public-ring counterpart of the previous factory, with id DC73786C. Both pass their
        /// exception to the constructor before the initializer sets the code.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-DC73786C", "DC73786C", "Plugins", "ExactTarget", "ThereWasAProblemWithThePublicKeyRing", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException ThereWasAProblemWithThePublicKeyRing(Exception exception)
        {
            var str = PelneRexExceptions.ExactTarget.ThereWasAProblemWithThePublicKeyRing;
            return new ExactTargetPelneRexException(str, exception)
            {
                ExceptionCode = "Plugins-ExactTarget-DC73786C",
                ResourceKey = "ThereWasAProblemWithThePublicKeyRing",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("ThereWasAProblemWithThePublicKeyRing", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Fixed-text factory under id 7669ED63. The method name's spelling is reused exactly as
        /// the resource key, and the two must stay identical.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-7669ED63", "7669ED63", "Plugins", "ExactTarget", "TimedoutWaitingForImagesToUpload", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException TimedoutWaitingForImagesToUpload()
        {
            var str = PelneRexExceptions.ExactTarget.TimedoutWaitingForImagesToUpload;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-7669ED63",
                ResourceKey = "TimedoutWaitingForImagesToUpload",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("TimedoutWaitingForImagesToUpload", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// One value fills {0}. The same arg0 is formatted into the invariant template, so a
        /// timeout text carries the same detail in both cultures.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-3515B12C", "3515B12C", "Plugins", "ExactTarget", "TimeoutHasOccurredWhenPollingRetrieveRequest", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException TimeoutHasOccurredWhenPollingRetrieveRequest(object arg0)
        {
            var str = string.Format(PelneRexExceptions.ExactTarget.TimeoutHasOccurredWhenPollingRetrieveRequest, arg0);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-3515B12C",
                ResourceKey = "TimeoutHasOccurredWhenPollingRetrieveRequest",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("TimeoutHasOccurredWhenPollingRetrieveRequest", System.Globalization.CultureInfo.InvariantCulture), arg0)
            }.AddMetadata();
        }

        /// <summary>
        /// Two values fill {0} and {1}, in the same order in both Format calls; reordering the
        /// arguments in only one call would make the two texts disagree.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-87135097", "87135097", "Plugins", "ExactTarget", "UnableToGetResultOfStartingUnsubscriberDataExtractRequestIDAndStatus", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException UnableToGetResultOfStartingUnsubscriberDataExtractRequestIDAndStatus(object arg0, object arg1)
        {
            var str = string.Format(PelneRexExceptions.ExactTarget.UnableToGetResultOfStartingUnsubscriberDataExtractRequestIDAndStatus, arg0, arg1);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-87135097",
                ResourceKey = "UnableToGetResultOfStartingUnsubscriberDataExtractRequestIDAndStatus",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("UnableToGetResultOfStartingUnsubscriberDataExtractRequestIDAndStatus", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
            }.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory with id 72652D05. Both texts come straight from resources with no
        /// formatting step.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-72652D05", "72652D05", "Plugins", "ExactTarget", "UnsubscribeImportTimedOut", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException UnsubscribeImportTimedOut()
        {
            var str = PelneRexExceptions.ExactTarget.UnsubscribeImportTimedOut;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-72652D05",
                ResourceKey = "UnsubscribeImportTimedOut",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("UnsubscribeImportTimedOut", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// No-argument factory under code 5A5B31A7. It mirrors UnsubscribeImportTimedOut except for
        /// its key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-5A5B31A7", "5A5B31A7", "Plugins", "ExactTarget", "UnsubscribeImportWithErrors", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException UnsubscribeImportWithErrors()
        {
            var str = PelneRexExceptions.ExactTarget.UnsubscribeImportWithErrors;
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-5A5B31A7",
                ResourceKey = "UnsubscribeImportWithErrors",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : PelneRexExceptions.ExactTarget.ResourceManager.GetString("UnsubscribeImportWithErrors", System.Globalization.CultureInfo.InvariantCulture)
            }.AddMetadata();
        }

        /// <summary>
        /// Last factory: one value fills {0}, and, as in every factory, the result of AddMetadata
        /// is what the caller receives and throws.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-1FCD8288", "1FCD8288", "Plugins", "ExactTarget", "WaitingHasTimedoutWasNotFound", "ExactTargetPelneRexException")]
        public static ExactTargetPelneRexException WaitingHasTimedoutWasNotFound(object arg0)
        {
            var str = string.Format(PelneRexExceptions.ExactTarget.WaitingHasTimedoutWasNotFound, arg0);
            return new ExactTargetPelneRexException(str)
            {
                ExceptionCode = "Plugins-ExactTarget-1FCD8288",
                ResourceKey = "WaitingHasTimedoutWasNotFound",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture()
                ? null
                : string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("WaitingHasTimedoutWasNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0)
            }.AddMetadata();
        }
    }
}
