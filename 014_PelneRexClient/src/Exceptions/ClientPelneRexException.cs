/*
 * Builds the client-side exception objects, each carrying a resource file, a resource group, a
 * resource key and an exception code next to its message. The constructors stamp a generic
 * identity (file and group Client, key DynamicMessage, code Client-Client-0000000), so an instance
 * built from free text still has a code. WithMessage wraps caller text under that generic
 * identity. Each keyed factory reads its text from the PelneRexExceptions.Client resources and
 * replaces code and key through an object initializer, which runs after the constructor. When that
 * resource class's culture is not the invariant one, the keyed factory also stores the
 * invariant-culture text in InvariantMessage. Every factory ends with AddMetadata and returns the
 * exception instead of throwing it; factories taking arg0 format both texts with it, and those
 * taking an Exception pass it on as the inner exception.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// The class adds only constructors and static factories and declares no fields of its own.
    /// ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage are
    /// assigned here but live on PelneRexException, so their storage and any use of them belong to
    /// the base type.
    /// </summary>
    public class ClientPelneRexException : PelneRexException
    {
        /// <summary>
        /// The message is left to whatever base() supplies. The instance reports code
        /// Client-Client-0000000 and key DynamicMessage until something assigns other values.
        /// </summary>
        public ClientPelneRexException()
            : base()
        {
            // File and group are both Client; every keyed factory below assigns these same two
            // values again in its initializer, so changing them here alone does not change what
            // the factories produce.
            this.ResourceFileName = "Client";
            this.ResourceGroupName = "Client";
			// DynamicMessage goes with the 0000000 code suffix set next. The keyed factories
			// overwrite both, while WithMessage keeps them.
			this.ResourceKey = "DynamicMessage";
			// The code follows the layout Client-Client- plus a suffix, the same layout as the
			// first argument of each ExceptionDisplay attribute in this class.
			this.ExceptionCode = "Client-Client-0000000"; // Dynamic message
        }

        /// <summary>
        /// Keyed factories with no inner exception come through this overload. The text they pass
        /// is already looked up, or looked up and formatted, before the call.
        /// </summary>
        public ClientPelneRexException(string message)
            : base(message)
        {
            // These assignments run after base(message) has returned, so any value the base
            // constructor gave these four properties is replaced by the generic identity.
            this.ResourceFileName = "Client";
            this.ResourceGroupName = "Client";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Client-Client-0000000"; // Dynamic message
        }
        
        /// <summary>
        /// The caught exception goes to the base unchanged as inner. The generic identity is then
        /// applied exactly as in the other two constructors.
        /// </summary>
        public ClientPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            // None of the three constructors chains to another with this(), so each keeps its own
            // copy of these four assignments; a change to the default identity needs the same edit
            // in all three.
            this.ResourceFileName = "Client";
            this.ResourceGroupName = "Client";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Client-Client-0000000"; // Dynamic message
        }

        /// <summary>
        /// The attribute's six strings repeat, in order, the full code, the suffix after
        /// Client-Client-, the file name, the group name, the factory name and the class name. This
        /// one records the generic 0000000 code that WithMessage leaves in place.
        /// </summary>
        [ExceptionDisplay("Client-Client-0000000", "0000000", "Client", "Client", "WithMessage", "ClientPelneRexException")]
        public static ClientPelneRexException WithMessage(string message)
        {
            // No resource lookup and no InvariantMessage step happen here. The caller's text is
            // used as given, and the instance keeps DynamicMessage and code 0000000 from the
            // constructor when AddMetadata runs.
            return new ClientPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Unlike the one-argument WithMessage, this overload carries no ExceptionDisplay
        /// attribute. Otherwise it differs only by forwarding exception as the inner exception.
        /// </summary>
        public static ClientPelneRexException WithMessage(string message, Exception exception)
        {
            // The two-argument constructor is used, so the generic code stays in place and
            // exception is handed to the base as inner. An empty or null message string is passed
            // through without any check.
            return new ClientPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Suffix FCB5611E appears both here and in the ExceptionCode literal below. Nothing
        /// derives one from the other, so renumbering this entry means editing both.
        /// </summary>
        [ExceptionDisplay("Client-Client-FCB5611E", "FCB5611E", "Client", "Client", "AnErrorOccurredWhileAttemptingToResetThePassword", "ClientPelneRexException")]
        public static ClientPelneRexException AnErrorOccurredWhileAttemptingToResetThePassword(Exception exception)
        {
            // The object initializer runs after the two-argument constructor, so ExceptionCode and
            // ResourceKey replace the DynamicMessage defaults. The message is the text returned by
            // the accessor of the same name, and exception becomes the inner exception.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.AnErrorOccurredWhileAttemptingToResetThePassword, exception)
                {
                    ExceptionCode = "Client-Client-FCB5611E",
                    ResourceKey = "AnErrorOccurredWhileAttemptingToResetThePassword",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            // Under the invariant resource culture the text above already is the invariant text.
            // The second lookup is then skipped, and InvariantMessage keeps whatever value the
            // base gave it.
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture makes GetString read the neutral resource
                // entry for the same key. Message then holds the localized wording and
                // InvariantMessage the culture-neutral one.
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("AnErrorOccurredWhileAttemptingToResetThePassword", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The factory builds the exception but does not throw it. The object returned by
            // AddMetadata is what the caller receives, and the caller does the throwing.
            return e.AddMetadata();
        }

        /// <summary>
        /// The fifth attribute argument repeats the factory name, which is also the resource key
        /// used twice in the body. Code A4297242 must match the initializer literal character for
        /// character.
        /// </summary>
        [ExceptionDisplay("Client-Client-A4297242", "A4297242", "Client", "Client", "AnErrorOccurredWhilePopulatingServerCombobox", "ClientPelneRexException")]
        public static ClientPelneRexException AnErrorOccurredWhilePopulatingServerCombobox(Exception exception)
        {
            // The key appears three times: as the accessor name, as the ResourceKey string and as
            // the GetString argument. The compiler checks only the accessor, so a typo in either
            // string goes unnoticed at build time.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.AnErrorOccurredWhilePopulatingServerCombobox, exception)
                {
                    ExceptionCode = "Client-Client-A4297242",
                    ResourceKey = "AnErrorOccurredWhilePopulatingServerCombobox",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // GetString returns null rather than throwing when the key is missing from the
                // invariant resources. InvariantMessage would then be null while Message is still
                // set.
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("AnErrorOccurredWhilePopulatingServerCombobox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Same shape as the two factories above: plain text, the caught exception as inner, and
        /// code 7C6C8BFC written into both attribute and initializer.
        /// </summary>
        [ExceptionDisplay("Client-Client-7C6C8BFC", "7C6C8BFC", "Client", "Client", "AnErrorOccurredWhileShowingClientChooserPopup", "ClientPelneRexException")]
        public static ClientPelneRexException AnErrorOccurredWhileShowingClientChooserPopup(Exception exception)
        {
            var e = new ClientPelneRexException(PelneRexExceptions.Client.AnErrorOccurredWhileShowingClientChooserPopup, exception)
                {
                    ExceptionCode = "Client-Client-7C6C8BFC",
                    ResourceKey = "AnErrorOccurredWhileShowingClientChooserPopup",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("AnErrorOccurredWhileShowingClientChooserPopup", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Apart from the resource reads, the only other call made while building this
            // exception is AddMetadata, on the fully keyed instance.
            return e.AddMetadata();
        }

        /// <summary>
        /// With no parameters there is neither an inner exception nor a format argument. The
        /// one-argument constructor is used and the reported text is fixed.
        /// </summary>
        [ExceptionDisplay("Client-Client-9419336F", "9419336F", "Client", "Client", "AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker", "ClientPelneRexException")]
        public static ClientPelneRexException AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker()
        {
            // No inner exception is attached by this code. Callers cannot put extra detail into
            // the message through this factory.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker)
                {
                    ExceptionCode = "Client-Client-9419336F",
                    ResourceKey = "AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // Without an argument, both texts are raw resource strings. Any braces they
                // contain stay literal, because string.Format is never called.
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This factory is parameterless, so its text is fixed. It cannot name the actual argument
        /// or its type.
        /// </summary>
        [ExceptionDisplay("Client-Client-B29AED9B", "B29AED9B", "Client", "Client", "ArgumentProvidedToLogRefreshWorkerMustBeOfTypeDataflowStatusSummary", "ClientPelneRexException")]
        public static ClientPelneRexException ArgumentProvidedToLogRefreshWorkerMustBeOfTypeDataflowStatusSummary()
        {
            // Initializer order matters: code B29AED9B and this key are assigned after the
            // constructor set Client-Client-0000000 and DynamicMessage, so those defaults do not
            // survive into the returned object.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.ArgumentProvidedToLogRefreshWorkerMustBeOfTypeDataflowStatusSummary)
                {
                    ExceptionCode = "Client-Client-B29AED9B",
                    ResourceKey = "ArgumentProvidedToLogRefreshWorkerMustBeOfTypeDataflowStatusSummary",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("ArgumentProvidedToLogRefreshWorkerMustBeOfTypeDataflowStatusSummary", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// arg0 fills a placeholder in the resource text. No inner exception is involved, so the
        /// one-argument constructor is used.
        /// </summary>
        [ExceptionDisplay("Client-Client-9719FD48", "9719FD48", "Client", "Client", "ConfigurationParameterCouldNotBeFound", "ClientPelneRexException")]
        public static ClientPelneRexException ConfigurationParameterCouldNotBeFound(object arg0)
        {
            // string.Format puts arg0 where {0} stands. If the text were Parameter {0} missing and
            // arg0 were "Timeout", the message would read Parameter Timeout missing. A null arg0
            // becomes an empty string, and a placeholder such as {1} throws FormatException.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.ConfigurationParameterCouldNotBeFound, arg0))
                {
                    ExceptionCode = "Client-Client-9719FD48",
                    ResourceKey = "ConfigurationParameterCouldNotBeFound",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0, so both texts name the same
                // value. If GetString returns null here, string.Format throws
                // ArgumentNullException from inside the factory instead of returning an exception.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("ConfigurationParameterCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This factory takes both a caught exception and arg0. The exception becomes inner, and
        /// arg0 is formatted into both the localized text and the invariant text.
        /// </summary>
        [ExceptionDisplay("Client-Client-9A4E6505", "9A4E6505", "Client", "Client", "ErrorOccurredWhileFindingFileTypeUIInfo", "ClientPelneRexException")]
        public static ClientPelneRexException ErrorOccurredWhileFindingFileTypeUIInfo(Exception exception, object arg0)
        {
            // The format call runs before the constructor. A FormatException from a bad
            // placeholder therefore surfaces at this line, and the exception passed in is not
            // wrapped.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.ErrorOccurredWhileFindingFileTypeUIInfo, arg0), exception)
                {
                    ExceptionCode = "Client-Client-9A4E6505",
                    ResourceKey = "ErrorOccurredWhileFindingFileTypeUIInfo",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // string.Format here has no format provider, so arg0 is rendered with the thread's
                // current culture even in the invariant text. For arg0 = 1.5 under a comma-decimal
                // culture, both texts show 1,5.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("ErrorOccurredWhileFindingFileTypeUIInfo", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The suffix is compared as plain text. Its length and letter case must match exactly
        /// between the attribute and ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Client-36B057E", "36B057E", "Client", "Client", "FailedDetermineCurrentUserAccessFileType", "ClientPelneRexException")]
        public static ClientPelneRexException FailedDetermineCurrentUserAccessFileType(Exception exception, object arg0)
        {
            // Same formatted, wrapping pattern as ErrorOccurredWhileFindingFileTypeUIInfo: the
            // message embeds arg0, and exception is attached as inner.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.FailedDetermineCurrentUserAccessFileType, arg0), exception)
                {
                    ExceptionCode = "Client-Client-36B057E",
                    ResourceKey = "FailedDetermineCurrentUserAccessFileType",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // The invariant copy is built only for a non-invariant resource culture. Under the
                // invariant culture, Message alone carries the formatted text.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedDetermineCurrentUserAccessFileType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This factory wraps one caught exception and has no format argument. It returns an
        /// exception keyed FailedToAddViewModelToCurrentSelection with code C95A2281.
        /// </summary>
        [ExceptionDisplay("Client-Client-C95A2281", "C95A2281", "Client", "Client", "FailedToAddViewModelToCurrentSelection", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToAddViewModelToCurrentSelection(Exception exception)
        {
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToAddViewModelToCurrentSelection, exception)
                {
                    ExceptionCode = "Client-Client-C95A2281",
                    ResourceKey = "FailedToAddViewModelToCurrentSelection",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToAddViewModelToCurrentSelection", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called after code, key and InvariantMessage are all assigned, so it
            // works on the final state rather than the constructor defaults.
            return e.AddMetadata();
        }

        /// <summary>
        /// The key FailedToApplyChangesMadeToAttributeValues is written out twice in the body
        /// besides the accessor. Its code suffix is 59836D47.
        /// </summary>
        [ExceptionDisplay("Client-Client-59836D47", "59836D47", "Client", "Client", "FailedToApplyChangesMadeToAttributeValues", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToApplyChangesMadeToAttributeValues(Exception exception)
        {
            // exception may be any Exception. The factory neither inspects nor filters it; it only
            // forwards it to the base constructor.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToApplyChangesMadeToAttributeValues, exception)
                {
                    ExceptionCode = "Client-Client-59836D47",
                    ResourceKey = "FailedToApplyChangesMadeToAttributeValues",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            // IsInvariantUICulture is called on the resource class's Culture, and its result alone
            // decides whether the second, invariant lookup happens.
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToApplyChangesMadeToAttributeValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Plain wrapping factory with code 2FB962AD. The resource key matches the method name, as
        /// in every keyed factory here.
        /// </summary>
        [ExceptionDisplay("Client-Client-2FB962AD", "2FB962AD", "Client", "Client", "FailedToBrowseToDashboardPageProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToBrowseToDashboardPageProvided(Exception exception)
        {
            // The accessor FailedToBrowseToDashboardPageProvided supplies the text for the
            // resource class's culture. The caught exception rides along as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToBrowseToDashboardPageProvided, exception)
                {
                    ExceptionCode = "Client-Client-2FB962AD",
                    ResourceKey = "FailedToBrowseToDashboardPageProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToBrowseToDashboardPageProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned object has key FailedToBrowseToDashboardPageProvided, file and group
            // Client, and code Client-Client-2FB962AD.
            return e.AddMetadata();
        }

        /// <summary>
        /// Code D56321DE pairs with the key
        /// FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox. Renaming the method without
        /// renaming the key strings would leave the attribute's method-name argument out of step.
        /// </summary>
        [ExceptionDisplay("Client-Client-D56321DE", "D56321DE", "Client", "Client", "FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox(Exception exception)
        {
            // The resource text takes no argument, so it cannot say which attribute was involved.
            // Any detail is only in the inner exception.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox, exception)
                {
                    ExceptionCode = "Client-Client-D56321DE",
                    ResourceKey = "FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCallUpAttributeBuilderToAddNewAttributeToToolbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The built exception is returned to the caller and is not thrown here.
            return e.AddMetadata();
        }

        /// <summary>
        /// A wrapping factory for key FailedToCallUpFileStorageDialogToManageFileSystem with suffix
        /// FE840EF5.
        /// </summary>
        [ExceptionDisplay("Client-Client-FE840EF5", "FE840EF5", "Client", "Client", "FailedToCallUpFileStorageDialogToManageFileSystem", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCallUpFileStorageDialogToManageFileSystem(Exception exception)
        {
            // The constructor first assigns DynamicMessage and 0000000. The initializer then
            // replaces them, so a reader of ResourceKey sees this key.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCallUpFileStorageDialogToManageFileSystem, exception)
                {
                    ExceptionCode = "Client-Client-FE840EF5",
                    ResourceKey = "FailedToCallUpFileStorageDialogToManageFileSystem",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // The lookup uses the literal key, not the accessor, so it reads the same entry
                // only while both spellings agree.
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCallUpFileStorageDialogToManageFileSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Code CAADD335. The key and method name are the same long identifier, and it appears once
        /// in the attribute and three times in the body.
        /// </summary>
        [ExceptionDisplay("Client-Client-CAADD335", "CAADD335", "Client", "Client", "FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile(Exception exception)
        {
            // Plain text plus the caught exception. No URL or file detail is formatted into the
            // message.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile, exception)
                {
                    ExceptionCode = "Client-Client-CAADD335",
                    ResourceKey = "FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after the optional InvariantMessage assignment, so the invariant
            // text is already present when it runs.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToCancelCutOperation, code 35F8CC01, with the caught exception as inner.
        /// </summary>
        [ExceptionDisplay("Client-Client-35F8CC01", "35F8CC01", "Client", "Client", "FailedToCancelCutOperation", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCancelCutOperation(Exception exception)
        {
            // The resource accessor is read once here. Its value is fixed into Message at
            // construction and is not re-read later, even if the resource culture changes.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCancelCutOperation, exception)
                {
                    ExceptionCode = "Client-Client-35F8CC01",
                    ResourceKey = "FailedToCancelCutOperation",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCancelCutOperation", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The factory builds and returns the exception; throwing is left to the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToCancelTheCurrentWizardWorkflow and FailedToCancelWizardWorkflow just below are
        /// separate entries. Their codes, 891B0606 and C6E3DD76, keep them distinguishable even
        /// though the names differ by only two words.
        /// </summary>
        [ExceptionDisplay("Client-Client-891B0606", "891B0606", "Client", "Client", "FailedToCancelTheCurrentWizardWorkflow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCancelTheCurrentWizardWorkflow(Exception exception)
        {
            // Each of the two similar entries reads its own resource key. Which factory a caller
            // picks decides both the text and the code.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCancelTheCurrentWizardWorkflow, exception)
                {
                    ExceptionCode = "Client-Client-891B0606",
                    ResourceKey = "FailedToCancelTheCurrentWizardWorkflow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCancelTheCurrentWizardWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This is the shorter-named of the two wizard-cancel entries, with code C6E3DD76. Its
        /// structure is identical to the one above.
        /// </summary>
        [ExceptionDisplay("Client-Client-C6E3DD76", "C6E3DD76", "Client", "Client", "FailedToCancelWizardWorkflow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCancelWizardWorkflow(Exception exception)
        {
            // Only the accessor, code and key differ from FailedToCancelTheCurrentWizardWorkflow;
            // file, group and the flow after construction are the same.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCancelWizardWorkflow, exception)
                {
                    ExceptionCode = "Client-Client-C6E3DD76",
                    ResourceKey = "FailedToCancelWizardWorkflow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCancelWizardWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives a distinct code even when the two wizard-cancel texts read
            // alike.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToChangeAdornerBrush and code 1D6A3369. This is a wrapping factory without a
        /// format argument.
        /// </summary>
        [ExceptionDisplay("Client-Client-1D6A3369", "1D6A3369", "Client", "Client", "FailedToChangeAdornerBrush", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToChangeAdornerBrush(Exception exception)
        {
            // ResourceFileName and ResourceGroupName are set to the same Client values the
            // constructor already assigned. Only ExceptionCode and ResourceKey actually change
            // here.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToChangeAdornerBrush, exception)
                {
                    ExceptionCode = "Client-Client-1D6A3369",
                    ResourceKey = "FailedToChangeAdornerBrush",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChangeAdornerBrush", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned exception keeps exception as inner, so a handler can still reach the
            // original failure.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToChangeDragAdornerText and suffix 2AAA836A.
        /// </summary>
        [ExceptionDisplay("Client-Client-2AAA836A", "2AAA836A", "Client", "Client", "FailedToChangeDragAdornerText", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToChangeDragAdornerText(Exception exception)
        {
            // The text carries no placeholder. Whatever drag text was involved does not appear in
            // the message.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToChangeDragAdornerText, exception)
                {
                    ExceptionCode = "Client-Client-2AAA836A",
                    ResourceKey = "FailedToChangeDragAdornerText",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // For a non-invariant resource culture, InvariantMessage receives the neutral
                // wording of FailedToChangeDragAdornerText.
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChangeDragAdornerText", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The suffix C57EED7 is copied as text into ExceptionCode below. The two literals must
        /// stay identical.
        /// </summary>
        [ExceptionDisplay("Client-Client-C57EED7", "C57EED7", "Client", "Client", "FailedToCheckForSavedItemsBeforeClosingPage", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCheckForSavedItemsBeforeClosingPage(Exception exception)
        {
            // The caught exception is forwarded unchanged. The message is the
            // FailedToCheckForSavedItemsBeforeClosingPage resource text.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCheckForSavedItemsBeforeClosingPage, exception)
                {
                    ExceptionCode = "Client-Client-C57EED7",
                    ResourceKey = "FailedToCheckForSavedItemsBeforeClosingPage",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCheckForSavedItemsBeforeClosingPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller gets a coded exception and decides whether to throw it.
            return e.AddMetadata();
        }

        /// <summary>
        /// Code A1E4275B with key FailedToCheckForTheFileRollForwardCompleteBroadcastParameter.
        /// Both the attribute's method-name argument and ResourceKey repeat this identifier.
        /// </summary>
        [ExceptionDisplay("Client-Client-A1E4275B", "A1E4275B", "Client", "Client", "FailedToCheckForTheFileRollForwardCompleteBroadcastParameter", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCheckForTheFileRollForwardCompleteBroadcastParameter(Exception exception)
        {
            // The message and inner exception are fixed at construction. The initializer then sets
            // the identity, because the constructor had set the generic one.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCheckForTheFileRollForwardCompleteBroadcastParameter, exception)
                {
                    ExceptionCode = "Client-Client-A1E4275B",
                    ResourceKey = "FailedToCheckForTheFileRollForwardCompleteBroadcastParameter",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCheckForTheFileRollForwardCompleteBroadcastParameter", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the last step, and its result is what the caller receives.
            return e.AddMetadata();
        }

        /// <summary>
        /// Wrapping factory for FailedToCheckThisConfigurationPageForChanges, code 3DE24265.
        /// </summary>
        [ExceptionDisplay("Client-Client-3DE24265", "3DE24265", "Client", "Client", "FailedToCheckThisConfigurationPageForChanges", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCheckThisConfigurationPageForChanges(Exception exception)
        {
            // No argument is formatted. The configuration page involved is not named in the text.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCheckThisConfigurationPageForChanges, exception)
                {
                    ExceptionCode = "Client-Client-3DE24265",
                    ResourceKey = "FailedToCheckThisConfigurationPageForChanges",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCheckThisConfigurationPageForChanges", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result keeps the caught exception as inner, under code Client-Client-3DE24265.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage, code 383AC185. A later
        /// entry, FailedToDetermineIfThisPageContainsStorageItemProvided, has a similar name but
        /// its own code.
        /// </summary>
        [ExceptionDisplay("Client-Client-383AC185", "383AC185", "Client", "Client", "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage(Exception exception)
        {
            // The text is the resource entry of the same name. The storage item itself is not
            // formatted in.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage, exception)
                {
                    ExceptionCode = "Client-Client-383AC185",
                    ResourceKey = "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned with its key and code in place for the caller to throw.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToChooseDatabaseItem and code 35CA9695, with the caught exception as inner.
        /// </summary>
        [ExceptionDisplay("Client-Client-35CA9695", "35CA9695", "Client", "Client", "FailedToChooseDatabaseItem", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToChooseDatabaseItem(Exception exception)
        {
            // The one-argument resource accessor is used without string.Format, so the text is
            // stored exactly as the resource holds it.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToChooseDatabaseItem, exception)
                {
                    ExceptionCode = "Client-Client-35CA9695",
                    ResourceKey = "FailedToChooseDatabaseItem",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChooseDatabaseItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata's result becomes the factory's return value.
            return e.AddMetadata();
        }

        /// <summary>
        /// Code 97ED7F46 for FailedToChooseFolderUsingFolderExplorer.
        /// </summary>
        [ExceptionDisplay("Client-Client-97ED7F46", "97ED7F46", "Client", "Client", "FailedToChooseFolderUsingFolderExplorer", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToChooseFolderUsingFolderExplorer(Exception exception)
        {
            // Message comes from the resource culture, and inner is the caught exception. The
            // identity strings follow in the initializer.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToChooseFolderUsingFolderExplorer, exception)
                {
                    ExceptionCode = "Client-Client-97ED7F46",
                    ResourceKey = "FailedToChooseFolderUsingFolderExplorer",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // This branch runs only when the resource culture differs from the invariant one;
                // otherwise Message is already invariant.
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChooseFolderUsingFolderExplorer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToChooseSerializor, with that spelling used as it stands in the accessor,
        /// ResourceKey and GetString. Code EA5FBF6F.
        /// </summary>
        [ExceptionDisplay("Client-Client-EA5FBF6F", "EA5FBF6F", "Client", "Client", "FailedToChooseSerializor", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToChooseSerializor(Exception exception)
        {
            // All three uses of the key must be spelled identically, FailedToChooseSerializor. A
            // change to the resource name means editing all three together.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToChooseSerializor, exception)
                {
                    ExceptionCode = "Client-Client-EA5FBF6F",
                    ResourceKey = "FailedToChooseSerializor",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChooseSerializor", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception comes back unthrown, carrying code Client-Client-EA5FBF6F.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToChooseStorageItemForChooser, code D0364809.
        /// </summary>
        [ExceptionDisplay("Client-Client-D0364809", "D0364809", "Client", "Client", "FailedToChooseStorageItemForChooser", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToChooseStorageItemForChooser(Exception exception)
        {
            // This is a wrapping factory without arguments. The chooser and the item involved are
            // not part of the message.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToChooseStorageItemForChooser, exception)
                {
                    ExceptionCode = "Client-Client-D0364809",
                    ResourceKey = "FailedToChooseStorageItemForChooser",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToChooseStorageItemForChooser", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives the coded exception, with the caught exception as inner.
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToClearMouseHoverForEntireCriteriaTree (D5190DA5) and
        /// FailedToClearMouseHoverForViewModelProvided below (DE68F654) are separate entries with
        /// their own codes.
        /// </summary>
        [ExceptionDisplay("Client-Client-D5190DA5", "D5190DA5", "Client", "Client", "FailedToClearMouseHoverForEntireCriteriaTree", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToClearMouseHoverForEntireCriteriaTree(Exception exception)
        {
            // Its text is the entire-tree variant of the two mouse-hover entries. The caught
            // exception is attached as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToClearMouseHoverForEntireCriteriaTree, exception)
                {
                    ExceptionCode = "Client-Client-D5190DA5",
                    ResourceKey = "FailedToClearMouseHoverForEntireCriteriaTree",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToClearMouseHoverForEntireCriteriaTree", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The single-view-model mouse-hover variant, with code DE68F654.
        /// </summary>
        [ExceptionDisplay("Client-Client-DE68F654", "DE68F654", "Client", "Client", "FailedToClearMouseHoverForViewModelProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToClearMouseHoverForViewModelProvided(Exception exception)
        {
            // The structure is identical to the entire-tree factory above. Only the accessor, key
            // and code differ.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToClearMouseHoverForViewModelProvided, exception)
                {
                    ExceptionCode = "Client-Client-DE68F654",
                    ResourceKey = "FailedToClearMouseHoverForViewModelProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToClearMouseHoverForViewModelProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The return carries key FailedToClearMouseHoverForViewModelProvided.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToClearSelection, code CB89521D.
        /// </summary>
        [ExceptionDisplay("Client-Client-CB89521D", "CB89521D", "Client", "Client", "FailedToClearSelection", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToClearSelection(Exception exception)
        {
            // Like every factory that takes an Exception, this one goes through the two-argument
            // constructor so the caught exception is attached as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToClearSelection, exception)
                {
                    ExceptionCode = "Client-Client-CB89521D",
                    ResourceKey = "FailedToClearSelection",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToClearSelection", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result comes back through AddMetadata and is not thrown here.
            return e.AddMetadata();
        }

        /// <summary>
        /// Code 55F0E10A for FailedToClearTheLinkedPageFromTheCurrentFile.
        /// </summary>
        [ExceptionDisplay("Client-Client-55F0E10A", "55F0E10A", "Client", "Client", "FailedToClearTheLinkedPageFromTheCurrentFile", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToClearTheLinkedPageFromTheCurrentFile(Exception exception)
        {
            // The resource text is used as-is. The linked page and the file are not named in it.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToClearTheLinkedPageFromTheCurrentFile, exception)
                {
                    ExceptionCode = "Client-Client-55F0E10A",
                    ResourceKey = "FailedToClearTheLinkedPageFromTheCurrentFile",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToClearTheLinkedPageFromTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned exception holds the caught exception as inner, for diagnosis.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToCloseTheOpenFileToolWindows, suffix 9929CA62.
        /// </summary>
        [ExceptionDisplay("Client-Client-9929CA62", "9929CA62", "Client", "Client", "FailedToCloseTheOpenFileToolWindows", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCloseTheOpenFileToolWindows(Exception exception)
        {
            // Only one caught exception can be attached. If several windows failed to close, any
            // others are not recorded by this factory.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCloseTheOpenFileToolWindows, exception)
                {
                    ExceptionCode = "Client-Client-9929CA62",
                    ResourceKey = "FailedToCloseTheOpenFileToolWindows",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCloseTheOpenFileToolWindows", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied to the finished instance, and that result is returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Code 3C9FBFBC, key FailedToConfigureAttributeProvidedUsingAttributeBuilder.
        /// </summary>
        [ExceptionDisplay("Client-Client-3C9FBFBC", "3C9FBFBC", "Client", "Client", "FailedToConfigureAttributeProvidedUsingAttributeBuilder", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToConfigureAttributeProvidedUsingAttributeBuilder(Exception exception)
        {
            // The constructor's DynamicMessage key is replaced by this entry's key before anything
            // reads the exception.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToConfigureAttributeProvidedUsingAttributeBuilder, exception)
                {
                    ExceptionCode = "Client-Client-3C9FBFBC",
                    ResourceKey = "FailedToConfigureAttributeProvidedUsingAttributeBuilder",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToConfigureAttributeProvidedUsingAttributeBuilder", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The coded exception is handed back for the caller to throw.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToConvertObjectToItsAssetDetails, code 2DCB77AD.
        /// </summary>
        [ExceptionDisplay("Client-Client-2DCB77AD", "2DCB77AD", "Client", "Client", "FailedToConvertObjectToItsAssetDetails", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToConvertObjectToItsAssetDetails(Exception exception)
        {
            // No format argument is taken, so the object that failed to convert is not named in
            // the message.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToConvertObjectToItsAssetDetails, exception)
                {
                    ExceptionCode = "Client-Client-2DCB77AD",
                    ResourceKey = "FailedToConvertObjectToItsAssetDetails",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToConvertObjectToItsAssetDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The return value carries the inner exception and code Client-Client-2DCB77AD.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToCopyContentsOfGridToClipboard, code 71A2682D.
        /// </summary>
        [ExceptionDisplay("Client-Client-71A2682D", "71A2682D", "Client", "Client", "FailedToCopyContentsOfGridToClipboard", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCopyContentsOfGridToClipboard(Exception exception)
        {
            // The caught exception, whatever its kind, is kept as inner unchanged.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCopyContentsOfGridToClipboard, exception)
                {
                    ExceptionCode = "Client-Client-71A2682D",
                    ResourceKey = "FailedToCopyContentsOfGridToClipboard",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCopyContentsOfGridToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned via AddMetadata rather than thrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToCopyItem, code A05CD2A0, one of the shortest keys in the set.
        /// </summary>
        [ExceptionDisplay("Client-Client-A05CD2A0", "A05CD2A0", "Client", "Client", "FailedToCopyItem", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCopyItem(Exception exception)
        {
            // The short key is still spelled out three times in this body. The accessor,
            // ResourceKey and GetString must agree.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCopyItem, exception)
                {
                    ExceptionCode = "Client-Client-A05CD2A0",
                    ResourceKey = "FailedToCopyItem",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCopyItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result is the keyed exception, with the caught exception as inner.
            return e.AddMetadata();
        }

        /// <summary>
        /// The suffix F7E74A4 has seven characters. It is copied exactly into ExceptionCode and is
        /// not padded or normalized by this code.
        /// </summary>
        [ExceptionDisplay("Client-Client-F7E74A4", "F7E74A4", "Client", "Client", "FailedToCreateNewFolder", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCreateNewFolder(Exception exception)
        {
            // FailedToCreateNewFolder text, with the caught exception as inner. The folder name is
            // not formatted in.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCreateNewFolder, exception)
                {
                    ExceptionCode = "Client-Client-F7E74A4",
                    ResourceKey = "FailedToCreateNewFolder",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCreateNewFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown with code Client-Client-F7E74A4.
            return e.AddMetadata();
        }

        /// <summary>
        /// Code FDC3041F for FailedToCreateNewItemToLinkBackToThisStorageItemChooser.
        /// </summary>
        [ExceptionDisplay("Client-Client-FDC3041F", "FDC3041F", "Client", "Client", "FailedToCreateNewItemToLinkBackToThisStorageItemChooser", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCreateNewItemToLinkBackToThisStorageItemChooser(Exception exception)
        {
            // The text is fixed, and the initializer sets this entry's code and key over the
            // generic ones.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCreateNewItemToLinkBackToThisStorageItemChooser, exception)
                {
                    ExceptionCode = "Client-Client-FDC3041F",
                    ResourceKey = "FailedToCreateNewItemToLinkBackToThisStorageItemChooser",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCreateNewItemToLinkBackToThisStorageItemChooser", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives it and decides whether to throw.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToCreateNewMsmqConnectorObject, used as it stands; code 9AA136FA.
        /// </summary>
        [ExceptionDisplay("Client-Client-9AA136FA", "9AA136FA", "Client", "Client", "FailedToCreateNewMsmqConnectorObject", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCreateNewMsmqConnectorObject(Exception exception)
        {
            // The inner exception keeps the original failure. The message itself is the fixed
            // resource text.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCreateNewMsmqConnectorObject, exception)
                {
                    ExceptionCode = "Client-Client-9AA136FA",
                    ResourceKey = "FailedToCreateNewMsmqConnectorObject",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCreateNewMsmqConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata's result is returned, with code Client-Client-9AA136FA.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToCreateNewWikiPageBasedOnFileStorageItemProvided, code 4A56D08A. A related
        /// entry, FailedToLinkSelectedFileToSelectedWikiPage, has its own code further down.
        /// </summary>
        [ExceptionDisplay("Client-Client-4A56D08A", "4A56D08A", "Client", "Client", "FailedToCreateNewWikiPageBasedOnFileStorageItemProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCreateNewWikiPageBasedOnFileStorageItemProvided(Exception exception)
        {
            // The storage item is not formatted into the text. Only the caught exception travels
            // with it.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCreateNewWikiPageBasedOnFileStorageItemProvided, exception)
                {
                    ExceptionCode = "Client-Client-4A56D08A",
                    ResourceKey = "FailedToCreateNewWikiPageBasedOnFileStorageItemProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCreateNewWikiPageBasedOnFileStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown, keyed FailedToCreateNewWikiPageBasedOnFileStorageItemProvided.
            return e.AddMetadata();
        }

        /// <summary>
        /// Code 23D89BD, key FailedToCreatePlaceholderFile.
        /// PlaceholderFilesCannotBeCreatedForThisFileType near the end is a separate, parameterless
        /// entry.
        /// </summary>
        [ExceptionDisplay("Client-Client-23D89BD", "23D89BD", "Client", "Client", "FailedToCreatePlaceholderFile", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToCreatePlaceholderFile(Exception exception)
        {
            // This variant wraps a caught exception. The later placeholder entry wraps none.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToCreatePlaceholderFile, exception)
                {
                    ExceptionCode = "Client-Client-23D89BD",
                    ResourceKey = "FailedToCreatePlaceholderFile",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToCreatePlaceholderFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result carries code Client-Client-23D89BD.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToDeleteFileProvided, code 289E95E4. FailedToRemoveFileProvided further down
        /// has a different code.
        /// </summary>
        [ExceptionDisplay("Client-Client-289E95E4", "289E95E4", "Client", "Client", "FailedToDeleteFileProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToDeleteFileProvided(Exception exception)
        {
            // The file involved is not part of the message. Only the inner exception carries
            // details.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToDeleteFileProvided, exception)
                {
                    ExceptionCode = "Client-Client-289E95E4",
                    ResourceKey = "FailedToDeleteFileProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToDeleteFileProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned via AddMetadata for the caller to throw.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToDeleteFolderProvided, code 7B963DC2, the folder counterpart of the entry
        /// above.
        /// </summary>
        [ExceptionDisplay("Client-Client-7B963DC2", "7B963DC2", "Client", "Client", "FailedToDeleteFolderProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToDeleteFolderProvided(Exception exception)
        {
            // The shape matches FailedToDeleteFileProvided; only accessor, key and code differ.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToDeleteFolderProvided, exception)
                {
                    ExceptionCode = "Client-Client-7B963DC2",
                    ResourceKey = "FailedToDeleteFolderProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToDeleteFolderProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The return keeps the caught exception as inner.
            return e.AddMetadata();
        }

        /// <summary>
        /// This starts a run of formatted, wrapping factories: each takes the caught exception plus
        /// arg0. Code here is 1900A9D7.
        /// </summary>
        [ExceptionDisplay("Client-Client-1900A9D7", "1900A9D7", "Client", "Client", "FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog(Exception exception, object arg0)
        {
            // arg0 is formatted into the localized text before the constructor runs. If arg0 were
            // "Report" and the text contained {0}, Message would contain Report where {0} stood.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog, arg0), exception)
                {
                    ExceptionCode = "Client-Client-1900A9D7",
                    ResourceKey = "FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant text, so the two messages differ only in
                // wording, not in the value shown.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfFileTypeCanBeOpenedFromFileSystemDialog", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt, code C7F3B095, with caught
        /// exception and arg0.
        /// </summary>
        [ExceptionDisplay("Client-Client-C7F3B095", "C7F3B095", "Client", "Client", "FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt(Exception exception, object arg0)
        {
            // If the resource text has no {0}, string.Format ignores arg0 and the message is the
            // plain resource text.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt, arg0), exception)
                {
                    ExceptionCode = "Client-Client-C7F3B095",
                    ResourceKey = "FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // This reformats with the invariant template. A null arg0 yields an empty
                // substitution here as well as in Message.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfFileTypeCanHaveJobsAssociatedWithIt", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Code E4DD6A3A. A similarly worded entry,
        /// FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption, has its own
        /// code and key.
        /// </summary>
        [ExceptionDisplay("Client-Client-E4DD6A3A", "E4DD6A3A", "Client", "Client", "FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfFileTypeSupportsCreateAndLinkOption(Exception exception, object arg0)
        {
            // arg0 fills the placeholder, and exception becomes inner. A FormatException here
            // would leave exception unwrapped.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.FailedToDetermineIfFileTypeSupportsCreateAndLinkOption, arg0), exception)
                {
                    ExceptionCode = "Client-Client-E4DD6A3A",
                    ResourceKey = "FailedToDetermineIfFileTypeSupportsCreateAndLinkOption",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // Both texts use the same argument. Only the template culture differs between
                // them.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened, seven-character suffix
        /// CCC54DE.
        /// </summary>
        [ExceptionDisplay("Client-Client-CCC54DE", "CCC54DE", "Client", "Client", "FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened(Exception exception, object arg0)
        {
            // The formatted message is computed before construction. The initializer then sets
            // code Client-Client-CCC54DE.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened, arg0), exception)
                {
                    ExceptionCode = "Client-Client-CCC54DE",
                    ResourceKey = "FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // This runs only outside the invariant resource culture, so formatting is done
                // once or twice depending on that culture.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfPreviousVersionOfFileTypeCanBeOpened", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption, used as it
        /// stands, including the 0 in its name. Code 86256B83.
        /// </summary>
        [ExceptionDisplay("Client-Client-86256B83", "86256B83", "Client", "Client", "FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption(Exception exception, object arg0)
        {
            // arg0 is substituted into the text, and the caught exception is attached as inner.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption, arg0), exception)
                {
                    ExceptionCode = "Client-Client-86256B83",
                    ResourceKey = "FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // The literal key here must match the accessor name letter for letter, including
                // the 0, or GetString finds no entry.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfThe0FileTypeSupportsTheCreatePlaceholderAndLinkOption", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToDetermineIfThisPageContainsStorageItemProvided, code 9C8AF347. Unlike the
        /// run above, it takes no arg0.
        /// </summary>
        [ExceptionDisplay("Client-Client-9C8AF347", "9C8AF347", "Client", "Client", "FailedToDetermineIfThisPageContainsStorageItemProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToDetermineIfThisPageContainsStorageItemProvided(Exception exception)
        {
            // Plain text: no string.Format call, so braces in the resource would appear literally.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToDetermineIfThisPageContainsStorageItemProvided, exception)
                {
                    ExceptionCode = "Client-Client-9C8AF347",
                    ResourceKey = "FailedToDetermineIfThisPageContainsStorageItemProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToDetermineIfThisPageContainsStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown with its inner exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToEnterEditMode (6B2195E3) and FailedToExitEditMode below (7EEC313B) are a pair
        /// with separate codes.
        /// </summary>
        [ExceptionDisplay("Client-Client-6B2195E3", "6B2195E3", "Client", "Client", "FailedToEnterEditMode", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToEnterEditMode(Exception exception)
        {
            // The enter variant. The text is fixed and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToEnterEditMode, exception)
                {
                    ExceptionCode = "Client-Client-6B2195E3",
                    ResourceKey = "FailedToEnterEditMode",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToEnterEditMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The exit variant, with code 7EEC313B.
        /// </summary>
        [ExceptionDisplay("Client-Client-7EEC313B", "7EEC313B", "Client", "Client", "FailedToExitEditMode", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToExitEditMode(Exception exception)
        {
            // Identical flow to FailedToEnterEditMode; only accessor, key and code differ.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToExitEditMode, exception)
                {
                    ExceptionCode = "Client-Client-7EEC313B",
                    ResourceKey = "FailedToExitEditMode",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToExitEditMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned, keyed FailedToExitEditMode.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab, code 13C7983C.
        /// </summary>
        [ExceptionDisplay("Client-Client-13C7983C", "13C7983C", "Client", "Client", "FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab(Exception exception)
        {
            // The message does not say whether the existing-tab or the new-tab path failed. Only
            // the inner exception can show that.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab, exception)
                {
                    ExceptionCode = "Client-Client-13C7983C",
                    ResourceKey = "FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives the exception and throws it if needed.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToFindCurrentFileContextWithinSerializorClientPage, using Serializor as it
        /// stands. Code ABB0084E.
        /// </summary>
        [ExceptionDisplay("Client-Client-ABB0084E", "ABB0084E", "Client", "Client", "FailedToFindCurrentFileContextWithinSerializorClientPage", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindCurrentFileContextWithinSerializorClientPage(Exception exception)
        {
            // The text is fixed, and the caught exception is attached as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToFindCurrentFileContextWithinSerializorClientPage, exception)
                {
                    ExceptionCode = "Client-Client-ABB0084E",
                    ResourceKey = "FailedToFindCurrentFileContextWithinSerializorClientPage",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindCurrentFileContextWithinSerializorClientPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned with code Client-Client-ABB0084E.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToFindDestinationPageForFileProvided, code BC62F7DE.
        /// </summary>
        [ExceptionDisplay("Client-Client-BC62F7DE", "BC62F7DE", "Client", "Client", "FailedToFindDestinationPageForFileProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindDestinationPageForFileProvided(Exception exception)
        {
            // The file is not formatted into the message; this factory has no arg0.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToFindDestinationPageForFileProvided, exception)
                {
                    ExceptionCode = "Client-Client-BC62F7DE",
                    ResourceKey = "FailedToFindDestinationPageForFileProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindDestinationPageForFileProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToFindFileTypeUiInfoForFileType, code A6B18C96. It is separate from
        /// ErrorOccurredWhileFindingFileTypeUIInfo at the top, which has code 9A4E6505.
        /// </summary>
        [ExceptionDisplay("Client-Client-A6B18C96", "A6B18C96", "Client", "Client", "FailedToFindFileTypeUiInfoForFileType", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindFileTypeUiInfoForFileType(Exception exception, object arg0)
        {
            // It follows the same formatted, wrapping pattern as that earlier entry, with arg0 in
            // the text and exception as inner.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.FailedToFindFileTypeUiInfoForFileType, arg0), exception)
                {
                    ExceptionCode = "Client-Client-A6B18C96",
                    ResourceKey = "FailedToFindFileTypeUiInfoForFileType",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // Formatted with the invariant template and the same arg0, as in the other
                // formatted factories.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindFileTypeUiInfoForFileType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This factory takes arg0 only, with no inner exception, so it uses the one-argument
        /// constructor. Code 69657DD2.
        /// </summary>
        [ExceptionDisplay("Client-Client-69657DD2", "69657DD2", "Client", "Client", "FailedToFindTheFileTypeInfoForTypeName", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindTheFileTypeInfoForTypeName(object arg0)
        {
            // The type name in arg0 is substituted into the text. Passing a null arg0 produces the
            // text with an empty gap where {0} was.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.FailedToFindTheFileTypeInfoForTypeName, arg0))
                {
                    ExceptionCode = "Client-Client-69657DD2",
                    ResourceKey = "FailedToFindTheFileTypeInfoForTypeName",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // If GetString returned null for this key, string.Format would throw
                // ArgumentNullException here, and no exception object would be returned.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindTheFileTypeInfoForTypeName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToFindTheTreeviewItemForTheSpecifiedItem, code 98149C8B.
        /// </summary>
        [ExceptionDisplay("Client-Client-98149C8B", "98149C8B", "Client", "Client", "FailedToFindTheTreeviewItemForTheSpecifiedItem", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToFindTheTreeviewItemForTheSpecifiedItem(Exception exception)
        {
            // The specified item is not named in the text; only the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToFindTheTreeviewItemForTheSpecifiedItem, exception)
                {
                    ExceptionCode = "Client-Client-98149C8B",
                    ResourceKey = "FailedToFindTheTreeviewItemForTheSpecifiedItem",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToFindTheTreeviewItemForTheSpecifiedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata's result is the factory's result.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided, code EB007D00.
        /// </summary>
        [ExceptionDisplay("Client-Client-EB007D00", "EB007D00", "Client", "Client", "FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided(Exception exception)
        {
            // The text is fixed, and the caught exception goes in as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided, exception)
                {
                    ExceptionCode = "Client-Client-EB007D00",
                    ResourceKey = "FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToGetToCriterionAssociationViewModelFromSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller to throw.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToHandleConfigurationBeingAppliedOnPagePart, code DC4CC445.
        /// </summary>
        [ExceptionDisplay("Client-Client-DC4CC445", "DC4CC445", "Client", "Client", "FailedToHandleConfigurationBeingAppliedOnPagePart", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToHandleConfigurationBeingAppliedOnPagePart(Exception exception)
        {
            // The code and key from the initializer replace the constructor's generic pair.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToHandleConfigurationBeingAppliedOnPagePart, exception)
                {
                    ExceptionCode = "Client-Client-DC4CC445",
                    ResourceKey = "FailedToHandleConfigurationBeingAppliedOnPagePart",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToHandleConfigurationBeingAppliedOnPagePart", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned carrying code Client-Client-DC4CC445.
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToHandleDashboardContextChangeForItem takes arg0 and the caught exception. Its
        /// sibling below, ForNewContext, takes only the exception.
        /// </summary>
        [ExceptionDisplay("Client-Client-27489521", "27489521", "Client", "Client", "FailedToHandleDashboardContextChangeForItem", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToHandleDashboardContextChangeForItem(Exception exception, object arg0)
        {
            // arg0 is substituted into the localized text. A null arg0 leaves an empty slot rather
            // than failing.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.FailedToHandleDashboardContextChangeForItem, arg0), exception)
                {
                    ExceptionCode = "Client-Client-27489521",
                    ResourceKey = "FailedToHandleDashboardContextChangeForItem",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // Invariant text formatted with the same arg0, rendered through the current
                // culture because no format provider is given.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToHandleDashboardContextChangeForItem", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToHandleDashboardContextChangeForNewContext, code A2DBB95B. This one has no
        /// arg0.
        /// </summary>
        [ExceptionDisplay("Client-Client-A2DBB95B", "A2DBB95B", "Client", "Client", "FailedToHandleDashboardContextChangeForNewContext", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToHandleDashboardContextChangeForNewContext(Exception exception)
        {
            // Plain text without formatting, unlike its ForItem sibling directly above.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToHandleDashboardContextChangeForNewContext, exception)
                {
                    ExceptionCode = "Client-Client-A2DBB95B",
                    ResourceKey = "FailedToHandleDashboardContextChangeForNewContext",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToHandleDashboardContextChangeForNewContext", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown, with the inner exception kept.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToHideSegmentSummaryWindow, code DC907A37.
        /// </summary>
        [ExceptionDisplay("Client-Client-DC907A37", "DC907A37", "Client", "Client", "FailedToHideSegmentSummaryWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToHideSegmentSummaryWindow(Exception exception)
        {
            // The text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToHideSegmentSummaryWindow, exception)
                {
                    ExceptionCode = "Client-Client-DC907A37",
                    ResourceKey = "FailedToHideSegmentSummaryWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToHideSegmentSummaryWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied last and its result is returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToHideTheVisualDragAdorner, seven-character suffix 3978074.
        /// </summary>
        [ExceptionDisplay("Client-Client-3978074", "3978074", "Client", "Client", "FailedToHideTheVisualDragAdorner", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToHideTheVisualDragAdorner(Exception exception)
        {
            // One of several drag-adorner entries (show, hide, change brush and text, revert).
            // Each has its own code.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToHideTheVisualDragAdorner, exception)
                {
                    ExceptionCode = "Client-Client-3978074",
                    ResourceKey = "FailedToHideTheVisualDragAdorner",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToHideTheVisualDragAdorner", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned with code Client-Client-3978074.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToInitializeConfigurationPage, code B6A0444B.
        /// </summary>
        [ExceptionDisplay("Client-Client-B6A0444B", "B6A0444B", "Client", "Client", "FailedToInitializeConfigurationPage", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToInitializeConfigurationPage(Exception exception)
        {
            // The page involved is not named. The caught exception carries the details.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToInitializeConfigurationPage, exception)
                {
                    ExceptionCode = "Client-Client-B6A0444B",
                    ResourceKey = "FailedToInitializeConfigurationPage",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToInitializeConfigurationPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToInitializePageAfterItHasBeenShown, code 7B0DFA7D.
        /// FailedToPerformBackgroundInitializationForThisPage later is a separate entry.
        /// </summary>
        [ExceptionDisplay("Client-Client-7B0DFA7D", "7B0DFA7D", "Client", "Client", "FailedToInitializePageAfterItHasBeenShown", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToInitializePageAfterItHasBeenShown(Exception exception)
        {
            // The text is fixed, and the caught exception is attached as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToInitializePageAfterItHasBeenShown, exception)
                {
                    ExceptionCode = "Client-Client-7B0DFA7D",
                    ResourceKey = "FailedToInitializePageAfterItHasBeenShown",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToInitializePageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives it with code Client-Client-7B0DFA7D.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToInitializeProfileimagesClass, spelled as it stands, with code 854D32C1.
        /// </summary>
        [ExceptionDisplay("Client-Client-854D32C1", "854D32C1", "Client", "Client", "FailedToInitializeProfileimagesClass", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToInitializeProfileimagesClass(Exception exception)
        {
            // The lowercase i in Profileimages must be kept in both string literals to match the
            // accessor name.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToInitializeProfileimagesClass, exception)
                {
                    ExceptionCode = "Client-Client-854D32C1",
                    ResourceKey = "FailedToInitializeProfileimagesClass",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToInitializeProfileimagesClass", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned via AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToLinkSelectedFileToSelectedWikiPage, code 15CE234A.
        /// </summary>
        [ExceptionDisplay("Client-Client-15CE234A", "15CE234A", "Client", "Client", "FailedToLinkSelectedFileToSelectedWikiPage", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToLinkSelectedFileToSelectedWikiPage(Exception exception)
        {
            // Neither the file nor the page is formatted in. Only the inner exception holds
            // context.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToLinkSelectedFileToSelectedWikiPage, exception)
                {
                    ExceptionCode = "Client-Client-15CE234A",
                    ResourceKey = "FailedToLinkSelectedFileToSelectedWikiPage",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLinkSelectedFileToSelectedWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller to throw.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToLoadPageIntoMainTabControl, code 1856ABEA.
        /// </summary>
        [ExceptionDisplay("Client-Client-1856ABEA", "1856ABEA", "Client", "Client", "FailedToLoadPageIntoMainTabControl", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToLoadPageIntoMainTabControl(Exception exception)
        {
            // The text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToLoadPageIntoMainTabControl, exception)
                {
                    ExceptionCode = "Client-Client-1856ABEA",
                    ResourceKey = "FailedToLoadPageIntoMainTabControl",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLoadPageIntoMainTabControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned with its identity set.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToLoadProfileImage, code 6CC337A0. The profile-image entries (initialize,
        /// load, refresh, return) each have distinct codes.
        /// </summary>
        [ExceptionDisplay("Client-Client-6CC337A0", "6CC337A0", "Client", "Client", "FailedToLoadProfileImage", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToLoadProfileImage(Exception exception)
        {
            // This variant takes no user argument, unlike FailedToRefreshProfileImageForUser
            // further down.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToLoadProfileImage, exception)
                {
                    ExceptionCode = "Client-Client-6CC337A0",
                    ResourceKey = "FailedToLoadProfileImage",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLoadProfileImage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToLoadRecentSearchesFromXml, code A187486A. Its sibling
        /// FailedToRetrieveXmlForRecentSearches has code 6C041BB.
        /// </summary>
        [ExceptionDisplay("Client-Client-A187486A", "A187486A", "Client", "Client", "FailedToLoadRecentSearchesFromXml", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToLoadRecentSearchesFromXml(Exception exception)
        {
            // The text is fixed, and the caught exception goes in as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToLoadRecentSearchesFromXml, exception)
                {
                    ExceptionCode = "Client-Client-A187486A",
                    ResourceKey = "FailedToLoadRecentSearchesFromXml",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLoadRecentSearchesFromXml", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result comes from AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToLoadRootFoldersWithEclipsis, spelled as it stands, code 2D761999.
        /// </summary>
        [ExceptionDisplay("Client-Client-2D761999", "2D761999", "Client", "Client", "FailedToLoadRootFoldersWithEclipsis", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToLoadRootFoldersWithEclipsis(Exception exception)
        {
            // The key's spelling must be the same in the accessor, ResourceKey and GetString.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToLoadRootFoldersWithEclipsis, exception)
                {
                    ExceptionCode = "Client-Client-2D761999",
                    ResourceKey = "FailedToLoadRootFoldersWithEclipsis",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLoadRootFoldersWithEclipsis", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned carrying code Client-Client-2D761999.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToLoadSerializorObjectInBackgroundThread, code A2033410.
        /// </summary>
        [ExceptionDisplay("Client-Client-A2033410", "A2033410", "Client", "Client", "FailedToLoadSerializorObjectInBackgroundThread", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToLoadSerializorObjectInBackgroundThread(Exception exception)
        {
            // This factory only builds the exception object from a caught exception and has no
            // thread-specific handling of its own.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToLoadSerializorObjectInBackgroundThread, exception)
                {
                    ExceptionCode = "Client-Client-A2033410",
                    ResourceKey = "FailedToLoadSerializorObjectInBackgroundThread",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToLoadSerializorObjectInBackgroundThread", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToMoveCriterionWithinCriteriaTree, code 547857B0.
        /// </summary>
        [ExceptionDisplay("Client-Client-547857B0", "547857B0", "Client", "Client", "FailedToMoveCriterionWithinCriteriaTree", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToMoveCriterionWithinCriteriaTree(Exception exception)
        {
            // The text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToMoveCriterionWithinCriteriaTree, exception)
                {
                    ExceptionCode = "Client-Client-547857B0",
                    ResourceKey = "FailedToMoveCriterionWithinCriteriaTree",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToMoveCriterionWithinCriteriaTree", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata's result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToNavigateToPageDetailsProvided (A8298CD8) and
        /// FailedToNavigateToRecentItemProvided below (4158C1F1) are separate navigation entries.
        /// </summary>
        [ExceptionDisplay("Client-Client-A8298CD8", "A8298CD8", "Client", "Client", "FailedToNavigateToPageDetailsProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToNavigateToPageDetailsProvided(Exception exception)
        {
            // The page details are not formatted into the text.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToNavigateToPageDetailsProvided, exception)
                {
                    ExceptionCode = "Client-Client-A8298CD8",
                    ResourceKey = "FailedToNavigateToPageDetailsProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToNavigateToPageDetailsProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This is the recent-item navigation entry, with code 4158C1F1.
        /// </summary>
        [ExceptionDisplay("Client-Client-4158C1F1", "4158C1F1", "Client", "Client", "FailedToNavigateToRecentItemProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToNavigateToRecentItemProvided(Exception exception)
        {
            // Same flow as the page-details entry above; only identity and text differ.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToNavigateToRecentItemProvided, exception)
                {
                    ExceptionCode = "Client-Client-4158C1F1",
                    ResourceKey = "FailedToNavigateToRecentItemProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToNavigateToRecentItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToOpenDataViewer, code 44C12C2C. This starts a run of open-failure entries.
        /// </summary>
        [ExceptionDisplay("Client-Client-44C12C2C", "44C12C2C", "Client", "Client", "FailedToOpenDataViewer", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenDataViewer(Exception exception)
        {
            // The text is fixed, and the caught exception is kept as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToOpenDataViewer, exception)
                {
                    ExceptionCode = "Client-Client-44C12C2C",
                    ResourceKey = "FailedToOpenDataViewer",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenDataViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToOpenFileProvidedInPlanningPage, code 12988A86.
        /// </summary>
        [ExceptionDisplay("Client-Client-12988A86", "12988A86", "Client", "Client", "FailedToOpenFileProvidedInPlanningPage", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenFileProvidedInPlanningPage(Exception exception)
        {
            // The file is not named; inner holds the underlying failure.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToOpenFileProvidedInPlanningPage, exception)
                {
                    ExceptionCode = "Client-Client-12988A86",
                    ResourceKey = "FailedToOpenFileProvidedInPlanningPage",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenFileProvidedInPlanningPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToOpenIserializorObjectProvided, used as it stands, code 3EB83C2D.
        /// </summary>
        [ExceptionDisplay("Client-Client-3EB83C2D", "3EB83C2D", "Client", "Client", "FailedToOpenIserializorObjectProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenIserializorObjectProvided(Exception exception)
        {
            // The text is fixed. StorageItemProvidedToOpenWasNotIserializorObject later is a
            // parameterless counterpart with its own code.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToOpenIserializorObjectProvided, exception)
                {
                    ExceptionCode = "Client-Client-3EB83C2D",
                    ResourceKey = "FailedToOpenIserializorObjectProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenIserializorObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned with code Client-Client-3EB83C2D.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToOpenPulseMessageBrowser, code E3D96A3A.
        /// </summary>
        [ExceptionDisplay("Client-Client-E3D96A3A", "E3D96A3A", "Client", "Client", "FailedToOpenPulseMessageBrowser", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenPulseMessageBrowser(Exception exception)
        {
            // The caught exception goes in as inner, and the identity is set afterwards.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToOpenPulseMessageBrowser, exception)
                {
                    ExceptionCode = "Client-Client-E3D96A3A",
                    ResourceKey = "FailedToOpenPulseMessageBrowser",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenPulseMessageBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToOpenSpecifiedStorageItemIdProvided (4A2C3D30) and
        /// FailedToOpenStorageItemIdProvided (5C56A2C2) differ by one word and by code.
        /// </summary>
        [ExceptionDisplay("Client-Client-4A2C3D30", "4A2C3D30", "Client", "Client", "FailedToOpenSpecifiedStorageItemIdProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenSpecifiedStorageItemIdProvided(Exception exception)
        {
            // No id is formatted in, so the text does not show which id failed.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToOpenSpecifiedStorageItemIdProvided, exception)
                {
                    ExceptionCode = "Client-Client-4A2C3D30",
                    ResourceKey = "FailedToOpenSpecifiedStorageItemIdProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenSpecifiedStorageItemIdProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This is the variant without Specified in its name, with code 5C56A2C2.
        /// </summary>
        [ExceptionDisplay("Client-Client-5C56A2C2", "5C56A2C2", "Client", "Client", "FailedToOpenStorageItemIdProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenStorageItemIdProvided(Exception exception)
        {
            // The flow is identical to the entry above, so a caller picking the wrong one gets the
            // other code with no error.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToOpenStorageItemIdProvided, exception)
                {
                    ExceptionCode = "Client-Client-5C56A2C2",
                    ResourceKey = "FailedToOpenStorageItemIdProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenStorageItemIdProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToOpenStorageItemProvided, code 2B6478E3. It is the item counterpart of the
        /// two id-based entries.
        /// </summary>
        [ExceptionDisplay("Client-Client-2B6478E3", "2B6478E3", "Client", "Client", "FailedToOpenStorageItemProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenStorageItemProvided(Exception exception)
        {
            // The text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToOpenStorageItemProvided, exception)
                {
                    ExceptionCode = "Client-Client-2B6478E3",
                    ResourceKey = "FailedToOpenStorageItemProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata's result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToOpenTheWidgetsViewer, code 1E17A5B8. Parameterless widgets-viewer entries
        /// appear near the end with their own codes.
        /// </summary>
        [ExceptionDisplay("Client-Client-1E17A5B8", "1E17A5B8", "Client", "Client", "FailedToOpenTheWidgetsViewer", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToOpenTheWidgetsViewer(Exception exception)
        {
            // This one wraps a caught exception; those later ones do not.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToOpenTheWidgetsViewer, exception)
                {
                    ExceptionCode = "Client-Client-1E17A5B8",
                    ResourceKey = "FailedToOpenTheWidgetsViewer",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToOpenTheWidgetsViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToPerformBackgroundInitializationForThisPage, code 84A633C5.
        /// </summary>
        [ExceptionDisplay("Client-Client-84A633C5", "84A633C5", "Client", "Client", "FailedToPerformBackgroundInitializationForThisPage", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToPerformBackgroundInitializationForThisPage(Exception exception)
        {
            // The text is fixed, and the caught exception goes in as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToPerformBackgroundInitializationForThisPage, exception)
                {
                    ExceptionCode = "Client-Client-84A633C5",
                    ResourceKey = "FailedToPerformBackgroundInitializationForThisPage",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToPerformBackgroundInitializationForThisPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned with its code.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRefreshAttributes, code 5EA665F8. It starts the refresh entries, each with a
        /// distinct code.
        /// </summary>
        [ExceptionDisplay("Client-Client-5EA665F8", "5EA665F8", "Client", "Client", "FailedToRefreshAttributes", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshAttributes(Exception exception)
        {
            // No argument is formatted.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRefreshAttributes, exception)
                {
                    ExceptionCode = "Client-Client-5EA665F8",
                    ResourceKey = "FailedToRefreshAttributes",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for throwing by the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRefreshFolderContents, code 58C5FD41.
        /// </summary>
        [ExceptionDisplay("Client-Client-58C5FD41", "58C5FD41", "Client", "Client", "FailedToRefreshFolderContents", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshFolderContents(Exception exception)
        {
            // The folder is not named in the text.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRefreshFolderContents, exception)
                {
                    ExceptionCode = "Client-Client-58C5FD41",
                    ResourceKey = "FailedToRefreshFolderContents",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshFolderContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRefreshGroupsAndPermissionsFromServer, code C062A9F9.
        /// </summary>
        [ExceptionDisplay("Client-Client-C062A9F9", "C062A9F9", "Client", "Client", "FailedToRefreshGroupsAndPermissionsFromServer", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshGroupsAndPermissionsFromServer(Exception exception)
        {
            // The caught exception keeps whatever detail the failure had. The text itself is
            // fixed.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRefreshGroupsAndPermissionsFromServer, exception)
                {
                    ExceptionCode = "Client-Client-C062A9F9",
                    ResourceKey = "FailedToRefreshGroupsAndPermissionsFromServer",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshGroupsAndPermissionsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRefreshLogInTheViewer, code 16DF2EA5. FailedToRetrieveTheLogFromTheServer is
        /// a separate entry with code E1631579.
        /// </summary>
        [ExceptionDisplay("Client-Client-16DF2EA5", "16DF2EA5", "Client", "Client", "FailedToRefreshLogInTheViewer", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshLogInTheViewer(Exception exception)
        {
            // The text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRefreshLogInTheViewer, exception)
                {
                    ExceptionCode = "Client-Client-16DF2EA5",
                    ResourceKey = "FailedToRefreshLogInTheViewer",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshLogInTheViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// The one refresh entry that takes arg0 as well as the caught exception; code 863E04BF.
        /// </summary>
        [ExceptionDisplay("Client-Client-863E04BF", "863E04BF", "Client", "Client", "FailedToRefreshProfileImageForUser", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshProfileImageForUser(Exception exception, object arg0)
        {
            // arg0 is substituted for the placeholder, for example a user name. A null arg0 leaves
            // the slot empty.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.FailedToRefreshProfileImageForUser, arg0), exception)
                {
                    ExceptionCode = "Client-Client-863E04BF",
                    ResourceKey = "FailedToRefreshProfileImageForUser",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // Same arg0 in the invariant template, so both messages show the same user value.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshProfileImageForUser", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRefreshValues, code 23C123DD.
        /// </summary>
        [ExceptionDisplay("Client-Client-23C123DD", "23C123DD", "Client", "Client", "FailedToRefreshValues", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRefreshValues(Exception exception)
        {
            // The text is fixed, and the caught exception goes in as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRefreshValues, exception)
                {
                    ExceptionCode = "Client-Client-23C123DD",
                    ResourceKey = "FailedToRefreshValues",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRefreshValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRemoveFileProvided, code A9D5EFFF. It is separate from
        /// FailedToDeleteFileProvided.
        /// </summary>
        [ExceptionDisplay("Client-Client-A9D5EFFF", "A9D5EFFF", "Client", "Client", "FailedToRemoveFileProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRemoveFileProvided(Exception exception)
        {
            // The file is not named. Only the inner exception gives context.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRemoveFileProvided, exception)
                {
                    ExceptionCode = "Client-Client-A9D5EFFF",
                    ResourceKey = "FailedToRemoveFileProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRemoveFileProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRenameStorageItemProvided, code 4142A3DB.
        /// </summary>
        [ExceptionDisplay("Client-Client-4142A3DB", "4142A3DB", "Client", "Client", "FailedToRenameStorageItemProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRenameStorageItemProvided(Exception exception)
        {
            // Neither the old name nor the new name is formatted in.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRenameStorageItemProvided, exception)
                {
                    ExceptionCode = "Client-Client-4142A3DB",
                    ResourceKey = "FailedToRenameStorageItemProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRenameStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned via AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToRenderDashboardCellProvided (B7843597) and FailedToRenderDashboardProvided
        /// (20BBC449) are separate codes for the cell-level and dashboard-level entries.
        /// </summary>
        [ExceptionDisplay("Client-Client-B7843597", "B7843597", "Client", "Client", "FailedToRenderDashboardCellProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRenderDashboardCellProvided(Exception exception)
        {
            // Cell-level entry: the text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRenderDashboardCellProvided, exception)
                {
                    ExceptionCode = "Client-Client-B7843597",
                    ResourceKey = "FailedToRenderDashboardCellProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRenderDashboardCellProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Dashboard-level entry, with code 20BBC449.
        /// </summary>
        [ExceptionDisplay("Client-Client-20BBC449", "20BBC449", "Client", "Client", "FailedToRenderDashboardProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRenderDashboardProvided(Exception exception)
        {
            // The flow is identical to the cell-level factory above.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRenderDashboardProvided, exception)
                {
                    ExceptionCode = "Client-Client-20BBC449",
                    ResourceKey = "FailedToRenderDashboardProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRenderDashboardProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRequestFileApproval, code FF74E366.
        /// </summary>
        [ExceptionDisplay("Client-Client-FF74E366", "FF74E366", "Client", "Client", "FailedToRequestFileApproval", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRequestFileApproval(Exception exception)
        {
            // The text is fixed, and the caught exception is kept.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRequestFileApproval, exception)
                {
                    ExceptionCode = "Client-Client-FF74E366",
                    ResourceKey = "FailedToRequestFileApproval",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRequestFileApproval", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRetrieveContentsOfFolderProvided, code 15F97DBA.
        /// </summary>
        [ExceptionDisplay("Client-Client-15F97DBA", "15F97DBA", "Client", "Client", "FailedToRetrieveContentsOfFolderProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRetrieveContentsOfFolderProvided(Exception exception)
        {
            // The folder is not formatted in.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRetrieveContentsOfFolderProvided, exception)
                {
                    ExceptionCode = "Client-Client-15F97DBA",
                    ResourceKey = "FailedToRetrieveContentsOfFolderProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRetrieveContentsOfFolderProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters,
        /// code 61E1E3BE, one of the longest keys here.
        /// </summary>
        [ExceptionDisplay("Client-Client-61E1E3BE", "61E1E3BE", "Client", "Client", "FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters(Exception exception)
        {
            // Long keys are as exposed to typos as short ones: the two string copies in this body
            // are not checked by the compiler.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters, exception)
                {
                    ExceptionCode = "Client-Client-61E1E3BE",
                    ResourceKey = "FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRetrieveFileApprovalCommandParameterFromExecutedRoutedEventArgsParameters", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRetrieveSerializorObject, code 8F3B55CD.
        /// </summary>
        [ExceptionDisplay("Client-Client-8F3B55CD", "8F3B55CD", "Client", "Client", "FailedToRetrieveSerializorObject", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRetrieveSerializorObject(Exception exception)
        {
            // The text is fixed, and the caught exception goes in as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRetrieveSerializorObject, exception)
                {
                    ExceptionCode = "Client-Client-8F3B55CD",
                    ResourceKey = "FailedToRetrieveSerializorObject",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRetrieveSerializorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned with its code.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRetrieveTheLogFromTheServer, code E1631579.
        /// NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided is a parameterless
        /// related entry.
        /// </summary>
        [ExceptionDisplay("Client-Client-E1631579", "E1631579", "Client", "Client", "FailedToRetrieveTheLogFromTheServer", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRetrieveTheLogFromTheServer(Exception exception)
        {
            // This variant has a caught exception to wrap; the parameterless one has none.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRetrieveTheLogFromTheServer, exception)
                {
                    ExceptionCode = "Client-Client-E1631579",
                    ResourceKey = "FailedToRetrieveTheLogFromTheServer",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRetrieveTheLogFromTheServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRetrieveXmlForRecentSearches, seven-character suffix 6C041BB.
        /// </summary>
        [ExceptionDisplay("Client-Client-6C041BB", "6C041BB", "Client", "Client", "FailedToRetrieveXmlForRecentSearches", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRetrieveXmlForRecentSearches(Exception exception)
        {
            // The text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRetrieveXmlForRecentSearches, exception)
                {
                    ExceptionCode = "Client-Client-6C041BB",
                    ResourceKey = "FailedToRetrieveXmlForRecentSearches",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRetrieveXmlForRecentSearches", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToReturnListOfCommonTaskControlItems, code BBC5DBCA. The task-control entries
        /// that follow each carry their own code.
        /// </summary>
        [ExceptionDisplay("Client-Client-BBC5DBCA", "BBC5DBCA", "Client", "Client", "FailedToReturnListOfCommonTaskControlItems", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToReturnListOfCommonTaskControlItems(Exception exception)
        {
            // No argument is formatted.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToReturnListOfCommonTaskControlItems, exception)
                {
                    ExceptionCode = "Client-Client-BBC5DBCA",
                    ResourceKey = "FailedToReturnListOfCommonTaskControlItems",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToReturnListOfCommonTaskControlItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToReturnProfileImageForGivenUsername, code 28013FEE. The username is not a
        /// parameter, so it is not in the text.
        /// </summary>
        [ExceptionDisplay("Client-Client-28013FEE", "28013FEE", "Client", "Client", "FailedToReturnProfileImageForGivenUsername", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToReturnProfileImageForGivenUsername(Exception exception)
        {
            // Only the caught exception accompanies the fixed message.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToReturnProfileImageForGivenUsername, exception)
                {
                    ExceptionCode = "Client-Client-28013FEE",
                    ResourceKey = "FailedToReturnProfileImageForGivenUsername",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToReturnProfileImageForGivenUsername", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToReturnTaskControlItemFromTaskControlName, code ACBF178E.
        /// </summary>
        [ExceptionDisplay("Client-Client-ACBF178E", "ACBF178E", "Client", "Client", "FailedToReturnTaskControlItemFromTaskControlName", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToReturnTaskControlItemFromTaskControlName(Exception exception)
        {
            // The task control name is not formatted in.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToReturnTaskControlItemFromTaskControlName, exception)
                {
                    ExceptionCode = "Client-Client-ACBF178E",
                    ResourceKey = "FailedToReturnTaskControlItemFromTaskControlName",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToReturnTaskControlItemFromTaskControlName", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided, code
        /// E5CAA79F.
        /// </summary>
        [ExceptionDisplay("Client-Client-E5CAA79F", "E5CAA79F", "Client", "Client", "FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided(Exception exception)
        {
            // Neither the name nor the option is part of the message text.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided, exception)
                {
                    ExceptionCode = "Client-Client-E5CAA79F",
                    ResourceKey = "FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToReturnTheTaskControlOptionFromTheTaskControlNameAndOptionProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToReturnXmlForBrowserPages, code 247FEDDC.
        /// </summary>
        [ExceptionDisplay("Client-Client-247FEDDC", "247FEDDC", "Client", "Client", "FailedToReturnXmlForBrowserPages", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToReturnXmlForBrowserPages(Exception exception)
        {
            // The text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToReturnXmlForBrowserPages, exception)
                {
                    ExceptionCode = "Client-Client-247FEDDC",
                    ResourceKey = "FailedToReturnXmlForBrowserPages",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToReturnXmlForBrowserPages", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned with code Client-Client-247FEDDC.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRevertAdornerBackToOriginalBrush, code A8A4338C. It pairs in name with
        /// FailedToChangeAdornerBrush.
        /// </summary>
        [ExceptionDisplay("Client-Client-A8A4338C", "A8A4338C", "Client", "Client", "FailedToRevertAdornerBackToOriginalBrush", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRevertAdornerBackToOriginalBrush(Exception exception)
        {
            // Same flow as the change-brush factory, with its own text and identity.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRevertAdornerBackToOriginalBrush, exception)
                {
                    ExceptionCode = "Client-Client-A8A4338C",
                    ResourceKey = "FailedToRevertAdornerBackToOriginalBrush",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRevertAdornerBackToOriginalBrush", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRollStorageItemForward, code 8DF9925A.
        /// </summary>
        [ExceptionDisplay("Client-Client-8DF9925A", "8DF9925A", "Client", "Client", "FailedToRollStorageItemForward", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRollStorageItemForward(Exception exception)
        {
            // The text is fixed, and the caught exception goes in as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRollStorageItemForward, exception)
                {
                    ExceptionCode = "Client-Client-8DF9925A",
                    ResourceKey = "FailedToRollStorageItemForward",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRollStorageItemForward", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRunCreationAnimationOnSelectionRule, code 63A84695.
        /// </summary>
        [ExceptionDisplay("Client-Client-63A84695", "63A84695", "Client", "Client", "FailedToRunCreationAnimationOnSelectionRule", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToRunCreationAnimationOnSelectionRule(Exception exception)
        {
            // No argument is formatted.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToRunCreationAnimationOnSelectionRule, exception)
                {
                    ExceptionCode = "Client-Client-63A84695",
                    ResourceKey = "FailedToRunCreationAnimationOnSelectionRule",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToRunCreationAnimationOnSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToSaveSpecificVersionAsNewFile, code 1B180783.
        /// </summary>
        [ExceptionDisplay("Client-Client-1B180783", "1B180783", "Client", "Client", "FailedToSaveSpecificVersionAsNewFile", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToSaveSpecificVersionAsNewFile(Exception exception)
        {
            // The version is not a parameter, so it cannot appear in the text.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToSaveSpecificVersionAsNewFile, exception)
                {
                    ExceptionCode = "Client-Client-1B180783",
                    ResourceKey = "FailedToSaveSpecificVersionAsNewFile",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToSaveSpecificVersionAsNewFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToShowAboutResonanceWindow, used as it stands, code E1C992EC. This starts the
        /// show-window entries.
        /// </summary>
        [ExceptionDisplay("Client-Client-E1C992EC", "E1C992EC", "Client", "Client", "FailedToShowAboutResonanceWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToShowAboutResonanceWindow(Exception exception)
        {
            // The text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToShowAboutResonanceWindow, exception)
                {
                    ExceptionCode = "Client-Client-E1C992EC",
                    ResourceKey = "FailedToShowAboutResonanceWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToShowAboutResonanceWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToShowApplyResonanceLicenseWindow, code 3542093A.
        /// </summary>
        [ExceptionDisplay("Client-Client-3542093A", "3542093A", "Client", "Client", "FailedToShowApplyResonanceLicenseWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToShowApplyResonanceLicenseWindow(Exception exception)
        {
            // The caught exception is kept as inner, and the identity is set afterwards.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToShowApplyResonanceLicenseWindow, exception)
                {
                    ExceptionCode = "Client-Client-3542093A",
                    ResourceKey = "FailedToShowApplyResonanceLicenseWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToShowApplyResonanceLicenseWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned via AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToShowAttributeTranslationWindow, code B377B9C4.
        /// </summary>
        [ExceptionDisplay("Client-Client-B377B9C4", "B377B9C4", "Client", "Client", "FailedToShowAttributeTranslationWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToShowAttributeTranslationWindow(Exception exception)
        {
            // No argument is formatted.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToShowAttributeTranslationWindow, exception)
                {
                    ExceptionCode = "Client-Client-B377B9C4",
                    ResourceKey = "FailedToShowAttributeTranslationWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToShowAttributeTranslationWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToShowCreateMultipleAttributesWindow, code A4AF520E.
        /// </summary>
        [ExceptionDisplay("Client-Client-A4AF520E", "A4AF520E", "Client", "Client", "FailedToShowCreateMultipleAttributesWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToShowCreateMultipleAttributesWindow(Exception exception)
        {
            // The text is fixed, and the caught exception goes in as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToShowCreateMultipleAttributesWindow, exception)
                {
                    ExceptionCode = "Client-Client-A4AF520E",
                    ResourceKey = "FailedToShowCreateMultipleAttributesWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToShowCreateMultipleAttributesWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToShowDragAdorner, code 4E0D6372, the show counterpart of
        /// FailedToHideTheVisualDragAdorner.
        /// </summary>
        [ExceptionDisplay("Client-Client-4E0D6372", "4E0D6372", "Client", "Client", "FailedToShowDragAdorner", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToShowDragAdorner(Exception exception)
        {
            // Same flow as the hide entry; only text and identity differ.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToShowDragAdorner, exception)
                {
                    ExceptionCode = "Client-Client-4E0D6372",
                    ResourceKey = "FailedToShowDragAdorner",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToShowDragAdorner", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToStartNewVisualDragOnMainWindow (D0ABCA4E) pairs with
        /// FailedToStopTheVisualDragOnTheMainWindow (6DB3D7E0) further down.
        /// </summary>
        [ExceptionDisplay("Client-Client-D0ABCA4E", "D0ABCA4E", "Client", "Client", "FailedToStartNewVisualDragOnMainWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToStartNewVisualDragOnMainWindow(Exception exception)
        {
            // The start variant: fixed text, with the caught exception attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToStartNewVisualDragOnMainWindow, exception)
                {
                    ExceptionCode = "Client-Client-D0ABCA4E",
                    ResourceKey = "FailedToStartNewVisualDragOnMainWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToStartNewVisualDragOnMainWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToStartTheWizardWorkflowProvided (8C2CB564) and FailedToStartWizardWorkflow
        /// (AC7D4A5C) mirror the two wizard-cancel entries: near-identical names, separate codes.
        /// </summary>
        [ExceptionDisplay("Client-Client-8C2CB564", "8C2CB564", "Client", "Client", "FailedToStartTheWizardWorkflowProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToStartTheWizardWorkflowProvided(Exception exception)
        {
            // The workflow is not formatted into the text.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToStartTheWizardWorkflowProvided, exception)
                {
                    ExceptionCode = "Client-Client-8C2CB564",
                    ResourceKey = "FailedToStartTheWizardWorkflowProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToStartTheWizardWorkflowProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The shorter-named start entry, with code AC7D4A5C.
        /// </summary>
        [ExceptionDisplay("Client-Client-AC7D4A5C", "AC7D4A5C", "Client", "Client", "FailedToStartWizardWorkflow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToStartWizardWorkflow(Exception exception)
        {
            // Identical flow to the entry above; a caller chooses the code by choosing the
            // factory.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToStartWizardWorkflow, exception)
                {
                    ExceptionCode = "Client-Client-AC7D4A5C",
                    ResourceKey = "FailedToStartWizardWorkflow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToStartWizardWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// The stop counterpart of the visual-drag start entry, with code 6DB3D7E0.
        /// </summary>
        [ExceptionDisplay("Client-Client-6DB3D7E0", "6DB3D7E0", "Client", "Client", "FailedToStopTheVisualDragOnTheMainWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToStopTheVisualDragOnTheMainWindow(Exception exception)
        {
            // The text is fixed, and the caught exception goes in as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToStopTheVisualDragOnTheMainWindow, exception)
                {
                    ExceptionCode = "Client-Client-6DB3D7E0",
                    ResourceKey = "FailedToStopTheVisualDragOnTheMainWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToStopTheVisualDragOnTheMainWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToTrimAnyExcessRecentItemsFromCollection, seven-character suffix 17E8FA0.
        /// </summary>
        [ExceptionDisplay("Client-Client-17E8FA0", "17E8FA0", "Client", "Client", "FailedToTrimAnyExcessRecentItemsFromCollection", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToTrimAnyExcessRecentItemsFromCollection(Exception exception)
        {
            // The number of items involved is not part of the text.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToTrimAnyExcessRecentItemsFromCollection, exception)
                {
                    ExceptionCode = "Client-Client-17E8FA0",
                    ResourceKey = "FailedToTrimAnyExcessRecentItemsFromCollection",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToTrimAnyExcessRecentItemsFromCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToUpdateApproverConfigurationPanel, code 87CC228A.
        /// </summary>
        [ExceptionDisplay("Client-Client-87CC228A", "87CC228A", "Client", "Client", "FailedToUpdateApproverConfigurationPanel", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToUpdateApproverConfigurationPanel(Exception exception)
        {
            // The text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToUpdateApproverConfigurationPanel, exception)
                {
                    ExceptionCode = "Client-Client-87CC228A",
                    ResourceKey = "FailedToUpdateApproverConfigurationPanel",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToUpdateApproverConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToUpdateCommonTableIcons, code 7748F570.
        /// </summary>
        [ExceptionDisplay("Client-Client-7748F570", "7748F570", "Client", "Client", "FailedToUpdateCommonTableIcons", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToUpdateCommonTableIcons(Exception exception)
        {
            // No argument is formatted.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToUpdateCommonTableIcons, exception)
                {
                    ExceptionCode = "Client-Client-7748F570",
                    ResourceKey = "FailedToUpdateCommonTableIcons",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToUpdateCommonTableIcons", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToUpdateDragObject, code DC7DBFD2, the last of the drag-related entries.
        /// </summary>
        [ExceptionDisplay("Client-Client-DC7DBFD2", "DC7DBFD2", "Client", "Client", "FailedToUpdateDragObject", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToUpdateDragObject(Exception exception)
        {
            // The caught exception is kept as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToUpdateDragObject, exception)
                {
                    ExceptionCode = "Client-Client-DC7DBFD2",
                    ResourceKey = "FailedToUpdateDragObject",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToUpdateDragObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToViewAudienceInstanceProvided, code 59D6715B. This starts the view entries.
        /// </summary>
        [ExceptionDisplay("Client-Client-59D6715B", "59D6715B", "Client", "Client", "FailedToViewAudienceInstanceProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewAudienceInstanceProvided(Exception exception)
        {
            // The instance is not named in the text.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToViewAudienceInstanceProvided, exception)
                {
                    ExceptionCode = "Client-Client-59D6715B",
                    ResourceKey = "FailedToViewAudienceInstanceProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewAudienceInstanceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToViewDetailedResultsForItemProvided, code 1C9AA5C6.
        /// </summary>
        [ExceptionDisplay("Client-Client-1C9AA5C6", "1C9AA5C6", "Client", "Client", "FailedToViewDetailedResultsForItemProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewDetailedResultsForItemProvided(Exception exception)
        {
            // The text is fixed, and the caught exception goes in as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToViewDetailedResultsForItemProvided, exception)
                {
                    ExceptionCode = "Client-Client-1C9AA5C6",
                    ResourceKey = "FailedToViewDetailedResultsForItemProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewDetailedResultsForItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToViewFolderSecurityWindow, code BE46F45D.
        /// </summary>
        [ExceptionDisplay("Client-Client-BE46F45D", "BE46F45D", "Client", "Client", "FailedToViewFolderSecurityWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewFolderSecurityWindow(Exception exception)
        {
            // No argument is formatted.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToViewFolderSecurityWindow, exception)
                {
                    ExceptionCode = "Client-Client-BE46F45D",
                    ResourceKey = "FailedToViewFolderSecurityWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewFolderSecurityWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToViewHelpWindow, code FEE457D4.
        /// </summary>
        [ExceptionDisplay("Client-Client-FEE457D4", "FEE457D4", "Client", "Client", "FailedToViewHelpWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewHelpWindow(Exception exception)
        {
            // The text is fixed, and the caught exception is attached.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToViewHelpWindow, exception)
                {
                    ExceptionCode = "Client-Client-FEE457D4",
                    ResourceKey = "FailedToViewHelpWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewHelpWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToViewInteractionReport, code 7149E309. The parameterless
        /// Viewinteractionreport entry at the end has code 286B2880.
        /// </summary>
        [ExceptionDisplay("Client-Client-7149E309", "7149E309", "Client", "Client", "FailedToViewInteractionReport", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewInteractionReport(Exception exception)
        {
            // This variant wraps a caught exception; the last factory in the class does not.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToViewInteractionReport, exception)
                {
                    ExceptionCode = "Client-Client-7149E309",
                    ResourceKey = "FailedToViewInteractionReport",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewInteractionReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned via AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key FailedToViewSelectedFileInFileInfoWindow, code 3957DD19.
        /// </summary>
        [ExceptionDisplay("Client-Client-3957DD19", "3957DD19", "Client", "Client", "FailedToViewSelectedFileInFileInfoWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewSelectedFileInFileInfoWindow(Exception exception)
        {
            // The file is not formatted in.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToViewSelectedFileInFileInfoWindow, exception)
                {
                    ExceptionCode = "Client-Client-3957DD19",
                    ResourceKey = "FailedToViewSelectedFileInFileInfoWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewSelectedFileInFileInfoWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToViewWorkflowInstanceProvided (6611C6E2) and FailedToViewWorkflowResultsWindow
        /// (A624C4F0) are separate workflow-view entries.
        /// </summary>
        [ExceptionDisplay("Client-Client-6611C6E2", "6611C6E2", "Client", "Client", "FailedToViewWorkflowInstanceProvided", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewWorkflowInstanceProvided(Exception exception)
        {
            // The instance entry: fixed text, caught exception as inner.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToViewWorkflowInstanceProvided, exception)
                {
                    ExceptionCode = "Client-Client-6611C6E2",
                    ResourceKey = "FailedToViewWorkflowInstanceProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewWorkflowInstanceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The results-window entry, with code A624C4F0, the last factory that takes an Exception.
        /// </summary>
        [ExceptionDisplay("Client-Client-A624C4F0", "A624C4F0", "Client", "Client", "FailedToViewWorkflowResultsWindow", "ClientPelneRexException")]
        public static ClientPelneRexException FailedToViewWorkflowResultsWindow(Exception exception)
        {
            // Same flow as the instance entry; every factory after this one is parameterless or
            // takes only arg0.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FailedToViewWorkflowResultsWindow, exception)
                {
                    ExceptionCode = "Client-Client-A624C4F0",
                    ResourceKey = "FailedToViewWorkflowResultsWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FailedToViewWorkflowResultsWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// This begins the parameterless entries. No inner exception and no argument, so the
        /// message is the bare resource text and the one-argument constructor is used.
        /// </summary>
        [ExceptionDisplay("Client-Client-6914C993", "6914C993", "Client", "Client", "FileWasDeletedButItDoesntHaveFolder", "ClientPelneRexException")]
        public static ClientPelneRexException FileWasDeletedButItDoesntHaveFolder()
        {
            // Only the resource text is available here, so it cannot say which file was involved.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FileWasDeletedButItDoesntHaveFolder)
                {
                    ExceptionCode = "Client-Client-6914C993",
                    ResourceKey = "FileWasDeletedButItDoesntHaveFolder",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FileWasDeletedButItDoesntHaveFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown, with code Client-Client-6914C993.
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless folder counterpart of the entry above, with code 58FD32A3.
        /// </summary>
        [ExceptionDisplay("Client-Client-58FD32A3", "58FD32A3", "Client", "Client", "FolderWasDeletedButItDoesntHaveParentFolder", "ClientPelneRexException")]
        public static ClientPelneRexException FolderWasDeletedButItDoesntHaveParentFolder()
        {
            // Fixed text, no inner exception attached by this factory.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.FolderWasDeletedButItDoesntHaveParentFolder)
                {
                    ExceptionCode = "Client-Client-58FD32A3",
                    ResourceKey = "FolderWasDeletedButItDoesntHaveParentFolder",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("FolderWasDeletedButItDoesntHaveParentFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless entry with code BFBF75D6. Its key is used as it stands in the attribute,
        /// accessor, ResourceKey and GetString.
        /// </summary>
        [ExceptionDisplay("Client-Client-BFBF75D6", "BFBF75D6", "Client", "Client", "MicrosoftInternetExplorerIsRequiredToRunPelneRexInteraction", "ClientPelneRexException")]
        public static ClientPelneRexException MicrosoftInternetExplorerIsRequiredToRunPelneRexInteraction()
        {
            // No inner exception and no argument are involved; the text is the resource entry
            // alone.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.MicrosoftInternetExplorerIsRequiredToRunPelneRexInteraction)
                {
                    ExceptionCode = "Client-Client-BFBF75D6",
                    ResourceKey = "MicrosoftInternetExplorerIsRequiredToRunPelneRexInteraction",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("MicrosoftInternetExplorerIsRequiredToRunPelneRexInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key NoDatabasesCollectionFound, code 65FD25A7, parameterless.
        /// </summary>
        [ExceptionDisplay("Client-Client-65FD25A7", "65FD25A7", "Client", "Client", "NoDatabasesCollectionFound", "ClientPelneRexException")]
        public static ClientPelneRexException NoDatabasesCollectionFound()
        {
            // Without an argument, the text cannot show where the collection was looked for.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.NoDatabasesCollectionFound)
                {
                    ExceptionCode = "Client-Client-65FD25A7",
                    ResourceKey = "NoDatabasesCollectionFound",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("NoDatabasesCollectionFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless entry with seven-character suffix 2C7FED3. The key repeats the full method
        /// name.
        /// </summary>
        [ExceptionDisplay("Client-Client-2C7FED3", "2C7FED3", "Client", "Client", "NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided", "ClientPelneRexException")]
        public static ClientPelneRexException NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided()
        {
            // No inner exception is attached; this is not a wrapping factory.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided)
                {
                    ExceptionCode = "Client-Client-2C7FED3",
                    ResourceKey = "NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("NoLogDetailsWereRetrievedFromServerAndNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned with code Client-Client-2C7FED3.
            return e.AddMetadata();
        }

        /// <summary>
        /// Key NoValidParameterWasPassedToOpenTheWidgetsViewerWindow, code 1BC6E24A, parameterless.
        /// </summary>
        [ExceptionDisplay("Client-Client-1BC6E24A", "1BC6E24A", "Client", "Client", "NoValidParameterWasPassedToOpenTheWidgetsViewerWindow", "ClientPelneRexException")]
        public static ClientPelneRexException NoValidParameterWasPassedToOpenTheWidgetsViewerWindow()
        {
            // Fixed text; the invalid value is not included.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.NoValidParameterWasPassedToOpenTheWidgetsViewerWindow)
                {
                    ExceptionCode = "Client-Client-1BC6E24A",
                    ResourceKey = "NoValidParameterWasPassedToOpenTheWidgetsViewerWindow",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("NoValidParameterWasPassedToOpenTheWidgetsViewerWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// The second factory that takes arg0 but no exception, with code 755C7D16. It uses the
        /// one-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Client-755C7D16", "755C7D16", "Client", "Client", "ObjectOfTypeNeedsToBeGridviewToSupportColumncollection", "ClientPelneRexException")]
        public static ClientPelneRexException ObjectOfTypeNeedsToBeGridviewToSupportColumncollection(object arg0)
        {
            // arg0 is formatted into the text. If the text had {0} and arg0 were a type name such
            // as "ListView", the message would name that type.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.ObjectOfTypeNeedsToBeGridviewToSupportColumncollection, arg0))
                {
                    ExceptionCode = "Client-Client-755C7D16",
                    ResourceKey = "ObjectOfTypeNeedsToBeGridviewToSupportColumncollection",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0. A missing invariant entry
                // would make this string.Format throw ArgumentNullException.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("ObjectOfTypeNeedsToBeGridviewToSupportColumncollection", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless entry, key PagehostProvidedDoesNotContainInstantiatedClientSession, code
        /// CA2DD019.
        /// </summary>
        [ExceptionDisplay("Client-Client-CA2DD019", "CA2DD019", "Client", "Client", "PagehostProvidedDoesNotContainInstantiatedClientSession", "ClientPelneRexException")]
        public static ClientPelneRexException PagehostProvidedDoesNotContainInstantiatedClientSession()
        {
            // No inner exception and no argument; the resource text stands alone.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.PagehostProvidedDoesNotContainInstantiatedClientSession)
                {
                    ExceptionCode = "Client-Client-CA2DD019",
                    ResourceKey = "PagehostProvidedDoesNotContainInstantiatedClientSession",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("PagehostProvidedDoesNotContainInstantiatedClientSession", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless key PlaceholderFilesCannotBeCreatedForThisFileType, code ADDAA7A7. It is
        /// distinct from the wrapping FailedToCreatePlaceholderFile.
        /// </summary>
        [ExceptionDisplay("Client-Client-ADDAA7A7", "ADDAA7A7", "Client", "Client", "PlaceholderFilesCannotBeCreatedForThisFileType", "ClientPelneRexException")]
        public static ClientPelneRexException PlaceholderFilesCannotBeCreatedForThisFileType()
        {
            // The file type is not a parameter, so the text cannot name it.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.PlaceholderFilesCannotBeCreatedForThisFileType)
                {
                    ExceptionCode = "Client-Client-ADDAA7A7",
                    ResourceKey = "PlaceholderFilesCannotBeCreatedForThisFileType",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("PlaceholderFilesCannotBeCreatedForThisFileType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// StorageItemProvidedToOpenWasNotFile (548F3A5A) and
        /// StorageItemProvidedToOpenWasNotIserializorObject (881E5DD6) are parameterless siblings
        /// with separate codes.
        /// </summary>
        [ExceptionDisplay("Client-Client-548F3A5A", "548F3A5A", "Client", "Client", "StorageItemProvidedToOpenWasNotFile", "ClientPelneRexException")]
        public static ClientPelneRexException StorageItemProvidedToOpenWasNotFile()
        {
            // The not-a-file variant: fixed text and no inner exception.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.StorageItemProvidedToOpenWasNotFile)
                {
                    ExceptionCode = "Client-Client-548F3A5A",
                    ResourceKey = "StorageItemProvidedToOpenWasNotFile",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("StorageItemProvidedToOpenWasNotFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The Iserializor variant, spelled as it stands, with code 881E5DD6.
        /// </summary>
        [ExceptionDisplay("Client-Client-881E5DD6", "881E5DD6", "Client", "Client", "StorageItemProvidedToOpenWasNotIserializorObject", "ClientPelneRexException")]
        public static ClientPelneRexException StorageItemProvidedToOpenWasNotIserializorObject()
        {
            // Same flow as the sibling above; only text and identity differ.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.StorageItemProvidedToOpenWasNotIserializorObject)
                {
                    ExceptionCode = "Client-Client-881E5DD6",
                    ResourceKey = "StorageItemProvidedToOpenWasNotIserializorObject",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("StorageItemProvidedToOpenWasNotIserializorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless key TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading,
        /// code 1F5C3AF4.
        /// </summary>
        [ExceptionDisplay("Client-Client-1F5C3AF4", "1F5C3AF4", "Client", "Client", "TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading", "ClientPelneRexException")]
        public static ClientPelneRexException TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading()
        {
            // The text is fixed, and no argument describes what was received instead.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading)
                {
                    ExceptionCode = "Client-Client-1F5C3AF4",
                    ResourceKey = "TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata result returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// TheViewerParametersProvided... (4F7F192D) and ViewerParametersProvided...NoParam
        /// (C8AE6B16) are both parameterless despite the NoParam suffix on only one. Their codes
        /// and keys keep them apart.
        /// </summary>
        [ExceptionDisplay("Client-Client-4F7F192D", "4F7F192D", "Client", "Client", "TheViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplate", "ClientPelneRexException")]
        public static ClientPelneRexException TheViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplate()
        {
            // Fixed resource text, no inner exception.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.TheViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplate)
                {
                    ExceptionCode = "Client-Client-4F7F192D",
                    ResourceKey = "TheViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplate",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("TheViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless entry with code 656D26F7. Its long key is used as it stands in the
        /// attribute, accessor, ResourceKey and GetString.
        /// </summary>
        [ExceptionDisplay("Client-Client-656D26F7", "656D26F7", "Client", "Client", "UnsupportedVersionOfMicrosoftInternetExplorerInstalledIE7OrAboveIsRequiredToRunPelneRexInteraction", "ClientPelneRexException")]
        public static ClientPelneRexException UnsupportedVersionOfMicrosoftInternetExplorerInstalledIE7OrAboveIsRequiredToRunPelneRexInteraction()
        {
            // No argument is formatted.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.UnsupportedVersionOfMicrosoftInternetExplorerInstalledIE7OrAboveIsRequiredToRunPelneRexInteraction)
                {
                    ExceptionCode = "Client-Client-656D26F7",
                    ResourceKey = "UnsupportedVersionOfMicrosoftInternetExplorerInstalledIE7OrAboveIsRequiredToRunPelneRexInteraction",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("UnsupportedVersionOfMicrosoftInternetExplorerInstalledIE7OrAboveIsRequiredToRunPelneRexInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned for the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// The last factory with arg0, taking no exception; code 2DA52F69.
        /// </summary>
        [ExceptionDisplay("Client-Client-2DA52F69", "2DA52F69", "Client", "Client", "UserSettingWasNotFound", "ClientPelneRexException")]
        public static ClientPelneRexException UserSettingWasNotFound(object arg0)
        {
            // arg0 names the missing setting in the text. If arg0 were "Theme" and the text
            // contained {0}, Message would contain Theme; a null arg0 leaves the slot empty.
            var e = new ClientPelneRexException(string.Format(PelneRexExceptions.Client.UserSettingWasNotFound, arg0))
                {
                    ExceptionCode = "Client-Client-2DA52F69",
                    ResourceKey = "UserSettingWasNotFound",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // Formatting the invariant template with arg0 uses the current culture, as
                // everywhere here, since no provider is passed.
                e.InvariantMessage = string.Format(PelneRexExceptions.Client.ResourceManager.GetString("UserSettingWasNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless; the NoParam in the name is part of the key as it stands. Code C8AE6B16.
        /// </summary>
        [ExceptionDisplay("Client-Client-C8AE6B16", "C8AE6B16", "Client", "Client", "ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam", "ClientPelneRexException")]
        public static ClientPelneRexException ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam()
        {
            // Fixed text with no inner exception, like its near-twin with code 4F7F192D.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam)
                {
                    ExceptionCode = "Client-Client-C8AE6B16",
                    ResourceKey = "ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("ViewerParametersProvidedToTheWidgetsViewerWindowDidNotContainAValidActivityDataflowTemplateNoParam", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned unthrown.
            return e.AddMetadata();
        }

        /// <summary>
        /// The last factory: parameterless, key Viewinteractionreport... as it stands, code
        /// 286B2880. Counting from AnErrorOccurredWhileAttemptingToResetThePassword, the keyed
        /// factories are in alphabetical order of their names, so a new entry fits by name.
        /// </summary>
        [ExceptionDisplay("Client-Client-286B2880", "286B2880", "Client", "Client", "ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter", "ClientPelneRexException")]
        public static ClientPelneRexException ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter()
        {
            // The text is fixed and no inner exception is attached; this differs from the wrapping
            // FailedToViewInteractionReport.
            var e = new ClientPelneRexException(PelneRexExceptions.Client.ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter)
                {
                    ExceptionCode = "Client-Client-286B2880",
                    ResourceKey = "ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter",
                    ResourceFileName = "Client",
                    ResourceGroupName = "Client"
                };
            if (!PelneRexExceptions.Client.Culture.IsInvariantUICulture())
            {
                // For a non-invariant resource culture this stores the neutral text of the last
                // key.
                e.InvariantMessage = PelneRexExceptions.Client.ResourceManager.GetString("ViewinteractionreportCommandRequiresParameterOfTypeInteractionreportcommandparameter", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As with every factory in the class, the exception returns to the caller unthrown,
            // after AddMetadata.
            return e.AddMetadata();
        }
    }
}
