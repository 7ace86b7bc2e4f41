/*
 * Builds storage-related client errors. Each public static factory creates a StorageUserException
 * whose Message comes from a property of the Storage resource class. It stamps a fixed exception
 * code and resource key on the instance. When that class's Culture does not pass
 * IsInvariantUICulture, it also stores an invariant-culture copy of the text in InvariantMessage.
 * The three constructors give each instance the DynamicMessage key and the Client-Storage-0000000
 * code as defaults, and the factories' object initializers run afterwards and overwrite them.
 * Every factory ends by passing the new instance through AddMetadata and returns that call's
 * result without throwing it.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Declares no fields of its own. ResourceFileName, ResourceGroupName, ResourceKey,
    /// ExceptionCode and InvariantMessage are assigned here but are not declared in this type, so
    /// they come from the UserException side. The type adds only constructors and static factories,
    /// and the factories replace the generic values the constructors set with those of one specific
    /// resource entry.
    /// </summary>
    public class StorageUserException : UserException
    {
        /// <summary>
        /// Passes no message, so Message is whatever the base type supplies. Only the four default
        /// lookup values are set here.
        /// </summary>
        public StorageUserException()
        {
            // No constructor chains to another, so these four assignments appear in each of the
            // three constructors. A change to the defaults must be made in all three places or
            // instances will differ depending on which overload built them.
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            // The 0000000 code is the generic one, also used by both WithMessage factories. Every
            // other factory replaces it in an object initializer, which C# runs after this
            // constructor body has finished.
            ExceptionCode = "Client-Storage-0000000";
        }

        /// <summary>
        /// Hands the caller's text to the base as the message and stamps the same generic defaults.
        /// Factories that take no caught exception build through this overload, so their result
        /// carries no inner exception from this code.
        /// </summary>
        public StorageUserException(string message) : base (message)
        {
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Storage-0000000";
        }

        /// <summary>
        /// Passes the caught exception to the base (message, inner) constructor so it travels with
        /// the new error. Factories that accept an exception argument use this overload.
        /// </summary>
        public StorageUserException(string message, System.Exception inner) : base (message, inner)
        {
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Storage-0000000";
        }

        /// <summary>
        /// Wraps arbitrary caller text under the generic code and the DynamicMessage key. No
        /// InvariantMessage is set, because the text is not read from the resource class and there
        /// is no key whose invariant version could be looked up.
        /// </summary>
        [ExceptionDisplay("Client-Storage-0000000", "0000000", "Client", "Storage", "WithMessage", "StorageUserException")]
        public static StorageUserException WithMessage(string message)
        {
            // The caller gets back what AddMetadata returns, not the local constructor result.
            // Like every factory in this class, it builds the exception and leaves throwing it to
            // the caller.
            return new StorageUserException(message).AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Same as the overload above, except that the supplied exception goes to the (message,
        /// inner) constructor. The caller's text is still used unchanged, and the code and key stay
        /// at their generic defaults.
        /// </summary>
        public static StorageUserException WithMessage(string message, System.Exception exception)
        {
            return new StorageUserException(message, exception).AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// The attribute restates, as constant arguments, the full code, its suffix, the group, the
        /// resource file, the key and the class name that the body assigns. Nothing links them at
        /// compile time. If one is edited without the others, the attribute describes a different
        /// error from the one the method produces.
        /// </summary>
        [ExceptionDisplay("Client-Storage-4F40C846", "4F40C846", "Client", "Storage", "AnyFileType", "StorageUserException")]
        public static StorageUserException AnyFileType(System.Exception exception)
        {
            // Message is read from the AnyFileType property each time the method runs, so it
            // follows whatever culture the resource class uses at that moment. The initializer
            // replaces DynamicMessage and the 0000000 code. File and group names are assigned
            // again with the same values the constructor already set.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.AnyFileType, exception) { ExceptionCode = "Client-Storage-4F40C846", ResourceKey = "AnyFileType", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // When IsInvariantUICulture reports true for the resource class's Culture, the block
            // is skipped. InvariantMessage is then left as the base type leaves it, and only
            // Message carries text.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // GetString is called with the invariant culture, not the current UI
                // culture. If the resource class's Culture is set, this copy can differ from
                // Message. The key string must match the property used for Message on the line
                // above, or the two texts will describe different errors.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("AnyFileType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Because the AddMetadata result is returned instead of the local, whatever that call
            // adds or substitutes is what callers receive.
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-B23C9B94, key AnyValidFileType. The caught exception goes in as the
        /// inner exception, so its details stay reachable from the returned object while Message
        /// holds the resource text.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B23C9B94", "B23C9B94", "Client", "Storage", "AnyValidFileType", "StorageUserException")]
        public static StorageUserException AnyValidFileType(System.Exception exception)
        {
            // The key AnyValidFileType is spelled once as a property access and twice more as
            // string literals in this body, plus once in the attribute. The compiler checks only
            // the property access, so a rename must update the literals by hand.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.AnyValidFileType, exception) { ExceptionCode = "Client-Storage-B23C9B94", ResourceKey = "AnyValidFileType", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Storage.Culture is read on every call, not cached, so changing it at run time
            // changes which later instances receive an InvariantMessage.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the resources it finds lack an entry
                // with this name. A mistyped key here therefore leaves InvariantMessage null
                // instead of failing at this line.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("AnyValidFileType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Takes no argument, so the one-argument constructor is used and the result has no inner
        /// exception. The code is Client-Storage-73E90963 and the key is
        /// CouldNotCreateExternalFolder.
        /// </summary>
        [ExceptionDisplay("Client-Storage-73E90963", "73E90963", "Client", "Storage", "CouldNotCreateExternalFolder", "StorageUserException")]
        public static StorageUserException CouldNotCreateExternalFolder()
        {
            // Built from the CouldNotCreateExternalFolder resource text alone. The initializer
            // swaps the generic code and key for this entry's values straight after construction.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.CouldNotCreateExternalFolder) { ExceptionCode = "Client-Storage-73E90963", ResourceKey = "CouldNotCreateExternalFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Looks up the same key in the neutral resources, so logs can hold one wording
                // however the UI is localized.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("CouldNotCreateExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-93B28E33, key
        /// CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl. The exception argument is
        /// passed on as the inner exception; the factory itself never inspects it.
        /// </summary>
        [ExceptionDisplay("Client-Storage-93B28E33", "93B28E33", "Client", "Storage", "CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl", "StorageUserException")]
        public static StorageUserException CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl(System.Exception exception)
        {
            // Long keys like this one must be spelled identically in the property access, in
            // ResourceKey and in the GetString literal below. A typo in either literal compiles
            // cleanly and only shows up as a mismatched or null invariant text.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl, exception) { ExceptionCode = "Client-Storage-93B28E33", ResourceKey = "CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("CurrentsessionHasNotBeenInitialisedOnDetailsPaneControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Key CurrentsessionMustBeInitialisedBeforeInitialisingTagList under code
        /// Client-Storage-9E733D7. The suffix after Client-Storage- matches the attribute's second
        /// argument character for character, and that pairing has to be kept when either one is
        /// edited.
        /// </summary>
        [ExceptionDisplay("Client-Storage-9E733D7", "9E733D7", "Client", "Storage", "CurrentsessionMustBeInitialisedBeforeInitialisingTagList", "StorageUserException")]
        public static StorageUserException CurrentsessionMustBeInitialisedBeforeInitialisingTagList(System.Exception exception)
        {
            // Message comes from the resource text while the caught exception is kept as the inner
            // exception, so the displayed wording and the underlying cause stay separate.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.CurrentsessionMustBeInitialisedBeforeInitialisingTagList, exception) { ExceptionCode = "Client-Storage-9E733D7", ResourceKey = "CurrentsessionMustBeInitialisedBeforeInitialisingTagList", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Runs only for a non-invariant resource culture. The neutral text for the same
                // key then sits beside the localized Message.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("CurrentsessionMustBeInitialisedBeforeInitialisingTagList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Builds the error from the
        /// DestinationFolderForCopypasteOperationCouldBeDetermined resource alone, with code
        /// Client-Storage-4EF81F39 and no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-4EF81F39", "4EF81F39", "Client", "Storage", "DestinationFolderForCopypasteOperationCouldBeDetermined", "StorageUserException")]
        public static StorageUserException DestinationFolderForCopypasteOperationCouldBeDetermined()
        {
            // Uses the one-argument constructor, whose default code and DynamicMessage key are
            // overwritten by the initializer immediately after construction.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.DestinationFolderForCopypasteOperationCouldBeDetermined) { ExceptionCode = "Client-Storage-4EF81F39", ResourceKey = "DestinationFolderForCopypasteOperationCouldBeDetermined", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("DestinationFolderForCopypasteOperationCouldBeDetermined", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-B05EEED7, key
        /// ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard. Takes the exception raised by
        /// the failing operation and keeps it as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B05EEED7", "B05EEED7", "Client", "Storage", "ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard, exception) { ExceptionCode = "Client-Storage-B05EEED7", ResourceKey = "ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The culture check belongs to the resource class, not the thread, so what decides the
            // branch is the Culture value that the Storage class reports.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-3872000A, key
        /// ErrorOccurredWhileFailedToNavigateToFolderPathProvided. Apart from these two values and
        /// the resource property, the body has the same shape as the factories around it.
        /// </summary>
        [ExceptionDisplay("Client-Storage-3872000A", "3872000A", "Client", "Storage", "ErrorOccurredWhileFailedToNavigateToFolderPathProvided", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhileFailedToNavigateToFolderPathProvided(System.Exception exception)
        {
            // Because file and group names are assigned again here with the same values, this
            // initializer would still produce a fully described instance if the constructor
            // defaults were ever changed.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ErrorOccurredWhileFailedToNavigateToFolderPathProvided, exception) { ExceptionCode = "Client-Storage-3872000A", ResourceKey = "ErrorOccurredWhileFailedToNavigateToFolderPathProvided", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhileFailedToNavigateToFolderPathProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-CDA2BAE4, key ErrorOccurredWhileMovingFile, for a single file. The
        /// caught exception is passed through as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-CDA2BAE4", "CDA2BAE4", "Client", "Storage", "ErrorOccurredWhileMovingFile", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhileMovingFile(System.Exception exception)
        {
            // The resource property is evaluated before the constructor runs, so a missing
            // resource surfaces while the message argument is being built, before any exception
            // object exists.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ErrorOccurredWhileMovingFile, exception) { ExceptionCode = "Client-Storage-CDA2BAE4", ResourceKey = "ErrorOccurredWhileMovingFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhileMovingFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-932709E5 for key ErrorOccurredWhileMovingSelectedFilesfolders, the
        /// multi-item counterpart of ErrorOccurredWhileMovingFile with its own code and key.
        /// </summary>
        [ExceptionDisplay("Client-Storage-932709E5", "932709E5", "Client", "Storage", "ErrorOccurredWhileMovingSelectedFilesfolders", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhileMovingSelectedFilesfolders(System.Exception exception)
        {
            // The ResourceKey value recorded here is the same name used below for the invariant
            // lookup. That match lets anything holding the exception find the same entry again.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ErrorOccurredWhileMovingSelectedFilesfolders, exception) { ExceptionCode = "Client-Storage-932709E5", ResourceKey = "ErrorOccurredWhileMovingSelectedFilesfolders", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhileMovingSelectedFilesfolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-9226F720, key
        /// ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-9226F720", "9226F720", "Client", "Storage", "ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder(System.Exception exception)
        {
            // Initializer values override the constructor's DynamicMessage default; without them
            // the instance would report the generic 0000000 code despite carrying specific text.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder, exception) { ExceptionCode = "Client-Storage-9226F720", ResourceKey = "ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhilePastingCopiedFilesIntoSelectedFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-E98E3DFF, key ErrorOccurredWhileSearchingForItems. The exception
        /// argument becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E98E3DFF", "E98E3DFF", "Client", "Storage", "ErrorOccurredWhileSearchingForItems", "StorageUserException")]
        public static StorageUserException ErrorOccurredWhileSearchingForItems(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ErrorOccurredWhileSearchingForItems, exception) { ExceptionCode = "Client-Storage-E98E3DFF", ResourceKey = "ErrorOccurredWhileSearchingForItems", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // The invariant copy is a second lookup of the same entry, not a translation of
                // Message, so the two texts can differ only by culture.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ErrorOccurredWhileSearchingForItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-1469BDE7, key FailedToAddNewGroupToFolderPermissions. Wraps the
        /// exception thrown while changing folder permissions.
        /// </summary>
        [ExceptionDisplay("Client-Storage-1469BDE7", "1469BDE7", "Client", "Storage", "FailedToAddNewGroupToFolderPermissions", "StorageUserException")]
        public static StorageUserException FailedToAddNewGroupToFolderPermissions(System.Exception exception)
        {
            // Each call creates a fresh instance. Nothing is cached or shared between calls, so
            // the returned object can be thrown and its fields changed independently.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToAddNewGroupToFolderPermissions, exception) { ExceptionCode = "Client-Storage-1469BDE7", ResourceKey = "FailedToAddNewGroupToFolderPermissions", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToAddNewGroupToFolderPermissions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-F46F78BD, key FailedToAddNewMenuItemsToFileContextMenu. The caught
        /// exception is kept as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-F46F78BD", "F46F78BD", "Client", "Storage", "FailedToAddNewMenuItemsToFileContextMenu", "StorageUserException")]
        public static StorageUserException FailedToAddNewMenuItemsToFileContextMenu(System.Exception exception)
        {
            // If this property were renamed in the resource class, the compiler would flag this
            // line but not the two literals that must follow it.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToAddNewMenuItemsToFileContextMenu, exception) { ExceptionCode = "Client-Storage-F46F78BD", ResourceKey = "FailedToAddNewMenuItemsToFileContextMenu", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToAddNewMenuItemsToFileContextMenu", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-624979BE, key FailedToAddNewMenuItemsToSerializorObjectContextMenu.
        /// The key is used exactly as spelled here, in the property, the ResourceKey and the
        /// lookup.
        /// </summary>
        [ExceptionDisplay("Client-Storage-624979BE", "624979BE", "Client", "Storage", "FailedToAddNewMenuItemsToSerializorObjectContextMenu", "StorageUserException")]
        public static StorageUserException FailedToAddNewMenuItemsToSerializorObjectContextMenu(System.Exception exception)
        {
            // Same pattern as the file context-menu factory above, differing only in key, code and
            // resource property.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToAddNewMenuItemsToSerializorObjectContextMenu, exception) { ExceptionCode = "Client-Storage-624979BE", ResourceKey = "FailedToAddNewMenuItemsToSerializorObjectContextMenu", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToAddNewMenuItemsToSerializorObjectContextMenu", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-2F8A0366, key FailedToAddSelectedFilesToListOfFilesToImport. Takes
        /// the exception from the failed step and keeps it as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-2F8A0366", "2F8A0366", "Client", "Storage", "FailedToAddSelectedFilesToListOfFilesToImport", "StorageUserException")]
        public static StorageUserException FailedToAddSelectedFilesToListOfFilesToImport(System.Exception exception)
        {
            // Message is fixed at construction time. Later changes to Storage.Culture do not alter
            // an instance that already exists.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToAddSelectedFilesToListOfFilesToImport, exception) { ExceptionCode = "Client-Storage-2F8A0366", ResourceKey = "FailedToAddSelectedFilesToListOfFilesToImport", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToAddSelectedFilesToListOfFilesToImport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-E9894901, key FailedToApplyChangesToCurrentFile. Wraps the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E9894901", "E9894901", "Client", "Storage", "FailedToApplyChangesToCurrentFile", "StorageUserException")]
        public static StorageUserException FailedToApplyChangesToCurrentFile(System.Exception exception)
        {
            // The two literals Storage and Client repeat the constructor defaults exactly, so this
            // factory's file and group match every other instance of the class.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToApplyChangesToCurrentFile, exception) { ExceptionCode = "Client-Storage-E9894901", ResourceKey = "FailedToApplyChangesToCurrentFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToApplyChangesToCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-533C7620, key FailedToApplyNewNameToStorageItem. The caught
        /// exception becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-533C7620", "533C7620", "Client", "Storage", "FailedToApplyNewNameToStorageItem", "StorageUserException")]
        public static StorageUserException FailedToApplyNewNameToStorageItem(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToApplyNewNameToStorageItem, exception) { ExceptionCode = "Client-Storage-533C7620", ResourceKey = "FailedToApplyNewNameToStorageItem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Uses the invariant culture for the neutral wording; the existing note at the
                // first factory explains why this can differ from Message.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToApplyNewNameToStorageItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-CE901F52, key FailedToApplySortingToSourceObjectProvided. Wraps the
        /// caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-CE901F52", "CE901F52", "Client", "Storage", "FailedToApplySortingToSourceObjectProvided", "StorageUserException")]
        public static StorageUserException FailedToApplySortingToSourceObjectProvided(System.Exception exception)
        {
            // The resource text and the exception argument are both evaluated before construction,
            // and the initializer assignments follow in the order written.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToApplySortingToSourceObjectProvided, exception) { ExceptionCode = "Client-Storage-CE901F52", ResourceKey = "FailedToApplySortingToSourceObjectProvided", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToApplySortingToSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-4B566A, key FailedToCancelDelayedSearch. The code string is copied
        /// into the attribute and the initializer and must be edited in both places together.
        /// </summary>
        [ExceptionDisplay("Client-Storage-4B566A", "4B566A", "Client", "Storage", "FailedToCancelDelayedSearch", "StorageUserException")]
        public static StorageUserException FailedToCancelDelayedSearch(System.Exception exception)
        {
            // Wraps the exception raised while cancelling. The message text comes solely from the
            // FailedToCancelDelayedSearch resource.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToCancelDelayedSearch, exception) { ExceptionCode = "Client-Storage-4B566A", ResourceKey = "FailedToCancelDelayedSearch", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToCancelDelayedSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-DD28FC1E, key FailedToCheckAndUpdateEditedObjectAndReturnIt. Keeps
        /// the caught exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-DD28FC1E", "DD28FC1E", "Client", "Storage", "FailedToCheckAndUpdateEditedObjectAndReturnIt", "StorageUserException")]
        public static StorageUserException FailedToCheckAndUpdateEditedObjectAndReturnIt(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToCheckAndUpdateEditedObjectAndReturnIt, exception) { ExceptionCode = "Client-Storage-DD28FC1E", ResourceKey = "FailedToCheckAndUpdateEditedObjectAndReturnIt", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // Skipped when the resource culture passes the invariant check. In that case nothing
            // beyond the localized Message is filled in.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToCheckAndUpdateEditedObjectAndReturnIt", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-4D826E82, key FailedToCloseFolderPermissionsWindow. Takes the
        /// exception raised while closing and keeps it as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-4D826E82", "4D826E82", "Client", "Storage", "FailedToCloseFolderPermissionsWindow", "StorageUserException")]
        public static StorageUserException FailedToCloseFolderPermissionsWindow(System.Exception exception)
        {
            // Apart from its key and code, this initializer matches the other exception-wrapping
            // factories.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToCloseFolderPermissionsWindow, exception) { ExceptionCode = "Client-Storage-4D826E82", ResourceKey = "FailedToCloseFolderPermissionsWindow", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToCloseFolderPermissionsWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-F59B7E48, key FailedToCreateJobToCopySelectedFilesToSelectedClient.
        /// Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-F59B7E48", "F59B7E48", "Client", "Storage", "FailedToCreateJobToCopySelectedFilesToSelectedClient", "StorageUserException")]
        public static StorageUserException FailedToCreateJobToCopySelectedFilesToSelectedClient(System.Exception exception)
        {
            // The property name, the ResourceKey and the lookup literal below are all
            // FailedToCreateJobToCopySelectedFilesToSelectedClient; keeping them identical is what
            // makes InvariantMessage match Message.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToCreateJobToCopySelectedFilesToSelectedClient, exception) { ExceptionCode = "Client-Storage-F59B7E48", ResourceKey = "FailedToCreateJobToCopySelectedFilesToSelectedClient", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToCreateJobToCopySelectedFilesToSelectedClient", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-D59FF8DD, key FailedToCreateJobToImportSelectedFiles. Keeps the
        /// caught exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-D59FF8DD", "D59FF8DD", "Client", "Storage", "FailedToCreateJobToImportSelectedFiles", "StorageUserException")]
        public static StorageUserException FailedToCreateJobToImportSelectedFiles(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToCreateJobToImportSelectedFiles, exception) { ExceptionCode = "Client-Storage-D59FF8DD", ResourceKey = "FailedToCreateJobToImportSelectedFiles", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Only reached for a non-invariant culture. Otherwise the second lookup would just
                // repeat Message.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToCreateJobToImportSelectedFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-14F4424C, key FailedToDeleteSelectedItems. Wraps the exception
        /// raised by the delete attempt.
        /// </summary>
        [ExceptionDisplay("Client-Storage-14F4424C", "14F4424C", "Client", "Storage", "FailedToDeleteSelectedItems", "StorageUserException")]
        public static StorageUserException FailedToDeleteSelectedItems(System.Exception exception)
        {
            // Builds through the (message, inner) constructor and then overwrites the generic code
            // and key in the initializer.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToDeleteSelectedItems, exception) { ExceptionCode = "Client-Storage-14F4424C", ResourceKey = "FailedToDeleteSelectedItems", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToDeleteSelectedItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-B872A6DF, key FailedToEmptyRecycleBin. Takes the caught exception.
        /// ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied further down is a separate entry with
        /// its own code.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B872A6DF", "B872A6DF", "Client", "Storage", "FailedToEmptyRecycleBin", "StorageUserException")]
        public static StorageUserException FailedToEmptyRecycleBin(System.Exception exception)
        {
            // A missing FailedToEmptyRecycleBin resource would fail here, while the instance is
            // being built, not later when it is thrown.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToEmptyRecycleBin, exception) { ExceptionCode = "Client-Storage-B872A6DF", ResourceKey = "FailedToEmptyRecycleBin", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToEmptyRecycleBin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-667EFCAA, key FailedToExecuteRequestsearchEvent. Wraps the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-667EFCAA", "667EFCAA", "Client", "Storage", "FailedToExecuteRequestsearchEvent", "StorageUserException")]
        public static StorageUserException FailedToExecuteRequestsearchEvent(System.Exception exception)
        {
            // The key keeps its exact casing, Requestsearch, in all places; resource lookups by
            // name rely on the literal matching the resource entry.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToExecuteRequestsearchEvent, exception) { ExceptionCode = "Client-Storage-667EFCAA", ResourceKey = "FailedToExecuteRequestsearchEvent", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToExecuteRequestsearchEvent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-E3CC51C5, key FailedToExportSelectedFilesfolders. Keeps the caught
        /// exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E3CC51C5", "E3CC51C5", "Client", "Storage", "FailedToExportSelectedFilesfolders", "StorageUserException")]
        public static StorageUserException FailedToExportSelectedFilesfolders(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToExportSelectedFilesfolders, exception) { ExceptionCode = "Client-Storage-E3CC51C5", ResourceKey = "FailedToExportSelectedFilesfolders", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Fills in the neutral text for the export entry only when the resource culture is
                // not invariant.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToExportSelectedFilesfolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-2C0504F7, key FailedToFindTreeviewItemForSpecifiedItem. Wraps the
        /// caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-2C0504F7", "2C0504F7", "Client", "Storage", "FailedToFindTreeviewItemForSpecifiedItem", "StorageUserException")]
        public static StorageUserException FailedToFindTreeviewItemForSpecifiedItem(System.Exception exception)
        {
            // The same file, group and key triple is recorded on the instance and in the
            // attribute. Both must change together if the resource moves.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToFindTreeviewItemForSpecifiedItem, exception) { ExceptionCode = "Client-Storage-2C0504F7", ResourceKey = "FailedToFindTreeviewItemForSpecifiedItem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToFindTreeviewItemForSpecifiedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-543847BF, key FailedToFinishStorageItemDialog. The caught exception
        /// becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-543847BF", "543847BF", "Client", "Storage", "FailedToFinishStorageItemDialog", "StorageUserException")]
        public static StorageUserException FailedToFinishStorageItemDialog(System.Exception exception)
        {
            // Overwrites the constructor's generic code with this entry's code before anything
            // else can observe the instance.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToFinishStorageItemDialog, exception) { ExceptionCode = "Client-Storage-543847BF", ResourceKey = "FailedToFinishStorageItemDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToFinishStorageItemDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-8FBE3A28, key FailedToGetAssetDetailsForStorageItemProvided. Wraps
        /// the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-8FBE3A28", "8FBE3A28", "Client", "Storage", "FailedToGetAssetDetailsForStorageItemProvided", "StorageUserException")]
        public static StorageUserException FailedToGetAssetDetailsForStorageItemProvided(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToGetAssetDetailsForStorageItemProvided, exception) { ExceptionCode = "Client-Storage-8FBE3A28", ResourceKey = "FailedToGetAssetDetailsForStorageItemProvided", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Same key literal as the property used for Message, so the neutral and localized
                // texts describe the same entry.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToGetAssetDetailsForStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-2D89E75, key FailedToHideRefreshingAnimationPanel. Paired with
        /// FailedToShowRefreshingAnimationPanel further down, which has its own code.
        /// </summary>
        [ExceptionDisplay("Client-Storage-2D89E75", "2D89E75", "Client", "Storage", "FailedToHideRefreshingAnimationPanel", "StorageUserException")]
        public static StorageUserException FailedToHideRefreshingAnimationPanel(System.Exception exception)
        {
            // Wraps the caught exception. The hide and show factories differ only in key, code and
            // resource property.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToHideRefreshingAnimationPanel, exception) { ExceptionCode = "Client-Storage-2D89E75", ResourceKey = "FailedToHideRefreshingAnimationPanel", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToHideRefreshingAnimationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-94F7F3A5, key FailedToInitializeUserFolderDetails. Keeps the caught
        /// exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-94F7F3A5", "94F7F3A5", "Client", "Storage", "FailedToInitializeUserFolderDetails", "StorageUserException")]
        public static StorageUserException FailedToInitializeUserFolderDetails(System.Exception exception)
        {
            // This key is spelled Initialize, while the tag-list factory below uses Intialise.
            // Each factory must keep the spelling of its own resource entry, whatever the
            // neighbours use.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToInitializeUserFolderDetails, exception) { ExceptionCode = "Client-Storage-94F7F3A5", ResourceKey = "FailedToInitializeUserFolderDetails", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToInitializeUserFolderDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-18281DBE, key FailedToIntialiseTagList, spelled exactly as the
        /// resource property. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-18281DBE", "18281DBE", "Client", "Storage", "FailedToIntialiseTagList", "StorageUserException")]
        public static StorageUserException FailedToIntialiseTagList(System.Exception exception)
        {
            // Both literals repeat the property name verbatim. Correcting the spelling in one
            // place only would detach ResourceKey and the invariant lookup from the message text.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToIntialiseTagList, exception) { ExceptionCode = "Client-Storage-18281DBE", ResourceKey = "FailedToIntialiseTagList", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToIntialiseTagList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-E79EB538, key FailedToLoadContentsOfSelectedFolder. Keeps the caught
        /// exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E79EB538", "E79EB538", "Client", "Storage", "FailedToLoadContentsOfSelectedFolder", "StorageUserException")]
        public static StorageUserException FailedToLoadContentsOfSelectedFolder(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToLoadContentsOfSelectedFolder, exception) { ExceptionCode = "Client-Storage-E79EB538", ResourceKey = "FailedToLoadContentsOfSelectedFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Runs after the initializer, so the exception already has its final code and key
                // when InvariantMessage is filled in.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToLoadContentsOfSelectedFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-93B8E336, key FailedToLoadObjectFromServer. Takes the exception from
        /// the failed load and wraps it.
        /// </summary>
        [ExceptionDisplay("Client-Storage-93B8E336", "93B8E336", "Client", "Storage", "FailedToLoadObjectFromServer", "StorageUserException")]
        public static StorageUserException FailedToLoadObjectFromServer(System.Exception exception)
        {
            // Message is the resource text alone. Any detail from the server failure is reachable
            // only through the inner exception.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToLoadObjectFromServer, exception) { ExceptionCode = "Client-Storage-93B8E336", ResourceKey = "FailedToLoadObjectFromServer", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToLoadObjectFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-FA8F9989, key FailedToLoadRootFolders. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-FA8F9989", "FA8F9989", "Client", "Storage", "FailedToLoadRootFolders", "StorageUserException")]
        public static StorageUserException FailedToLoadRootFolders(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToLoadRootFolders, exception) { ExceptionCode = "Client-Storage-FA8F9989", ResourceKey = "FailedToLoadRootFolders", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the root-folder entry, looked up by the same name as the
                // property that supplied Message.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-B3B0E934, key FailedToMoveToNextPage. The four paging factories that
        /// follow each have their own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B3B0E934", "B3B0E934", "Client", "Storage", "FailedToMoveToNextPage", "StorageUserException")]
        public static StorageUserException FailedToMoveToNextPage(System.Exception exception)
        {
            // Wraps the caught exception. Only the resource property and the two literals
            // distinguish this from the search-results variant below.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToMoveToNextPage, exception) { ExceptionCode = "Client-Storage-B3B0E934", ResourceKey = "FailedToMoveToNextPage", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToMoveToNextPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-CD9DBFD0, key FailedToMoveToNextSearchResultsPage. Keeps the caught
        /// exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-CD9DBFD0", "CD9DBFD0", "Client", "Storage", "FailedToMoveToNextSearchResultsPage", "StorageUserException")]
        public static StorageUserException FailedToMoveToNextSearchResultsPage(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToMoveToNextSearchResultsPage, exception) { ExceptionCode = "Client-Storage-CD9DBFD0", ResourceKey = "FailedToMoveToNextSearchResultsPage", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Skipped for an invariant resource culture, exactly like its plain next-page
                // counterpart.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToMoveToNextSearchResultsPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-C44C4A0C, key FailedToMoveToPreviousPage. Wraps the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C44C4A0C", "C44C4A0C", "Client", "Storage", "FailedToMoveToPreviousPage", "StorageUserException")]
        public static StorageUserException FailedToMoveToPreviousPage(System.Exception exception)
        {
            // Initializer order does not matter here, since the four assignments are independent
            // of one another.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToMoveToPreviousPage, exception) { ExceptionCode = "Client-Storage-C44C4A0C", ResourceKey = "FailedToMoveToPreviousPage", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToMoveToPreviousPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-C6463710, key FailedToMoveToPreviousSearchResultsPage. The caught
        /// exception becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C6463710", "C6463710", "Client", "Storage", "FailedToMoveToPreviousSearchResultsPage", "StorageUserException")]
        public static StorageUserException FailedToMoveToPreviousSearchResultsPage(System.Exception exception)
        {
            // Same structure as the other three paging factories. A change to one paging message
            // needs only this entry's resource, not code changes elsewhere.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToMoveToPreviousSearchResultsPage, exception) { ExceptionCode = "Client-Storage-C6463710", ResourceKey = "FailedToMoveToPreviousSearchResultsPage", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToMoveToPreviousSearchResultsPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-883EEE16, key FailedToOpenSelectedVersionOfFile. Wraps the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-883EEE16", "883EEE16", "Client", "Storage", "FailedToOpenSelectedVersionOfFile", "StorageUserException")]
        public static StorageUserException FailedToOpenSelectedVersionOfFile(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToOpenSelectedVersionOfFile, exception) { ExceptionCode = "Client-Storage-883EEE16", ResourceKey = "FailedToOpenSelectedVersionOfFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral wording for the version-open failure, added only under a non-invariant
                // resource culture.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToOpenSelectedVersionOfFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-35E35527, key FailedToPutItemIntoEditMode. Keeps the caught
        /// exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-35E35527", "35E35527", "Client", "Storage", "FailedToPutItemIntoEditMode", "StorageUserException")]
        public static StorageUserException FailedToPutItemIntoEditMode(System.Exception exception)
        {
            // The exception argument is stored as given. The factory neither filters it nor
            // unwraps nested exceptions.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToPutItemIntoEditMode, exception) { ExceptionCode = "Client-Storage-35E35527", ResourceKey = "FailedToPutItemIntoEditMode", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToPutItemIntoEditMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-1DB47986, key
        /// FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView. Wraps the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-1DB47986", "1DB47986", "Client", "Storage", "FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView", "StorageUserException")]
        public static StorageUserException FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView(System.Exception exception)
        {
            // This long key recurs verbatim three times in the body and once in the attribute.
            // Search for it as a whole string when renaming.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView, exception) { ExceptionCode = "Client-Storage-1DB47986", ResourceKey = "FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToRaiseAfterviewmodelchangedeventEventFromStorageTreeView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-F5D7ABED, key FailedToRefreshFileList. Takes the caught exception
        /// and keeps it as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-F5D7ABED", "F5D7ABED", "Client", "Storage", "FailedToRefreshFileList", "StorageUserException")]
        public static StorageUserException FailedToRefreshFileList(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToRefreshFileList, exception) { ExceptionCode = "Client-Storage-F5D7ABED", ResourceKey = "FailedToRefreshFileList", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Looks up the file-list entry in the neutral resources. A null result leaves
                // InvariantMessage null without an error.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToRefreshFileList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-58C5FD41, key FailedToRefreshFolderContents, a separate entry from
        /// the file-list refresh above. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-58C5FD41", "58C5FD41", "Client", "Storage", "FailedToRefreshFolderContents", "StorageUserException")]
        public static StorageUserException FailedToRefreshFolderContents(System.Exception exception)
        {
            // Shares its shape with FailedToRefreshFileList. The distinct code is what lets the
            // two failures be told apart after the fact.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToRefreshFolderContents, exception) { ExceptionCode = "Client-Storage-58C5FD41", ResourceKey = "FailedToRefreshFolderContents", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToRefreshFolderContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-722DDB0A, key FailedToReloadSearchResultGroups. Keeps the caught
        /// exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-722DDB0A", "722DDB0A", "Client", "Storage", "FailedToReloadSearchResultGroups", "StorageUserException")]
        public static StorageUserException FailedToReloadSearchResultGroups(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToReloadSearchResultGroups, exception) { ExceptionCode = "Client-Storage-722DDB0A", ResourceKey = "FailedToReloadSearchResultGroups", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Invariant copy for the search-group entry, present only when the resource
                // culture check fails.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToReloadSearchResultGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-A5384CFD, key FailedToRemoveGroupFromFolderPermissions, the removal
        /// counterpart of FailedToAddNewGroupToFolderPermissions. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-A5384CFD", "A5384CFD", "Client", "Storage", "FailedToRemoveGroupFromFolderPermissions", "StorageUserException")]
        public static StorageUserException FailedToRemoveGroupFromFolderPermissions(System.Exception exception)
        {
            // The add and remove permission factories share their file and group but differ in key
            // and code, so each keeps its own resource text.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToRemoveGroupFromFolderPermissions, exception) { ExceptionCode = "Client-Storage-A5384CFD", ResourceKey = "FailedToRemoveGroupFromFolderPermissions", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToRemoveGroupFromFolderPermissions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-5127EF75, key FailedToRestoreChosenItem. Takes the caught exception.
        /// ThisFileIsNoLongerDeletedAndCannotBeRestored further down is a separate entry.
        /// </summary>
        [ExceptionDisplay("Client-Storage-5127EF75", "5127EF75", "Client", "Storage", "FailedToRestoreChosenItem", "StorageUserException")]
        public static StorageUserException FailedToRestoreChosenItem(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToRestoreChosenItem, exception) { ExceptionCode = "Client-Storage-5127EF75", ResourceKey = "FailedToRestoreChosenItem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the restore entry, skipped under an invariant resource culture.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToRestoreChosenItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-29533E20, key FailedToRetrieveAndShowVersionHistoryForCurrentFile.
        /// Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-29533E20", "29533E20", "Client", "Storage", "FailedToRetrieveAndShowVersionHistoryForCurrentFile", "StorageUserException")]
        public static StorageUserException FailedToRetrieveAndShowVersionHistoryForCurrentFile(System.Exception exception)
        {
            // One code covers both retrieving and showing the history; this factory gives no way
            // to tell which step failed except through the inner exception.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToRetrieveAndShowVersionHistoryForCurrentFile, exception) { ExceptionCode = "Client-Storage-29533E20", ResourceKey = "FailedToRetrieveAndShowVersionHistoryForCurrentFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToRetrieveAndShowVersionHistoryForCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-FAC5B17C, key FailedToRetrieveUserGroupsFromSystem. Keeps the caught
        /// exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-FAC5B17C", "FAC5B17C", "Client", "Storage", "FailedToRetrieveUserGroupsFromSystem", "StorageUserException")]
        public static StorageUserException FailedToRetrieveUserGroupsFromSystem(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToRetrieveUserGroupsFromSystem, exception) { ExceptionCode = "Client-Storage-FAC5B17C", ResourceKey = "FailedToRetrieveUserGroupsFromSystem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Uses the same name as the Message property so the recorded neutral text matches
                // this entry.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToRetrieveUserGroupsFromSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-1B180783, key FailedToSaveSpecificVersionAsNewFile. Wraps the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-1B180783", "1B180783", "Client", "Storage", "FailedToSaveSpecificVersionAsNewFile", "StorageUserException")]
        public static StorageUserException FailedToSaveSpecificVersionAsNewFile(System.Exception exception)
        {
            // Builds with the (message, inner) constructor. The generic code it sets is replaced
            // at once by this entry's code.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToSaveSpecificVersionAsNewFile, exception) { ExceptionCode = "Client-Storage-1B180783", ResourceKey = "FailedToSaveSpecificVersionAsNewFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToSaveSpecificVersionAsNewFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-C81CF0FC, key FailedToSelectFolderByIdInStorageItemTreeView. Keeps
        /// the caught exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C81CF0FC", "C81CF0FC", "Client", "Storage", "FailedToSelectFolderByIdInStorageItemTreeView", "StorageUserException")]
        public static StorageUserException FailedToSelectFolderByIdInStorageItemTreeView(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToSelectFolderByIdInStorageItemTreeView, exception) { ExceptionCode = "Client-Storage-C81CF0FC", ResourceKey = "FailedToSelectFolderByIdInStorageItemTreeView", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Invariant lookup for the tree-view selection entry, performed only under a
                // non-invariant resource culture.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToSelectFolderByIdInStorageItemTreeView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-73919144, key FailedToSelectTemplate. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-73919144", "73919144", "Client", "Storage", "FailedToSelectTemplate", "StorageUserException")]
        public static StorageUserException FailedToSelectTemplate(System.Exception exception)
        {
            // A short key, but the same rule holds: the property, ResourceKey and lookup literal
            // must all name FailedToSelectTemplate.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToSelectTemplate, exception) { ExceptionCode = "Client-Storage-73919144", ResourceKey = "FailedToSelectTemplate", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToSelectTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-6B0A9E8D, key FailedToShowDialogToCopyFilesToOtherClients. Wraps the
        /// caught exception. This is distinct from
        /// FailedToCreateJobToCopySelectedFilesToSelectedClient, which covers a later step.
        /// </summary>
        [ExceptionDisplay("Client-Storage-6B0A9E8D", "6B0A9E8D", "Client", "Storage", "FailedToShowDialogToCopyFilesToOtherClients", "StorageUserException")]
        public static StorageUserException FailedToShowDialogToCopyFilesToOtherClients(System.Exception exception)
        {
            // The dialog failure and the job-creation failure carry different codes, so where a
            // copy-to-clients attempt failed can be read from the code alone.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToShowDialogToCopyFilesToOtherClients, exception) { ExceptionCode = "Client-Storage-6B0A9E8D", ResourceKey = "FailedToShowDialogToCopyFilesToOtherClients", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToShowDialogToCopyFilesToOtherClients", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-BC217803, key FailedToShowFileConflictDialog. Keeps the caught
        /// exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-BC217803", "BC217803", "Client", "Storage", "FailedToShowFileConflictDialog", "StorageUserException")]
        public static StorageUserException FailedToShowFileConflictDialog(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToShowFileConflictDialog, exception) { ExceptionCode = "Client-Storage-BC217803", ResourceKey = "FailedToShowFileConflictDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the conflict-dialog entry; left unset when the resource culture
                // is invariant.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToShowFileConflictDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-B35262B5, key FailedToShowFileInformationDialog. Wraps the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B35262B5", "B35262B5", "Client", "Storage", "FailedToShowFileInformationDialog", "StorageUserException")]
        public static StorageUserException FailedToShowFileInformationDialog(System.Exception exception)
        {
            // Follows the same construct, override, optional-lookup, metadata sequence as the
            // other dialog factories.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToShowFileInformationDialog, exception) { ExceptionCode = "Client-Storage-B35262B5", ResourceKey = "FailedToShowFileInformationDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToShowFileInformationDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-464716B7, key FailedToShowFolderSecurityDialog. Takes the caught
        /// exception and keeps it as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-464716B7", "464716B7", "Client", "Storage", "FailedToShowFolderSecurityDialog", "StorageUserException")]
        public static StorageUserException FailedToShowFolderSecurityDialog(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToShowFolderSecurityDialog, exception) { ExceptionCode = "Client-Storage-464716B7", ResourceKey = "FailedToShowFolderSecurityDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Invariant text for the security-dialog entry, looked up by the literal that
                // matches the property above.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToShowFolderSecurityDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-33F5E5F3, key FailedToShowhideTagsInformationInPane, with lowercase
        /// hide as in the resource property. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-33F5E5F3", "33F5E5F3", "Client", "Storage", "FailedToShowhideTagsInformationInPane", "StorageUserException")]
        public static StorageUserException FailedToShowhideTagsInformationInPane(System.Exception exception)
        {
            // The single key covers both showing and hiding; which one failed is known only
            // through the inner exception.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToShowhideTagsInformationInPane, exception) { ExceptionCode = "Client-Storage-33F5E5F3", ResourceKey = "FailedToShowhideTagsInformationInPane", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToShowhideTagsInformationInPane", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-D8B029A5, key FailedToShowHistoryDialog. Separate from
        /// FailedToRetrieveAndShowVersionHistoryForCurrentFile, with its own entry. Wraps the
        /// caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-D8B029A5", "D8B029A5", "Client", "Storage", "FailedToShowHistoryDialog", "StorageUserException")]
        public static StorageUserException FailedToShowHistoryDialog(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToShowHistoryDialog, exception) { ExceptionCode = "Client-Storage-D8B029A5", ResourceKey = "FailedToShowHistoryDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the history-dialog entry, filled only when the culture check
                // fails.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToShowHistoryDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-82A3501D, key FailedToShowImportFilesPopup. Keeps the caught
        /// exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-82A3501D", "82A3501D", "Client", "Storage", "FailedToShowImportFilesPopup", "StorageUserException")]
        public static StorageUserException FailedToShowImportFilesPopup(System.Exception exception)
        {
            // One of several import-related factories, each with its own code and no shared state
            // between them.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToShowImportFilesPopup, exception) { ExceptionCode = "Client-Storage-82A3501D", ResourceKey = "FailedToShowImportFilesPopup", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToShowImportFilesPopup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-C458A4E6, key FailedToShowRefreshingAnimationPanel, the show
        /// counterpart of FailedToHideRefreshingAnimationPanel. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C458A4E6", "C458A4E6", "Client", "Storage", "FailedToShowRefreshingAnimationPanel", "StorageUserException")]
        public static StorageUserException FailedToShowRefreshingAnimationPanel(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToShowRefreshingAnimationPanel, exception) { ExceptionCode = "Client-Storage-C458A4E6", ResourceKey = "FailedToShowRefreshingAnimationPanel", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Invariant text for the show-panel entry. The hide-panel factory looks up its own
                // key, not this one.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToShowRefreshingAnimationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-1AE2C632, key FailedToStartDelayedSearchUsingWaitTimer, the start
        /// counterpart of FailedToCancelDelayedSearch. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-1AE2C632", "1AE2C632", "Client", "Storage", "FailedToStartDelayedSearchUsingWaitTimer", "StorageUserException")]
        public static StorageUserException FailedToStartDelayedSearchUsingWaitTimer(System.Exception exception)
        {
            // Start and cancel of the delayed search report under different codes, so the two
            // cases can be told apart.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToStartDelayedSearchUsingWaitTimer, exception) { ExceptionCode = "Client-Storage-1AE2C632", ResourceKey = "FailedToStartDelayedSearchUsingWaitTimer", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToStartDelayedSearchUsingWaitTimer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-F3A183A8, key
        /// FailedToStartRetrievingSerializorObjectForStorageItemProvided. Keeps the caught
        /// exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-F3A183A8", "F3A183A8", "Client", "Storage", "FailedToStartRetrievingSerializorObjectForStorageItemProvided", "StorageUserException")]
        public static StorageUserException FailedToStartRetrievingSerializorObjectForStorageItemProvided(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToStartRetrievingSerializorObjectForStorageItemProvided, exception) { ExceptionCode = "Client-Storage-F3A183A8", ResourceKey = "FailedToStartRetrievingSerializorObjectForStorageItemProvided", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // The key keeps the Serializor spelling used by the resource property; changing it
                // here alone would break the invariant lookup.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToStartRetrievingSerializorObjectForStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-4604044E, key FailedToStartSearching. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-4604044E", "4604044E", "Client", "Storage", "FailedToStartSearching", "StorageUserException")]
        public static StorageUserException FailedToStartSearching(System.Exception exception)
        {
            // The generic start-of-search failure, separate from the delayed-timer variant above.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToStartSearching, exception) { ExceptionCode = "Client-Storage-4604044E", ResourceKey = "FailedToStartSearching", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToStartSearching", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-6D6345DA, key FailedToStartTheFileImport. Takes the caught exception
        /// and keeps it as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-6D6345DA", "6D6345DA", "Client", "Storage", "FailedToStartTheFileImport", "StorageUserException")]
        public static StorageUserException FailedToStartTheFileImport(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToStartTheFileImport, exception) { ExceptionCode = "Client-Storage-6D6345DA", ResourceKey = "FailedToStartTheFileImport", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral wording for the import-start entry, added only when the resource culture
                // is not invariant.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToStartTheFileImport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-81067ED, key
        /// FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl. The suffix in the attribute's
        /// second argument matches the initializer's code exactly. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-81067ED", "81067ED", "Client", "Storage", "FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl", "StorageUserException")]
        public static StorageUserException FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl(System.Exception exception)
        {
            // A filter-update failure on the toolbox control, reported separately from the
            // combobox update factory that follows.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl, exception) { ExceptionCode = "Client-Storage-81067ED", ResourceKey = "FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToUpdateFileTypeFiltersInFolderSearchToolboxControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-BCEADC53, key
        /// FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters. Keeps the caught exception as
        /// the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-BCEADC53", "BCEADC53", "Client", "Storage", "FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters", "StorageUserException")]
        public static StorageUserException FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters, exception) { ExceptionCode = "Client-Storage-BCEADC53", ResourceKey = "FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Invariant lookup by the same long key. A mismatch with the property name would
                // leave InvariantMessage null.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToUpdateFiltersComboboxWithNewSetOfFileTypeFilters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-3D355D12, key FailedToUpdatePaneBasedOnNameChange. Wraps the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-3D355D12", "3D355D12", "Client", "Storage", "FailedToUpdatePaneBasedOnNameChange", "StorageUserException")]
        public static StorageUserException FailedToUpdatePaneBasedOnNameChange(System.Exception exception)
        {
            // Message and the recorded key come from the same entry, so anything reading
            // ResourceKey later gets back to this text.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToUpdatePaneBasedOnNameChange, exception) { ExceptionCode = "Client-Storage-3D355D12", ResourceKey = "FailedToUpdatePaneBasedOnNameChange", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToUpdatePaneBasedOnNameChange", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-E730B5C6, key
        /// FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin. Takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E730B5C6", "E730B5C6", "Client", "Storage", "FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin", "StorageUserException")]
        public static StorageUserException FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin, exception) { ExceptionCode = "Client-Storage-E730B5C6", ResourceKey = "FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // The neutral text is fetched by the exact key, including the lowercase or in
                // Andor.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToUpdateRootViewModelWithRecentItemsAndorRecycleBin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-FDD2C56A, key FailedToUpdateWikiPageEditingAreaUsingCurrentFile.
        /// Keeps the caught exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-FDD2C56A", "FDD2C56A", "Client", "Storage", "FailedToUpdateWikiPageEditingAreaUsingCurrentFile", "StorageUserException")]
        public static StorageUserException FailedToUpdateWikiPageEditingAreaUsingCurrentFile(System.Exception exception)
        {
            // Same construct, override and metadata sequence as the other exception-wrapping
            // factories in this class.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToUpdateWikiPageEditingAreaUsingCurrentFile, exception) { ExceptionCode = "Client-Storage-FDD2C56A", ResourceKey = "FailedToUpdateWikiPageEditingAreaUsingCurrentFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToUpdateWikiPageEditingAreaUsingCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-4D092D62, key
        /// FailedToUploadFileToSelectedExternalContentProviderFolder. Wraps the caught exception.
        /// CouldNotCreateExternalFolder near the top covers folder creation instead.
        /// </summary>
        [ExceptionDisplay("Client-Storage-4D092D62", "4D092D62", "Client", "Storage", "FailedToUploadFileToSelectedExternalContentProviderFolder", "StorageUserException")]
        public static StorageUserException FailedToUploadFileToSelectedExternalContentProviderFolder(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedToUploadFileToSelectedExternalContentProviderFolder, exception) { ExceptionCode = "Client-Storage-4D092D62", ResourceKey = "FailedToUploadFileToSelectedExternalContentProviderFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the upload entry, skipped for an invariant resource culture.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedToUploadFileToSelectedExternalContentProviderFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-F1084DE7, key FailedWhileSavingFileAttachment. Unlike
        /// most Failed factories it records no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-F1084DE7", "F1084DE7", "Client", "Storage", "FailedWhileSavingFileAttachment", "StorageUserException")]
        public static StorageUserException FailedWhileSavingFileAttachment()
        {
            // Uses the message-only constructor, so InnerException is not set by this code.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FailedWhileSavingFileAttachment) { ExceptionCode = "Client-Storage-F1084DE7", ResourceKey = "FailedWhileSavingFileAttachment", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FailedWhileSavingFileAttachment", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-5A20F5A4, key FileCannotBeSavedWithoutName. The error
        /// is built from resource text alone, with no cause attached.
        /// </summary>
        [ExceptionDisplay("Client-Storage-5A20F5A4", "5A20F5A4", "Client", "Storage", "FileCannotBeSavedWithoutName", "StorageUserException")]
        public static StorageUserException FileCannotBeSavedWithoutName()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FileCannotBeSavedWithoutName) { ExceptionCode = "Client-Storage-5A20F5A4", ResourceKey = "FileCannotBeSavedWithoutName", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Invariant copy of the missing-name text, present only under a non-invariant
                // resource culture.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FileCannotBeSavedWithoutName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-BEF8A5DF, key FileHasBeenRolledForwardToCurrentVersion. Unlike the
        /// other File-prefixed checks, this one takes and wraps an exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-BEF8A5DF", "BEF8A5DF", "Client", "Storage", "FileHasBeenRolledForwardToCurrentVersion", "StorageUserException")]
        public static StorageUserException FileHasBeenRolledForwardToCurrentVersion(System.Exception exception)
        {
            // The exception argument becomes the inner exception while Message carries the
            // roll-forward text.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FileHasBeenRolledForwardToCurrentVersion, exception) { ExceptionCode = "Client-Storage-BEF8A5DF", ResourceKey = "FileHasBeenRolledForwardToCurrentVersion", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FileHasBeenRolledForwardToCurrentVersion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-7A528C90, key
        /// FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved. No inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-7A528C90", "7A528C90", "Client", "Storage", "FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved", "StorageUserException")]
        public static StorageUserException FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved) { ExceptionCode = "Client-Storage-7A528C90", ResourceKey = "FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // The lookup literal repeats the long key; both it and ResourceKey must track the
                // property name if it changes.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FileHasCircularDependenciesOnAnotherFileAndCannotBeSaved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-C18FDB22, key FilenameMustBeBetween1And100CharactersLong. Takes an
        /// exception, unlike the parameterless FilesNameMustBeBetween1And100Characters below, which
        /// is a separate entry with its own code.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C18FDB22", "C18FDB22", "Client", "Storage", "FilenameMustBeBetween1And100CharactersLong", "StorageUserException")]
        public static StorageUserException FilenameMustBeBetween1And100CharactersLong(System.Exception exception)
        {
            // The length bounds named in the key are not checked here; this factory only builds
            // the error that reports them.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FilenameMustBeBetween1And100CharactersLong, exception) { ExceptionCode = "Client-Storage-C18FDB22", ResourceKey = "FilenameMustBeBetween1And100CharactersLong", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FilenameMustBeBetween1And100CharactersLong", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-F45FBF52, key FileNoLongerExists. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-F45FBF52", "F45FBF52", "Client", "Storage", "FileNoLongerExists", "StorageUserException")]
        public static StorageUserException FileNoLongerExists(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FileNoLongerExists, exception) { ExceptionCode = "Client-Storage-F45FBF52", ResourceKey = "FileNoLongerExists", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the missing-file entry, filled only when the resource culture
                // check fails.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FileNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-90FAFB42, key
        /// FilesDescriptionMustBeBetween1And1000Characters. No inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-90FAFB42", "90FAFB42", "Client", "Storage", "FilesDescriptionMustBeBetween1And1000Characters", "StorageUserException")]
        public static StorageUserException FilesDescriptionMustBeBetween1And1000Characters()
        {
            // As with the filename factories, the 1 and 1000 in the key are part of the name only;
            // no length is measured in this method.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FilesDescriptionMustBeBetween1And1000Characters) { ExceptionCode = "Client-Storage-90FAFB42", ResourceKey = "FilesDescriptionMustBeBetween1And1000Characters", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FilesDescriptionMustBeBetween1And1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-B78BCF41, key
        /// FilesNameMustBeBetween1And100Characters, separate from
        /// FilenameMustBeBetween1And100CharactersLong above.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B78BCF41", "B78BCF41", "Client", "Storage", "FilesNameMustBeBetween1And100Characters", "StorageUserException")]
        public static StorageUserException FilesNameMustBeBetween1And100Characters()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.FilesNameMustBeBetween1And100Characters) { ExceptionCode = "Client-Storage-B78BCF41", ResourceKey = "FilesNameMustBeBetween1And100Characters", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Looks up this entry's own key, not the similar Filename key, so the two
                // factories can carry different texts.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("FilesNameMustBeBetween1And100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-83B2CC98, key ModeIsNotSupported. Wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-83B2CC98", "83B2CC98", "Client", "Storage", "ModeIsNotSupported", "StorageUserException")]
        public static StorageUserException ModeIsNotSupported(System.Exception exception)
        {
            // The resource text is fixed. The unsupported mode is not inserted into the message,
            // so any detail about it is available only through the inner exception.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ModeIsNotSupported, exception) { ExceptionCode = "Client-Storage-83B2CC98", ResourceKey = "ModeIsNotSupported", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ModeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-674D7571, key NewFolderNameCannotBeBlank. No inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-674D7571", "674D7571", "Client", "Storage", "NewFolderNameCannotBeBlank", "StorageUserException")]
        public static StorageUserException NewFolderNameCannotBeBlank()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.NewFolderNameCannotBeBlank) { ExceptionCode = "Client-Storage-674D7571", ResourceKey = "NewFolderNameCannotBeBlank", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the blank-folder-name entry, added only under a non-invariant
                // resource culture.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("NewFolderNameCannotBeBlank", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-B755285B, key NewNameCannotBeBlank, a general
        /// blank-name error separate from the folder-specific one above.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B755285B", "B755285B", "Client", "Storage", "NewNameCannotBeBlank", "StorageUserException")]
        public static StorageUserException NewNameCannotBeBlank()
        {
            // Message-only constructor, so no cause is attached to this validation error.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.NewNameCannotBeBlank) { ExceptionCode = "Client-Storage-B755285B", ResourceKey = "NewNameCannotBeBlank", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("NewNameCannotBeBlank", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-2619844C, key ParentRootFolderNoLongerExists. No
        /// inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-2619844C", "2619844C", "Client", "Storage", "ParentRootFolderNoLongerExists", "StorageUserException")]
        public static StorageUserException ParentRootFolderNoLongerExists()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ParentRootFolderNoLongerExists) { ExceptionCode = "Client-Storage-2619844C", ResourceKey = "ParentRootFolderNoLongerExists", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Invariant copy of the missing-root text, looked up by the same key as the
                // Message property.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ParentRootFolderNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-B4C2BA50, key PleaseChooseItemAndTryAgain. Unlike
        /// PleaseChooseVersionAndTryAgain below, it takes and wraps an exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B4C2BA50", "B4C2BA50", "Client", "Storage", "PleaseChooseItemAndTryAgain", "StorageUserException")]
        public static StorageUserException PleaseChooseItemAndTryAgain(System.Exception exception)
        {
            // Passes the exception through as the inner exception while Message holds the prompt
            // text.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.PleaseChooseItemAndTryAgain, exception) { ExceptionCode = "Client-Storage-B4C2BA50", ResourceKey = "PleaseChooseItemAndTryAgain", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("PleaseChooseItemAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-42A6029D, key PleaseChooseVersionAndTryAgain. No
        /// inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-42A6029D", "42A6029D", "Client", "Storage", "PleaseChooseVersionAndTryAgain", "StorageUserException")]
        public static StorageUserException PleaseChooseVersionAndTryAgain()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.PleaseChooseVersionAndTryAgain) { ExceptionCode = "Client-Storage-42A6029D", ResourceKey = "PleaseChooseVersionAndTryAgain", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the choose-version prompt, skipped when the resource culture is
                // invariant.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("PleaseChooseVersionAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-E6090932, key
        /// PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch. No inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E6090932", "E6090932", "Client", "Storage", "PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch", "StorageUserException")]
        public static StorageUserException PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch()
        {
            // The key is repeated verbatim in three places in the body; all three must match the
            // resource entry for Message, ResourceKey and InvariantMessage to agree.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch) { ExceptionCode = "Client-Storage-E6090932", ResourceKey = "PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-1C87C792, key
        /// PreviousVersionsOfThisFileTypeCannotBeOpened. Separate from ThisFileTypeCannotBeOpened
        /// further down.
        /// </summary>
        [ExceptionDisplay("Client-Storage-1C87C792", "1C87C792", "Client", "Storage", "PreviousVersionsOfThisFileTypeCannotBeOpened", "StorageUserException")]
        public static StorageUserException PreviousVersionsOfThisFileTypeCannotBeOpened()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.PreviousVersionsOfThisFileTypeCannotBeOpened) { ExceptionCode = "Client-Storage-1C87C792", ResourceKey = "PreviousVersionsOfThisFileTypeCannotBeOpened", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Invariant copy of the previous-version text, present only under a non-invariant
                // resource culture.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("PreviousVersionsOfThisFileTypeCannotBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// The only factory that takes a format argument. arg0 is inserted into the resource text,
        /// so the same value appears in both the localized and the invariant message. The code is
        /// Client-Storage-75F8B2C0, and no inner exception is kept.
        /// </summary>
        [ExceptionDisplay("Client-Storage-75F8B2C0", "75F8B2C0", "Client", "Storage", "SubFoldersCannotBeCreatedOnFolder", "StorageUserException")]
        public static StorageUserException SubFoldersCannotBeCreatedOnFolder(object arg0)
        {
            // string.Format with no provider formats arg0 under the current culture. A null arg0
            // becomes an empty string. A resource text whose placeholders go beyond index {0}
            // makes the call throw FormatException. For example, with a resource text such as
            // Folder {0} and arg0 of 7, Message becomes Folder 7.
            var userException = new StorageUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.SubFoldersCannotBeCreatedOnFolder, arg0)) { ExceptionCode = "Client-Storage-75F8B2C0", ResourceKey = "SubFoldersCannotBeCreatedOnFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The culture check comes after Message is formatted, so a formatting failure stops
            // the method before the invariant text is attempted.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Formatting runs on the result of the invariant lookup. If GetString returns null
                // for this key, string.Format receives a null format and throws
                // ArgumentNullException rather than leaving InvariantMessage null. arg0 is still
                // formatted with the current culture here, not the invariant one.
                userException.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("SubFoldersCannotBeCreatedOnFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Like every other factory, this one returns the AddMetadata result. The formatted
            // texts are already set on the instance by then.
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-716242AE, key
        /// TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser. The scheme check
        /// named in the key is not performed here; this method only builds the error.
        /// </summary>
        [ExceptionDisplay("Client-Storage-716242AE", "716242AE", "Client", "Storage", "TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", "StorageUserException")]
        public static StorageUserException TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser) { ExceptionCode = "Client-Storage-716242AE", ResourceKey = "TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // The neutral lookup uses the full key. The offending link is not part of either
                // message.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-1A60FBE1, key ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied. Takes
        /// and wraps an exception, unlike most of the validation-style factories near it.
        /// </summary>
        [ExceptionDisplay("Client-Storage-1A60FBE1", "1A60FBE1", "Client", "Storage", "ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied", "StorageUserException")]
        public static StorageUserException ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied(System.Exception exception)
        {
            // Separate from FailedToEmptyRecycleBin, so an empty bin and a failed emptying report
            // different codes.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied, exception) { ExceptionCode = "Client-Storage-1A60FBE1", ResourceKey = "ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ThereAreNoFilesCurrentlyInRecycleBinToBeEmptied", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-7EB5AAB0, key ThisFileIsNoLongerDeletedAndCannotBeRestored. Wraps
        /// the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-7EB5AAB0", "7EB5AAB0", "Client", "Storage", "ThisFileIsNoLongerDeletedAndCannotBeRestored", "StorageUserException")]
        public static StorageUserException ThisFileIsNoLongerDeletedAndCannotBeRestored(System.Exception exception)
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ThisFileIsNoLongerDeletedAndCannotBeRestored, exception) { ExceptionCode = "Client-Storage-7EB5AAB0", ResourceKey = "ThisFileIsNoLongerDeletedAndCannotBeRestored", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the not-deleted entry, filled only when the resource culture
                // check fails.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ThisFileIsNoLongerDeletedAndCannotBeRestored", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-547B8CCB, key ThisFileTypeCannotBeOpened. No inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-547B8CCB", "547B8CCB", "Client", "Storage", "ThisFileTypeCannotBeOpened", "StorageUserException")]
        public static StorageUserException ThisFileTypeCannotBeOpened()
        {
            // General file-type refusal. The version-specific refusal uses
            // PreviousVersionsOfThisFileTypeCannotBeOpened with its own code.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ThisFileTypeCannotBeOpened) { ExceptionCode = "Client-Storage-547B8CCB", ResourceKey = "ThisFileTypeCannotBeOpened", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ThisFileTypeCannotBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-9DE68485, key ThisItemDoesNotSupportRenaming. No
        /// inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-9DE68485", "9DE68485", "Client", "Storage", "ThisItemDoesNotSupportRenaming", "StorageUserException")]
        public static StorageUserException ThisItemDoesNotSupportRenaming()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ThisItemDoesNotSupportRenaming) { ExceptionCode = "Client-Storage-9DE68485", ResourceKey = "ThisItemDoesNotSupportRenaming", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Invariant copy of the renaming text, looked up by the same literal that
                // ResourceKey records.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("ThisItemDoesNotSupportRenaming", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Code Client-Storage-8A810471, key YouCannotSaveFileInRecentItemsOrRecycleBinFolders.
        /// Takes and wraps an exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-8A810471", "8A810471", "Client", "Storage", "YouCannotSaveFileInRecentItemsOrRecycleBinFolders", "StorageUserException")]
        public static StorageUserException YouCannotSaveFileInRecentItemsOrRecycleBinFolders(System.Exception exception)
        {
            // Message is the fixed resource text; which folder was involved is not inserted into
            // it.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.YouCannotSaveFileInRecentItemsOrRecycleBinFolders, exception) { ExceptionCode = "Client-Storage-8A810471", ResourceKey = "YouCannotSaveFileInRecentItemsOrRecycleBinFolders", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("YouCannotSaveFileInRecentItemsOrRecycleBinFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-CF45A0F1, key
        /// YouDoNotHavePermissionToConfigureThisAttribute. No inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-CF45A0F1", "CF45A0F1", "Client", "Storage", "YouDoNotHavePermissionToConfigureThisAttribute", "StorageUserException")]
        public static StorageUserException YouDoNotHavePermissionToConfigureThisAttribute()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.YouDoNotHavePermissionToConfigureThisAttribute) { ExceptionCode = "Client-Storage-CF45A0F1", ResourceKey = "YouDoNotHavePermissionToConfigureThisAttribute", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the permission entry, added only under a non-invariant resource
                // culture.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("YouDoNotHavePermissionToConfigureThisAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-CEC1D2BA, key
        /// YouNoLongerHaveReadAccessToThisFileToMakeCopy, the file counterpart of the folder
        /// factory that follows.
        /// </summary>
        [ExceptionDisplay("Client-Storage-CEC1D2BA", "CEC1D2BA", "Client", "Storage", "YouNoLongerHaveReadAccessToThisFileToMakeCopy", "StorageUserException")]
        public static StorageUserException YouNoLongerHaveReadAccessToThisFileToMakeCopy()
        {
            // The message-only constructor is used, so no inner exception is attached.
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.YouNoLongerHaveReadAccessToThisFileToMakeCopy) { ExceptionCode = "Client-Storage-CEC1D2BA", ResourceKey = "YouNoLongerHaveReadAccessToThisFileToMakeCopy", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("YouNoLongerHaveReadAccessToThisFileToMakeCopy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<StorageUserException>();
        }

        /// <summary>
        /// Parameterless. Code Client-Storage-BC5F86B4, key
        /// YouNoLongerHaveReadAccessToThisFolderToMakeCopy. The last factory; it follows the same
        /// sequence as the file variant above.
        /// </summary>
        [ExceptionDisplay("Client-Storage-BC5F86B4", "BC5F86B4", "Client", "Storage", "YouNoLongerHaveReadAccessToThisFolderToMakeCopy", "StorageUserException")]
        public static StorageUserException YouNoLongerHaveReadAccessToThisFolderToMakeCopy()
        {
            var userException = new StorageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.YouNoLongerHaveReadAccessToThisFolderToMakeCopy) { ExceptionCode = "Client-Storage-BC5F86B4", ResourceKey = "YouNoLongerHaveReadAccessToThisFolderToMakeCopy", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // Neutral text for the folder read-access entry, skipped for an invariant resource
                // culture.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Storage.ResourceManager.GetString("YouNoLongerHaveReadAccessToThisFolderToMakeCopy", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The instance returned through AddMetadata is the one callers throw or inspect.
            return userException.AddMetadata<StorageUserException>();
        }
    }
}
