/*
 * Builds StoragePelneRexException objects that carry an exception code, a resource group, file and
 * key, and a message, mostly read from the PelneRexExceptions.Storage resources. The three
 * constructors write default values: group "Client", file "Storage", key "DynamicMessage" and code
 * "Client-Storage-0000000". Each named static factory then replaces the code and key through an
 * object initializer, which runs after the constructor body. When
 * PelneRexExceptions.Storage.Culture is not reported as the invariant UI culture, a factory also
 * reads the same key with CultureInfo.InvariantCulture into InvariantMessage. Every factory passes
 * its object to AddMetadata<StoragePelneRexException>() and returns the result of that call.
 */
using global::PelneRex.Client.Exceptions.Globalization;
using global::PelneRex.Shared;
using global::PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Declares no members beyond constructors and factories. ResourceFileName, ResourceGroupName,
    /// ResourceKey, ExceptionCode and InvariantMessage are assigned here but not declared here, so
    /// each of them is a settable member inherited from PelneRexException.
    /// </summary>
    public class StoragePelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless form leaves the message to base(). A caller that uses it directly gets
        /// key "DynamicMessage" and code "Client-Storage-0000000", and this class sets no
        /// InvariantMessage for that object.
        /// </summary>
        public StoragePelneRexException()
            : base()
        {
            // These values are set in the constructor body, so an object initializer on a new
            // expression overwrites them. For example, ModeIsNotSupported ends with ResourceKey
            // "ModeIsNotSupported" rather than "DynamicMessage".
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            // The "this." prefix changes nothing; these assignments and the three above all write
            // inherited members. This default code is the same literal that the WithMessage
            // attribute lists.
            this.ExceptionCode = "Client-Storage-0000000";
        }

        /// <summary>
        /// WithMessage(string) and the factories without an Exception parameter use this
        /// constructor. The text goes to base(message) unchanged, and the same four defaults
        /// follow.
        /// </summary>
        public StoragePelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Storage-0000000";
        }

        /// <summary>
        /// The factories that take an Exception argument come through this constructor, passing
        /// that argument as inner. The reference goes to base(message, inner) without conversion,
        /// so its runtime type stays as the caller supplied it.
        /// </summary>
        public StoragePelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Storage-0000000";
        }

        /// <summary>
        /// The attribute repeats the code, then that code without the "Client-Storage-" prefix,
        /// then the group, the file, the factory name and the type name. Attribute arguments must
        /// be compile-time constants and cannot read ExceptionCode, so changing a code means
        /// editing both the attribute and the body.
        /// </summary>
        [ExceptionDisplay("Client-Storage-0000000", "0000000", "Client", "Storage", "WithMessage", "StoragePelneRexException")]
        public static StoragePelneRexException WithMessage(string message)
        {
            // The caller's text is used as given, with no resource lookup. ResourceKey keeps
            // "DynamicMessage", and InvariantMessage is left untouched, so the text is not
            // localised by this class.
            return new StoragePelneRexException(message).AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Works like WithMessage(string), but goes through the two-argument constructor so the
        /// caught exception stays attached. The generic argument fixes the static type that
        /// AddMetadata returns here.
        /// </summary>
        public static StoragePelneRexException WithMessage(string message, Exception exception)
        {
            // Any Exception subtype is accepted. Code and key keep the constructor defaults,
            // because there is no object initializer on this new expression.
            return new StoragePelneRexException(message, exception).AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The attribute and the body both carry "Client-Storage-DB58A874". The fifth attribute
        /// argument is the factory's own name, which in this class is also the resource key.
        /// </summary>
        [ExceptionDisplay("Client-Storage-DB58A874", "DB58A874", "Client", "Storage", "CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl", "StoragePelneRexException")]
        public static StoragePelneRexException CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl()
        {
            // The object initializer runs after the message constructor. It replaces code
            // "Client-Storage-0000000" and key "DynamicMessage" with this factory's values, and it
            // reassigns file and group to the values the constructor already gave them.
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl) { ExceptionCode = "Client-Storage-DB58A874", ResourceKey = "CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // IsInvariantUICulture() is called on the resource class's Culture on each call, not
            // cached. Only a false result leads to the second lookup; otherwise InvariantMessage
            // stays as the base type left it.
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                // With an explicit CultureInfo.InvariantCulture, GetString returns the neutral
                // resource text for the key, or null if the key is absent. The literal key must
                // match the ResourceKey above and the Storage property used for Message.
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called after every property has been assigned, so anything it reads
            // from result already holds its final value.
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Takes no Exception, so the object comes from the message-only constructor. Its key names
        /// a different resource from the FailedToIntialiseTheTagList factory further down, which
        /// does wrap an inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C37B5164", "C37B5164", "Client", "Storage", "CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList", "StoragePelneRexException")]
        public static StoragePelneRexException CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList()
        {
            // Example with a non-invariant Culture: Message comes from the Storage property,
            // ExceptionCode becomes "Client-Storage-C37B5164", ResourceKey becomes this factory's
            // name, and the branch below fills InvariantMessage. With an invariant Culture, only
            // that last step is skipped.
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList) { ExceptionCode = "Client-Storage-C37B5164", ResourceKey = "CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Nothing from the caller reaches this message. Every object built here has the same code
        /// and, while the Storage resources return the same text, the same message.
        /// </summary>
        [ExceptionDisplay("Client-Storage-460BF66", "460BF66", "Client", "Storage", "ExternalFolderNotCreated", "StoragePelneRexException")]
        public static StoragePelneRexException ExternalFolderNotCreated()
        {
            // The localised text is fetched from the Storage property when this line runs and
            // handed to the constructor as a plain string, before the initializer assigns code and
            // key.
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.ExternalFolderNotCreated) { ExceptionCode = "Client-Storage-460BF66", ResourceKey = "ExternalFolderNotCreated", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("ExternalFolderNotCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The Exception argument goes unchanged to the (message, inner) constructor. The caught
        /// failure stays reachable from the result, while the message text comes only from
        /// resources.
        /// </summary>
        [ExceptionDisplay("Client-Storage-6EAD14F3", "6EAD14F3", "Client", "Storage", "FailedToAddANewGroupToTheFolderPermissions", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToAddANewGroupToTheFolderPermissions(Exception exception)
        {
            // Same shape as the factories without an Exception parameter except for the second
            // constructor argument. Code "Client-Storage-6EAD14F3" and key
            // FailedToAddANewGroupToTheFolderPermissions replace the constructor defaults.
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToAddANewGroupToTheFolderPermissions, exception) { ExceptionCode = "Client-Storage-6EAD14F3", ResourceKey = "FailedToAddANewGroupToTheFolderPermissions", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToAddANewGroupToTheFolderPermissions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Its key and code differ from the SerializorObject context-menu factory that follows, so
        /// the two produce different ExceptionCode values even though both wrap an inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-8871139C", "8871139C", "Client", "Storage", "FailedToAddNewMenuItemsToTheFileContextMenu", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToAddNewMenuItemsToTheFileContextMenu(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToAddNewMenuItemsToTheFileContextMenu, exception) { ExceptionCode = "Client-Storage-8871139C", ResourceKey = "FailedToAddNewMenuItemsToTheFileContextMenu", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToAddNewMenuItemsToTheFileContextMenu", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The key literal appears three times here (in the attribute, in ResourceKey and in
        /// GetString) and once more as the Storage property name. All four must stay identical for
        /// Message and InvariantMessage to come from the same resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Storage-A858DC99", "A858DC99", "Client", "Storage", "FailedToAddNewMenuItemsToTheSerializorObjectContextMenu", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToAddNewMenuItemsToTheSerializorObjectContextMenu(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToAddNewMenuItemsToTheSerializorObjectContextMenu, exception) { ExceptionCode = "Client-Storage-A858DC99", ResourceKey = "FailedToAddNewMenuItemsToTheSerializorObjectContextMenu", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToAddNewMenuItemsToTheSerializorObjectContextMenu", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Has a separate code from FailedToUpdateTheListOfRecentFolderPaths further down.
        /// ExceptionCode alone tells these two recent-paths factories apart.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C10331BB", "C10331BB", "Client", "Storage", "FailedToAddTheFolderPathToTheListOfRecentPaths", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToAddTheFolderPathToTheListOfRecentPaths(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToAddTheFolderPathToTheListOfRecentPaths, exception) { ExceptionCode = "Client-Storage-C10331BB", ResourceKey = "FailedToAddTheFolderPathToTheListOfRecentPaths", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToAddTheFolderPathToTheListOfRecentPaths", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The inner exception is neither inspected nor copied. Its only use here is as the second
        /// constructor argument.
        /// </summary>
        [ExceptionDisplay("Client-Storage-5438CCAF", "5438CCAF", "Client", "Storage", "FailedToApplySortingToTheSourceObjectProvided", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToApplySortingToTheSourceObjectProvided(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToApplySortingToTheSourceObjectProvided, exception) { ExceptionCode = "Client-Storage-5438CCAF", ResourceKey = "FailedToApplySortingToTheSourceObjectProvided", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToApplySortingToTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Under an invariant Culture, this factory reads the entry only through the Storage
        /// property. Otherwise it reads the entry a second time through ResourceManager with
        /// InvariantCulture.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E7DE13BD", "E7DE13BD", "Client", "Storage", "FailedToApplyTheChangesToTheCurrentFile", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToApplyTheChangesToTheCurrentFile(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToApplyTheChangesToTheCurrentFile, exception) { ExceptionCode = "Client-Storage-E7DE13BD", ResourceKey = "FailedToApplyTheChangesToTheCurrentFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToApplyTheChangesToTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The factory returns the exception without throwing it; the caller throws it, as in throw
        /// StoragePelneRexException.FailedToApplyTheNewNameToTheStorageItem(ex);.
        /// </summary>
        [ExceptionDisplay("Client-Storage-978845A0", "978845A0", "Client", "Storage", "FailedToApplyTheNewNameToTheStorageItem", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToApplyTheNewNameToTheStorageItem(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToApplyTheNewNameToTheStorageItem, exception) { ExceptionCode = "Client-Storage-978845A0", ResourceKey = "FailedToApplyTheNewNameToTheStorageItem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToApplyTheNewNameToTheStorageItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Paired by name with FailedToStartTheDelayedSearchUsingTheWaitTimer further down. The
        /// cancel and start cases get separate codes, E4D60E3D here and C55ED874 there.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E4D60E3D", "E4D60E3D", "Client", "Storage", "FailedToCancelTheDelayedSearch", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToCancelTheDelayedSearch(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToCancelTheDelayedSearch, exception) { ExceptionCode = "Client-Storage-E4D60E3D", ResourceKey = "FailedToCancelTheDelayedSearch", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToCancelTheDelayedSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Unlike WithMessage, nothing the caller passes reaches the text. The inner exception's
        /// own Message is not merged in, so its details stay only on the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B6E9D0ED", "B6E9D0ED", "Client", "Storage", "FailedToCheckAndUpdateTheEditedObjectAndReturnIt", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToCheckAndUpdateTheEditedObjectAndReturnIt(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToCheckAndUpdateTheEditedObjectAndReturnIt, exception) { ExceptionCode = "Client-Storage-B6E9D0ED", ResourceKey = "FailedToCheckAndUpdateTheEditedObjectAndReturnIt", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToCheckAndUpdateTheEditedObjectAndReturnIt", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Three factories in this class have FolderPermissions in their names: add group, remove
        /// group and close window. Each sets its own code, so ExceptionCode keeps them distinct.
        /// </summary>
        [ExceptionDisplay("Client-Storage-94D53E61", "94D53E61", "Client", "Storage", "FailedToCloseTheFolderPermissionsWindow", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToCloseTheFolderPermissionsWindow(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToCloseTheFolderPermissionsWindow, exception) { ExceptionCode = "Client-Storage-94D53E61", ResourceKey = "FailedToCloseTheFolderPermissionsWindow", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToCloseTheFolderPermissionsWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// ResourceFileName and ResourceGroupName are assigned "Storage" and "Client" again, the
        /// same values the constructor set. These initializer values therefore win even if the
        /// constructor defaults are edited later.
        /// </summary>
        [ExceptionDisplay("Client-Storage-16D3BD07", "16D3BD07", "Client", "Storage", "FailedToDeleteTheSelectedItems", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToDeleteTheSelectedItems(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToDeleteTheSelectedItems, exception) { ExceptionCode = "Client-Storage-16D3BD07", ResourceKey = "FailedToDeleteTheSelectedItems", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToDeleteTheSelectedItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Example with an invariant Culture: Message and ResourceKey come from the
        /// FailedToEmptyTheRecycleBin entry, ExceptionCode is "Client-Storage-FB4C3E94", and this
        /// method never assigns InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-Storage-FB4C3E94", "FB4C3E94", "Client", "Storage", "FailedToEmptyTheRecycleBin", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToEmptyTheRecycleBin(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToEmptyTheRecycleBin, exception) { ExceptionCode = "Client-Storage-FB4C3E94", ResourceKey = "FailedToEmptyTheRecycleBin", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToEmptyTheRecycleBin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The explicit invariant lookup runs only on the non-invariant branch. Under an invariant
        /// Culture, this factory makes no direct ResourceManager call.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C3B81A5D", "C3B81A5D", "Client", "Storage", "FailedToExecuteTheRequestSearchEvent", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToExecuteTheRequestSearchEvent(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToExecuteTheRequestSearchEvent, exception) { ExceptionCode = "Client-Storage-C3B81A5D", ResourceKey = "FailedToExecuteTheRequestSearchEvent", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToExecuteTheRequestSearchEvent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Accepts any Exception subtype, and the reference is passed on as is, without wrapping or
        /// conversion, before the code and key are applied.
        /// </summary>
        [ExceptionDisplay("Client-Storage-55769556", "55769556", "Client", "Storage", "FailedToFinishTheStorageItemDialog", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToFinishTheStorageItemDialog(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToFinishTheStorageItemDialog, exception) { ExceptionCode = "Client-Storage-55769556", ResourceKey = "FailedToFinishTheStorageItemDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToFinishTheStorageItemDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Hide and show failures of the refreshing animation panel have separate factories,
        /// E979CDA8 here and 84A1C9A3 further down, each with its own key.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E979CDA8", "E979CDA8", "Client", "Storage", "FailedToHideTheRefreshingAnimationPanel", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToHideTheRefreshingAnimationPanel(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToHideTheRefreshingAnimationPanel, exception) { ExceptionCode = "Client-Storage-E979CDA8", ResourceKey = "FailedToHideTheRefreshingAnimationPanel", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToHideTheRefreshingAnimationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Only the invariant copy is fetched with an explicit culture. The Message text is
        /// whatever the Storage property returns at call time.
        /// </summary>
        [ExceptionDisplay("Client-Storage-EEB06E12", "EEB06E12", "Client", "Storage", "FailedToInitializeTheUserFolderDetails", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToInitializeTheUserFolderDetails(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToInitializeTheUserFolderDetails, exception) { ExceptionCode = "Client-Storage-EEB06E12", ResourceKey = "FailedToInitializeTheUserFolderDetails", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToInitializeTheUserFolderDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Counterpart to CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList near the top.
        /// That factory takes no inner exception, while this one wraps the supplied exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E30C96D1", "E30C96D1", "Client", "Storage", "FailedToIntialiseTheTagList", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToIntialiseTheTagList(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToIntialiseTheTagList, exception) { ExceptionCode = "Client-Storage-E30C96D1", ResourceKey = "FailedToIntialiseTheTagList", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToIntialiseTheTagList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The ResourceKey here is a plain string literal, not produced by nameof. Renaming the
        /// factory or the Storage property does not update it, so the key, the property and this
        /// literal are kept equal by hand.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E32CFEB0", "E32CFEB0", "Client", "Storage", "FailedToLoadTheContentsOfTheSelectedFolder", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToLoadTheContentsOfTheSelectedFolder(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToLoadTheContentsOfTheSelectedFolder, exception) { ExceptionCode = "Client-Storage-E32CFEB0", ResourceKey = "FailedToLoadTheContentsOfTheSelectedFolder", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToLoadTheContentsOfTheSelectedFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// ExceptionCode "Client-Storage-99C62FA2" exists only through this initializer. A
        /// StoragePelneRexException built directly with new reports "Client-Storage-0000000"
        /// instead.
        /// </summary>
        [ExceptionDisplay("Client-Storage-99C62FA2", "99C62FA2", "Client", "Storage", "FailedToLoadTheObjectFromTheServer", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToLoadTheObjectFromTheServer(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToLoadTheObjectFromTheServer, exception) { ExceptionCode = "Client-Storage-99C62FA2", ResourceKey = "FailedToLoadTheObjectFromTheServer", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToLoadTheObjectFromTheServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// This overload wraps a caught exception. FailedToLoadTheRootFoldersWithoutException,
        /// next, takes none and has a separate key and code.
        /// </summary>
        [ExceptionDisplay("Client-Storage-7666684A", "7666684A", "Client", "Storage", "FailedToLoadTheRootFolders", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToLoadTheRootFolders(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToLoadTheRootFolders, exception) { ExceptionCode = "Client-Storage-7666684A", ResourceKey = "FailedToLoadTheRootFolders", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToLoadTheRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Parameterless, so it goes through the message-only constructor. In contrast to
        /// FailedToLoadTheRootFolders just above, this class gives the object no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-671F2F0F", "671F2F0F", "Client", "Storage", "FailedToLoadTheRootFoldersWithoutException", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToLoadTheRootFoldersWithoutException()
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToLoadTheRootFoldersWithoutException) { ExceptionCode = "Client-Storage-671F2F0F", ResourceKey = "FailedToLoadTheRootFoldersWithoutException", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToLoadTheRootFoldersWithoutException", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// A new object is constructed on every call; nothing in this class caches or reuses
        /// instances.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B026779C", "B026779C", "Client", "Storage", "FailedToPutTheItemIntoEditMode", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToPutTheItemIntoEditMode(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToPutTheItemIntoEditMode, exception) { ExceptionCode = "Client-Storage-B026779C", ResourceKey = "FailedToPutTheItemIntoEditMode", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToPutTheItemIntoEditMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The full identifier is repeated verbatim in the attribute, ResourceKey, the GetString
        /// argument and the Storage property access. If any copy differs, Message and
        /// InvariantMessage would use different entries.
        /// </summary>
        [ExceptionDisplay("Client-Storage-D193B4BA", "D193B4BA", "Client", "Storage", "FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView, exception) { ExceptionCode = "Client-Storage-D193B4BA", ResourceKey = "FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// FailedToRefreshTheFileList and FailedToRefreshTheFolderContents, next, are separate
        /// entries with separate codes, although both names concern refreshing.
        /// </summary>
        [ExceptionDisplay("Client-Storage-DECF8FA2", "DECF8FA2", "Client", "Storage", "FailedToRefreshTheFileList", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRefreshTheFileList(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToRefreshTheFileList, exception) { ExceptionCode = "Client-Storage-DECF8FA2", ResourceKey = "FailedToRefreshTheFileList", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRefreshTheFileList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The attribute cannot take its code from the body, so "Client-Storage-9469EC6" is written
        /// twice, once in the attribute and once in the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Storage-9469EC6", "9469EC6", "Client", "Storage", "FailedToRefreshTheFolderContents", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRefreshTheFolderContents(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToRefreshTheFolderContents, exception) { ExceptionCode = "Client-Storage-9469EC6", ResourceKey = "FailedToRefreshTheFolderContents", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRefreshTheFolderContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// For a non-invariant Culture, the object ends up holding two texts: Message from the
        /// Storage property and InvariantMessage from the neutral resources.
        /// </summary>
        [ExceptionDisplay("Client-Storage-9B0A2B3F", "9B0A2B3F", "Client", "Storage", "FailedToReloadTheSearchResultGroups", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToReloadTheSearchResultGroups(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToReloadTheSearchResultGroups, exception) { ExceptionCode = "Client-Storage-9B0A2B3F", ResourceKey = "FailedToReloadTheSearchResultGroups", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToReloadTheSearchResultGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Remove counterpart of FailedToAddANewGroupToTheFolderPermissions. Both wrap the supplied
        /// exception and differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Client-Storage-24241679", "24241679", "Client", "Storage", "FailedToRemoveTheGroupFromTheFolderPermissions", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRemoveTheGroupFromTheFolderPermissions(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToRemoveTheGroupFromTheFolderPermissions, exception) { ExceptionCode = "Client-Storage-24241679", ResourceKey = "FailedToRemoveTheGroupFromTheFolderPermissions", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRemoveTheGroupFromTheFolderPermissions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Differs from its neighbours only in the key and code literals. The constructor choice,
        /// culture test, invariant lookup and AddMetadata call follow the same pattern.
        /// </summary>
        [ExceptionDisplay("Client-Storage-D871030E", "D871030E", "Client", "Storage", "FailedToRestoreTheChosenItem", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRestoreTheChosenItem(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToRestoreTheChosenItem, exception) { ExceptionCode = "Client-Storage-D871030E", ResourceKey = "FailedToRestoreTheChosenItem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRestoreTheChosenItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Separate from FailedToShowTheHistoryDialog further down: that one uses code 6727F81A and
        /// this one DE337762, each keyed by its own factory name.
        /// </summary>
        [ExceptionDisplay("Client-Storage-DE337762", "DE337762", "Client", "Storage", "FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile, exception) { ExceptionCode = "Client-Storage-DE337762", ResourceKey = "FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The invariant lookup passes CultureInfo.InvariantCulture explicitly instead of the
        /// resource class's Culture, so InvariantMessage does not vary with the thread's UI
        /// culture.
        /// </summary>
        [ExceptionDisplay("Client-Storage-1CE207B0", "1CE207B0", "Client", "Storage", "FailedToRetrieveTheUserGroupsFromTheSystem", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRetrieveTheUserGroupsFromTheSystem(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToRetrieveTheUserGroupsFromTheSystem, exception) { ExceptionCode = "Client-Storage-1CE207B0", ResourceKey = "FailedToRetrieveTheUserGroupsFromTheSystem", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRetrieveTheUserGroupsFromTheSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// No folder identifier is taken as a parameter, so for a given Culture the text is the
        /// same whichever folder was involved.
        /// </summary>
        [ExceptionDisplay("Client-Storage-40B1EC78", "40B1EC78", "Client", "Storage", "FailedToSelectTheFolderByIDInTheStorageItemTreeView", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToSelectTheFolderByIDInTheStorageItemTreeView(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToSelectTheFolderByIDInTheStorageItemTreeView, exception) { ExceptionCode = "Client-Storage-40B1EC78", ResourceKey = "FailedToSelectTheFolderByIDInTheStorageItemTreeView", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToSelectTheFolderByIDInTheStorageItemTreeView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// All factories here produce the same type. Code that must tell one case from another has
        /// to read ExceptionCode or ResourceKey rather than rely on the exception type.
        /// </summary>
        [ExceptionDisplay("Client-Storage-F8B7D48B", "F8B7D48B", "Client", "Storage", "FailedToShowHideTheTagsInformationInThePane", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToShowHideTheTagsInformationInThePane(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToShowHideTheTagsInformationInThePane, exception) { ExceptionCode = "Client-Storage-F8B7D48B", ResourceKey = "FailedToShowHideTheTagsInformationInThePane", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToShowHideTheTagsInformationInThePane", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// ExceptionCode and ResourceKey are assigned in an object initializer, so both need
        /// setters on the base type that this class can reach.
        /// </summary>
        [ExceptionDisplay("Client-Storage-BABD8F3A", "BABD8F3A", "Client", "Storage", "FailedToShowTheFileConflictDialog", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToShowTheFileConflictDialog(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToShowTheFileConflictDialog, exception) { ExceptionCode = "Client-Storage-BABD8F3A", ResourceKey = "FailedToShowTheFileConflictDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToShowTheFileConflictDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// History-dialog counterpart of FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile
        /// above, with its own key and code 6727F81A.
        /// </summary>
        [ExceptionDisplay("Client-Storage-6727F81A", "6727F81A", "Client", "Storage", "FailedToShowTheHistoryDialog", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToShowTheHistoryDialog(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToShowTheHistoryDialog, exception) { ExceptionCode = "Client-Storage-6727F81A", ResourceKey = "FailedToShowTheHistoryDialog", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToShowTheHistoryDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Show counterpart of FailedToHideTheRefreshingAnimationPanel. The layout matches, and
        /// only the key and code 84A1C9A3 differ.
        /// </summary>
        [ExceptionDisplay("Client-Storage-84A1C9A3", "84A1C9A3", "Client", "Storage", "FailedToShowTheRefreshingAnimationPanel", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToShowTheRefreshingAnimationPanel(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToShowTheRefreshingAnimationPanel, exception) { ExceptionCode = "Client-Storage-84A1C9A3", ResourceKey = "FailedToShowTheRefreshingAnimationPanel", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToShowTheRefreshingAnimationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The two-argument constructor is the only path for this key; no overload of this factory
        /// omits the Exception parameter.
        /// </summary>
        [ExceptionDisplay("Client-Storage-50F786E8", "50F786E8", "Client", "Storage", "FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided, exception) { ExceptionCode = "Client-Storage-50F786E8", ResourceKey = "FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Start counterpart of FailedToCancelTheDelayedSearch. Both wrap an inner exception and
        /// are told apart by code C55ED874 here versus E4D60E3D.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C55ED874", "C55ED874", "Client", "Storage", "FailedToStartTheDelayedSearchUsingTheWaitTimer", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToStartTheDelayedSearchUsingTheWaitTimer(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToStartTheDelayedSearchUsingTheWaitTimer, exception) { ExceptionCode = "Client-Storage-C55ED874", ResourceKey = "FailedToStartTheDelayedSearchUsingTheWaitTimer", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToStartTheDelayedSearchUsingTheWaitTimer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Related by name to CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl at the
        /// top, but this factory wraps an inner exception and uses code AEF52931.
        /// </summary>
        [ExceptionDisplay("Client-Storage-AEF52931", "AEF52931", "Client", "Storage", "FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection, exception) { ExceptionCode = "Client-Storage-AEF52931", ResourceKey = "FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Code 3CD5D513 and key FailedToUpdateTheDatabasesFilterCombobox replace the defaults. The
        /// inner exception is passed through untouched.
        /// </summary>
        [ExceptionDisplay("Client-Storage-3CD5D513", "3CD5D513", "Client", "Storage", "FailedToUpdateTheDatabasesFilterCombobox", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheDatabasesFilterCombobox(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToUpdateTheDatabasesFilterCombobox, exception) { ExceptionCode = "Client-Storage-3CD5D513", ResourceKey = "FailedToUpdateTheDatabasesFilterCombobox", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheDatabasesFilterCombobox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// This factory and the next one both have filter-related names. They share the common
        /// layout and differ only in key and in code, 47B787D1 here and F7253CB3 next.
        /// </summary>
        [ExceptionDisplay("Client-Storage-47B787D1", "47B787D1", "Client", "Storage", "FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl, exception) { ExceptionCode = "Client-Storage-47B787D1", ResourceKey = "FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Example under an invariant Culture: the object gets Message from this entry, code
        /// "Client-Storage-F7253CB3", the supplied inner exception, and no InvariantMessage from
        /// this method.
        /// </summary>
        [ExceptionDisplay("Client-Storage-F7253CB3", "F7253CB3", "Client", "Storage", "FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters, exception) { ExceptionCode = "Client-Storage-F7253CB3", ResourceKey = "FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Update counterpart of FailedToAddTheFolderPathToTheListOfRecentPaths. Each has its own
        /// code, C10331BB there and 98D0E458 here.
        /// </summary>
        [ExceptionDisplay("Client-Storage-98D0E458", "98D0E458", "Client", "Storage", "FailedToUpdateTheListOfRecentFolderPaths", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheListOfRecentFolderPaths(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToUpdateTheListOfRecentFolderPaths, exception) { ExceptionCode = "Client-Storage-98D0E458", ResourceKey = "FailedToUpdateTheListOfRecentFolderPaths", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheListOfRecentFolderPaths", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The text is fixed for a given resource lookup. No part of the name change the caller
        /// handled is included in the message.
        /// </summary>
        [ExceptionDisplay("Client-Storage-9D47F4D2", "9D47F4D2", "Client", "Storage", "FailedToUpdateThePaneBasedOnANameChange", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateThePaneBasedOnANameChange(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToUpdateThePaneBasedOnANameChange, exception) { ExceptionCode = "Client-Storage-9D47F4D2", ResourceKey = "FailedToUpdateThePaneBasedOnANameChange", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateThePaneBasedOnANameChange", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Culture is evaluated on each call. Changing PelneRexExceptions.Storage.Culture between
        /// two calls changes whether the second call fills InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-Storage-2FBF1A3E", "2FBF1A3E", "Client", "Storage", "FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin, exception) { ExceptionCode = "Client-Storage-2FBF1A3E", ResourceKey = "FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Follows the same layout. Only the key
        /// FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile and code 4A7629A0 are specific
        /// to this factory.
        /// </summary>
        [ExceptionDisplay("Client-Storage-4A7629A0", "4A7629A0", "Client", "Storage", "FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile(Exception exception)
        {
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile, exception) { ExceptionCode = "Client-Storage-4A7629A0", ResourceKey = "FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// Takes no arguments, so it uses the message-only constructor and never attaches an inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-83B2CC98", "83B2CC98", "Client", "Storage", "ModeIsNotSupported", "StoragePelneRexException")]
        public static StoragePelneRexException ModeIsNotSupported()
        {
            // Trace: the message constructor sets key "DynamicMessage" and code
            // "Client-Storage-0000000", then the initializer replaces them with
            // "ModeIsNotSupported" and "Client-Storage-83B2CC98".
            var result = new StoragePelneRexException(PelneRexExceptions.Storage.ModeIsNotSupported) { ExceptionCode = "Client-Storage-83B2CC98", ResourceKey = "ModeIsNotSupported", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("ModeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<StoragePelneRexException>();
        }
        /// <summary>
        /// The only factory here whose message embeds caller values. arg0 and arg1 are typed
        /// object, so any values, null included, can be passed to string.Format.
        /// </summary>
        [ExceptionDisplay("Client-Storage-D059449B", "D059449B", "Client", "Storage", "UnableToSetTheFileAttachmentForFile", "StoragePelneRexException")]
        public static StoragePelneRexException UnableToSetTheFileAttachmentForFile(Exception exception, object arg0, object arg1)
        {
            // string.Format fills the template's {0} and {1} with arg0 and arg1. With a template
            // such as "{0}: {1}", arg0 "report.docx" and arg1 3 give "report.docx: 3". A
            // placeholder index above 1 in the template makes string.Format throw FormatException.
            var result = new StoragePelneRexException(string.Format(PelneRexExceptions.Storage.UnableToSetTheFileAttachmentForFile, arg0, arg1), exception) { ExceptionCode = "Client-Storage-D059449B", ResourceKey = "UnableToSetTheFileAttachmentForFile", ResourceFileName = "Storage", ResourceGroupName = "Client" };
            // The same culture test as the other factories decides whether the invariant template
            // is read and formatted as well.
            if (!(PelneRexExceptions.Storage.Culture.IsInvariantUICulture()))
            {
                // The invariant template must exist under this key, because string.Format needs a
                // non-null format string. This overload formats the arguments with the current
                // culture, so a number such as 1.5 can appear as "1,5" even in InvariantMessage.
                result.InvariantMessage = string.Format(PelneRexExceptions.Storage.ResourceManager.GetString("UnableToSetTheFileAttachmentForFile", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // The arguments are formatted into both texts before AddMetadata runs, so the object
            // it receives already holds the final Message and InvariantMessage.
            return result.AddMetadata<StoragePelneRexException>();
        }
    }
}
