/*
 * Builds StorageUserException objects for storage-related user errors, with one static factory per
 * error, and returns each exception to the caller instead of throwing it. Most factories follow
 * the same path. They read the localized text from UserExceptions.Storage and construct the
 * exception, with or without an inner exception. An object initializer then stamps the exception
 * code and resource identifiers, an invariant-culture copy of the text is added when the resource
 * culture is not invariant, and AddMetadata is called last. The constructors set a generic
 * dynamic-message identity that the initializers override, so only the WithMessage factories keep
 * it.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;

#pragma warning disable CS0419, CS0691, CS1573, CS1580, CS1734
namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Subclass of UserException whose instances each carry four identifiers: ResourceFileName,
    /// ResourceGroupName, ResourceKey and ExceptionCode. The constructors give them generic values,
    /// and the named factories replace them with their own.
    /// </summary>
    public class StorageUserException : UserException
    {
        /// <summary>
        /// Parameterless constructor that runs the base constructor with no message. It gives the
        /// instance the generic identity used for text that has no fixed resource entry.
        /// </summary>
        public StorageUserException()
        {
            // These four assignments run before any object initializer at a call site, because C#
            // runs the constructor body first. A factory that sets ExceptionCode or ResourceKey in
            // its initializer therefore overwrites these values, and only callers that set nothing
            // keep them.
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            // This code ends in seven zeros, which matches the second argument of the
            // ExceptionDisplay attribute on the one-argument WithMessage factory.
            ExceptionCode = "Client-Storage-0000000";
        }

        /// <summary>
        /// Passes a ready-made message to the base class, then stamps the same generic identity as
        /// the parameterless constructor. Factories with no inner exception go through this
        /// overload.
        /// </summary>
        public StorageUserException(
            string message) : base(message)
        {
            // Repeated here because each constructor body runs on its own; the base call does not
            // chain to the parameterless constructor, so leaving these lines out would leave the
            // four properties at whatever UserException gives them.
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Storage-0000000";
        }

        /// <summary>
        /// Keeps both the message and the causing exception; the base call receives the inner
        /// exception, so it can be reached later as the wrapped cause. Factories that take an
        /// Exception parameter use this overload.
        /// </summary>
        public StorageUserException(
            string message,
            Exception inner) : base(message, inner)
        {
            // Same generic identity as the other two constructors, so every construction path
            // starts from identical identifiers before any initializer runs.
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Storage-0000000";
        }

        /// <summary>
        /// User exception that has no fixed display string.
        /// </summary>
        [ExceptionDisplay("Client-Storage-0000000", "0000000", "Client", "Storage", "WithMessage", "StorageUserException")]
        public static StorageUserException WithMessage(
            string message)
        {
            // Keeps the constructor's DynamicMessage key and 0000000 code, because no initializer
            // follows. No InvariantMessage is set either, so the caller's text is the only message
            // in every culture. AddMetadata runs last, so it sees the properties in their final
            // state.
            return new StorageUserException(message).AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// User exception that has no fixed display string.
        /// </summary>
        public static StorageUserException WithMessage(
            string message,
            Exception exception)
        {
            // Same as the one-argument overload, but it passes the inner exception through to the
            // two-argument constructor. Unlike that overload, it carries no ExceptionDisplay
            // attribute of its own.
            return new StorageUserException(message, exception).AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Any file type
        /// </summary>
        [ExceptionDisplay("Client-Storage-4F40C846", "4F40C846", "Client", "Storage", "AnyFileType", "StorageUserException")]
        public static StorageUserException AnyFileType(
            Exception exception)
        {
            // Reads the text through the UserExceptions.Storage property for this key, which
            // resolves it in the culture that class is set to. The lookup happens once per call,
            // so a culture change between calls is picked up.
            var message = UserExceptions.Storage.AnyFileType;
            // The initializer runs after the constructor body and replaces the DynamicMessage key
            // and the zero code. Its ExceptionCode string is identical to the first attribute
            // argument, and its ResourceKey is identical to the fifth. Nothing in the code ties
            // the two together, so a change to one must be copied to the other by hand.
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-4F40C846", ResourceKey = "AnyFileType", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // When the resource culture is not invariant, the invariant text is fetched by the
            // same key and stored beside the localized message. For example, under a French
            // culture, Message holds the French text and InvariantMessage holds the invariant
            // text; under the invariant culture, this branch is skipped. ResourceManager.GetString
            // returns null when the key is missing.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("AnyFileType", System.Globalization.CultureInfo.InvariantCulture);
            // AddMetadata is typed to StorageUserException, so the factory's return type matches
            // without a cast. It is called after every property is assigned.
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Any valid file type
        /// </summary>
        [ExceptionDisplay("Client-Storage-B23C9B94", "B23C9B94", "Client", "Storage", "AnyValidFileType", "StorageUserException")]
        public static StorageUserException AnyValidFileType(
            Exception exception)
        {
            // Wraps the given exception as the inner cause and builds the same shape of object as
            // AnyFileType, differing only in its key and code.
            var message = UserExceptions.Storage.AnyValidFileType;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-B23C9B94", ResourceKey = "AnyValidFileType", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("AnyValidFileType", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// The external folder could not be created.
        /// 
        /// This most likely means that the location you are trying to use is not tracking-enabled. Please select
        /// a different location on this type of external content, and try again.
        /// </summary>
        [ExceptionDisplay("Client-Storage-73E90963", "73E90963", "Client", "Storage", "CouldNotCreateExternalFolder", "StorageUserException")]
        public static StorageUserException CouldNotCreateExternalFolder()
        {
            // This factory takes no arguments, so it uses the one-argument constructor and the
            // result has no inner exception. It suits conditions detected directly rather than
            // caught from another exception.
            var message = UserExceptions.Storage.CouldNotCreateExternalFolder;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-73E90963", ResourceKey = "CouldNotCreateExternalFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant copy is only added, never substituted: Message keeps the localized
            // text in every case.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("CouldNotCreateExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Currentsession has not been initialised
        /// </summary>
        [ExceptionDisplay("Client-Storage-93B28E33", "93B28E33", "Client", "Storage", "CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl", "StorageUserException")]
        public static StorageUserException CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl(
            Exception exception)
        {
            // Takes the causing exception and keeps it as InnerException. The message is fixed
            // text from the resources, so nothing from the inner exception appears in the message.
            var message = UserExceptions.Storage.CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-93B28E33", ResourceKey = "CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The key here is long, but it is used exactly as written in all four places: the
            // property read, ResourceKey, the GetString argument and the attribute.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Currentsession must be initialised before initialising tag list
        /// </summary>
        [ExceptionDisplay("Client-Storage-9E733D7", "9E733D7", "Client", "Storage", "CurrentsessionMustBeInitialisedBeforeInitialisingTagList", "StorageUserException")]
        public static StorageUserException CurrentsessionMustBeInitialisedBeforeInitialisingTagList(
            Exception exception)
        {
            // Wraps the inner exception with its own fixed message. This factory's code ends in a
            // seven-character segment, copied exactly from the second attribute argument.
            var message = UserExceptions.Storage.CurrentsessionMustBeInitialisedBeforeInitialisingTagList;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-9E733D7", ResourceKey = "CurrentsessionMustBeInitialisedBeforeInitialisingTagList", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant lookup uses CultureInfo.InvariantCulture explicitly, so the result
            // does not depend on the thread's current UI culture.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("CurrentsessionMustBeInitialisedBeforeInitialisingTagList", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Destination folder for copypaste operation could not be determined
        /// </summary>
        [ExceptionDisplay("Client-Storage-4EF81F39", "4EF81F39", "Client", "Storage", "DestinationFolderForCopypasteOperationCouldBeDetermined", "StorageUserException")]
        public static StorageUserException DestinationFolderForCopypasteOperationCouldBeDetermined()
        {
            // No inner exception parameter, so the one-argument constructor is used. The key keeps
            // the resource name as spelled, and it must match the resource entry of that name.
            var message = UserExceptions.Storage.DestinationFolderForCopypasteOperationCouldBeDetermined;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-4EF81F39", ResourceKey = "DestinationFolderForCopypasteOperationCouldBeDetermined", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Under a non-invariant culture, InvariantMessage receives the neutral text for this
            // key; otherwise it keeps whatever the base class gave it.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("DestinationFolderForCopypasteOperationCouldBeDetermined", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Error occurred while copying selected files/folders to clipboard
        /// </summary>
        [ExceptionDisplay("Client-Storage-B05EEED7", "B05EEED7", "Client", "Storage", "ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard(
            Exception exception)
        {
            // Wraps the caught exception. The message is fixed resource text, so callers cannot
            // add details of which files failed; those would have to travel in the inner
            // exception.
            var message = UserExceptions.Storage.ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-B05EEED7", ResourceKey = "ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant copy follows the same rule as every other factory: it is looked up
            // only when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Error occurred while failed to navigate to folder path provided
        /// </summary>
        [ExceptionDisplay("Client-Storage-3872000A", "3872000A", "Client", "Storage", "ErrorOccurredWhileFailedToNavigateToFolderPathProvided", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhileFailedToNavigateToFolderPathProvided(
            Exception exception)
        {
            // Keeps the causing exception as InnerException and reads its own fixed text by key.
            var message = UserExceptions.Storage.ErrorOccurredWhileFailedToNavigateToFolderPathProvided;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-3872000A", ResourceKey = "ErrorOccurredWhileFailedToNavigateToFolderPathProvided", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Both messages come from the same key, so the localized and invariant texts are two
            // translations of one entry rather than separate texts.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhileFailedToNavigateToFolderPathProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Error occurred while moving file
        /// </summary>
        [ExceptionDisplay("Client-Storage-CDA2BAE4", "CDA2BAE4", "Client", "Storage", "ErrorOccurredWhileMovingFile", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhileMovingFile(
            Exception exception)
        {
            // Builds a move-failure exception around the given inner exception, with a code
            // distinct from the one for moving selected items below.
            var message = UserExceptions.Storage.ErrorOccurredWhileMovingFile;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-CDA2BAE4", ResourceKey = "ErrorOccurredWhileMovingFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // GetString may return null if the invariant resources lack this key, and that null is
            // stored as is.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhileMovingFile", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Error occurred while moving selected files/folders
        /// </summary>
        [ExceptionDisplay("Client-Storage-932709E5", "932709E5", "Client", "Storage", "ErrorOccurredWhileMovingSelectedFilesfolders", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhileMovingSelectedFilesfolders(
            Exception exception)
        {
            // A separate factory from ErrorOccurredWhileMovingFile, with its own key and code, so
            // the two cases stay apart in any lookup that uses ExceptionCode.
            var message = UserExceptions.Storage.ErrorOccurredWhileMovingSelectedFilesfolders;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-932709E5", ResourceKey = "ErrorOccurredWhileMovingSelectedFilesfolders", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant text is fetched after construction so that the localized text stays in
            // Message and the neutral text sits in its own property.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhileMovingSelectedFilesfolders", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Error occurred while pasting copied files into selected folder
        /// </summary>
        [ExceptionDisplay("Client-Storage-9226F720", "9226F720", "Client", "Storage", "ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder(
            Exception exception)
        {
            // Wraps the paste failure's cause; like its neighbours, it sets the identifiers in the
            // initializer, which overrides the constructor's generic identity.
            var message = UserExceptions.Storage.ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-9226F720", ResourceKey = "ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Skipped for the invariant culture, because the localized text would already be the
            // neutral one.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Error occurred while searching for items
        /// </summary>
        [ExceptionDisplay("Client-Storage-E98E3DFF", "E98E3DFF", "Client", "Storage", "ErrorOccurredWhileSearchingForItems", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhileSearchingForItems(
            Exception exception)
        {
            // Takes the exception raised during the search and keeps it as the inner cause beneath
            // the fixed resource message.
            var message = UserExceptions.Storage.ErrorOccurredWhileSearchingForItems;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-E98E3DFF", ResourceKey = "ErrorOccurredWhileSearchingForItems", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant lookup repeats the key literal rather than reusing ResourceKey, so
            // renaming the key means editing this line too.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhileSearchingForItems", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to add new group to folder permissions
        /// </summary>
        [ExceptionDisplay("Client-Storage-1469BDE7", "1469BDE7", "Client", "Storage", "FailedToAddNewGroupToFolderPermissions", "StorageUserException")]
        public static StorageUserException FailedToAddNewGroupToFolderPermissions(
            Exception exception)
        {
            // Wraps the cause of the failed permission change. ResourceFileName and
            // ResourceGroupName are restated in the initializer even though the constructor
            // already set the same values.
            var message = UserExceptions.Storage.FailedToAddNewGroupToFolderPermissions;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-1469BDE7", ResourceKey = "FailedToAddNewGroupToFolderPermissions", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Adds the invariant-culture text only under a non-invariant resource culture.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToAddNewGroupToFolderPermissions", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to add new menu items to file context menu
        /// </summary>
        [ExceptionDisplay("Client-Storage-F46F78BD", "F46F78BD", "Client", "Storage", "FailedToAddNewMenuItemsToFileContextMenu", "StorageUserException")]
        public static StorageUserException FailedToAddNewMenuItemsToFileContextMenu(
            Exception exception)
        {
            // Builds an exception with its own code and key around the given inner exception.
            var message = UserExceptions.Storage.FailedToAddNewMenuItemsToFileContextMenu;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-F46F78BD", ResourceKey = "FailedToAddNewMenuItemsToFileContextMenu", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same invariant-copy step as the other factories, keyed by this method's name.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToAddNewMenuItemsToFileContextMenu", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to add new menu items to serializor object context menu
        /// </summary>
        [ExceptionDisplay("Client-Storage-624979BE", "624979BE", "Client", "Storage", "FailedToAddNewMenuItemsToSerializorObjectContextMenu", "StorageUserException")]
        public static StorageUserException FailedToAddNewMenuItemsToSerializorObjectContextMenu(
            Exception exception)
        {
            // Same shape as the file context-menu factory, but it uses a separate key and code, so
            // the two cases stay apart.
            var message = UserExceptions.Storage.FailedToAddNewMenuItemsToSerializorObjectContextMenu;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-624979BE", ResourceKey = "FailedToAddNewMenuItemsToSerializorObjectContextMenu", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The resource key keeps the spelling of the property name exactly; a resource entry
            // spelled differently would not be found by this lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToAddNewMenuItemsToSerializorObjectContextMenu", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to add selected files to list of files to import
        /// </summary>
        [ExceptionDisplay("Client-Storage-2F8A0366", "2F8A0366", "Client", "Storage", "FailedToAddSelectedFilesToListOfFilesToImport", "StorageUserException")]
        public static StorageUserException FailedToAddSelectedFilesToListOfFilesToImport(
            Exception exception)
        {
            // Wraps the failure raised while adding files to the import list; the message is fixed
            // resource text.
            var message = UserExceptions.Storage.FailedToAddSelectedFilesToListOfFilesToImport;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-2F8A0366", ResourceKey = "FailedToAddSelectedFilesToListOfFilesToImport", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Fetches the neutral text by the same key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToAddSelectedFilesToListOfFilesToImport", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to apply changes to current file
        /// </summary>
        [ExceptionDisplay("Client-Storage-E9894901", "E9894901", "Client", "Storage", "FailedToApplyChangesToCurrentFile", "StorageUserException")]
        public static StorageUserException FailedToApplyChangesToCurrentFile(
            Exception exception)
        {
            // Keeps the given exception as the inner cause and reads the fixed text for this key.
            var message = UserExceptions.Storage.FailedToApplyChangesToCurrentFile;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-E9894901", ResourceKey = "FailedToApplyChangesToCurrentFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant copy is stored alongside the localized message, not in its place.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToApplyChangesToCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to apply new name to storage item
        /// </summary>
        [ExceptionDisplay("Client-Storage-533C7620", "533C7620", "Client", "Storage", "FailedToApplyNewNameToStorageItem", "StorageUserException")]
        public static StorageUserException FailedToApplyNewNameToStorageItem(
            Exception exception)
        {
            // Wraps the rename failure. The separate factory ThisItemDoesNotSupportRenaming has
            // its own code, takes no inner exception and covers a different case.
            var message = UserExceptions.Storage.FailedToApplyNewNameToStorageItem;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-533C7620", ResourceKey = "FailedToApplyNewNameToStorageItem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant text for the same key, added only under a non-invariant resource culture.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToApplyNewNameToStorageItem", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to apply sorting to source object provided
        /// </summary>
        [ExceptionDisplay("Client-Storage-CE901F52", "CE901F52", "Client", "Storage", "FailedToApplySortingToSourceObjectProvided", "StorageUserException")]
        public static StorageUserException FailedToApplySortingToSourceObjectProvided(
            Exception exception)
        {
            // Takes the causing exception and reads the fixed text; the initializer then replaces
            // the generic identity with this factory's code and key.
            var message = UserExceptions.Storage.FailedToApplySortingToSourceObjectProvided;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-CE901F52", ResourceKey = "FailedToApplySortingToSourceObjectProvided", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // As with every factory, the invariant lookup is done by a repeated literal key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToApplySortingToSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to cancel delayed search
        /// </summary>
        [ExceptionDisplay("Client-Storage-4B566A", "4B566A", "Client", "Storage", "FailedToCancelDelayedSearch", "StorageUserException")]
        public static StorageUserException FailedToCancelDelayedSearch(
            Exception exception)
        {
            // Wraps the cancellation failure. This factory's code has a six-character final
            // segment, used exactly as written in both the attribute and ExceptionCode.
            var message = UserExceptions.Storage.FailedToCancelDelayedSearch;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-4B566A", ResourceKey = "FailedToCancelDelayedSearch", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant step is the same for short and long codes; only the key drives the
            // lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToCancelDelayedSearch", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to check and update edited object and return it
        /// </summary>
        [ExceptionDisplay("Client-Storage-DD28FC1E", "DD28FC1E", "Client", "Storage", "FailedToCheckAndUpdateEditedObjectAndReturnIt", "StorageUserException")]
        public static StorageUserException FailedToCheckAndUpdateEditedObjectAndReturnIt(
            Exception exception)
        {
            // Keeps the inner exception and reads the fixed text for this key.
            var message = UserExceptions.Storage.FailedToCheckAndUpdateEditedObjectAndReturnIt;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-DD28FC1E", ResourceKey = "FailedToCheckAndUpdateEditedObjectAndReturnIt", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The neutral text is added only when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToCheckAndUpdateEditedObjectAndReturnIt", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to close folder permissions window
        /// </summary>
        [ExceptionDisplay("Client-Storage-4D826E82", "4D826E82", "Client", "Storage", "FailedToCloseFolderPermissionsWindow", "StorageUserException")]
        public static StorageUserException FailedToCloseFolderPermissionsWindow(
            Exception exception)
        {
            // Wraps the failure to close the permissions window, keeping it as the inner
            // exception.
            var message = UserExceptions.Storage.FailedToCloseFolderPermissionsWindow;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-4D826E82", ResourceKey = "FailedToCloseFolderPermissionsWindow", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy by the same key; under the invariant culture this property is not
            // assigned here.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToCloseFolderPermissionsWindow", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to create job to copy selected files to selected client
        /// </summary>
        [ExceptionDisplay("Client-Storage-F59B7E48", "F59B7E48", "Client", "Storage", "FailedToCreateJobToCopySelectedFilesToSelectedClient", "StorageUserException")]
        public static StorageUserException FailedToCreateJobToCopySelectedFilesToSelectedClient(
            Exception exception)
        {
            // Wraps the failure to create the copy job; its code and key differ from the
            // import-job factory below.
            var message = UserExceptions.Storage.FailedToCreateJobToCopySelectedFilesToSelectedClient;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-F59B7E48", ResourceKey = "FailedToCreateJobToCopySelectedFilesToSelectedClient", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Reads the invariant text for this key when needed, so the localized and neutral
            // forms both travel with the exception.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToCreateJobToCopySelectedFilesToSelectedClient", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to create job to import selected files
        /// </summary>
        [ExceptionDisplay("Client-Storage-D59FF8DD", "D59FF8DD", "Client", "Storage", "FailedToCreateJobToImportSelectedFiles", "StorageUserException")]
        public static StorageUserException FailedToCreateJobToImportSelectedFiles(
            Exception exception)
        {
            // Keeps the cause of the failed import job beneath a fixed resource message.
            var message = UserExceptions.Storage.FailedToCreateJobToImportSelectedFiles;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-D59FF8DD", ResourceKey = "FailedToCreateJobToImportSelectedFiles", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same conditional invariant lookup as the rest of the file.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToCreateJobToImportSelectedFiles", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to delete selected items
        /// </summary>
        [ExceptionDisplay("Client-Storage-14F4424C", "14F4424C", "Client", "Storage", "FailedToDeleteSelectedItems", "StorageUserException")]
        public static StorageUserException FailedToDeleteSelectedItems(
            Exception exception)
        {
            // Wraps the delete failure. FailedToEmptyRecycleBin and
            // ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied are separate factories with their
            // own codes.
            var message = UserExceptions.Storage.FailedToDeleteSelectedItems;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-14F4424C", ResourceKey = "FailedToDeleteSelectedItems", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Looks up the neutral text only under a non-invariant resource culture.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToDeleteSelectedItems", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to empty recycle bin
        /// </summary>
        [ExceptionDisplay("Client-Storage-B872A6DF", "B872A6DF", "Client", "Storage", "FailedToEmptyRecycleBin", "StorageUserException")]
        public static StorageUserException FailedToEmptyRecycleBin(
            Exception exception)
        {
            // Wraps the failure to empty the bin. The bin being already empty is reported by a
            // different factory with its own code.
            var message = UserExceptions.Storage.FailedToEmptyRecycleBin;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-B872A6DF", ResourceKey = "FailedToEmptyRecycleBin", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy added by the same key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToEmptyRecycleBin", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to execute requestsearch event
        /// </summary>
        [ExceptionDisplay("Client-Storage-667EFCAA", "667EFCAA", "Client", "Storage", "FailedToExecuteRequestsearchEvent", "StorageUserException")]
        public static StorageUserException FailedToExecuteRequestsearchEvent(
            Exception exception)
        {
            // Keeps the exception raised while running the event as the inner cause.
            var message = UserExceptions.Storage.FailedToExecuteRequestsearchEvent;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-667EFCAA", ResourceKey = "FailedToExecuteRequestsearchEvent", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant text for this key is stored separately so that Message stays
            // localized.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToExecuteRequestsearchEvent", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to export selected files/folders
        /// </summary>
        [ExceptionDisplay("Client-Storage-E3CC51C5", "E3CC51C5", "Client", "Storage", "FailedToExportSelectedFilesfolders", "StorageUserException")]
        public static StorageUserException FailedToExportSelectedFilesfolders(
            Exception exception)
        {
            // Wraps the export failure with the fixed message for this key.
            var message = UserExceptions.Storage.FailedToExportSelectedFilesfolders;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-E3CC51C5", ResourceKey = "FailedToExportSelectedFilesfolders", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup, identical in form to the other factories.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToExportSelectedFilesfolders", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to find treeview item for specified item
        /// </summary>
        [ExceptionDisplay("Client-Storage-2C0504F7", "2C0504F7", "Client", "Storage", "FailedToFindTreeviewItemForSpecifiedItem", "StorageUserException")]
        public static StorageUserException FailedToFindTreeviewItemForSpecifiedItem(
            Exception exception)
        {
            // Keeps the cause of the failed tree lookup; the item that was searched for is not
            // part of the message.
            var message = UserExceptions.Storage.FailedToFindTreeviewItemForSpecifiedItem;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-2C0504F7", ResourceKey = "FailedToFindTreeviewItemForSpecifiedItem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text for the same key, fetched only when the resource culture is not
            // invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToFindTreeviewItemForSpecifiedItem", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to finish storage item dialog
        /// </summary>
        [ExceptionDisplay("Client-Storage-543847BF", "543847BF", "Client", "Storage", "FailedToFinishStorageItemDialog", "StorageUserException")]
        public static StorageUserException FailedToFinishStorageItemDialog(
            Exception exception)
        {
            // Wraps the dialog failure and replaces the generic identity with this factory's code
            // and key.
            var message = UserExceptions.Storage.FailedToFinishStorageItemDialog;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-543847BF", ResourceKey = "FailedToFinishStorageItemDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant copy is looked up here rather than in the constructor, because only
            // the factory knows the key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToFinishStorageItemDialog", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to get asset details for storage item provided
        /// </summary>
        [ExceptionDisplay("Client-Storage-8FBE3A28", "8FBE3A28", "Client", "Storage", "FailedToGetAssetDetailsForStorageItemProvided", "StorageUserException")]
        public static StorageUserException FailedToGetAssetDetailsForStorageItemProvided(
            Exception exception)
        {
            // Keeps the inner exception from the asset-details request beneath fixed text.
            var message = UserExceptions.Storage.FailedToGetAssetDetailsForStorageItemProvided;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-8FBE3A28", ResourceKey = "FailedToGetAssetDetailsForStorageItemProvided", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant text by the same key, under a non-invariant resource culture only.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToGetAssetDetailsForStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to hide refreshing animation panel
        /// </summary>
        [ExceptionDisplay("Client-Storage-2D89E75", "2D89E75", "Client", "Storage", "FailedToHideRefreshingAnimationPanel", "StorageUserException")]
        public static StorageUserException FailedToHideRefreshingAnimationPanel(
            Exception exception)
        {
            // Wraps the failure to hide the panel. Its code has a seven-character final segment,
            // used exactly as written; the matching show-panel factory has a separate code.
            var message = UserExceptions.Storage.FailedToHideRefreshingAnimationPanel;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-2D89E75", ResourceKey = "FailedToHideRefreshingAnimationPanel", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same invariant step as the other factories.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToHideRefreshingAnimationPanel", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to initialize user folder details
        /// </summary>
        [ExceptionDisplay("Client-Storage-94F7F3A5", "94F7F3A5", "Client", "Storage", "FailedToInitializeUserFolderDetails", "StorageUserException")]
        public static StorageUserException FailedToInitializeUserFolderDetails(
            Exception exception)
        {
            // Keeps the cause of the failed initialization as InnerException.
            var message = UserExceptions.Storage.FailedToInitializeUserFolderDetails;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-94F7F3A5", ResourceKey = "FailedToInitializeUserFolderDetails", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Adds the neutral text for this key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToInitializeUserFolderDetails", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to intialise tag list
        /// </summary>
        [ExceptionDisplay("Client-Storage-18281DBE", "18281DBE", "Client", "Storage", "FailedToIntialiseTagList", "StorageUserException")]
        public static StorageUserException FailedToIntialiseTagList(
            Exception exception)
        {
            // The key keeps the spelling of the property name, and the resource entry must use
            // that same spelling for both lookups on this and the next lines to succeed.
            var message = UserExceptions.Storage.FailedToIntialiseTagList;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-18281DBE", ResourceKey = "FailedToIntialiseTagList", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant lookup repeats that exact key literal.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToIntialiseTagList", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to load contents of selected folder
        /// </summary>
        [ExceptionDisplay("Client-Storage-E79EB538", "E79EB538", "Client", "Storage", "FailedToLoadContentsOfSelectedFolder", "StorageUserException")]
        public static StorageUserException FailedToLoadContentsOfSelectedFolder(
            Exception exception)
        {
            // Wraps the failure to load the folder contents; the folder itself is not part of the
            // message.
            var message = UserExceptions.Storage.FailedToLoadContentsOfSelectedFolder;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-E79EB538", ResourceKey = "FailedToLoadContentsOfSelectedFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy by the same key, added only when needed.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToLoadContentsOfSelectedFolder", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to load object from server
        /// </summary>
        [ExceptionDisplay("Client-Storage-93B8E336", "93B8E336", "Client", "Storage", "FailedToLoadObjectFromServer", "StorageUserException")]
        public static StorageUserException FailedToLoadObjectFromServer(
            Exception exception)
        {
            // Keeps the exception from the server load as the inner cause.
            var message = UserExceptions.Storage.FailedToLoadObjectFromServer;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-93B8E336", ResourceKey = "FailedToLoadObjectFromServer", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The neutral text is fetched with CultureInfo.InvariantCulture, independent of the
            // thread's culture.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToLoadObjectFromServer", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to load root folders
        /// </summary>
        [ExceptionDisplay("Client-Storage-FA8F9989", "FA8F9989", "Client", "Storage", "FailedToLoadRootFolders", "StorageUserException")]
        public static StorageUserException FailedToLoadRootFolders(
            Exception exception)
        {
            // Wraps the root-folder load failure with the fixed message for its key.
            var message = UserExceptions.Storage.FailedToLoadRootFolders;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-FA8F9989", ResourceKey = "FailedToLoadRootFolders", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup, as in the other factories.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to move to next page
        /// </summary>
        [ExceptionDisplay("Client-Storage-B3B0E934", "B3B0E934", "Client", "Storage", "FailedToMoveToNextPage", "StorageUserException")]
        public static StorageUserException FailedToMoveToNextPage(
            Exception exception)
        {
            // Paging forward in general and paging forward in search results have separate
            // factories, keys and codes; this one covers the general case.
            var message = UserExceptions.Storage.FailedToMoveToNextPage;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-B3B0E934", ResourceKey = "FailedToMoveToNextPage", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant text added by the same key under a non-invariant resource culture.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToMoveToNextPage", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to move to next search results page
        /// </summary>
        [ExceptionDisplay("Client-Storage-CD9DBFD0", "CD9DBFD0", "Client", "Storage", "FailedToMoveToNextSearchResultsPage", "StorageUserException")]
        public static StorageUserException FailedToMoveToNextSearchResultsPage(
            Exception exception)
        {
            // The search-results counterpart of FailedToMoveToNextPage, with its own code.
            var message = UserExceptions.Storage.FailedToMoveToNextSearchResultsPage;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-CD9DBFD0", ResourceKey = "FailedToMoveToNextSearchResultsPage", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same invariant-copy rule.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToMoveToNextSearchResultsPage", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to move to previous page
        /// </summary>
        [ExceptionDisplay("Client-Storage-C44C4A0C", "C44C4A0C", "Client", "Storage", "FailedToMoveToPreviousPage", "StorageUserException")]
        public static StorageUserException FailedToMoveToPreviousPage(
            Exception exception)
        {
            // Wraps the failure to page back; paired with the search-results factory below, which
            // has a separate code.
            var message = UserExceptions.Storage.FailedToMoveToPreviousPage;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-C44C4A0C", ResourceKey = "FailedToMoveToPreviousPage", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Adds the neutral text for this key only when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToMoveToPreviousPage", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to move to previous search results page
        /// </summary>
        [ExceptionDisplay("Client-Storage-C6463710", "C6463710", "Client", "Storage", "FailedToMoveToPreviousSearchResultsPage", "StorageUserException")]
        public static StorageUserException FailedToMoveToPreviousSearchResultsPage(
            Exception exception)
        {
            // The search-results counterpart of FailedToMoveToPreviousPage.
            var message = UserExceptions.Storage.FailedToMoveToPreviousSearchResultsPage;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-C6463710", ResourceKey = "FailedToMoveToPreviousSearchResultsPage", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy by the same key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToMoveToPreviousSearchResultsPage", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to open selected version of file
        /// </summary>
        [ExceptionDisplay("Client-Storage-883EEE16", "883EEE16", "Client", "Storage", "FailedToOpenSelectedVersionOfFile", "StorageUserException")]
        public static StorageUserException FailedToOpenSelectedVersionOfFile(
            Exception exception)
        {
            // Wraps the failure to open a chosen version.
            // PreviousVersionsOfThisFileTypeCannotBeOpened covers a related case, takes no inner
            // exception and has its own code.
            var message = UserExceptions.Storage.FailedToOpenSelectedVersionOfFile;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-883EEE16", ResourceKey = "FailedToOpenSelectedVersionOfFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant lookup repeats this factory's key literal.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToOpenSelectedVersionOfFile", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to put item into edit mode
        /// </summary>
        [ExceptionDisplay("Client-Storage-35E35527", "35E35527", "Client", "Storage", "FailedToPutItemIntoEditMode", "StorageUserException")]
        public static StorageUserException FailedToPutItemIntoEditMode(
            Exception exception)
        {
            // Keeps the cause of the failed edit-mode switch beneath fixed text.
            var message = UserExceptions.Storage.FailedToPutItemIntoEditMode;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-35E35527", ResourceKey = "FailedToPutItemIntoEditMode", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by the same key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToPutItemIntoEditMode", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to raise AfterViewModelChanged event from storage tree view
        /// </summary>
        [ExceptionDisplay("Client-Storage-1DB47986", "1DB47986", "Client", "Storage", "FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView", "StorageUserException")]
        public static StorageUserException FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView(
            Exception exception)
        {
            // The key keeps the spelling of the property name, including the repeated word, and
            // the resource entry must match it exactly for both lookups.
            var message = UserExceptions.Storage.FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-1DB47986", ResourceKey = "FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant lookup with the identical key string.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to refresh file list
        /// </summary>
        [ExceptionDisplay("Client-Storage-F5D7ABED", "F5D7ABED", "Client", "Storage", "FailedToRefreshFileList", "StorageUserException")]
        public static StorageUserException FailedToRefreshFileList(
            Exception exception)
        {
            // Wraps the failure to refresh the file list; refreshing folder contents has its own
            // factory and code.
            var message = UserExceptions.Storage.FailedToRefreshFileList;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-F5D7ABED", ResourceKey = "FailedToRefreshFileList", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant copy, as elsewhere.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToRefreshFileList", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to refresh folder contents
        /// </summary>
        [ExceptionDisplay("Client-Storage-58C5FD41", "58C5FD41", "Client", "Storage", "FailedToRefreshFolderContents", "StorageUserException")]
        public static StorageUserException FailedToRefreshFolderContents(
            Exception exception)
        {
            // Keeps the cause of the failed folder refresh as the inner exception.
            var message = UserExceptions.Storage.FailedToRefreshFolderContents;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-58C5FD41", ResourceKey = "FailedToRefreshFolderContents", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Adds the neutral text only under a non-invariant resource culture.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToRefreshFolderContents", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to reload search result groups
        /// </summary>
        [ExceptionDisplay("Client-Storage-722DDB0A", "722DDB0A", "Client", "Storage", "FailedToReloadSearchResultGroups", "StorageUserException")]
        public static StorageUserException FailedToReloadSearchResultGroups(
            Exception exception)
        {
            // Wraps the failure to reload the search groups with fixed text.
            var message = UserExceptions.Storage.FailedToReloadSearchResultGroups;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-722DDB0A", ResourceKey = "FailedToReloadSearchResultGroups", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy by the same key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToReloadSearchResultGroups", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to remove group from folder permissions
        /// </summary>
        [ExceptionDisplay("Client-Storage-A5384CFD", "A5384CFD", "Client", "Storage", "FailedToRemoveGroupFromFolderPermissions", "StorageUserException")]
        public static StorageUserException FailedToRemoveGroupFromFolderPermissions(
            Exception exception)
        {
            // Mirror of FailedToAddNewGroupToFolderPermissions for removal, with a separate key
            // and code.
            var message = UserExceptions.Storage.FailedToRemoveGroupFromFolderPermissions;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-A5384CFD", ResourceKey = "FailedToRemoveGroupFromFolderPermissions", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text fetched by key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToRemoveGroupFromFolderPermissions", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to restore chosen item
        /// </summary>
        [ExceptionDisplay("Client-Storage-5127EF75", "5127EF75", "Client", "Storage", "FailedToRestoreChosenItem", "StorageUserException")]
        public static StorageUserException FailedToRestoreChosenItem(
            Exception exception)
        {
            // Wraps the restore failure. ThisFileIsNoLongerDeletedAndCannotBeRestored is a
            // separate factory with its own code.
            var message = UserExceptions.Storage.FailedToRestoreChosenItem;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-5127EF75", ResourceKey = "FailedToRestoreChosenItem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same invariant step.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToRestoreChosenItem", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to retrieve and show version history for current file
        /// </summary>
        [ExceptionDisplay("Client-Storage-29533E20", "29533E20", "Client", "Storage", "FailedToRetrieveAndShowVersionHistoryForCurrentFile", "StorageUserException")]
        public static StorageUserException FailedToRetrieveAndShowVersionHistoryForCurrentFile(
            Exception exception)
        {
            // Keeps the cause of the failed history retrieval. FailedToShowHistoryDialog is a
            // separate factory.
            var message = UserExceptions.Storage.FailedToRetrieveAndShowVersionHistoryForCurrentFile;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-29533E20", ResourceKey = "FailedToRetrieveAndShowVersionHistoryForCurrentFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant text by the same key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToRetrieveAndShowVersionHistoryForCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to retrieve user groups from system
        /// </summary>
        [ExceptionDisplay("Client-Storage-FAC5B17C", "FAC5B17C", "Client", "Storage", "FailedToRetrieveUserGroupsFromSystem", "StorageUserException")]
        public static StorageUserException FailedToRetrieveUserGroupsFromSystem(
            Exception exception)
        {
            // Wraps the failure to retrieve user groups with fixed text.
            var message = UserExceptions.Storage.FailedToRetrieveUserGroupsFromSystem;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-FAC5B17C", ResourceKey = "FailedToRetrieveUserGroupsFromSystem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToRetrieveUserGroupsFromSystem", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to save specific version as new file
        /// </summary>
        [ExceptionDisplay("Client-Storage-1B180783", "1B180783", "Client", "Storage", "FailedToSaveSpecificVersionAsNewFile", "StorageUserException")]
        public static StorageUserException FailedToSaveSpecificVersionAsNewFile(
            Exception exception)
        {
            // Keeps the cause of the failed save-as-new as the inner exception.
            var message = UserExceptions.Storage.FailedToSaveSpecificVersionAsNewFile;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-1B180783", ResourceKey = "FailedToSaveSpecificVersionAsNewFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key, added only when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToSaveSpecificVersionAsNewFile", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to select folder by id in storage item TreeView
        /// </summary>
        [ExceptionDisplay("Client-Storage-C81CF0FC", "C81CF0FC", "Client", "Storage", "FailedToSelectFolderByIdInStorageItemTreeView", "StorageUserException")]
        public static StorageUserException FailedToSelectFolderByIdInStorageItemTreeView(
            Exception exception)
        {
            // Wraps the selection failure; the folder id is not part of the message.
            var message = UserExceptions.Storage.FailedToSelectFolderByIdInStorageItemTreeView;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-C81CF0FC", ResourceKey = "FailedToSelectFolderByIdInStorageItemTreeView", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy for this key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToSelectFolderByIdInStorageItemTreeView", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to select template
        /// </summary>
        [ExceptionDisplay("Client-Storage-73919144", "73919144", "Client", "Storage", "FailedToSelectTemplate", "StorageUserException")]
        public static StorageUserException FailedToSelectTemplate(
            Exception exception)
        {
            // Keeps the cause of the failed template selection.
            var message = UserExceptions.Storage.FailedToSelectTemplate;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-73919144", ResourceKey = "FailedToSelectTemplate", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToSelectTemplate", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to show dialog to copy files to other clients
        /// </summary>
        [ExceptionDisplay("Client-Storage-6B0A9E8D", "6B0A9E8D", "Client", "Storage", "FailedToShowDialogToCopyFilesToOtherClients", "StorageUserException")]
        public static StorageUserException FailedToShowDialogToCopyFilesToOtherClients(
            Exception exception)
        {
            // Wraps the failure to show the copy dialog. Creating the copy job afterwards has its
            // own factory and code.
            var message = UserExceptions.Storage.FailedToShowDialogToCopyFilesToOtherClients;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-6B0A9E8D", ResourceKey = "FailedToShowDialogToCopyFilesToOtherClients", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToShowDialogToCopyFilesToOtherClients", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to show file conflict dialog
        /// </summary>
        [ExceptionDisplay("Client-Storage-BC217803", "BC217803", "Client", "Storage", "FailedToShowFileConflictDialog", "StorageUserException")]
        public static StorageUserException FailedToShowFileConflictDialog(
            Exception exception)
        {
            // Keeps the cause of the failed conflict dialog beneath fixed text.
            var message = UserExceptions.Storage.FailedToShowFileConflictDialog;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-BC217803", ResourceKey = "FailedToShowFileConflictDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy, keyed by this method's name.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToShowFileConflictDialog", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to show file information dialog
        /// </summary>
        [ExceptionDisplay("Client-Storage-B35262B5", "B35262B5", "Client", "Storage", "FailedToShowFileInformationDialog", "StorageUserException")]
        public static StorageUserException FailedToShowFileInformationDialog(
            Exception exception)
        {
            // Wraps the failure to show the information dialog.
            var message = UserExceptions.Storage.FailedToShowFileInformationDialog;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-B35262B5", ResourceKey = "FailedToShowFileInformationDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToShowFileInformationDialog", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to show folder security dialog
        /// </summary>
        [ExceptionDisplay("Client-Storage-464716B7", "464716B7", "Client", "Storage", "FailedToShowFolderSecurityDialog", "StorageUserException")]
        public static StorageUserException FailedToShowFolderSecurityDialog(
            Exception exception)
        {
            // Keeps the cause of the failed security dialog; closing the permissions window has
            // its own factory.
            var message = UserExceptions.Storage.FailedToShowFolderSecurityDialog;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-464716B7", ResourceKey = "FailedToShowFolderSecurityDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text for this key when needed.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToShowFolderSecurityDialog", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to show/hide tags information in pane
        /// </summary>
        [ExceptionDisplay("Client-Storage-33F5E5F3", "33F5E5F3", "Client", "Storage", "FailedToShowhideTagsInformationInPane", "StorageUserException")]
        public static StorageUserException FailedToShowhideTagsInformationInPane(
            Exception exception)
        {
            // The key keeps the spelling of the property name, with no separator in the middle
            // word, and the resource entry must match it.
            var message = UserExceptions.Storage.FailedToShowhideTagsInformationInPane;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-33F5E5F3", ResourceKey = "FailedToShowhideTagsInformationInPane", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant lookup with the identical key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToShowhideTagsInformationInPane", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to show history dialog
        /// </summary>
        [ExceptionDisplay("Client-Storage-D8B029A5", "D8B029A5", "Client", "Storage", "FailedToShowHistoryDialog", "StorageUserException")]
        public static StorageUserException FailedToShowHistoryDialog(
            Exception exception)
        {
            // Wraps the failure to show the history dialog; retrieving the history has its own
            // code.
            var message = UserExceptions.Storage.FailedToShowHistoryDialog;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-D8B029A5", ResourceKey = "FailedToShowHistoryDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same conditional invariant copy.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToShowHistoryDialog", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to show import files popup
        /// </summary>
        [ExceptionDisplay("Client-Storage-82A3501D", "82A3501D", "Client", "Storage", "FailedToShowImportFilesPopup", "StorageUserException")]
        public static StorageUserException FailedToShowImportFilesPopup(
            Exception exception)
        {
            // Keeps the cause of the failed import popup.
            var message = UserExceptions.Storage.FailedToShowImportFilesPopup;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-82A3501D", ResourceKey = "FailedToShowImportFilesPopup", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key, added only under a non-invariant resource culture.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToShowImportFilesPopup", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to show refreshing animation panel
        /// </summary>
        [ExceptionDisplay("Client-Storage-C458A4E6", "C458A4E6", "Client", "Storage", "FailedToShowRefreshingAnimationPanel", "StorageUserException")]
        public static StorageUserException FailedToShowRefreshingAnimationPanel(
            Exception exception)
        {
            // The show-panel counterpart of FailedToHideRefreshingAnimationPanel, with a separate
            // code.
            var message = UserExceptions.Storage.FailedToShowRefreshingAnimationPanel;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-C458A4E6", ResourceKey = "FailedToShowRefreshingAnimationPanel", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy by the same key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToShowRefreshingAnimationPanel", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to start delayed search using wait timer
        /// </summary>
        [ExceptionDisplay("Client-Storage-1AE2C632", "1AE2C632", "Client", "Storage", "FailedToStartDelayedSearchUsingWaitTimer", "StorageUserException")]
        public static StorageUserException FailedToStartDelayedSearchUsingWaitTimer(
            Exception exception)
        {
            // Wraps the failure to start the timed search; cancelling it has its own factory and
            // code.
            var message = UserExceptions.Storage.FailedToStartDelayedSearchUsingWaitTimer;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-1AE2C632", ResourceKey = "FailedToStartDelayedSearchUsingWaitTimer", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToStartDelayedSearchUsingWaitTimer", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to start retrieving serializor object for storage item provided
        /// </summary>
        [ExceptionDisplay("Client-Storage-F3A183A8", "F3A183A8", "Client", "Storage", "FailedToStartRetrievingSerializorObjectForStorageItemProvided", "StorageUserException")]
        public static StorageUserException FailedToStartRetrievingSerializorObjectForStorageItemProvided(
            Exception exception)
        {
            // Keeps the cause of the failed retrieval start beneath fixed text.
            var message = UserExceptions.Storage.FailedToStartRetrievingSerializorObjectForStorageItemProvided;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-F3A183A8", ResourceKey = "FailedToStartRetrievingSerializorObjectForStorageItemProvided", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToStartRetrievingSerializorObjectForStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to start searching
        /// </summary>
        [ExceptionDisplay("Client-Storage-4604044E", "4604044E", "Client", "Storage", "FailedToStartSearching", "StorageUserException")]
        public static StorageUserException FailedToStartSearching(
            Exception exception)
        {
            // Wraps the failure to start a search; ErrorOccurredWhileSearchingForItems is a
            // separate factory with its own code.
            var message = UserExceptions.Storage.FailedToStartSearching;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-4604044E", ResourceKey = "FailedToStartSearching", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same invariant step.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToStartSearching", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to start the file import
        /// </summary>
        [ExceptionDisplay("Client-Storage-6D6345DA", "6D6345DA", "Client", "Storage", "FailedToStartTheFileImport", "StorageUserException")]
        public static StorageUserException FailedToStartTheFileImport(
            Exception exception)
        {
            // Keeps the cause of the failed import start. Creating the import job has its own
            // factory.
            var message = UserExceptions.Storage.FailedToStartTheFileImport;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-6D6345DA", ResourceKey = "FailedToStartTheFileImport", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy for this key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToStartTheFileImport", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to update file type filters in folder search toolbox control
        /// </summary>
        [ExceptionDisplay("Client-Storage-81067ED", "81067ED", "Client", "Storage", "FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl", "StorageUserException")]
        public static StorageUserException FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl(
            Exception exception)
        {
            // Wraps the filter update failure. Its code has a seven-character final segment, used
            // exactly as written in both places.
            var message = UserExceptions.Storage.FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-81067ED", ResourceKey = "FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup by the same key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to update filters combobox with new set of file type filters
        /// </summary>
        [ExceptionDisplay("Client-Storage-BCEADC53", "BCEADC53", "Client", "Storage", "FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters", "StorageUserException")]
        public static StorageUserException FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters(
            Exception exception)
        {
            // Keeps the cause of the failed combobox update; the toolbox-control factory above has
            // its own code.
            var message = UserExceptions.Storage.FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-BCEADC53", ResourceKey = "FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key when needed.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to update pane based on name change
        /// </summary>
        [ExceptionDisplay("Client-Storage-3D355D12", "3D355D12", "Client", "Storage", "FailedToUpdatePaneBasedOnNameChange", "StorageUserException")]
        public static StorageUserException FailedToUpdatePaneBasedOnNameChange(
            Exception exception)
        {
            // Wraps the failure to update the pane after a rename.
            var message = UserExceptions.Storage.FailedToUpdatePaneBasedOnNameChange;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-3D355D12", ResourceKey = "FailedToUpdatePaneBasedOnNameChange", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same invariant step.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToUpdatePaneBasedOnNameChange", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to update root view model with recent items and/or recycle bin
        /// </summary>
        [ExceptionDisplay("Client-Storage-E730B5C6", "E730B5C6", "Client", "Storage", "FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin", "StorageUserException")]
        public static StorageUserException FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin(
            Exception exception)
        {
            // Keeps the cause of the failed root update; the key keeps the spelling of the
            // property name exactly.
            var message = UserExceptions.Storage.FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-E730B5C6", ResourceKey = "FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant lookup with the identical key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to update wiki page editing area using current file
        /// </summary>
        [ExceptionDisplay("Client-Storage-FDD2C56A", "FDD2C56A", "Client", "Storage", "FailedToUpdateWikiPageEditingAreaUsingCurrentFile", "StorageUserException")]
        public static StorageUserException FailedToUpdateWikiPageEditingAreaUsingCurrentFile(
            Exception exception)
        {
            // Wraps the editing-area update failure with fixed text.
            var message = UserExceptions.Storage.FailedToUpdateWikiPageEditingAreaUsingCurrentFile;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-FDD2C56A", ResourceKey = "FailedToUpdateWikiPageEditingAreaUsingCurrentFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key under a non-invariant resource culture.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToUpdateWikiPageEditingAreaUsingCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed to upload file to selected external content provider folder
        /// </summary>
        [ExceptionDisplay("Client-Storage-4D092D62", "4D092D62", "Client", "Storage", "FailedToUploadFileToSelectedExternalContentProviderFolder", "StorageUserException")]
        public static StorageUserException FailedToUploadFileToSelectedExternalContentProviderFolder(
            Exception exception)
        {
            // Keeps the cause of the failed upload; CouldNotCreateExternalFolder has its own code
            // and takes no inner exception.
            var message = UserExceptions.Storage.FailedToUploadFileToSelectedExternalContentProviderFolder;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-4D092D62", ResourceKey = "FailedToUploadFileToSelectedExternalContentProviderFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy for this key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedToUploadFileToSelectedExternalContentProviderFolder", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Failed while saving file attachment
        /// </summary>
        [ExceptionDisplay("Client-Storage-F1084DE7", "F1084DE7", "Client", "Storage", "FailedWhileSavingFileAttachment", "StorageUserException")]
        public static StorageUserException FailedWhileSavingFileAttachment()
        {
            // Takes no arguments and uses the one-argument constructor, so the result has no
            // InnerException, even though the text reports a failure.
            var message = UserExceptions.Storage.FailedWhileSavingFileAttachment;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-F1084DE7", ResourceKey = "FailedWhileSavingFileAttachment", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FailedWhileSavingFileAttachment", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// File cannot be saved without name
        /// </summary>
        [ExceptionDisplay("Client-Storage-5A20F5A4", "5A20F5A4", "Client", "Storage", "FileCannotBeSavedWithoutName", "StorageUserException")]
        public static StorageUserException FileCannotBeSavedWithoutName()
        {
            // Built without an inner exception; the factory does not check any name itself and
            // only produces the message object.
            var message = UserExceptions.Storage.FileCannotBeSavedWithoutName;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-5A20F5A4", ResourceKey = "FileCannotBeSavedWithoutName", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FileCannotBeSavedWithoutName", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// File has been rolled forward to current version
        /// </summary>
        [ExceptionDisplay("Client-Storage-BEF8A5DF", "BEF8A5DF", "Client", "Storage", "FileHasBeenRolledForwardToCurrentVersion", "StorageUserException")]
        public static StorageUserException FileHasBeenRolledForwardToCurrentVersion(
            Exception exception)
        {
            // Takes an inner exception although the text reports a state rather than an error; the
            // exception given is kept as InnerException.
            var message = UserExceptions.Storage.FileHasBeenRolledForwardToCurrentVersion;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-BEF8A5DF", ResourceKey = "FileHasBeenRolledForwardToCurrentVersion", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy for this key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FileHasBeenRolledForwardToCurrentVersion", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// File has circular dependencies on another file and cannot be saved
        /// </summary>
        [ExceptionDisplay("Client-Storage-7A528C90", "7A528C90", "Client", "Storage", "FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved", "StorageUserException")]
        public static StorageUserException FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved()
        {
            // No inner exception is taken, so the result carries only the fixed message and the
            // identifiers.
            var message = UserExceptions.Storage.FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-7A528C90", ResourceKey = "FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// File  name must be between 1 and 100 characters long
        /// </summary>
        [ExceptionDisplay("Client-Storage-C18FDB22", "C18FDB22", "Client", "Storage", "FilenameMustBeBetween1And100CharactersLong", "StorageUserException")]
        public static StorageUserException FilenameMustBeBetween1And100CharactersLong(
            Exception exception)
        {
            // The range 1 to 100 appears only in the resource text; nothing here measures a name,
            // so a 0-character or a 101-character name would both need checking by the caller.
            // This overload keeps an inner exception, unlike
            // FilesNameMustBeBetween1And100Characters.
            var message = UserExceptions.Storage.FilenameMustBeBetween1And100CharactersLong;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-C18FDB22", ResourceKey = "FilenameMustBeBetween1And100CharactersLong", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key when needed.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FilenameMustBeBetween1And100CharactersLong", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// This file no longer exists
        /// </summary>
        [ExceptionDisplay("Client-Storage-F45FBF52", "F45FBF52", "Client", "Storage", "FileNoLongerExists", "StorageUserException")]
        public static StorageUserException FileNoLongerExists(
            Exception exception)
        {
            // Wraps the exception that revealed the missing file; ParentRootFolderNoLongerExists
            // is a separate factory for the folder case.
            var message = UserExceptions.Storage.FileNoLongerExists;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-F45FBF52", ResourceKey = "FileNoLongerExists", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same invariant step.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FileNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Files description must be between 1 and 1000 characters
        /// </summary>
        [ExceptionDisplay("Client-Storage-90FAFB42", "90FAFB42", "Client", "Storage", "FilesDescriptionMustBeBetween1And1000Characters", "StorageUserException")]
        public static StorageUserException FilesDescriptionMustBeBetween1And1000Characters()
        {
            // The bounds 1 and 1000 live only in the resource text; this factory applies no length
            // check and takes no inner exception.
            var message = UserExceptions.Storage.FilesDescriptionMustBeBetween1And1000Characters;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-90FAFB42", ResourceKey = "FilesDescriptionMustBeBetween1And1000Characters", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy for this key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FilesDescriptionMustBeBetween1And1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// File's name must be between 1 and 100 characters
        /// </summary>
        [ExceptionDisplay("Client-Storage-B78BCF41", "B78BCF41", "Client", "Storage", "FilesNameMustBeBetween1And100Characters", "StorageUserException")]
        public static StorageUserException FilesNameMustBeBetween1And100Characters()
        {
            // Same stated range as FilenameMustBeBetween1And100CharactersLong, but this one has a
            // different key and code and takes no inner exception, so callers choose between them
            // by whether a cause exists.
            var message = UserExceptions.Storage.FilesNameMustBeBetween1And100Characters;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-B78BCF41", ResourceKey = "FilesNameMustBeBetween1And100Characters", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("FilesNameMustBeBetween1And100Characters", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Mode is not supported
        /// </summary>
        [ExceptionDisplay("Client-Storage-83B2CC98", "83B2CC98", "Client", "Storage", "ModeIsNotSupported", "StorageUserException")]
        public static StorageUserException ModeIsNotSupported(
            Exception exception)
        {
            // Keeps the given exception as the inner cause; the unsupported mode itself is not
            // passed in or shown.
            var message = UserExceptions.Storage.ModeIsNotSupported;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-83B2CC98", ResourceKey = "ModeIsNotSupported", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ModeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// New folder name cannot be blank
        /// </summary>
        [ExceptionDisplay("Client-Storage-674D7571", "674D7571", "Client", "Storage", "NewFolderNameCannotBeBlank", "StorageUserException")]
        public static StorageUserException NewFolderNameCannotBeBlank()
        {
            // No inner exception; blankness is not tested here, and the factory only builds the
            // message object.
            var message = UserExceptions.Storage.NewFolderNameCannotBeBlank;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-674D7571", ResourceKey = "NewFolderNameCannotBeBlank", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy for this key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("NewFolderNameCannotBeBlank", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// New Name cannot be blank
        /// </summary>
        [ExceptionDisplay("Client-Storage-B755285B", "B755285B", "Client", "Storage", "NewNameCannotBeBlank", "StorageUserException")]
        public static StorageUserException NewNameCannotBeBlank()
        {
            // The general counterpart of NewFolderNameCannotBeBlank, with its own code.
            var message = UserExceptions.Storage.NewNameCannotBeBlank;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-B755285B", ResourceKey = "NewNameCannotBeBlank", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("NewNameCannotBeBlank", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parent root folder no longer exists
        /// </summary>
        [ExceptionDisplay("Client-Storage-2619844C", "2619844C", "Client", "Storage", "ParentRootFolderNoLongerExists", "StorageUserException")]
        public static StorageUserException ParentRootFolderNoLongerExists()
        {
            // Built from the message alone; the folder's identity is not part of it.
            var message = UserExceptions.Storage.ParentRootFolderNoLongerExists;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-2619844C", ResourceKey = "ParentRootFolderNoLongerExists", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key when needed.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ParentRootFolderNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Please choose item and try again
        /// </summary>
        [ExceptionDisplay("Client-Storage-B4C2BA50", "B4C2BA50", "Client", "Storage", "PleaseChooseItemAndTryAgain", "StorageUserException")]
        public static StorageUserException PleaseChooseItemAndTryAgain(
            Exception exception)
        {
            // Takes and keeps an inner exception, whereas PleaseChooseVersionAndTryAgain takes
            // none.
            var message = UserExceptions.Storage.PleaseChooseItemAndTryAgain;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-B4C2BA50", ResourceKey = "PleaseChooseItemAndTryAgain", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy for this key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("PleaseChooseItemAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Please choose version and try again
        /// </summary>
        [ExceptionDisplay("Client-Storage-42A6029D", "42A6029D", "Client", "Storage", "PleaseChooseVersionAndTryAgain", "StorageUserException")]
        public static StorageUserException PleaseChooseVersionAndTryAgain()
        {
            // No inner exception, so the one-argument constructor is used.
            var message = UserExceptions.Storage.PleaseChooseVersionAndTryAgain;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-42A6029D", ResourceKey = "PleaseChooseVersionAndTryAgain", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("PleaseChooseVersionAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Please select your user folder or standard folder in tree before starting new search
        /// </summary>
        [ExceptionDisplay("Client-Storage-E6090932", "E6090932", "Client", "Storage", "PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch", "StorageUserException")]
        public static StorageUserException PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch()
        {
            // The longest key in the file, used identically in all four places; any edit must be
            // made in each.
            var message = UserExceptions.Storage.PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-E6090932", ResourceKey = "PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by that key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Previous versions of this file type cannot be opened
        /// </summary>
        [ExceptionDisplay("Client-Storage-1C87C792", "1C87C792", "Client", "Storage", "PreviousVersionsOfThisFileTypeCannotBeOpened", "StorageUserException")]
        public static StorageUserException PreviousVersionsOfThisFileTypeCannotBeOpened()
        {
            // Built without an inner exception; compare FailedToOpenSelectedVersionOfFile, which
            // wraps one.
            var message = UserExceptions.Storage.PreviousVersionsOfThisFileTypeCannotBeOpened;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-1C87C792", ResourceKey = "PreviousVersionsOfThisFileTypeCannotBeOpened", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same invariant step.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("PreviousVersionsOfThisFileTypeCannotBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Sub folders cannot be created on folder  of type "\{arg0}\"
        /// </summary>
        [ExceptionDisplay("Client-Storage-75F8B2C0", "75F8B2C0", "Client", "Storage", "SubFoldersCannotBeCreatedOnFolder", "StorageUserException")]
        public static StorageUserException SubFoldersCannotBeCreatedOnFolder(object arg0)
        {
            // The only factory that formats its text. string.Format replaces {0} in the resource
            // template with arg0. For example, a template "on folder of type {0}" with arg0
            // "Archive" gives "on folder of type Archive". A null arg0 becomes an empty string,
            // and a template that references {1} or higher throws FormatException.
            var message = string.Format(UserExceptions.Storage.SubFoldersCannotBeCreatedOnFolder, arg0);
            // The key stays SubFoldersCannotBeCreatedOnFolder even though the message has arg0
            // filled in, so the key names the template and not the final text.
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-75F8B2C0", ResourceKey = "SubFoldersCannotBeCreatedOnFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The invariant template is formatted with the same arg0, so both messages name the
            // same folder type. If GetString returns null here, string.Format throws
            // ArgumentNullException instead of storing null.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = string.Format(UserExceptions.Storage.ResourceManager.GetString("SubFoldersCannotBeCreatedOnFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            // The argument is not kept on the exception itself; it exists only inside the two
            // formatted messages.
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// The Hyperlink does not start with HTTP or https so cannot be opened in a web browser
        /// </summary>
        [ExceptionDisplay("Client-Storage-716242AE", "716242AE", "Client", "Storage", "TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", "StorageUserException")]
        public static StorageUserException TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser()
        {
            // Built without an inner exception; the link is not passed in, so the message cannot
            // name it.
            var message = UserExceptions.Storage.TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-716242AE", ResourceKey = "TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy for this key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// There are no files currently in recycle bin to be emptied
        /// </summary>
        [ExceptionDisplay("Client-Storage-1A60FBE1", "1A60FBE1", "Client", "Storage", "ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied", "StorageUserException")]
        public static StorageUserException ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied(
            Exception exception)
        {
            // Takes an inner exception even though it reports an empty bin; whatever exception is
            // passed in is kept as the cause.
            var message = UserExceptions.Storage.ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-1A60FBE1", ResourceKey = "ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// This file is no longer deleted and cannot be restored
        /// </summary>
        [ExceptionDisplay("Client-Storage-7EB5AAB0", "7EB5AAB0", "Client", "Storage", "ThisFileIsNoLongerDeletedAndCannotBeRestored", "StorageUserException")]
        public static StorageUserException ThisFileIsNoLongerDeletedAndCannotBeRestored(
            Exception exception)
        {
            // Keeps the given exception as the inner cause beneath the fixed text.
            var message = UserExceptions.Storage.ThisFileIsNoLongerDeletedAndCannotBeRestored;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-7EB5AAB0", ResourceKey = "ThisFileIsNoLongerDeletedAndCannotBeRestored", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ThisFileIsNoLongerDeletedAndCannotBeRestored", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// This file type cannot be opened
        /// </summary>
        [ExceptionDisplay("Client-Storage-547B8CCB", "547B8CCB", "Client", "Storage", "ThisFileTypeCannotBeOpened", "StorageUserException")]
        public static StorageUserException ThisFileTypeCannotBeOpened()
        {
            // No inner exception; the file type is not passed in, so the text stays generic.
            var message = UserExceptions.Storage.ThisFileTypeCannotBeOpened;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-547B8CCB", ResourceKey = "ThisFileTypeCannotBeOpened", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same invariant step.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ThisFileTypeCannotBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// This item does not support renaming
        /// </summary>
        [ExceptionDisplay("Client-Storage-9DE68485", "9DE68485", "Client", "Storage", "ThisItemDoesNotSupportRenaming", "StorageUserException")]
        public static StorageUserException ThisItemDoesNotSupportRenaming()
        {
            // Built from the message alone, unlike FailedToApplyNewNameToStorageItem, which wraps
            // a cause.
            var message = UserExceptions.Storage.ThisItemDoesNotSupportRenaming;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-9DE68485", ResourceKey = "ThisItemDoesNotSupportRenaming", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy for this key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("ThisItemDoesNotSupportRenaming", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// You cannot save file in recent items or recycle bin folders
        /// </summary>
        [ExceptionDisplay("Client-Storage-8A810471", "8A810471", "Client", "Storage", "YouCannotSaveFileInRecentItemsOrRecycleBinFolders", "StorageUserException")]
        public static StorageUserException YouCannotSaveFileInRecentItemsOrRecycleBinFolders(
            Exception exception)
        {
            // Keeps the given exception as the inner cause, even though the text states a rule
            // rather than a failure.
            var message = UserExceptions.Storage.YouCannotSaveFileInRecentItemsOrRecycleBinFolders;
            var exceptionObject = new StorageUserException(message, exception) { ExceptionCode = "Client-Storage-8A810471", ResourceKey = "YouCannotSaveFileInRecentItemsOrRecycleBinFolders", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Conditional invariant lookup.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("YouCannotSaveFileInRecentItemsOrRecycleBinFolders", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// You do not have permission to configure this attribute
        /// </summary>
        [ExceptionDisplay("Client-Storage-CF45A0F1", "CF45A0F1", "Client", "Storage", "YouDoNotHavePermissionToConfigureThisAttribute", "StorageUserException")]
        public static StorageUserException YouDoNotHavePermissionToConfigureThisAttribute()
        {
            // No inner exception, and the attribute in question is not passed in or named.
            var message = UserExceptions.Storage.YouDoNotHavePermissionToConfigureThisAttribute;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-CF45A0F1", ResourceKey = "YouDoNotHavePermissionToConfigureThisAttribute", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Neutral text by key when the resource culture is not invariant.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("YouDoNotHavePermissionToConfigureThisAttribute", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// You no longer have read access to this file to make copy
        /// </summary>
        [ExceptionDisplay("Client-Storage-CEC1D2BA", "CEC1D2BA", "Client", "Storage", "YouNoLongerHaveReadAccessToThisFileToMakeCopy", "StorageUserException")]
        public static StorageUserException YouNoLongerHaveReadAccessToThisFileToMakeCopy()
        {
            // The file counterpart of the folder factory below; both take no arguments and have
            // distinct codes.
            var message = UserExceptions.Storage.YouNoLongerHaveReadAccessToThisFileToMakeCopy;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-CEC1D2BA", ResourceKey = "YouNoLongerHaveReadAccessToThisFileToMakeCopy", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Invariant copy for this key.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("YouNoLongerHaveReadAccessToThisFileToMakeCopy", System.Globalization.CultureInfo.InvariantCulture);
            return exceptionObject.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// You no longer have read access to this folder to make copy
        /// </summary>
        [ExceptionDisplay("Client-Storage-BC5F86B4", "BC5F86B4", "Client", "Storage", "YouNoLongerHaveReadAccessToThisFolderToMakeCopy", "StorageUserException")]
        public static StorageUserException YouNoLongerHaveReadAccessToThisFolderToMakeCopy()
        {
            // Built the same way as the file variant, with only the key and code changed.
            var message = UserExceptions.Storage.YouNoLongerHaveReadAccessToThisFolderToMakeCopy;
            var exceptionObject = new StorageUserException(message) { ExceptionCode = "Client-Storage-BC5F86B4", ResourceKey = "YouNoLongerHaveReadAccessToThisFolderToMakeCopy", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Same conditional invariant lookup as every other fixed-text factory.
            if (!UserExceptions.Storage.Culture.IsInvariantUICulture()) exceptionObject.InvariantMessage = UserExceptions.Storage.ResourceManager.GetString("YouNoLongerHaveReadAccessToThisFolderToMakeCopy", System.Globalization.CultureInfo.InvariantCulture);
            // AddMetadata is the last step here as in all the other factories, so what it records
            // reflects the final code, key and messages.
            return exceptionObject.AddMetadata<StorageUserException>();
        }
    }
}
