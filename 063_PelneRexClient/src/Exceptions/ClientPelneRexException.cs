/*
 * Builds client-side exceptions through static factories, each returning one new, unthrown
 * instance for a named failure. A factory reads localized text from the PelneRexExceptions.Client
 * resources, fills {0} with arg0 where it takes one, and keeps any passed exception as
 * InnerException. An object initializer then replaces the constructor's default code, resource
 * key, file and group. When the resource culture is not the invariant UI culture, the same key is
 * also read in the invariant culture into InvariantMessage. AddMetadata runs last on the finished
 * object. Each ExceptionDisplay attribute repeats its factory's code and names, so the two must
 * change together.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Client exception type whose three constructors only assign a fallback identity: the default
    /// code, the key DynamicMessage, and Client as file and group name. The WithMessage factories
    /// keep that identity and every other factory overwrites it. After the two WithMessage
    /// overloads, the factories are kept in alphabetical order of method name, so a new one fits in
    /// by name.
    /// </summary>
    public class ClientPelneRexException : PelneRexException
    {
        public ClientPelneRexException() : base()
        {
            // All three constructors assign the same four values, so an instance made by any
            // overload, even new ClientPelneRexException() with no text, still reports a code and
            // a resource identity. Factories that set these in an initializer override them
            // afterwards.
            this.ResourceFileName = "Client";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Client-0000000";
        }

        /// <summary>
        /// Hands only the message to the base, so no InnerException is supplied. Factories without
        /// an Exception parameter, such as the argument and lookup checks near the end, go through
        /// this overload.
        /// </summary>
        public ClientPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Client";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Client-0000000";
        }

        /// <summary>
        /// Hands both the message and the caught exception to the base. Every factory with an
        /// Exception parameter goes through this overload, so the original error travels with the
        /// new one as its inner exception.
        /// </summary>
        public ClientPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Client";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Client-0000000";
        }

        /// <summary>
        /// Caller text is used as is, with no resource lookup. The result therefore keeps the
        /// constructor's default code and the DynamicMessage key, and InvariantMessage is never set
        /// here. The attribute records that same default code rather than a code of its own.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-0000000", ShortCode = "0000000", GroupName = "Client", FileName="Client", MethodName="WithMessage", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException WithMessage(string message)
        {
            // No initializer runs first, so AddMetadata sees the constructor defaults rather than
            // a factory-specific code and key.
            return new ClientPelneRexException(message).AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Two-argument form of WithMessage that also keeps exception as InnerException. It is the
        /// only factory in this class without an ExceptionDisplay attribute, so code that reads
        /// those attributes finds only the one-argument overload.
        /// </summary>
        public static ClientPelneRexException WithMessage(string message, Exception exception)
        {
            return new ClientPelneRexException(message, exception).AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Shape shared by every factory below: localized text read through a property,
        /// construction with or without the inner exception, an initializer that stamps code, key,
        /// file and group, the optional invariant text, then AddMetadata. The attribute's
        /// ExceptionCode, ShortCode and MethodName, the initializer's code, the resource property
        /// and both key strings must all agree. ShortCode is the code's last segment after
        /// Client-Client-.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-FCB5611E", ShortCode = "FCB5611E", GroupName = "Client", FileName="Client", MethodName="AnErrorOccurredWhileAttemptingToResetThePassword", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException AnErrorOccurredWhileAttemptingToResetThePassword(Exception exception)
        {
            // The property returns the text for the resource class's current Culture. There is no
            // argument to format here, so any braces in the stored text appear literally. The text
            // must exist before construction, because the constructors take it as a parameter.
            var message = PelneRexExceptions.Client.AnErrorOccurredWhileAttemptingToResetThePassword;
            // Initializer assignments run after the constructor body, replacing the default code
            // and the DynamicMessage key. ResourceFileName and ResourceGroupName are reassigned to
            // the same Client values they already held.
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-FCB5611E", ResourceKey = "AnErrorOccurredWhileAttemptingToResetThePassword", ResourceFileName = "Client", ResourceGroupName = "Client" };
            // When Culture is the invariant UI culture, Message already holds invariant text, so
            // this is skipped and InvariantMessage keeps whatever the base gives it. Otherwise the
            // same key is fetched with CultureInfo.InvariantCulture; a key missing from those
            // resources makes GetString return null.
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("AnErrorOccurredWhileAttemptingToResetThePassword", System.Globalization.CultureInfo.InvariantCulture);
            // Called last so that it sees the final code, key, file and group names rather than
            // the constructor defaults. The generic argument keeps the return type as
            // ClientPelneRexException, so callers can throw the result directly.
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Follows the password-reset pattern exactly, differing only in code and resource key. The
        /// passed exception becomes InnerException, no argument is formatted, and the instance is
        /// returned for the caller to throw.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A4297242", ShortCode = "A4297242", GroupName = "Client", FileName="Client", MethodName="AnErrorOccurredWhilePopulatingServerCombobox", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException AnErrorOccurredWhilePopulatingServerCombobox(Exception exception)
        {
            // Only this property name, the key strings and the codes change from factory to
            // factory. A misspelt property is a compile error, whereas a misspelt ResourceKey or
            // GetString literal below would surface only at run time.
            var message = PelneRexExceptions.Client.AnErrorOccurredWhilePopulatingServerCombobox;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A4297242", ResourceKey = "AnErrorOccurredWhilePopulatingServerCombobox", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("AnErrorOccurredWhilePopulatingServerCombobox", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same construction as the combobox factory above, with its own code and key. The key
        /// appears three times: as the property read, as ResourceKey and in the GetString call.
        /// Renaming the resource entry means editing all three, and the attribute's MethodName must
        /// follow the method name.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-7C6C8BFC", ShortCode = "7C6C8BFC", GroupName = "Client", FileName="Client", MethodName="AnErrorOccurredWhileShowingClientChooserPopup", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException AnErrorOccurredWhileShowingClientChooserPopup(Exception exception)
        {
            var message = PelneRexExceptions.Client.AnErrorOccurredWhileShowingClientChooserPopup;
            // ResourceKey is a plain string, so nothing checks that it matches the property read
            // on the line above. The GetString call on the next line repeats the same literal and
            // must stay equal to it.
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-7C6C8BFC", ResourceKey = "AnErrorOccurredWhileShowingClientChooserPopup", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("AnErrorOccurredWhileShowingClientChooserPopup", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// First factory here with no parameters. It uses the message-only constructor, so the
        /// result has no InnerException and its Message is the same on every call for a given
        /// culture.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-9419336F", ShortCode = "9419336F", GroupName = "Client", FileName="Client", MethodName="AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker()
        {
            var message = PelneRexExceptions.Client.AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker;
            // Message-only constructor: nothing caught is attached, and the exception describes
            // itself through Message and its code alone.
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-9419336F", ResourceKey = "AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless, like the upgrade-check factory. Every call produces identical text and
        /// code, so separate occurrences are told apart only by the stack trace that the runtime
        /// records once the returned instance is thrown.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-B29AED9B", ShortCode = "B29AED9B", GroupName = "Client", FileName="Client", MethodName="ArgumentProvidedToLogRefreshWorkerMustBeOfTypeDataflowStatusSummary", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException ArgumentProvidedToLogRefreshWorkerMustBeOfTypeDataflowStatusSummary()
        {
            var message = PelneRexExceptions.Client.ArgumentProvidedToLogRefreshWorkerMustBeOfTypeDataflowStatusSummary;
            // Initializer values override the constructor defaults here just as in the
            // inner-exception factories; which constructor ran makes no difference to the code and
            // key.
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-B29AED9B", ResourceKey = "ArgumentProvidedToLogRefreshWorkerMustBeOfTypeDataflowStatusSummary", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("ArgumentProvidedToLogRefreshWorkerMustBeOfTypeDataflowStatusSummary", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Takes arg0 but no inner exception. The localized template is formatted with arg0, and
        /// the invariant template with the same value, so both messages name the same item.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-9719FD48", ShortCode = "9719FD48", GroupName = "Client", FileName="Client", MethodName="ConfigurationParameterCouldNotBeFound", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException ConfigurationParameterCouldNotBeFound(object arg0)
        {
            // string.Format places arg0's text at {0}, and a null arg0 becomes an empty string.
            // For a template such as "Parameter {0} not found" and arg0 "Timeout", Message becomes
            // "Parameter Timeout not found". A template with {1} or higher would throw
            // FormatException here, before any exception object exists.
            var message = string.Format(PelneRexExceptions.Client.ConfigurationParameterCouldNotBeFound, arg0);
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-9719FD48", ResourceKey = "ConfigurationParameterCouldNotBeFound", ResourceFileName = "Client", ResourceGroupName = "Client" };
            // The invariant template receives the same arg0. The value itself is formatted with
            // the thread's current culture in both messages; only the template text differs. If
            // the invariant key were absent, GetString would return null and string.Format would
            // throw ArgumentNullException.
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("ConfigurationParameterCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Combines both inputs: exception becomes InnerException and arg0 fills {0} in the
        /// template. If the stored text has no {0}, arg0 is dropped without error, and the message
        /// then cannot name the file type.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-9A4E6505", ShortCode = "9A4E6505", GroupName = "Client", FileName="Client", MethodName="ErrorOccurredWhileFindingFileTypeUIInfo", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException ErrorOccurredWhileFindingFileTypeUIInfo(Exception exception, object arg0)
        {
            // Formatting happens before construction because the finished text is what the
            // constructor receives. The unformatted template is not kept on the instance; only
            // ResourceKey points back to it.
            var message = string.Format(PelneRexExceptions.Client.ErrorOccurredWhileFindingFileTypeUIInfo, arg0);
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-9A4E6505", ResourceKey = "ErrorOccurredWhileFindingFileTypeUIInfo", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("ErrorOccurredWhileFindingFileTypeUIInfo", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same inputs and steps as the file-type info factory above, with its own code and key.
        /// arg0 is converted to text twice, once for each template, so an object whose ToString
        /// result changes between calls could yield two messages that disagree.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-36B057E", ShortCode = "36B057E", GroupName = "Client", FileName="Client", MethodName="FailedDetermineCurrentUserAccessFileType", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedDetermineCurrentUserAccessFileType(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.Client.FailedDetermineCurrentUserAccessFileType, arg0);
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-36B057E", ResourceKey = "FailedDetermineCurrentUserAccessFileType", ResourceFileName = "Client", ResourceGroupName = "Client" };
            // The culture test and both resource reads go through PelneRexExceptions.Client at
            // call time, so changing its Culture between calls changes both the Message text and
            // whether this line fills InvariantMessage.
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedDetermineCurrentUserAccessFileType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception under its own code. No formatting is applied, so the text for
        /// this key is used exactly as stored. A null exception argument is passed to the
        /// constructor unchecked.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-C95A2281", ShortCode = "C95A2281", GroupName = "Client", FileName="Client", MethodName="FailedToAddViewModelToCurrentSelection", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToAddViewModelToCurrentSelection(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToAddViewModelToCurrentSelection;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-C95A2281", ResourceKey = "FailedToAddViewModelToCurrentSelection", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToAddViewModelToCurrentSelection", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Localized text, inner exception, then code and key through the initializer. The
        /// invariant copy is added only under a non-invariant resource culture, and AddMetadata
        /// runs after both, so it sees the final state.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-59836D47", ShortCode = "59836D47", GroupName = "Client", FileName="Client", MethodName="FailedToApplyChangesMadeToAttributeValues", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToApplyChangesMadeToAttributeValues(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToApplyChangesMadeToAttributeValues;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-59836D47", ResourceKey = "FailedToApplyChangesMadeToAttributeValues", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToApplyChangesMadeToAttributeValues", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Each call builds a fresh instance; nothing is cached, so two calls with the same inner
        /// exception return two distinct objects that share only that inner reference.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-2FB962AD", ShortCode = "2FB962AD", GroupName = "Client", FileName="Client", MethodName="FailedToBrowseToDashboardPageProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToBrowseToDashboardPageProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToBrowseToDashboardPageProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-2FB962AD", ResourceKey = "FailedToBrowseToDashboardPageProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToBrowseToDashboardPageProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. Its attribute and its initializer both carry the same
        /// code; changing one without the other would make the attribute describe a code this
        /// method never produces.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-D56321DE", ShortCode = "D56321DE", GroupName = "Client", FileName="Client", MethodName="FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-D56321DE", ResourceKey = "FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same steps as the attribute-builder factory above. The method name, attribute
        /// MethodName, resource property and both key strings are all one identifier, which keeps
        /// them easy to find together when editing.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-FE840EF5", ShortCode = "FE840EF5", GroupName = "Client", FileName="Client", MethodName="FailedToCallUpFileStorageDialogToManageFileSystem", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCallUpFileStorageDialogToManageFileSystem(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCallUpFileStorageDialogToManageFileSystem;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-FE840EF5", ResourceKey = "FailedToCallUpFileStorageDialogToManageFileSystem", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCallUpFileStorageDialogToManageFileSystem", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory with a fixed text. Because the message is taken straight from
        /// the resource property, the text shown depends solely on the resource Culture in effect
        /// when this runs, not on the inner exception.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-CAADD335", ShortCode = "CAADD335", GroupName = "Client", FileName="Client", MethodName="FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-CAADD335", ResourceKey = "FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. The constructor defaults are set first and overwritten
        /// straight away by the initializer, so the default code never reaches AddMetadata for this
        /// factory.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-35F8CC01", ShortCode = "35F8CC01", GroupName = "Client", FileName="Client", MethodName="FailedToCancelCutOperation", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCancelCutOperation(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCancelCutOperation;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-35F8CC01", ResourceKey = "FailedToCancelCutOperation", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCancelCutOperation", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Separate from FailedToCancelWizardWorkflow just below, with its own key and code. The
        /// two produce different codes, so which one a caller picks decides which code and text are
        /// reported.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-891B0606", ShortCode = "891B0606", GroupName = "Client", FileName="Client", MethodName="FailedToCancelTheCurrentWizardWorkflow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCancelTheCurrentWizardWorkflow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCancelTheCurrentWizardWorkflow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-891B0606", ResourceKey = "FailedToCancelTheCurrentWizardWorkflow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCancelTheCurrentWizardWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the cancel factory above, built the same way but with a different
        /// resource key and code. Merging them would change the code reported for one of the two
        /// call paths.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-C6E3DD76", ShortCode = "C6E3DD76", GroupName = "Client", FileName="Client", MethodName="FailedToCancelWizardWorkflow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCancelWizardWorkflow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCancelWizardWorkflow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-C6E3DD76", ResourceKey = "FailedToCancelWizardWorkflow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCancelWizardWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory paired by name with FailedToRevertAdornerBackToOriginalBrush
        /// further down. Each has its own code and text, and neither takes an argument describing
        /// the brush.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-1D6A3369", ShortCode = "1D6A3369", GroupName = "Client", FileName="Client", MethodName="FailedToChangeAdornerBrush", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToChangeAdornerBrush(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToChangeAdornerBrush;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-1D6A3369", ResourceKey = "FailedToChangeAdornerBrush", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChangeAdornerBrush", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text, so the message cannot say what text was
        /// being set. Any detail about the failure is available only through InnerException.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-2AAA836A", ShortCode = "2AAA836A", GroupName = "Client", FileName="Client", MethodName="FailedToChangeDragAdornerText", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToChangeDragAdornerText(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToChangeDragAdornerText;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-2AAA836A", ResourceKey = "FailedToChangeDragAdornerText", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChangeDragAdornerText", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. The instance is returned, not thrown, so a caller that
        /// forgets the throw keyword creates the exception and silently discards it.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-C57EED7", ShortCode = "C57EED7", GroupName = "Client", FileName="Client", MethodName="FailedToCheckForSavedItemsBeforeClosingPage", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCheckForSavedItemsBeforeClosingPage(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCheckForSavedItemsBeforeClosingPage;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-C57EED7", ResourceKey = "FailedToCheckForSavedItemsBeforeClosingPage", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCheckForSavedItemsBeforeClosingPage", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text. The parameter named in the method name is
        /// not an input here; nothing from it reaches the message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A1E4275B", ShortCode = "A1E4275B", GroupName = "Client", FileName="Client", MethodName="FailedToCheckForTheFileRollForwardCompleteBroadcastParameter", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCheckForTheFileRollForwardCompleteBroadcastParameter(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCheckForTheFileRollForwardCompleteBroadcastParameter;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A1E4275B", ResourceKey = "FailedToCheckForTheFileRollForwardCompleteBroadcastParameter", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCheckForTheFileRollForwardCompleteBroadcastParameter", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same pattern as the neighbouring check factories: inner exception, own code and key,
        /// invariant copy only when the resource culture is not invariant.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-3DE24265", ShortCode = "3DE24265", GroupName = "Client", FileName="Client", MethodName="FailedToCheckThisConfigurationPageForChanges", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCheckThisConfigurationPageForChanges(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCheckThisConfigurationPageForChanges;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-3DE24265", ResourceKey = "FailedToCheckThisConfigurationPageForChanges", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCheckThisConfigurationPageForChanges", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. Because no arg0 is taken, the storage item involved is not
        /// named in Message, even though the method name refers to one.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-383AC185", ShortCode = "383AC185", GroupName = "Client", FileName="Client", MethodName="FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-383AC185", ResourceKey = "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. Its code, key and attribute follow the same
        /// one-identifier convention, and the ExceptionCode in the attribute must keep the
        /// Client-Client- prefix used by the initializer.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-35CA9695", ShortCode = "35CA9695", GroupName = "Client", FileName="Client", MethodName="FailedToChooseDatabaseItem", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToChooseDatabaseItem(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToChooseDatabaseItem;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-35CA9695", ResourceKey = "FailedToChooseDatabaseItem", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChooseDatabaseItem", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text. The order inside the body matters: the
        /// message first, construction second, the initializer third, the invariant text fourth and
        /// AddMetadata last.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-97ED7F46", ShortCode = "97ED7F46", GroupName = "Client", FileName="Client", MethodName="FailedToChooseFolderUsingFolderExplorer", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToChooseFolderUsingFolderExplorer(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToChooseFolderUsingFolderExplorer;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-97ED7F46", ResourceKey = "FailedToChooseFolderUsingFolderExplorer", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChooseFolderUsingFolderExplorer", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory with fixed text. The method name's spelling of Serializor is
        /// also the resource key, so the resource entry must use the same spelling for the lookups
        /// to find it.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-EA5FBF6F", ShortCode = "EA5FBF6F", GroupName = "Client", FileName="Client", MethodName="FailedToChooseSerializor", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToChooseSerializor(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToChooseSerializor;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-EA5FBF6F", ResourceKey = "FailedToChooseSerializor", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChooseSerializor", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same construction as the other choose-item factories above, each with a distinct code,
        /// so the four choose failures can be told apart by code alone.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-D0364809", ShortCode = "D0364809", GroupName = "Client", FileName="Client", MethodName="FailedToChooseStorageItemForChooser", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToChooseStorageItemForChooser(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToChooseStorageItemForChooser;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-D0364809", ResourceKey = "FailedToChooseStorageItemForChooser", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChooseStorageItemForChooser", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with FailedToClearMouseHoverForViewModelProvided just below; the two differ only
        /// in code and key, and neither passes the affected item into the message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-D5190DA5", ShortCode = "D5190DA5", GroupName = "Client", FileName="Client", MethodName="FailedToClearMouseHoverForEntireCriteriaTree", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToClearMouseHoverForEntireCriteriaTree(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToClearMouseHoverForEntireCriteriaTree;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-D5190DA5", ResourceKey = "FailedToClearMouseHoverForEntireCriteriaTree", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToClearMouseHoverForEntireCriteriaTree", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the whole-tree hover factory above. It wraps the passed exception under
        /// its own code; no view model value is formatted into the text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-DE68F654", ShortCode = "DE68F654", GroupName = "Client", FileName="Client", MethodName="FailedToClearMouseHoverForViewModelProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToClearMouseHoverForViewModelProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToClearMouseHoverForViewModelProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-DE68F654", ResourceKey = "FailedToClearMouseHoverForViewModelProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToClearMouseHoverForViewModelProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. If the resource Culture is invariant, InvariantMessage is
        /// not filled, because Message itself is then already the invariant text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-CB89521D", ShortCode = "CB89521D", GroupName = "Client", FileName="Client", MethodName="FailedToClearSelection", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToClearSelection(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToClearSelection;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-CB89521D", ResourceKey = "FailedToClearSelection", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToClearSelection", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text. The initializer sets all four identity
        /// properties even though two of them repeat constructor values, keeping every factory body
        /// in the same form.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-55F0E10A", ShortCode = "55F0E10A", GroupName = "Client", FileName="Client", MethodName="FailedToClearTheLinkedPageFromTheCurrentFile", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToClearTheLinkedPageFromTheCurrentFile(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToClearTheLinkedPageFromTheCurrentFile;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-55F0E10A", ResourceKey = "FailedToClearTheLinkedPageFromTheCurrentFile", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToClearTheLinkedPageFromTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory with a fixed message. Callers get a distinct code here, separate
        /// from the other close and hide factories in this class.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-9929CA62", ShortCode = "9929CA62", GroupName = "Client", FileName="Client", MethodName="FailedToCloseTheOpenFileToolWindows", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCloseTheOpenFileToolWindows(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCloseTheOpenFileToolWindows;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-9929CA62", ResourceKey = "FailedToCloseTheOpenFileToolWindows", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCloseTheOpenFileToolWindows", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same steps as the attribute-builder call-up factory earlier, but with its own key and
        /// code, so the two attribute-builder failures remain distinguishable.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-3C9FBFBC", ShortCode = "3C9FBFBC", GroupName = "Client", FileName="Client", MethodName="FailedToConfigureAttributeProvidedUsingAttributeBuilder", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToConfigureAttributeProvidedUsingAttributeBuilder(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToConfigureAttributeProvidedUsingAttributeBuilder;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-3C9FBFBC", ResourceKey = "FailedToConfigureAttributeProvidedUsingAttributeBuilder", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToConfigureAttributeProvidedUsingAttributeBuilder", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. The object being converted is not passed in, so only
        /// InnerException can describe what went wrong with it.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-2DCB77AD", ShortCode = "2DCB77AD", GroupName = "Client", FileName="Client", MethodName="FailedToConvertObjectToItsAssetDetails", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToConvertObjectToItsAssetDetails(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToConvertObjectToItsAssetDetails;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-2DCB77AD", ResourceKey = "FailedToConvertObjectToItsAssetDetails", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToConvertObjectToItsAssetDetails", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text. The message is read from the resources every
        /// time, so an edited resource file changes the text without any change here.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-71A2682D", ShortCode = "71A2682D", GroupName = "Client", FileName="Client", MethodName="FailedToCopyContentsOfGridToClipboard", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCopyContentsOfGridToClipboard(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCopyContentsOfGridToClipboard;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-71A2682D", ResourceKey = "FailedToCopyContentsOfGridToClipboard", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCopyContentsOfGridToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with the grid-copy factory above; both wrap an inner exception and neither takes
        /// an argument, differing only in code and key.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A05CD2A0", ShortCode = "A05CD2A0", GroupName = "Client", FileName="Client", MethodName="FailedToCopyItem", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCopyItem(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCopyItem;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A05CD2A0", ResourceKey = "FailedToCopyItem", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCopyItem", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory with fixed text; the new folder's name is not part of the
        /// message because no arg0 is taken.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-F7E74A4", ShortCode = "F7E74A4", GroupName = "Client", FileName="Client", MethodName="FailedToCreateNewFolder", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCreateNewFolder(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCreateNewFolder;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-F7E74A4", ResourceKey = "FailedToCreateNewFolder", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCreateNewFolder", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. The long identifier is repeated verbatim as the property,
        /// ResourceKey, GetString key and MethodName, so all of them must change together if
        /// renamed.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-FDC3041F", ShortCode = "FDC3041F", GroupName = "Client", FileName="Client", MethodName="FailedToCreateNewItemToLinkBackToThisStorageItemChooser", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCreateNewItemToLinkBackToThisStorageItemChooser(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCreateNewItemToLinkBackToThisStorageItemChooser;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-FDC3041F", ResourceKey = "FailedToCreateNewItemToLinkBackToThisStorageItemChooser", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCreateNewItemToLinkBackToThisStorageItemChooser", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory with fixed text. Msmq is part of the resource key as written, so
        /// the resource entry must carry the same casing for the lookups to succeed.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-9AA136FA", ShortCode = "9AA136FA", GroupName = "Client", FileName="Client", MethodName="FailedToCreateNewMsmqConnectorObject", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCreateNewMsmqConnectorObject(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCreateNewMsmqConnectorObject;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-9AA136FA", ResourceKey = "FailedToCreateNewMsmqConnectorObject", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCreateNewMsmqConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception under its own code; the file storage item is not formatted
        /// into the message, so the text stays the same for every item.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-4A56D08A", ShortCode = "4A56D08A", GroupName = "Client", FileName="Client", MethodName="FailedToCreateNewWikiPageBasedOnFileStorageItemProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCreateNewWikiPageBasedOnFileStorageItemProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCreateNewWikiPageBasedOnFileStorageItemProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-4A56D08A", ResourceKey = "FailedToCreateNewWikiPageBasedOnFileStorageItemProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCreateNewWikiPageBasedOnFileStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. It is distinct from
        /// PlaceholderFilesCannotBeCreatedForThisFileType near the end, which takes no inner
        /// exception and has a different code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-23D89BD", ShortCode = "23D89BD", GroupName = "Client", FileName="Client", MethodName="FailedToCreatePlaceholderFile", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToCreatePlaceholderFile(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToCreatePlaceholderFile;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-23D89BD", ResourceKey = "FailedToCreatePlaceholderFile", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCreatePlaceholderFile", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with FailedToDeleteFolderProvided just below; both wrap the passed exception with
        /// fixed text and differ only in code and key.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-289E95E4", ShortCode = "289E95E4", GroupName = "Client", FileName="Client", MethodName="FailedToDeleteFileProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToDeleteFileProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToDeleteFileProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-289E95E4", ResourceKey = "FailedToDeleteFileProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToDeleteFileProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the file-delete factory above. The text does not name the folder, because
        /// no arg0 is formatted here.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-7B963DC2", ShortCode = "7B963DC2", GroupName = "Client", FileName="Client", MethodName="FailedToDeleteFolderProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToDeleteFolderProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToDeleteFolderProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-7B963DC2", ResourceKey = "FailedToDeleteFolderProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToDeleteFolderProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// First of a run of determine-if factories that take both exception and arg0. Each formats
        /// its own template with arg0 and keeps exception as InnerException, and each has its own
        /// code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-1900A9D7", ShortCode = "1900A9D7", GroupName = "Client", FileName="Client", MethodName="FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog(Exception exception, object arg0)
        {
            // If arg0 is null the placeholder is filled with an empty string rather than failing,
            // so the message can read with a gap where the file type would be.
            var message = string.Format(PelneRexExceptions.Client.FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog, arg0);
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-1900A9D7", ResourceKey = "FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same inputs as the previous determine-if factory; arg0 fills {0} in both the localized
        /// and the invariant template, each formatted separately.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-C7F3B095", ShortCode = "C7F3B095", GroupName = "Client", FileName="Client", MethodName="FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.Client.FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt, arg0);
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-C7F3B095", ResourceKey = "FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Built like the other determine-if factories. A template that names arg0 more than once,
        /// as {0} twice, repeats the same text at both places.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-E4DD6A3A", ShortCode = "E4DD6A3A", GroupName = "Client", FileName="Client", MethodName="FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfFileTypeSupportsCreateAndLinkOption(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.Client.FailedToDetermineIfFileTypeSupportsCreateAndLinkOption, arg0);
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-E4DD6A3A", ResourceKey = "FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same inputs and steps as its neighbours. Only the resource key and the code set it
        /// apart, so the resource entry under this key decides where arg0 appears.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-CCC54DE", ShortCode = "CCC54DE", GroupName = "Client", FileName="Client", MethodName="FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.Client.FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened, arg0);
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-CCC54DE", ResourceKey = "FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same inputs and steps as the other determine-if factories. The 0 inside the method name
        /// is part of the identifier and is not a format placeholder; formatting uses only the
        /// resource text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-86256B83", ShortCode = "86256B83", GroupName = "Client", FileName="Client", MethodName="FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.Client.FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption, arg0);
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-86256B83", ResourceKey = "FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Unlike the determine-if factories above it, this one takes no arg0. Only the inner
        /// exception and the fixed text describe the failure.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-9C8AF347", ShortCode = "9C8AF347", GroupName = "Client", FileName="Client", MethodName="FailedToDetermineIfThisPageContainsStorageItemProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfThisPageContainsStorageItemProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToDetermineIfThisPageContainsStorageItemProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-9C8AF347", ResourceKey = "FailedToDetermineIfThisPageContainsStorageItemProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfThisPageContainsStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with FailedToExitEditMode just below. Each wraps the passed exception and has its
        /// own code, so entering and leaving edit mode report separately.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-6B2195E3", ShortCode = "6B2195E3", GroupName = "Client", FileName="Client", MethodName="FailedToEnterEditMode", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToEnterEditMode(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToEnterEditMode;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-6B2195E3", ResourceKey = "FailedToEnterEditMode", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToEnterEditMode", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the enter factory above, built the same way with a different key and
        /// code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-7EEC313B", ShortCode = "7EEC313B", GroupName = "Client", FileName="Client", MethodName="FailedToExitEditMode", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToExitEditMode(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToExitEditMode;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-7EEC313B", ResourceKey = "FailedToExitEditMode", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToExitEditMode", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory with fixed text. The storage item is not passed in, so the
        /// message does not say which item could not be opened.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-13C7983C", ShortCode = "13C7983C", GroupName = "Client", FileName="Client", MethodName="FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-13C7983C", ResourceKey = "FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. The identifier includes Serializor as written, and the
        /// resource entry must match it exactly for both lookups.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-ABB0084E", ShortCode = "ABB0084E", GroupName = "Client", FileName="Client", MethodName="FailedToFindCurrentFileContextWithinSerializorClientPage", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindCurrentFileContextWithinSerializorClientPage(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToFindCurrentFileContextWithinSerializorClientPage;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-ABB0084E", ResourceKey = "FailedToFindCurrentFileContextWithinSerializorClientPage", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindCurrentFileContextWithinSerializorClientPage", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory with fixed text; the file in question is not part of the
        /// message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-BC62F7DE", ShortCode = "BC62F7DE", GroupName = "Client", FileName="Client", MethodName="FailedToFindDestinationPageForFileProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindDestinationPageForFileProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToFindDestinationPageForFileProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-BC62F7DE", ResourceKey = "FailedToFindDestinationPageForFileProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindDestinationPageForFileProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Takes exception and arg0, like FailedToFindTheFileTypeInfoForTypeName just below, which
        /// takes arg0 only. The two have separate codes and keys.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A6B18C96", ShortCode = "A6B18C96", GroupName = "Client", FileName="Client", MethodName="FailedToFindFileTypeUiInfoForFileType", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindFileTypeUiInfoForFileType(Exception exception, object arg0)
        {
            // Localized template formatted with arg0. The result is computed once and handed to
            // the constructor; later changes to arg0 do not alter the message.
            var message = string.Format(PelneRexExceptions.Client.FailedToFindFileTypeUiInfoForFileType, arg0);
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A6B18C96", ResourceKey = "FailedToFindFileTypeUiInfoForFileType", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindFileTypeUiInfoForFileType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Takes arg0 but no exception, so it uses the message-only constructor; the formatted text
        /// is the whole explanation, with no InnerException behind it.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-69657DD2", ShortCode = "69657DD2", GroupName = "Client", FileName="Client", MethodName="FailedToFindTheFileTypeInfoForTypeName", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindTheFileTypeInfoForTypeName(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Client.FailedToFindTheFileTypeInfoForTypeName, arg0);
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-69657DD2", ResourceKey = "FailedToFindTheFileTypeInfoForTypeName", ResourceFileName = "Client", ResourceGroupName = "Client" };
            // Invariant text built from the invariant template with the same arg0, so a log that
            // records InvariantMessage still shows the type name.
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindTheFileTypeInfoForTypeName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. The item being searched for is not formatted into the
        /// message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-98149C8B", ShortCode = "98149C8B", GroupName = "Client", FileName="Client", MethodName="FailedToFindTheTreeviewItemForTheSpecifiedItem", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindTheTreeviewItemForTheSpecifiedItem(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToFindTheTreeviewItemForTheSpecifiedItem;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-98149C8B", ResourceKey = "FailedToFindTheTreeviewItemForTheSpecifiedItem", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindTheTreeviewItemForTheSpecifiedItem", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text. The source object is not taken as an
        /// argument, so nothing about it reaches Message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-EB007D00", ShortCode = "EB007D00", GroupName = "Client", FileName="Client", MethodName="FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-EB007D00", ResourceKey = "FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same pattern as the other configuration factories: inner exception, own key and code,
        /// invariant text only under a non-invariant culture.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-DC4CC445", ShortCode = "DC4CC445", GroupName = "Client", FileName="Client", MethodName="FailedToHandleConfigurationBeingAppliedOnPagePart", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToHandleConfigurationBeingAppliedOnPagePart(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToHandleConfigurationBeingAppliedOnPagePart;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-DC4CC445", ResourceKey = "FailedToHandleConfigurationBeingAppliedOnPagePart", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToHandleConfigurationBeingAppliedOnPagePart", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Takes exception and arg0, whereas FailedToHandleDashboardContextChangeForNewContext just
        /// below takes the exception only. Choosing between them decides whether the item appears
        /// in the text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-27489521", ShortCode = "27489521", GroupName = "Client", FileName="Client", MethodName="FailedToHandleDashboardContextChangeForItem", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToHandleDashboardContextChangeForItem(Exception exception, object arg0)
        {
            // arg0 fills {0} in the localized template. If the stored text has no placeholder,
            // arg0 is ignored without error.
            var message = string.Format(PelneRexExceptions.Client.FailedToHandleDashboardContextChangeForItem, arg0);
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-27489521", ResourceKey = "FailedToHandleDashboardContextChangeForItem", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToHandleDashboardContextChangeForItem", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the per-item factory above with no arg0; the message is fixed and only
        /// the inner exception varies.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A2DBB95B", ShortCode = "A2DBB95B", GroupName = "Client", FileName="Client", MethodName="FailedToHandleDashboardContextChangeForNewContext", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToHandleDashboardContextChangeForNewContext(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToHandleDashboardContextChangeForNewContext;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A2DBB95B", ResourceKey = "FailedToHandleDashboardContextChangeForNewContext", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToHandleDashboardContextChangeForNewContext", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory with fixed text and its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-DC907A37", ShortCode = "DC907A37", GroupName = "Client", FileName="Client", MethodName="FailedToHideSegmentSummaryWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToHideSegmentSummaryWindow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToHideSegmentSummaryWindow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-DC907A37", ResourceKey = "FailedToHideSegmentSummaryWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToHideSegmentSummaryWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. It is one of several drag-related factories in this class,
        /// each with a distinct code, so the drag step that failed is told apart by code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-3978074", ShortCode = "3978074", GroupName = "Client", FileName="Client", MethodName="FailedToHideTheVisualDragAdorner", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToHideTheVisualDragAdorner(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToHideTheVisualDragAdorner;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-3978074", ResourceKey = "FailedToHideTheVisualDragAdorner", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToHideTheVisualDragAdorner", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with the page-initialization factories just below; each wraps the passed
        /// exception and has its own code and key.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-B6A0444B", ShortCode = "B6A0444B", GroupName = "Client", FileName="Client", MethodName="FailedToInitializeConfigurationPage", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToInitializeConfigurationPage(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToInitializeConfigurationPage;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-B6A0444B", ResourceKey = "FailedToInitializeConfigurationPage", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToInitializeConfigurationPage", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same steps as the configuration-page factory above; the separate code distinguishes
        /// initialization after the page is shown from the other initialization failures.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-7B0DFA7D", ShortCode = "7B0DFA7D", GroupName = "Client", FileName="Client", MethodName="FailedToInitializePageAfterItHasBeenShown", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToInitializePageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToInitializePageAfterItHasBeenShown;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-7B0DFA7D", ResourceKey = "FailedToInitializePageAfterItHasBeenShown", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToInitializePageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory. The identifier Profileimages is also the resource key as
        /// written, so the resource entry must use the same casing.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-854D32C1", ShortCode = "854D32C1", GroupName = "Client", FileName="Client", MethodName="FailedToInitializeProfileimagesClass", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToInitializeProfileimagesClass(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToInitializeProfileimagesClass;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-854D32C1", ResourceKey = "FailedToInitializeProfileimagesClass", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToInitializeProfileimagesClass", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text; neither the file nor the page is named in
        /// the message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-15CE234A", ShortCode = "15CE234A", GroupName = "Client", FileName="Client", MethodName="FailedToLinkSelectedFileToSelectedWikiPage", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToLinkSelectedFileToSelectedWikiPage(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToLinkSelectedFileToSelectedWikiPage;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-15CE234A", ResourceKey = "FailedToLinkSelectedFileToSelectedWikiPage", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLinkSelectedFileToSelectedWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. The returned instance has no stack trace of its own until
        /// it is thrown; the inner exception keeps the trace it already had.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-1856ABEA", ShortCode = "1856ABEA", GroupName = "Client", FileName="Client", MethodName="FailedToLoadPageIntoMainTabControl", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToLoadPageIntoMainTabControl(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToLoadPageIntoMainTabControl;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-1856ABEA", ResourceKey = "FailedToLoadPageIntoMainTabControl", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLoadPageIntoMainTabControl", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. It is separate from the refresh and return profile-image
        /// factories further down, each with its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-6CC337A0", ShortCode = "6CC337A0", GroupName = "Client", FileName="Client", MethodName="FailedToLoadProfileImage", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToLoadProfileImage(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToLoadProfileImage;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-6CC337A0", ResourceKey = "FailedToLoadProfileImage", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLoadProfileImage", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired by name with FailedToRetrieveXmlForRecentSearches further down; the two have
        /// distinct codes, so loading and retrieving report separately.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A187486A", ShortCode = "A187486A", GroupName = "Client", FileName="Client", MethodName="FailedToLoadRecentSearchesFromXml", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToLoadRecentSearchesFromXml(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToLoadRecentSearchesFromXml;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A187486A", ResourceKey = "FailedToLoadRecentSearchesFromXml", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLoadRecentSearchesFromXml", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory. Eclipsis in the identifier is also the resource key and must
        /// match the resource entry exactly.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-2D761999", ShortCode = "2D761999", GroupName = "Client", FileName="Client", MethodName="FailedToLoadRootFoldersWithEclipsis", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToLoadRootFoldersWithEclipsis(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToLoadRootFoldersWithEclipsis;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-2D761999", ResourceKey = "FailedToLoadRootFoldersWithEclipsis", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLoadRootFoldersWithEclipsis", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text. Creating the instance does not need any
        /// particular thread; reading PelneRexExceptions.Client is the only shared state touched
        /// here.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A2033410", ShortCode = "A2033410", GroupName = "Client", FileName="Client", MethodName="FailedToLoadSerializorObjectInBackgroundThread", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToLoadSerializorObjectInBackgroundThread(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToLoadSerializorObjectInBackgroundThread;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A2033410", ResourceKey = "FailedToLoadSerializorObjectInBackgroundThread", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLoadSerializorObjectInBackgroundThread", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory with its own code; the criterion being moved is not passed
        /// in.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-547857B0", ShortCode = "547857B0", GroupName = "Client", FileName="Client", MethodName="FailedToMoveCriterionWithinCriteriaTree", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToMoveCriterionWithinCriteriaTree(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToMoveCriterionWithinCriteriaTree;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-547857B0", ResourceKey = "FailedToMoveCriterionWithinCriteriaTree", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToMoveCriterionWithinCriteriaTree", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with the recent-item navigation factory below; each wraps the passed exception
        /// and reports under its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A8298CD8", ShortCode = "A8298CD8", GroupName = "Client", FileName="Client", MethodName="FailedToNavigateToPageDetailsProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToNavigateToPageDetailsProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToNavigateToPageDetailsProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A8298CD8", ResourceKey = "FailedToNavigateToPageDetailsProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToNavigateToPageDetailsProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the page-details navigation factory above, built the same way with a
        /// different key and code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-4158C1F1", ShortCode = "4158C1F1", GroupName = "Client", FileName="Client", MethodName="FailedToNavigateToRecentItemProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToNavigateToRecentItemProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToNavigateToRecentItemProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-4158C1F1", ResourceKey = "FailedToNavigateToRecentItemProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToNavigateToRecentItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory. Viewer-opening failures here are split across several factories
        /// with distinct codes, this one included.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-44C12C2C", ShortCode = "44C12C2C", GroupName = "Client", FileName="Client", MethodName="FailedToOpenDataViewer", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenDataViewer(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToOpenDataViewer;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-44C12C2C", ResourceKey = "FailedToOpenDataViewer", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenDataViewer", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text; the file is not named, because no arg0 is
        /// taken.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-12988A86", ShortCode = "12988A86", GroupName = "Client", FileName="Client", MethodName="FailedToOpenFileProvidedInPlanningPage", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenFileProvidedInPlanningPage(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToOpenFileProvidedInPlanningPage;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-12988A86", ResourceKey = "FailedToOpenFileProvidedInPlanningPage", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenFileProvidedInPlanningPage", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory. Iserializor is spelt the same way in the identifier and the
        /// resource key, and both lookups depend on that spelling.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-3EB83C2D", ShortCode = "3EB83C2D", GroupName = "Client", FileName="Client", MethodName="FailedToOpenIserializorObjectProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenIserializorObjectProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToOpenIserializorObjectProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-3EB83C2D", ResourceKey = "FailedToOpenIserializorObjectProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenIserializorObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory with its own code; no part of the inner exception is
        /// copied into Message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-E3D96A3A", ShortCode = "E3D96A3A", GroupName = "Client", FileName="Client", MethodName="FailedToOpenPulseMessageBrowser", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenPulseMessageBrowser(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToOpenPulseMessageBrowser;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-E3D96A3A", ResourceKey = "FailedToOpenPulseMessageBrowser", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenPulseMessageBrowser", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// First of three open-storage-item factories. Each has its own code and key, so callers
        /// choosing among them decide which code is reported.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-4A2C3D30", ShortCode = "4A2C3D30", GroupName = "Client", FileName="Client", MethodName="FailedToOpenSpecifiedStorageItemIdProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenSpecifiedStorageItemIdProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToOpenSpecifiedStorageItemIdProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-4A2C3D30", ResourceKey = "FailedToOpenSpecifiedStorageItemIdProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenSpecifiedStorageItemIdProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Built exactly like the factory above but with a separate key and code; merging the two
        /// would change one caller's reported code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-5C56A2C2", ShortCode = "5C56A2C2", GroupName = "Client", FileName="Client", MethodName="FailedToOpenStorageItemIdProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenStorageItemIdProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToOpenStorageItemIdProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-5C56A2C2", ResourceKey = "FailedToOpenStorageItemIdProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenStorageItemIdProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Third open-storage-item factory. It takes an inner exception, unlike
        /// StorageItemProvidedToOpenWasNotFile near the end, which has none.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-2B6478E3", ShortCode = "2B6478E3", GroupName = "Client", FileName="Client", MethodName="FailedToOpenStorageItemProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenStorageItemProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToOpenStorageItemProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-2B6478E3", ResourceKey = "FailedToOpenStorageItemProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. NoValidParameterWasPassedToOpenTheWidgetsViewerWindow near
        /// the end covers a related case without an inner exception.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-1E17A5B8", ShortCode = "1E17A5B8", GroupName = "Client", FileName="Client", MethodName="FailedToOpenTheWidgetsViewer", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenTheWidgetsViewer(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToOpenTheWidgetsViewer;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-1E17A5B8", ResourceKey = "FailedToOpenTheWidgetsViewer", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenTheWidgetsViewer", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. Because initializer and constructor both set the file and
        /// group names, the final values are Client in every case.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-84A633C5", ShortCode = "84A633C5", GroupName = "Client", FileName="Client", MethodName="FailedToPerformBackgroundInitializationForThisPage", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToPerformBackgroundInitializationForThisPage(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToPerformBackgroundInitializationForThisPage;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-84A633C5", ResourceKey = "FailedToPerformBackgroundInitializationForThisPage", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToPerformBackgroundInitializationForThisPage", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory with fixed text. The refresh factories that follow each have
        /// their own code, which keeps the different refresh steps apart.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-5EA665F8", ShortCode = "5EA665F8", GroupName = "Client", FileName="Client", MethodName="FailedToRefreshAttributes", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshAttributes(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRefreshAttributes;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-5EA665F8", ResourceKey = "FailedToRefreshAttributes", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshAttributes", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception; the folder is not named in the message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-58C5FD41", ShortCode = "58C5FD41", GroupName = "Client", FileName="Client", MethodName="FailedToRefreshFolderContents", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshFolderContents(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRefreshFolderContents;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-58C5FD41", ResourceKey = "FailedToRefreshFolderContents", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshFolderContents", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same pattern as the other refresh factories. No server detail is copied into the text;
        /// only InnerException can carry it.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-C062A9F9", ShortCode = "C062A9F9", GroupName = "Client", FileName="Client", MethodName="FailedToRefreshGroupsAndPermissionsFromServer", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshGroupsAndPermissionsFromServer(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRefreshGroupsAndPermissionsFromServer;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-C062A9F9", ResourceKey = "FailedToRefreshGroupsAndPermissionsFromServer", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshGroupsAndPermissionsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. Related log failures, FailedToRetrieveTheLogFromTheServer
        /// and NoLogDetailsWereRetrieved..., have their own codes.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-16DF2EA5", ShortCode = "16DF2EA5", GroupName = "Client", FileName="Client", MethodName="FailedToRefreshLogInTheViewer", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshLogInTheViewer(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRefreshLogInTheViewer;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-16DF2EA5", ResourceKey = "FailedToRefreshLogInTheViewer", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshLogInTheViewer", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Takes exception and arg0. Unlike FailedToReturnProfileImageForGivenUsername further
        /// down, which takes no arg0, this one can name the user in the text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-863E04BF", ShortCode = "863E04BF", GroupName = "Client", FileName="Client", MethodName="FailedToRefreshProfileImageForUser", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshProfileImageForUser(Exception exception, object arg0)
        {
            // arg0 is placed at {0} in the localized template; a null arg0 yields an empty string
            // in its place.
            var message = string.Format(PelneRexExceptions.Client.FailedToRefreshProfileImageForUser, arg0);
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-863E04BF", ResourceKey = "FailedToRefreshProfileImageForUser", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshProfileImageForUser", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory with fixed text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-23C123DD", ShortCode = "23C123DD", GroupName = "Client", FileName="Client", MethodName="FailedToRefreshValues", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshValues(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRefreshValues;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-23C123DD", ResourceKey = "FailedToRefreshValues", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshValues", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. It differs in code and key from the delete-file factory
        /// earlier, so the two operations report separately.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A9D5EFFF", ShortCode = "A9D5EFFF", GroupName = "Client", FileName="Client", MethodName="FailedToRemoveFileProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRemoveFileProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRemoveFileProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A9D5EFFF", ResourceKey = "FailedToRemoveFileProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRemoveFileProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory; neither the old nor the new name is formatted into the message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-4142A3DB", ShortCode = "4142A3DB", GroupName = "Client", FileName="Client", MethodName="FailedToRenameStorageItemProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRenameStorageItemProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRenameStorageItemProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-4142A3DB", ResourceKey = "FailedToRenameStorageItemProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRenameStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with FailedToRenderDashboardProvided just below; each wraps the passed exception
        /// and has its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-B7843597", ShortCode = "B7843597", GroupName = "Client", FileName="Client", MethodName="FailedToRenderDashboardCellProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRenderDashboardCellProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRenderDashboardCellProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-B7843597", ResourceKey = "FailedToRenderDashboardCellProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRenderDashboardCellProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the cell factory above, with a separate key and code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-20BBC449", ShortCode = "20BBC449", GroupName = "Client", FileName="Client", MethodName="FailedToRenderDashboardProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRenderDashboardProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRenderDashboardProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-20BBC449", ResourceKey = "FailedToRenderDashboardProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRenderDashboardProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory with fixed text and its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-FF74E366", ShortCode = "FF74E366", GroupName = "Client", FileName="Client", MethodName="FailedToRequestFileApproval", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRequestFileApproval(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRequestFileApproval;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-FF74E366", ResourceKey = "FailedToRequestFileApproval", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRequestFileApproval", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. The folder is not part of the message, so identical failures
        /// on different folders produce the same text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-15F97DBA", ShortCode = "15F97DBA", GroupName = "Client", FileName="Client", MethodName="FailedToRetrieveContentsOfFolderProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRetrieveContentsOfFolderProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRetrieveContentsOfFolderProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-15F97DBA", ResourceKey = "FailedToRetrieveContentsOfFolderProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRetrieveContentsOfFolderProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory with a long identifier used verbatim as the property, both key
        /// strings and MethodName; all four must stay identical.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-61E1E3BE", ShortCode = "61E1E3BE", GroupName = "Client", FileName="Client", MethodName="FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-61E1E3BE", ResourceKey = "FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. Several Serializor factories exist here, each with a
        /// distinct code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-8F3B55CD", ShortCode = "8F3B55CD", GroupName = "Client", FileName="Client", MethodName="FailedToRetrieveSerializorObject", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRetrieveSerializorObject(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRetrieveSerializorObject;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-8F3B55CD", ResourceKey = "FailedToRetrieveSerializorObject", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRetrieveSerializorObject", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided near the
        /// end, which has no inner exception; this one wraps the exception that was caught.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-E1631579", ShortCode = "E1631579", GroupName = "Client", FileName="Client", MethodName="FailedToRetrieveTheLogFromTheServer", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRetrieveTheLogFromTheServer(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRetrieveTheLogFromTheServer;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-E1631579", ResourceKey = "FailedToRetrieveTheLogFromTheServer", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRetrieveTheLogFromTheServer", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of FailedToLoadRecentSearchesFromXml; built the same way but under a
        /// different key and code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-6C041BB", ShortCode = "6C041BB", GroupName = "Client", FileName="Client", MethodName="FailedToRetrieveXmlForRecentSearches", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRetrieveXmlForRecentSearches(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRetrieveXmlForRecentSearches;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-6C041BB", ResourceKey = "FailedToRetrieveXmlForRecentSearches", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRetrieveXmlForRecentSearches", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// First of the return-task-control factories. Each wraps the passed exception and has its
        /// own code; none takes the task control name as an argument.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-BBC5DBCA", ShortCode = "BBC5DBCA", GroupName = "Client", FileName="Client", MethodName="FailedToReturnListOfCommonTaskControlItems", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToReturnListOfCommonTaskControlItems(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToReturnListOfCommonTaskControlItems;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-BBC5DBCA", ResourceKey = "FailedToReturnListOfCommonTaskControlItems", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToReturnListOfCommonTaskControlItems", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Takes the exception only, so the username is not in the message, unlike
        /// FailedToRefreshProfileImageForUser, which formats arg0.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-28013FEE", ShortCode = "28013FEE", GroupName = "Client", FileName="Client", MethodName="FailedToReturnProfileImageForGivenUsername", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToReturnProfileImageForGivenUsername(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToReturnProfileImageForGivenUsername;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-28013FEE", ResourceKey = "FailedToReturnProfileImageForGivenUsername", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToReturnProfileImageForGivenUsername", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same construction as the task-control list factory above, with its own key and code; the
        /// name being looked up is not formatted into the text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-ACBF178E", ShortCode = "ACBF178E", GroupName = "Client", FileName="Client", MethodName="FailedToReturnTaskControlItemFromTaskControlName", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToReturnTaskControlItemFromTaskControlName(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToReturnTaskControlItemFromTaskControlName;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-ACBF178E", ResourceKey = "FailedToReturnTaskControlItemFromTaskControlName", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToReturnTaskControlItemFromTaskControlName", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text. Neither the control name nor the option is
        /// passed in, so only InnerException can say which one failed.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-E5CAA79F", ShortCode = "E5CAA79F", GroupName = "Client", FileName="Client", MethodName="FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-E5CAA79F", ResourceKey = "FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory with fixed text and its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-247FEDDC", ShortCode = "247FEDDC", GroupName = "Client", FileName="Client", MethodName="FailedToReturnXmlForBrowserPages", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToReturnXmlForBrowserPages(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToReturnXmlForBrowserPages;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-247FEDDC", ResourceKey = "FailedToReturnXmlForBrowserPages", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToReturnXmlForBrowserPages", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with FailedToChangeAdornerBrush earlier; the two have separate codes, so changing
        /// and reverting the brush report separately.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A8A4338C", ShortCode = "A8A4338C", GroupName = "Client", FileName="Client", MethodName="FailedToRevertAdornerBackToOriginalBrush", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRevertAdornerBackToOriginalBrush(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRevertAdornerBackToOriginalBrush;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A8A4338C", ResourceKey = "FailedToRevertAdornerBackToOriginalBrush", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRevertAdornerBackToOriginalBrush", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory. It is separate from
        /// FailedToCheckForTheFileRollForwardCompleteBroadcastParameter earlier, with its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-8DF9925A", ShortCode = "8DF9925A", GroupName = "Client", FileName="Client", MethodName="FailedToRollStorageItemForward", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRollStorageItemForward(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRollStorageItemForward;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-8DF9925A", ResourceKey = "FailedToRollStorageItemForward", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRollStorageItemForward", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text; the selection rule is not named.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-63A84695", ShortCode = "63A84695", GroupName = "Client", FileName="Client", MethodName="FailedToRunCreationAnimationOnSelectionRule", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToRunCreationAnimationOnSelectionRule(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToRunCreationAnimationOnSelectionRule;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-63A84695", ResourceKey = "FailedToRunCreationAnimationOnSelectionRule", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRunCreationAnimationOnSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory with fixed text; the version involved is not part of the
        /// message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-1B180783", ShortCode = "1B180783", GroupName = "Client", FileName="Client", MethodName="FailedToSaveSpecificVersionAsNewFile", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToSaveSpecificVersionAsNewFile(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToSaveSpecificVersionAsNewFile;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-1B180783", ResourceKey = "FailedToSaveSpecificVersionAsNewFile", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToSaveSpecificVersionAsNewFile", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// First of the show-window factories, each wrapping the passed exception under its own
        /// code. Resonance in the identifier is also the resource key as written.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-E1C992EC", ShortCode = "E1C992EC", GroupName = "Client", FileName="Client", MethodName="FailedToShowAboutResonanceWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToShowAboutResonanceWindow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToShowAboutResonanceWindow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-E1C992EC", ResourceKey = "FailedToShowAboutResonanceWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToShowAboutResonanceWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same pattern as the show-window factory above, with a separate key and code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-B377B9C4", ShortCode = "B377B9C4", GroupName = "Client", FileName="Client", MethodName="FailedToShowAttributeTranslationWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToShowAttributeTranslationWindow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToShowAttributeTranslationWindow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-B377B9C4", ResourceKey = "FailedToShowAttributeTranslationWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToShowAttributeTranslationWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory with fixed text and its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A4AF520E", ShortCode = "A4AF520E", GroupName = "Client", FileName="Client", MethodName="FailedToShowCreateMultipleAttributesWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToShowCreateMultipleAttributesWindow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToShowCreateMultipleAttributesWindow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A4AF520E", ResourceKey = "FailedToShowCreateMultipleAttributesWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToShowCreateMultipleAttributesWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. It pairs with FailedToHideTheVisualDragAdorner earlier,
        /// which has a different code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-4E0D6372", ShortCode = "4E0D6372", GroupName = "Client", FileName="Client", MethodName="FailedToShowDragAdorner", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToShowDragAdorner(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToShowDragAdorner;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-4E0D6372", ResourceKey = "FailedToShowDragAdorner", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToShowDragAdorner", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with FailedToStopTheVisualDragOnTheMainWindow below; each wraps the passed
        /// exception and reports under its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-D0ABCA4E", ShortCode = "D0ABCA4E", GroupName = "Client", FileName="Client", MethodName="FailedToStartNewVisualDragOnMainWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToStartNewVisualDragOnMainWindow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToStartNewVisualDragOnMainWindow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-D0ABCA4E", ResourceKey = "FailedToStartNewVisualDragOnMainWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToStartNewVisualDragOnMainWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Separate from FailedToStartWizardWorkflow just below, with its own key and code, so the
        /// caller's choice decides which one is reported.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-8C2CB564", ShortCode = "8C2CB564", GroupName = "Client", FileName="Client", MethodName="FailedToStartTheWizardWorkflowProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToStartTheWizardWorkflowProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToStartTheWizardWorkflowProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-8C2CB564", ResourceKey = "FailedToStartTheWizardWorkflowProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToStartTheWizardWorkflowProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the factory above; the construction is identical apart from the key and
        /// code literals.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-AC7D4A5C", ShortCode = "AC7D4A5C", GroupName = "Client", FileName="Client", MethodName="FailedToStartWizardWorkflow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToStartWizardWorkflow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToStartWizardWorkflow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-AC7D4A5C", ResourceKey = "FailedToStartWizardWorkflow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToStartWizardWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the start-drag factory; it wraps the passed exception with fixed text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-6DB3D7E0", ShortCode = "6DB3D7E0", GroupName = "Client", FileName="Client", MethodName="FailedToStopTheVisualDragOnTheMainWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToStopTheVisualDragOnTheMainWindow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToStopTheVisualDragOnTheMainWindow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-6DB3D7E0", ResourceKey = "FailedToStopTheVisualDragOnTheMainWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToStopTheVisualDragOnTheMainWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory. The number of items trimmed is not passed in, so the
        /// message cannot state it.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-17E8FA0", ShortCode = "17E8FA0", GroupName = "Client", FileName="Client", MethodName="FailedToTrimAnyExcessRecentItemsFromCollection", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToTrimAnyExcessRecentItemsFromCollection(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToTrimAnyExcessRecentItemsFromCollection;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-17E8FA0", ResourceKey = "FailedToTrimAnyExcessRecentItemsFromCollection", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToTrimAnyExcessRecentItemsFromCollection", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text and its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-87CC228A", ShortCode = "87CC228A", GroupName = "Client", FileName="Client", MethodName="FailedToUpdateApproverConfigurationPanel", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToUpdateApproverConfigurationPanel(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToUpdateApproverConfigurationPanel;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-87CC228A", ResourceKey = "FailedToUpdateApproverConfigurationPanel", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToUpdateApproverConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory with fixed text. Like all factories here, it returns a new
        /// instance on each call.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-7748F570", ShortCode = "7748F570", GroupName = "Client", FileName="Client", MethodName="FailedToUpdateCommonTableIcons", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToUpdateCommonTableIcons(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToUpdateCommonTableIcons;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-7748F570", ResourceKey = "FailedToUpdateCommonTableIcons", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToUpdateCommonTableIcons", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception; it is one of the drag factories, with a code distinct from
        /// theirs.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-DC7DBFD2", ShortCode = "DC7DBFD2", GroupName = "Client", FileName="Client", MethodName="FailedToUpdateDragObject", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToUpdateDragObject(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToUpdateDragObject;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-DC7DBFD2", ResourceKey = "FailedToUpdateDragObject", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToUpdateDragObject", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// First of the view factories, each wrapping the passed exception under its own code; the
        /// instance being viewed is not passed in.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-59D6715B", ShortCode = "59D6715B", GroupName = "Client", FileName="Client", MethodName="FailedToViewAudienceInstanceProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewAudienceInstanceProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToViewAudienceInstanceProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-59D6715B", ResourceKey = "FailedToViewAudienceInstanceProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewAudienceInstanceProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Same construction as the audience factory above with a separate key and code; the item
        /// is not formatted into the text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-1C9AA5C6", ShortCode = "1C9AA5C6", GroupName = "Client", FileName="Client", MethodName="FailedToViewDetailedResultsForItemProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewDetailedResultsForItemProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToViewDetailedResultsForItemProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-1C9AA5C6", ResourceKey = "FailedToViewDetailedResultsForItemProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewDetailedResultsForItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Inner-exception factory with fixed text and its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-BE46F45D", ShortCode = "BE46F45D", GroupName = "Client", FileName="Client", MethodName="FailedToViewFolderSecurityWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewFolderSecurityWindow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToViewFolderSecurityWindow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-BE46F45D", ResourceKey = "FailedToViewFolderSecurityWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewFolderSecurityWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception. Its code differs from the other view-window factories, which
        /// are otherwise built the same way.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-FEE457D4", ShortCode = "FEE457D4", GroupName = "Client", FileName="Client", MethodName="FailedToViewHelpWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewHelpWindow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToViewHelpWindow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-FEE457D4", ResourceKey = "FailedToViewHelpWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewHelpWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Plain inner-exception factory.
        /// ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter
        /// near the end covers a related case without an inner exception.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-7149E309", ShortCode = "7149E309", GroupName = "Client", FileName="Client", MethodName="FailedToViewInteractionReport", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewInteractionReport(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToViewInteractionReport;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-7149E309", ResourceKey = "FailedToViewInteractionReport", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewInteractionReport", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Wraps the passed exception with fixed text; the selected file is not named.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-3957DD19", ShortCode = "3957DD19", GroupName = "Client", FileName="Client", MethodName="FailedToViewSelectedFileInFileInfoWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewSelectedFileInFileInfoWindow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToViewSelectedFileInFileInfoWindow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-3957DD19", ResourceKey = "FailedToViewSelectedFileInFileInfoWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewSelectedFileInFileInfoWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with FailedToViewWorkflowResultsWindow just below; each has its own code and key.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-6611C6E2", ShortCode = "6611C6E2", GroupName = "Client", FileName="Client", MethodName="FailedToViewWorkflowInstanceProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewWorkflowInstanceProvided(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToViewWorkflowInstanceProvided;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-6611C6E2", ResourceKey = "FailedToViewWorkflowInstanceProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewWorkflowInstanceProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Last of the inner-exception factories in name order; the parameterless and arg0-only
        /// factories that follow use the message-only constructor.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-A624C4F0", ShortCode = "A624C4F0", GroupName = "Client", FileName="Client", MethodName="FailedToViewWorkflowResultsWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewWorkflowResultsWindow(Exception exception)
        {
            var message = PelneRexExceptions.Client.FailedToViewWorkflowResultsWindow;
            var e = new ClientPelneRexException(message, exception) { ExceptionCode = "Client-Client-A624C4F0", ResourceKey = "FailedToViewWorkflowResultsWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewWorkflowResultsWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless, paired with FolderWasDeletedButItDoesntHaveParentFolder just below.
        /// Neither has an inner exception, so Message and the code are the whole report.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-6914C993", ShortCode = "6914C993", GroupName = "Client", FileName="Client", MethodName="FileWasDeletedButItDoesntHaveFolder", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FileWasDeletedButItDoesntHaveFolder()
        {
            var message = PelneRexExceptions.Client.FileWasDeletedButItDoesntHaveFolder;
            // Message-only constructor; the initializer then overwrites the default code and key
            // exactly as in the inner-exception factories.
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-6914C993", ResourceKey = "FileWasDeletedButItDoesntHaveFolder", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FileWasDeletedButItDoesntHaveFolder", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the file case above, built the same way with its own key and code;
        /// nothing identifies the folder involved.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-58FD32A3", ShortCode = "58FD32A3", GroupName = "Client", FileName="Client", MethodName="FolderWasDeletedButItDoesntHaveParentFolder", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException FolderWasDeletedButItDoesntHaveParentFolder()
        {
            var message = PelneRexExceptions.Client.FolderWasDeletedButItDoesntHaveParentFolder;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-58FD32A3", ResourceKey = "FolderWasDeletedButItDoesntHaveParentFolder", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FolderWasDeletedButItDoesntHaveParentFolder", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless factory with a fixed text and no inner exception. It is separate from the
        /// Unsupported... factory near the end, which has its own code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-BFBF75D6", ShortCode = "BFBF75D6", GroupName = "Client", FileName="Client", MethodName="MicrosoftInternetExplorerIsRequiredToRunPelneRexInteraction", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException MicrosoftInternetExplorerIsRequiredToRunPelneRexInteraction()
        {
            var message = PelneRexExceptions.Client.MicrosoftInternetExplorerIsRequiredToRunPelneRexInteraction;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-BFBF75D6", ResourceKey = "MicrosoftInternetExplorerIsRequiredToRunPelneRexInteraction", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("MicrosoftInternetExplorerIsRequiredToRunPelneRexInteraction", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless; each call yields the same code and, for a given resource culture, the
        /// same text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-65FD25A7", ShortCode = "65FD25A7", GroupName = "Client", FileName="Client", MethodName="NoDatabasesCollectionFound", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException NoDatabasesCollectionFound()
        {
            var message = PelneRexExceptions.Client.NoDatabasesCollectionFound;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-65FD25A7", ResourceKey = "NoDatabasesCollectionFound", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("NoDatabasesCollectionFound", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless and without an inner exception. The text comes only from the resource, so
        /// nothing from the server reply is included.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-2C7FED3", ShortCode = "2C7FED3", GroupName = "Client", FileName="Client", MethodName="NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided()
        {
            var message = PelneRexExceptions.Client.NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-2C7FED3", ResourceKey = "NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless factory. It is separate from FailedToOpenTheWidgetsViewer, which wraps an
        /// inner exception, and from the two viewer-parameter factories further down.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-1BC6E24A", ShortCode = "1BC6E24A", GroupName = "Client", FileName="Client", MethodName="NoValidParameterWasPassedToOpenTheWidgetsViewerWindow", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException NoValidParameterWasPassedToOpenTheWidgetsViewerWindow()
        {
            var message = PelneRexExceptions.Client.NoValidParameterWasPassedToOpenTheWidgetsViewerWindow;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-1BC6E24A", ResourceKey = "NoValidParameterWasPassedToOpenTheWidgetsViewerWindow", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("NoValidParameterWasPassedToOpenTheWidgetsViewerWindow", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Takes arg0 but no exception, like UserSettingWasNotFound below. arg0 fills {0} in both
        /// templates; a null arg0 leaves an empty string there.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-755C7D16", ShortCode = "755C7D16", GroupName = "Client", FileName="Client", MethodName="ObjectOfTypeNeedsToBeGridviewToSupportColumncollection", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException ObjectOfTypeNeedsToBeGridviewToSupportColumncollection(object arg0)
        {
            // The formatted localized text becomes Message, and the same arg0 is formatted again
            // into the invariant template two lines down.
            var message = string.Format(PelneRexExceptions.Client.ObjectOfTypeNeedsToBeGridviewToSupportColumncollection, arg0);
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-755C7D16", ResourceKey = "ObjectOfTypeNeedsToBeGridviewToSupportColumncollection", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("ObjectOfTypeNeedsToBeGridviewToSupportColumncollection", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless with no inner exception; the page host is not passed in, so the message is
        /// fixed.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-CA2DD019", ShortCode = "CA2DD019", GroupName = "Client", FileName="Client", MethodName="PagehostProvidedDoesNotContainInstantiatedClientSession", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException PagehostProvidedDoesNotContainInstantiatedClientSession()
        {
            var message = PelneRexExceptions.Client.PagehostProvidedDoesNotContainInstantiatedClientSession;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-CA2DD019", ResourceKey = "PagehostProvidedDoesNotContainInstantiatedClientSession", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("PagehostProvidedDoesNotContainInstantiatedClientSession", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless. It is distinct from FailedToCreatePlaceholderFile, which wraps an inner
        /// exception; this one has only its fixed text and code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-ADDAA7A7", ShortCode = "ADDAA7A7", GroupName = "Client", FileName="Client", MethodName="PlaceholderFilesCannotBeCreatedForThisFileType", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException PlaceholderFilesCannotBeCreatedForThisFileType()
        {
            var message = PelneRexExceptions.Client.PlaceholderFilesCannotBeCreatedForThisFileType;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-ADDAA7A7", ResourceKey = "PlaceholderFilesCannotBeCreatedForThisFileType", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("PlaceholderFilesCannotBeCreatedForThisFileType", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Paired with StorageItemProvidedToOpenWasNotIserializorObject just below; both are
        /// parameterless and differ only in key and code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-548F3A5A", ShortCode = "548F3A5A", GroupName = "Client", FileName="Client", MethodName="StorageItemProvidedToOpenWasNotFile", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException StorageItemProvidedToOpenWasNotFile()
        {
            var message = PelneRexExceptions.Client.StorageItemProvidedToOpenWasNotFile;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-548F3A5A", ResourceKey = "StorageItemProvidedToOpenWasNotFile", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("StorageItemProvidedToOpenWasNotFile", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the factory above. Iserializor is spelt the same way in the identifier
        /// and the resource key, and both lookups depend on that.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-881E5DD6", ShortCode = "881E5DD6", GroupName = "Client", FileName="Client", MethodName="StorageItemProvidedToOpenWasNotIserializorObject", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException StorageItemProvidedToOpenWasNotIserializorObject()
        {
            var message = PelneRexExceptions.Client.StorageItemProvidedToOpenWasNotIserializorObject;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-881E5DD6", ResourceKey = "StorageItemProvidedToOpenWasNotIserializorObject", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("StorageItemProvidedToOpenWasNotIserializorObject", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless with no inner exception; the text comes entirely from the resource under
        /// this key.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-1F5C3AF4", ShortCode = "1F5C3AF4", GroupName = "Client", FileName="Client", MethodName="TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading()
        {
            var message = PelneRexExceptions.Client.TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-1F5C3AF4", ResourceKey = "TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless, and separate from
        /// ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam
        /// below; the two have different keys and codes.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-4F7F192D", ShortCode = "4F7F192D", GroupName = "Client", FileName="Client", MethodName="TheViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplate", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException TheViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplate()
        {
            var message = PelneRexExceptions.Client.TheViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplate;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-4F7F192D", ResourceKey = "TheViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplate", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("TheViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplate", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless with fixed text. The identifier is used verbatim as the resource key in
        /// both lookups, so the resource entry must match it character for character.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-656D26F7", ShortCode = "656D26F7", GroupName = "Client", FileName="Client", MethodName="UnsupportedVersionOfMicrosoftInternetExplorerInstalledIE7OrAboveIsRequiredToRunPelneRexInteraction", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException UnsupportedVersionOfMicrosoftInternetExplorerInstalledIE7OrAboveIsRequiredToRunPelneRexInteraction()
        {
            var message = PelneRexExceptions.Client.UnsupportedVersionOfMicrosoftInternetExplorerInstalledIE7OrAboveIsRequiredToRunPelneRexInteraction;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-656D26F7", ResourceKey = "UnsupportedVersionOfMicrosoftInternetExplorerInstalledIE7OrAboveIsRequiredToRunPelneRexInteraction", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("UnsupportedVersionOfMicrosoftInternetExplorerInstalledIE7OrAboveIsRequiredToRunPelneRexInteraction", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Takes arg0 but no exception, like ConfigurationParameterCouldNotBeFound near the top.
        /// For a template such as "Setting {0} not found" and arg0 "Theme", Message becomes
        /// "Setting Theme not found".
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-2DA52F69", ShortCode = "2DA52F69", GroupName = "Client", FileName="Client", MethodName="UserSettingWasNotFound", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException UserSettingWasNotFound(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Client.UserSettingWasNotFound, arg0);
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-2DA52F69", ResourceKey = "UserSettingWasNotFound", ResourceFileName = "Client", ResourceGroupName = "Client" };
            // Invariant template formatted with the same arg0. If the resource culture is
            // invariant, this is skipped and Message already holds that text.
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("UserSettingWasNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Parameterless counterpart of TheViewerParameters... above; despite the NoParam suffix,
        /// both take no arguments, and they differ only in key and code.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-C8AE6B16", ShortCode = "C8AE6B16", GroupName = "Client", FileName="Client", MethodName="ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam()
        {
            var message = PelneRexExceptions.Client.ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-C8AE6B16", ResourceKey = "ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }

        /// <summary>
        /// Last factory in the class; parameterless with no inner exception, built like the others
        /// of its kind and returned for the caller to throw.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Client-Client-286B2880", ShortCode = "286B2880", GroupName = "Client", FileName="Client", MethodName="ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter", ClassName="ClientPelneRexException")]
        public static ClientPelneRexException ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter()
        {
            var message = PelneRexExceptions.Client.ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter;
            var e = new ClientPelneRexException(message) { ExceptionCode = "Client-Client-286B2880", ResourceKey = "ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter", ResourceFileName = "Client", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture()) e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter", System.Globalization.CultureInfo.InvariantCulture);
            return e.AddMetadata<ClientPelneRexException>();
        }
    }
}
