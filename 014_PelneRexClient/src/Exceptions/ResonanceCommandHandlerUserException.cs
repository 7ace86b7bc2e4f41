/*
 * Builds the client's user-facing errors for one command-handling area as a single exception type
 * with one static factory per message. Each resource-based factory reads its text from the
 * UserExceptions.ResonanceCommandHandler resource class and formats any arguments into it. An
 * object initializer then stamps the instance with an exception code, resource key, file name and
 * group; it runs after the constructor, so it overrides the constructor's defaults. Unless the
 * resource class's Culture is the invariant UI culture, a second copy of the text is read for the
 * invariant culture and stored as InvariantMessage. Every instance then passes through AddMetadata
 * before it is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization.UserExceptions;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;


    /// <summary>
    /// Derives from UserException, which provides the ResourceFileName, ResourceGroupName,
    /// ResourceKey, ExceptionCode and InvariantMessage properties set throughout this class. Every
    /// constructor and every initializer here writes ResourceFileName "ResonanceCommandHandler" and
    /// ResourceGroupName "Client", so each instance made by this class carries those two values
    /// whichever path created it.
    /// </summary>
    public class ResonanceCommandHandlerUserException : UserException
    {
        /// <summary>
        /// Takes no message, so the text is whatever the base parameterless constructor leaves. The
        /// body then applies the same four defaults as the other constructors, giving the instance
        /// the DynamicMessage key and the code that the WithMessage attribute also declares.
        /// </summary>
        public ResonanceCommandHandlerUserException()
        {
            // These assignments run after the base constructor has finished. In the factories
            // below, an object initializer runs after them in turn. So the initializer's
            // ExceptionCode and ResourceKey replace the values set here, while the file and group
            // names are simply written a second time with the same text.
            ResourceFileName = "ResonanceCommandHandler";
            ResourceGroupName = "Client";
            // DynamicMessage is the key left on instances made by WithMessage or by calling a
            // constructor directly. Only the resource-based factories replace it, and they replace
            // it with the name of the entry they read.
            ResourceKey = "DynamicMessage";
            // Matches the first argument of the ExceptionDisplay attribute on WithMessage, so an
            // instance built straight from a constructor reports the same code as one built
            // through WithMessage.
            ExceptionCode = "Client-ResonanceCommandHandler-0000000";
        }
        /// <summary>
        /// Hands the caller's text to the base constructor with no lookup and no formatting, then
        /// applies the four defaults. Every resource-based factory that has no inner exception goes
        /// through this overload, passing text it has already looked up and, where needed,
        /// formatted.
        /// </summary>
        public ResonanceCommandHandlerUserException(string message)
            : base(message)
        {
            ResourceFileName = "ResonanceCommandHandler";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ResonanceCommandHandler-0000000";
        }
        /// <summary>
        /// Forwards both the text and the inner exception to the base constructor. Every factory
        /// that takes an Exception parameter uses this overload. The caught failure therefore rides
        /// along as the inner exception, and its details are not merged into the text.
        /// </summary>
        public ResonanceCommandHandlerUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "ResonanceCommandHandler";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ResonanceCommandHandler-0000000";
        }
        /// <summary>
        /// Wraps arbitrary caller text: nothing is looked up or formatted, and InvariantMessage is
        /// not assigned, so it keeps whatever the base leaves there. The key and code stay as the
        /// constructor set them. The attribute's fifth argument is the method name WithMessage,
        /// while the stored ResourceKey stays DynamicMessage. In every resource-based factory
        /// below, those two values are the same string.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-0000000", "0000000", "Client", "ResonanceCommandHandler", "WithMessage", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException WithMessage(string message) => new ResonanceCommandHandlerUserException(message).AddMetadata<ResonanceCommandHandlerUserException>();
        /// <summary>
        /// Behaves like the one-argument WithMessage but also passes the inner exception to the
        /// base constructor. It has no ExceptionDisplay attribute of its own, and its code and key
        /// are the constructor defaults.
        /// </summary>
        public static ResonanceCommandHandlerUserException WithMessage(string message, Exception exception) => new ResonanceCommandHandlerUserException(message, exception).AddMetadata<ResonanceCommandHandlerUserException>();


        /// <summary>
        /// The resource text is a composite format filled with arg0 by string.Format, which formats
        /// the argument with the current culture and writes an empty string for a null arg0. For
        /// example, a format like "A {0} B" with arg0 = 5 gives "A 5 B". The invariant copy repeats
        /// the call on the string read with CultureInfo.InvariantCulture, so both messages carry
        /// the same argument. A format that refers to {1} or higher throws FormatException, because
        /// only one argument is supplied. When the resource class's Culture is the invariant UI
        /// culture, the second lookup is skipped and InvariantMessage is null.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-B42748A6", "B42748A6", "Client", "ResonanceCommandHandler", "ApprovalsCanOnlyBeRequestedForValid", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ApprovalsCanOnlyBeRequestedForValid(Object arg0) => new ResonanceCommandHandlerUserException(string.Format(UserExceptions.ResonanceCommandHandler.ApprovalsCanOnlyBeRequestedForValid, arg0))
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-B42748A6", 
            ResourceKey = "ApprovalsCanOnlyBeRequestedForValid", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : string.Format(UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ApprovalsCanOnlyBeRequestedForValid", System.Globalization.CultureInfo.InvariantCulture), arg0)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Unlike the factory above, this one takes no argument and its text is used as stored,
        /// without string.Format. Any braces in the entry therefore appear literally. If GetString
        /// finds no entry and returns null, InvariantMessage simply becomes null rather than the
        /// call throwing.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-36B84527", "36B84527", "Client", "ResonanceCommandHandler", "ApprovalsCanOnlyBeRequestedForValidFiles", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ApprovalsCanOnlyBeRequestedForValidFiles() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.ApprovalsCanOnlyBeRequestedForValidFiles)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-36B84527", 
            ResourceKey = "ApprovalsCanOnlyBeRequestedForValidFiles", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ApprovalsCanOnlyBeRequestedForValidFiles", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The initializer finishes before AddMetadata is called, so AddMetadata sees the final
        /// code D2083528 and the key ChosenFileCannotBeTemplateFile rather than the constructor's
        /// DynamicMessage defaults. Moving any of these assignments after that call would change
        /// what it observes.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-D2083528", "D2083528", "Client", "ResonanceCommandHandler", "ChosenFileCannotBeTemplateFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ChosenFileCannotBeTemplateFile() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.ChosenFileCannotBeTemplateFile)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-D2083528", 
            ResourceKey = "ChosenFileCannotBeTemplateFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ChosenFileCannotBeTemplateFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Formats one argument, like ApprovalsCanOnlyBeRequestedForValid. The invariant path names
        /// the entry with a string literal that has to match the typed property's name. If
        /// GetString returns null because the invariant resources lack that key, string.Format
        /// receives a null format and throws ArgumentNullException. This happens only when the
        /// resource class's Culture is not the invariant UI culture.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-D877D9BE", "D877D9BE", "Client", "ResonanceCommandHandler", "ChosenFileMustHaveOneOfTheTypes", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ChosenFileMustHaveOneOfTheTypes(Object arg0) => new ResonanceCommandHandlerUserException(string.Format(UserExceptions.ResonanceCommandHandler.ChosenFileMustHaveOneOfTheTypes, arg0))
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-D877D9BE", 
            ResourceKey = "ChosenFileMustHaveOneOfTheTypes", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : string.Format(UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ChosenFileMustHaveOneOfTheTypes", System.Globalization.CultureInfo.InvariantCulture), arg0)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Both arguments fill positions {0} and {1}, in the same order, in the current and the
        /// invariant texts, so swapping arg0 and arg1 at the call site swaps them in both messages.
        /// string.Format ignores an argument that the format never references, but a reference to
        /// {2} or above throws FormatException.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-910E5534", "910E5534", "Client", "ResonanceCommandHandler", "ChosenFileMustHaveTheType", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ChosenFileMustHaveTheType(Object arg0, Object arg1) => new ResonanceCommandHandlerUserException(string.Format(UserExceptions.ResonanceCommandHandler.ChosenFileMustHaveTheType, arg0, arg1))
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-910E5534", 
            ResourceKey = "ChosenFileMustHaveTheType", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : string.Format(UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ChosenFileMustHaveTheType", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Formats two arguments exactly as ChosenFileMustHaveTheType does. The initializer's
        /// ExceptionCode and the attribute's first argument are the same string. Each is
        /// "Client-ResonanceCommandHandler-" followed by the attribute's second argument, here
        /// 8EBA9F01, and they must be changed together.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-8EBA9F01", "8EBA9F01", "Client", "ResonanceCommandHandler", "ChosenFileMustHaveTypeWithFormats", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ChosenFileMustHaveTypeWithFormats(Object arg0, Object arg1) => new ResonanceCommandHandlerUserException(string.Format(UserExceptions.ResonanceCommandHandler.ChosenFileMustHaveTypeWithFormats, arg0, arg1))
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-8EBA9F01", 
            ResourceKey = "ChosenFileMustHaveTypeWithFormats", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : string.Format(UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ChosenFileMustHaveTypeWithFormats", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Takes neither an argument nor an inner exception, so no detail about the failed folder
        /// creation is attached. Only the code, key and fixed text identify the error.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-B1297BCA", "B1297BCA", "Client", "ResonanceCommandHandler", "CouldNotCreateNewFolder", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException CouldNotCreateNewFolder() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.CouldNotCreateNewFolder)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-B1297BCA", 
            ResourceKey = "CouldNotCreateNewFolder", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("CouldNotCreateNewFolder", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The typed property read for the current text and the string key read for the invariant
        /// text both name the entry CouldNotLoadFileRequired. Keeping them equal is what makes
        /// Message and InvariantMessage two versions of one entry rather than of two different
        /// ones.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-33381861", "33381861", "Client", "ResonanceCommandHandler", "CouldNotLoadFileRequired", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException CouldNotLoadFileRequired() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.CouldNotLoadFileRequired)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-33381861", 
            ResourceKey = "CouldNotLoadFileRequired", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("CouldNotLoadFileRequired", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The invariant lookup passes CultureInfo.InvariantCulture explicitly. ResourceManager
        /// therefore resolves the neutral resources for that copy whatever the current UI culture
        /// is, while the current-culture text still comes from the typed property.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-F38E7F3D", "F38E7F3D", "Client", "ResonanceCommandHandler", "CouldNotLoadFileToViewRelatedPulses", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException CouldNotLoadFileToViewRelatedPulses() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.CouldNotLoadFileToViewRelatedPulses)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-F38E7F3D", 
            ResourceKey = "CouldNotLoadFileToViewRelatedPulses", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("CouldNotLoadFileToViewRelatedPulses", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed-text factory whose attribute and initializer both use the code
        /// Client-ResonanceCommandHandler-35BDFF. The attribute's second argument, 35BDFF, is again
        /// the code's final segment, as it is for every attributed factory here.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-35BDFF", "35BDFF", "Client", "ResonanceCommandHandler", "CouldNotLoadVersionOfTheFileRequired", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException CouldNotLoadVersionOfTheFileRequired() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.CouldNotLoadVersionOfTheFileRequired)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-35BDFF", 
            ResourceKey = "CouldNotLoadVersionOfTheFileRequired", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("CouldNotLoadVersionOfTheFileRequired", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The first factory that wraps a caught failure. The exception goes to the two-argument
        /// constructor and so reaches the base as the inner exception. The stored text is never
        /// formatted with it. Neither this method nor the constructor checks the exception for
        /// null, so a null value is passed on unchanged.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-AC0EC494", "AC0EC494", "Client", "ResonanceCommandHandler", "FailedToApproveTheFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToApproveTheFile(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToApproveTheFile, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-AC0EC494", 
            ResourceKey = "FailedToApproveTheFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToApproveTheFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The inner exception has no effect on ExceptionCode, ResourceKey or InvariantMessage.
        /// Those come only from the initializer and the resource lookup, so two calls with
        /// different causes yield the same code and texts.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-A7396AA4", "A7396AA4", "Client", "ResonanceCommandHandler", "FailedToChooseAnAttribute", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToChooseAnAttribute(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToChooseAnAttribute, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-A7396AA4", 
            ResourceKey = "FailedToChooseAnAttribute", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToChooseAnAttribute", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// InvariantMessage is built from the resource entry alone. For a wrapped failure like this
        /// one, it holds the invariant wording of the summary and none of the inner exception's own
        /// message.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-C1F6D92A", "C1F6D92A", "Client", "ResonanceCommandHandler", "FailedToCopySelectedFilesToSelectedClient", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToCopySelectedFilesToSelectedClient(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToCopySelectedFilesToSelectedClient, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-C1F6D92A", 
            ResourceKey = "FailedToCopySelectedFilesToSelectedClient", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToCopySelectedFilesToSelectedClient", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The entry name appears as the method name, the typed property, the attribute's fifth
        /// argument, the initializer's ResourceKey and the GetString key. The typed property is
        /// checked when compiled, but the three string copies are not, so they must be edited
        /// together.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-BA453D02", "BA453D02", "Client", "ResonanceCommandHandler", "FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-BA453D02", 
            ResourceKey = "FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The download and upload job failures are separate factories with separate codes,
        /// 2FEAC97C here and E82B9510 below. A handler can tell them apart by ExceptionCode even
        /// though both carry an inner exception and fixed text.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-2FEAC97C", "2FEAC97C", "Client", "ResonanceCommandHandler", "FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-2FEAC97C", 
            ResourceKey = "FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Mirrors the download factory above with its own key and code. The caller receives
        /// whatever AddMetadata returns, typed as this exception, not necessarily the object the
        /// initializer built.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-E82B9510", "E82B9510", "Client", "ResonanceCommandHandler", "FailedToCreateJobToUploadSelectedFileToExternalContentProvider", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToCreateJobToUploadSelectedFileToExternalContentProvider(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToCreateJobToUploadSelectedFileToExternalContentProvider, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-E82B9510", 
            ResourceKey = "FailedToCreateJobToUploadSelectedFileToExternalContentProvider", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToCreateJobToUploadSelectedFileToExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Reports a refused folder deletion with no inner exception and no argument, so no folder
        /// name or path is formatted into the text. The condition is expressed only by the entry's
        /// wording and its code.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-6B1E6399", "6B1E6399", "Client", "ResonanceCommandHandler", "FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-6B1E6399", 
            ResourceKey = "FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Message and InvariantMessage come from two separate lookups of the same key.
        /// InvariantMessage is therefore not derived from Message, and a change to only one
        /// culture's entry changes only one of the two texts.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-EDAA6084", "EDAA6084", "Client", "ResonanceCommandHandler", "FailedToDenyApprovalOfThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToDenyApprovalOfThisFile(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToDenyApprovalOfThisFile, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-EDAA6084", 
            ResourceKey = "FailedToDenyApprovalOfThisFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToDenyApprovalOfThisFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Wraps the failure from the recent-item check. As in the other exception-taking
        /// factories, the cause is kept only as the inner exception, and the text is the stored
        /// entry without formatting.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-AA26AC50", "AA26AC50", "Client", "ResonanceCommandHandler", "FailedToDetermineIfRecentItemExists", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToDetermineIfRecentItemExists(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToDetermineIfRecentItemExists, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-AA26AC50", 
            ResourceKey = "FailedToDetermineIfRecentItemExists", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToDetermineIfRecentItemExists", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Formats one argument into the editor failure text, in both the current and the invariant
        /// copies. Because this factory takes an object argument rather than an Exception, no inner
        /// exception is attached. Any detail about the cause must therefore travel inside arg0's
        /// formatted value.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-1A421F91", "1A421F91", "Client", "ResonanceCommandHandler", "FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor(Object arg0) => new ResonanceCommandHandlerUserException(string.Format(UserExceptions.ResonanceCommandHandler.FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor, arg0))
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-1A421F91", 
            ResourceKey = "FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : string.Format(UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor", System.Globalization.CultureInfo.InvariantCulture), arg0)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Hiding and showing the jobs window are reported by two factories, this one and
        /// FailedToShowMyJobsWindow, each with its own code. Both take the caught exception as the
        /// inner exception.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-90C918D4", "90C918D4", "Client", "ResonanceCommandHandler", "FailedToHideMyJobsWindow", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToHideMyJobsWindow(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToHideMyJobsWindow, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-90C918D4", 
            ResourceKey = "FailedToHideMyJobsWindow", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToHideMyJobsWindow", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The import failure is wrapped with its cause. The code F1A8C7A3 below belongs to a
        /// different factory, so every attributed factory in this class has its own code string.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-93A44A64", "93A44A64", "Client", "ResonanceCommandHandler", "FailedToImportSelectedFilesIntoFileSystem", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToImportSelectedFilesIntoFileSystem(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToImportSelectedFilesIntoFileSystem, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-93A44A64", 
            ResourceKey = "FailedToImportSelectedFilesIntoFileSystem", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToImportSelectedFilesIntoFileSystem", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Wraps a failure in managing approval. It belongs to the approval-related factories,
        /// which keep their failure cases (with an inner exception) separate from the refusal cases
        /// further down (with no inner exception).
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-F1A8C7A3", "F1A8C7A3", "Client", "ResonanceCommandHandler", "FailedToManageApprovalOfThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToManageApprovalOfThisFile(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToManageApprovalOfThisFile, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-F1A8C7A3", 
            ResourceKey = "FailedToManageApprovalOfThisFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToManageApprovalOfThisFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Reports a failed search without a cause, whereas FailedToPerformTheSearchWithError below
        /// takes the caught exception. The two have distinct codes and keys, so a caller chooses
        /// between them by whether an exception is at hand.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-382B6793", "382B6793", "Client", "ResonanceCommandHandler", "FailedToPerformSearch", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToPerformSearch() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToPerformSearch)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-382B6793", 
            ResourceKey = "FailedToPerformSearch", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToPerformSearch", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The exception is not formatted into the text. It reaches only the base constructor as
        /// the inner exception, and Message and InvariantMessage are the stored entry unchanged.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-35A20964", "35A20964", "Client", "ResonanceCommandHandler", "FailedToPerformTheSearchWithError", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToPerformTheSearchWithError(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToPerformTheSearchWithError, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-35A20964", 
            ResourceKey = "FailedToPerformTheSearchWithError", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToPerformTheSearchWithError", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Wraps the failure to request approval. The parameterless
        /// YouCannotCurrentlyRequestApprovalOnThisFile near the end covers the refusal case, and
        /// ApprovalsCanOnlyBeRequestedForValid covers the validation case, so the three carry
        /// different codes.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-FF74E366", "FF74E366", "Client", "ResonanceCommandHandler", "FailedToRequestFileApproval", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToRequestFileApproval(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToRequestFileApproval, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-FF74E366", 
            ResourceKey = "FailedToRequestFileApproval", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToRequestFileApproval", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The code here, Client-ResonanceCommandHandler-74F0942, is the same string in the
        /// attribute and the initializer. The attribute's second argument 74F0942 is that code's
        /// final segment.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-74F0942", "74F0942", "Client", "ResonanceCommandHandler", "FailedToResendFileApprovalRequests", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToResendFileApprovalRequests(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToResendFileApprovalRequests, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-74F0942", 
            ResourceKey = "FailedToResendFileApprovalRequests", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToResendFileApprovalRequests", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Wraps the failure to revoke an approval request. Like the other wrapping factories, it
        /// passes the exception through the two-argument constructor, so the base receives it
        /// before the initializer assigns the code and key.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-6A2B3E1A", "6A2B3E1A", "Client", "ResonanceCommandHandler", "FailedToRevokeFileApprovalRequest", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToRevokeFileApprovalRequest(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToRevokeFileApprovalRequest, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-6A2B3E1A", 
            ResourceKey = "FailedToRevokeFileApprovalRequest", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToRevokeFileApprovalRequest", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The entry name used for the key, the attribute and the lookup is the method name. Saving
        /// to an external provider and saving as a digital asset, below, are separate entries with
        /// separate codes.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-83625EE3", "83625EE3", "Client", "ResonanceCommandHandler", "FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-83625EE3", 
            ResourceKey = "FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Wraps the failure to save the selected file as a digital asset. The text is fixed, and
        /// InvariantMessage is computed the same way as for every other parameterless-text factory.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-A1032D83", "A1032D83", "Client", "ResonanceCommandHandler", "FailedToSaveSelectedFileAsADigitalAsset", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToSaveSelectedFileAsADigitalAsset(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToSaveSelectedFileAsADigitalAsset, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-A1032D83", 
            ResourceKey = "FailedToSaveSelectedFileAsADigitalAsset", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToSaveSelectedFileAsADigitalAsset", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Counterpart of FailedToHideMyJobsWindow. Each factory builds a fresh instance on every
        /// call, so repeated failures never share one exception object.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-258513C3", "258513C3", "Client", "ResonanceCommandHandler", "FailedToShowMyJobsWindow", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToShowMyJobsWindow(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToShowMyJobsWindow, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-258513C3", 
            ResourceKey = "FailedToShowMyJobsWindow", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToShowMyJobsWindow", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Wraps the failure to open the metadata editor with its cause.
        /// FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor, by contrast, takes an
        /// object argument for the text and attaches no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-48E4DD06", "48E4DD06", "Client", "ResonanceCommandHandler", "FailedToShowTheMetadataEditor", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToShowTheMetadataEditor(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToShowTheMetadataEditor, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-48E4DD06", 
            ResourceKey = "FailedToShowTheMetadataEditor", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToShowTheMetadataEditor", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The parameter editor failure has its own code and entry, separate from the metadata
        /// editor, even though both factories take an inner exception and use fixed text.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-42CF1770", "42CF1770", "Client", "ResonanceCommandHandler", "FailedToShowTheParameterEditor", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToShowTheParameterEditor(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToShowTheParameterEditor, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-42CF1770", 
            ResourceKey = "FailedToShowTheParameterEditor", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToShowTheParameterEditor", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Wraps the failure to view an audience block's configuration. Nothing identifies the
        /// block in the message, so the only detail available to a reader is the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-63DBD921", "63DBD921", "Client", "ResonanceCommandHandler", "FailedToViewConfigurationForSpecifiedAudienceBlock", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToViewConfigurationForSpecifiedAudienceBlock(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToViewConfigurationForSpecifiedAudienceBlock, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-63DBD921", 
            ResourceKey = "FailedToViewConfigurationForSpecifiedAudienceBlock", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToViewConfigurationForSpecifiedAudienceBlock", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Wraps the failure to view sampled data for the selected item. The cause is kept as the
        /// inner exception, and the code EF8D3857 appears both in the attribute and in the
        /// initializer.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-EF8D3857", "EF8D3857", "Client", "ResonanceCommandHandler", "FailedToViewSampleOfDataLoadedForTheSelectedItem", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToViewSampleOfDataLoadedForTheSelectedItem(Exception exception) => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FailedToViewSampleOfDataLoadedForTheSelectedItem, exception)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-EF8D3857", 
            ResourceKey = "FailedToViewSampleOfDataLoadedForTheSelectedItem", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToViewSampleOfDataLoadedForTheSelectedItem", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed-text validation error with no argument. Which name was blank is not recorded;
        /// FolderNameCannotBeBlank below is the folder counterpart and has its own code.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-44D89039", "44D89039", "Client", "ResonanceCommandHandler", "FileNameCannotBeBlank", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FileNameCannotBeBlank() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FileNameCannotBeBlank)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-44D89039", 
            ResourceKey = "FileNameCannotBeBlank", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FileNameCannotBeBlank", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text for the case where a save completed but the open step did not. No inner
        /// exception is taken, so what made the open fail is not carried on the instance.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-91D00842", "91D00842", "Client", "ResonanceCommandHandler", "FileWasSavedSuccessfullyButCouldNotBeOpened", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FileWasSavedSuccessfullyButCouldNotBeOpened() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FileWasSavedSuccessfullyButCouldNotBeOpened)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-91D00842", 
            ResourceKey = "FileWasSavedSuccessfullyButCouldNotBeOpened", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FileWasSavedSuccessfullyButCouldNotBeOpened", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Folder counterpart of FileNameCannotBeBlank. Both are parameterless, so their messages
        /// are the same on every call in a given culture.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-53A15A55", "53A15A55", "Client", "ResonanceCommandHandler", "FolderNameCannotBeBlank", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FolderNameCannotBeBlank() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.FolderNameCannotBeBlank)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-53A15A55", 
            ResourceKey = "FolderNameCannotBeBlank", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FolderNameCannotBeBlank", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text with no argument.
        /// TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid below is
        /// a separate entry and code, and neither takes the configured value as an argument.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-E61C4C82", "E61C4C82", "Client", "ResonanceCommandHandler", "HelpHomePageHasNotBeenConfigured", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException HelpHomePageHasNotBeenConfigured() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.HelpHomePageHasNotBeenConfigured)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-E61C4C82", 
            ResourceKey = "HelpHomePageHasNotBeenConfigured", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("HelpHomePageHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Formats one argument into the text. The argument is formatted with the current culture
        /// in both the current and the invariant copies, because string.Format here receives no
        /// format provider.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-783B6448", "783B6448", "Client", "ResonanceCommandHandler", "PreviousVersionsOfCannotBeLoaded", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException PreviousVersionsOfCannotBeLoaded(Object arg0) => new ResonanceCommandHandlerUserException(string.Format(UserExceptions.ResonanceCommandHandler.PreviousVersionsOfCannotBeLoaded, arg0))
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-783B6448", 
            ResourceKey = "PreviousVersionsOfCannotBeLoaded", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : string.Format(UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("PreviousVersionsOfCannotBeLoaded", System.Globalization.CultureInfo.InvariantCulture), arg0)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// SelectedFileCouldNotBeFound, SelectedFileCouldNotBeLoaded,
        /// SelectedFileCouldNotBeLoadedToShowInformation and SpecifiedFileCouldNotBeFound are four
        /// distinct entries and codes. Each is parameterless, so they differ only in wording and
        /// code.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-8EF26E92", "8EF26E92", "Client", "ResonanceCommandHandler", "SelectedFileCouldNotBeFound", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException SelectedFileCouldNotBeFound() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.SelectedFileCouldNotBeFound)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-8EF26E92", 
            ResourceKey = "SelectedFileCouldNotBeFound", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("SelectedFileCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text for a load failure on the selected file. It takes no inner exception, unlike
        /// the Failed… factories above, so the cause is not chained.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-4FF78A73", "4FF78A73", "Client", "ResonanceCommandHandler", "SelectedFileCouldNotBeLoaded", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException SelectedFileCouldNotBeLoaded() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.SelectedFileCouldNotBeLoaded)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-4FF78A73", 
            ResourceKey = "SelectedFileCouldNotBeLoaded", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("SelectedFileCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// A load failure reported with separate text for the information view. ExceptionCode and
        /// the attribute code are both Client-ResonanceCommandHandler-9FAC7053.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-9FAC7053", "9FAC7053", "Client", "ResonanceCommandHandler", "SelectedFileCouldNotBeLoadedToShowInformation", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException SelectedFileCouldNotBeLoadedToShowInformation() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.SelectedFileCouldNotBeLoadedToShowInformation)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-9FAC7053", 
            ResourceKey = "SelectedFileCouldNotBeLoadedToShowInformation", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("SelectedFileCouldNotBeLoadedToShowInformation", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Parameterless factory whose entry is distinct from SelectedFileCouldNotBeFound above.
        /// Callers pick the factory, and so the code, by which wording they need; both messages are
        /// fixed.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-7DAFC259", "7DAFC259", "Client", "ResonanceCommandHandler", "SpecifiedFileCouldNotBeFound", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException SpecifiedFileCouldNotBeFound() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.SpecifiedFileCouldNotBeFound)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-7DAFC259", 
            ResourceKey = "SpecifiedFileCouldNotBeFound", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("SpecifiedFileCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text about an invalid help start page setting. The setting's value is not
        /// formatted in, so the message is the same whatever value was configured.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-DCF3B6C4", "DCF3B6C4", "Client", "ResonanceCommandHandler", "TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-DCF3B6C4", 
            ResourceKey = "TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text with no argument; the file's location is not formatted into the message. The
        /// code 45DA5D2D is set both in the attribute and in the initializer.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-45DA5D2D", "45DA5D2D", "Client", "ResonanceCommandHandler", "TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-45DA5D2D", 
            ResourceKey = "TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// One of the parameterless attribute-value factories that follow. Each has its own key and
        /// code, so a handler can tell the cases apart by ExceptionCode without parsing the text.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-B032A019", "B032A019", "Client", "ResonanceCommandHandler", "TheObjectLoadedToManageValuesIsNotAnAttribute", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException TheObjectLoadedToManageValuesIsNotAnAttribute() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.TheObjectLoadedToManageValuesIsNotAnAttribute)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-B032A019", 
            ResourceKey = "TheObjectLoadedToManageValuesIsNotAnAttribute", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("TheObjectLoadedToManageValuesIsNotAnAttribute", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text that takes no attribute name, so every call yields the same Message and
        /// InvariantMessage for a given culture.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-56CFC057", "56CFC057", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForAnExistsAttribute", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForAnExistsAttribute() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForAnExistsAttribute)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-56CFC057", 
            ResourceKey = "ValuesCannotBeManagedForAnExistsAttribute", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForAnExistsAttribute", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Parameterless, like the other attribute-type refusals. Only the key
        /// ValuesCannotBeManagedForAParameterAttribute and its code separate it from them.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-20E90BDC", "20E90BDC", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForAParameterAttribute", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForAParameterAttribute() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForAParameterAttribute)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-20E90BDC", 
            ResourceKey = "ValuesCannotBeManagedForAParameterAttribute", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForAParameterAttribute", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The Date, Decimal and Money refusals below each have their own entry and code rather
        /// than one factory with a type argument. Adding a further type therefore means adding an
        /// entry, a factory and an attribute.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-820A22FB", "820A22FB", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForDateAttributes", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForDateAttributes() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForDateAttributes)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-820A22FB", 
            ResourceKey = "ValuesCannotBeManagedForDateAttributes", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForDateAttributes", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text for the Decimal case. ExceptionCode, the attribute code and its final segment
        /// 7CC02F0C are kept in step, as in the other factories.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-7CC02F0C", "7CC02F0C", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForDecimalAttributes", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForDecimalAttributes() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForDecimalAttributes)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-7CC02F0C", 
            ResourceKey = "ValuesCannotBeManagedForDecimalAttributes", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForDecimalAttributes", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text for the Money case. The factory takes no argument, so the string.Format path
        /// is never used.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-BC8BF5A3", "BC8BF5A3", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForMoneyAttributes", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForMoneyAttributes() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForMoneyAttributes)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-BC8BF5A3", 
            ResourceKey = "ValuesCannotBeManagedForMoneyAttributes", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForMoneyAttributes", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// General refusal for an attribute type without its own entry. Like the type-specific ones
        /// above, it is parameterless and has its own code.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-16B74022", "16B74022", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForThisAttribute", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForThisAttribute() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForThisAttribute)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-16B74022", 
            ResourceKey = "ValuesCannotBeManagedForThisAttribute", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForThisAttribute", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text with its own code, 13A6245C. As everywhere in this class, the key in the
        /// initializer and the key in the GetString call are the same literal.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-13A6245C", "13A6245C", "Client", "ResonanceCommandHandler", "ValuesCanOnlyBeManagedForAttributes", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCanOnlyBeManagedForAttributes() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.ValuesCanOnlyBeManagedForAttributes)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-13A6245C", 
            ResourceKey = "ValuesCanOnlyBeManagedForAttributes", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCanOnlyBeManagedForAttributes", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The refusal factories for approval actions start here. Each takes no argument or inner
        /// exception, while the matching Failed… factories above wrap a caught exception. The code
        /// is Client-ResonanceCommandHandler-CA3255 in both places.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-CA3255", "CA3255", "Client", "ResonanceCommandHandler", "YouCannotCurrentlyApproveThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotCurrentlyApproveThisFile() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.YouCannotCurrentlyApproveThisFile)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-CA3255", 
            ResourceKey = "YouCannotCurrentlyApproveThisFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotCurrentlyApproveThisFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Parameterless refusal for cancelling an approval request. Its code ADA55031 is distinct
        /// from FailedToRevokeFileApprovalRequest above.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-ADA55031", "ADA55031", "Client", "ResonanceCommandHandler", "YouCannotCurrentlyCancelFileApprovalRequestOnThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotCurrentlyCancelFileApprovalRequestOnThisFile() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.YouCannotCurrentlyCancelFileApprovalRequestOnThisFile)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-ADA55031", 
            ResourceKey = "YouCannotCurrentlyCancelFileApprovalRequestOnThisFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotCurrentlyCancelFileApprovalRequestOnThisFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Parameterless refusal for denying approval. FailedToDenyApprovalOfThisFile above is the
        /// exception-wrapping counterpart with code EDAA6084.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-ECED92CE", "ECED92CE", "Client", "ResonanceCommandHandler", "YouCannotCurrentlyDenyApprovalOfThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotCurrentlyDenyApprovalOfThisFile() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.YouCannotCurrentlyDenyApprovalOfThisFile)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-ECED92CE", 
            ResourceKey = "YouCannotCurrentlyDenyApprovalOfThisFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotCurrentlyDenyApprovalOfThisFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Parameterless refusal for requesting approval. The formatted
        /// ApprovalsCanOnlyBeRequestedForValid and the fixed
        /// ApprovalsCanOnlyBeRequestedForValidFiles remain separate entries.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-62C46AED", "62C46AED", "Client", "ResonanceCommandHandler", "YouCannotCurrentlyRequestApprovalOnThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotCurrentlyRequestApprovalOnThisFile() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.YouCannotCurrentlyRequestApprovalOnThisFile)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-62C46AED", 
            ResourceKey = "YouCannotCurrentlyRequestApprovalOnThisFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotCurrentlyRequestApprovalOnThisFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Parameterless refusal for resending approval requests. It pairs with
        /// FailedToResendFileApprovalRequests, which carries an inner exception.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-F9BCE209", "F9BCE209", "Client", "ResonanceCommandHandler", "YouCannotCurrentlyResendFileApprovalRequestsForThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotCurrentlyResendFileApprovalRequestsForThisFile() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.YouCannotCurrentlyResendFileApprovalRequestsForThisFile)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-F9BCE209", 
            ResourceKey = "YouCannotCurrentlyResendFileApprovalRequestsForThisFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotCurrentlyResendFileApprovalRequestsForThisFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text and a fresh instance on each call. The initializer sets the code 30CA1124
        /// before AddMetadata runs.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-30CA1124", "30CA1124", "Client", "ResonanceCommandHandler", "YouCannotNavigateDirectlyToThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotNavigateDirectlyToThisFile() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.YouCannotNavigateDirectlyToThisFile)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-30CA1124", 
            ResourceKey = "YouCannotNavigateDirectlyToThisFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotNavigateDirectlyToThisFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed text with no argument, so the message names neither the file nor the user. It
        /// holds only the entry's wording in the current and invariant cultures.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-CD315AE2", "CD315AE2", "Client", "ResonanceCommandHandler", "YouDoNotHavePermissionToViewThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouDoNotHavePermissionToViewThisFile() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.YouDoNotHavePermissionToViewThisFile)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-CD315AE2", 
            ResourceKey = "YouDoNotHavePermissionToViewThisFile", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouDoNotHavePermissionToViewThisFile", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Fixed permission refusal. Its code 87AAEB3D differs from CouldNotCreateNewFolder, so the
        /// two outcomes remain distinguishable.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-87AAEB3D", "87AAEB3D", "Client", "ResonanceCommandHandler", "YouDoNotHaveSufficientPermissionToCreateRootFolder", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouDoNotHaveSufficientPermissionToCreateRootFolder() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.YouDoNotHaveSufficientPermissionToCreateRootFolder)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-87AAEB3D", 
            ResourceKey = "YouDoNotHaveSufficientPermissionToCreateRootFolder", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouDoNotHaveSufficientPermissionToCreateRootFolder", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// Takes no argument, and its text is used without string.Format. The NoParam factory below
        /// reads a different entry with a different code. Since neither takes parameters, the two
        /// differ only in key, code and stored text.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-9B35FB96", "9B35FB96", "Client", "ResonanceCommandHandler", "YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-9B35FB96", 
            ResourceKey = "YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

        /// <summary>
        /// The last factory in the class. Like every factory here, it returns the result of
        /// AddMetadata called on the fully initialised instance, and like the factory above it
        /// takes no parameters.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-863EA48A", "863EA48A", "Client", "ResonanceCommandHandler", "YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam() => new ResonanceCommandHandlerUserException(UserExceptions.ResonanceCommandHandler.YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam)
        { 
            ExceptionCode = "Client-ResonanceCommandHandler-863EA48A", 
            ResourceKey = "YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam", 
            ResourceFileName = "ResonanceCommandHandler", 
            ResourceGroupName = "Client",
            InvariantMessage = UserExceptions.ResonanceCommandHandler.Culture.IsInvariantUICulture() ? null : UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam", System.Globalization.CultureInfo.InvariantCulture)
        }.AddMetadata<ResonanceCommandHandlerUserException>();

    }
}
