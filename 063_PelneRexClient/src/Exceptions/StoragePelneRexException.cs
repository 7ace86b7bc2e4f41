/*
 * Builds the storage client's error objects through static factories that return a
 * StoragePelneRexException whose text comes from the PelneRexExceptions.Storage resources rather
 * than from the caller. A keyed factory reads the localized resource string and builds the
 * exception. An object initializer then overwrites the code and resource key the constructor left
 * behind. When the resource culture is not invariant, the factory also stores a copy of the text
 * looked up in the invariant culture. Each result passes through AddMetadata and is returned, not
 * thrown, so callers write throw with the call; the WithMessage pair instead keep the caller's own
 * text and the constructor defaults.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Base for every error the storage client raises. Each factory below fixes a code, a resource
    /// key, the resource file "Storage" and the group "Client", and builds the text from the
    /// resources in PelneRexExceptions.Storage.
    /// </summary>
    public class StoragePelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the four defaults all three constructors share: file "Storage", group "Client", the
        /// generic key "DynamicMessage" and the catch-all code ending in 0000000. No text is passed
        /// to the base class here, so an instance made this way carries whatever message the base
        /// class supplies.
        /// </summary>
        public StoragePelneRexException()
        {
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Storage-0000000";
        }
        
        /// <summary>
        /// Hands the message to the base class unchanged and sets the same four defaults. The
        /// factories that take no inner exception build through this overload and then replace the
        /// code and key, so these defaults survive only in WithMessage and in direct construction.
        /// </summary>
        public StoragePelneRexException(string message) : base(message)
        {
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Storage-0000000";
        }
        
        /// <summary>
        /// Same defaults as the other constructors, with the inner exception handed on to the base.
        /// Every factory that accepts an Exception builds through this overload, so the caught
        /// error travels with the new resource text instead of being folded into it.
        /// </summary>
        public StoragePelneRexException(string message, Exception inner): base(message, inner)
        {
            ResourceFileName = "Storage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Storage-0000000";
        }

        /// <summary>
        /// The attribute repeats, as literals, what the method produces: full code, code suffix,
        /// group, file, method name and class name. Nothing shown ties these literals to the body,
        /// so changing a code or renaming a method means editing both places. For WithMessage the
        /// attribute names the constructor's default code, because the body sets none.
        /// </summary>
        [ExceptionDisplay("Client-Storage-0000000", "0000000", "Client", "Storage", "WithMessage", "StoragePelneRexException")]
        public static StoragePelneRexException WithMessage(string message)
        {
            // Keeps the constructor's DynamicMessage key and default code and sets no
            // InvariantMessage, so the caller's text is the only text the exception holds, in
            // whatever language the caller wrote it. The instance is returned after AddMetadata;
            // throwing it is left to the caller.
            return new StoragePelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument form, with exception kept as the inner error. The text is still
        /// exactly the caller's message; nothing from the inner error's message is merged into it.
        /// </summary>
        public static StoragePelneRexException WithMessage(string message, Exception exception)
        {
            return new StoragePelneRexException(message, exception).AddMetadata();
        }
        
        /// <summary>
        /// Takes no inner exception, so it suits a failed state check rather than a caught failure.
        /// The method name, the attribute's fifth argument, ResourceKey and the resource property
        /// all spell the same word, and of these only the property is checked when the code is
        /// compiled.
        /// </summary>
        [ExceptionDisplay("Client-Storage-DB58A874", "DB58A874", "Client", "Storage", "CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl", "StoragePelneRexException")]
        public static StoragePelneRexException CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl()
        {
            // Reading the resource property gives the text in the culture the resource class is
            // set to, which is the text a user sees; the invariant copy is fetched separately
            // further down.
            var message = PelneRexExceptions.Storage.CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl;
            // The object initializer runs after the constructor body, so ExceptionCode and
            // ResourceKey replace "Client-Storage-0000000" and "DynamicMessage". ResourceFileName
            // and ResourceGroupName are written again with the values the constructor already set,
            // which leaves them unchanged as long as the two spots keep agreeing.
            var ex = new StoragePelneRexException(message)
            {
                ExceptionCode = "Client-Storage-DB58A874",
                ResourceKey = "CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            // When the resource culture counts as invariant, the text already read is the
            // invariant text, so the second lookup is skipped and InvariantMessage keeps whatever
            // value the base class gives it. IsInvariantUICulture decides which branch runs.
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // The lookup is by key name in the invariant culture. If the key is renamed
                // in the resources, this string must change with it, because the compiler does not
                // check it.
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after every property is assigned; moving it above the
            // initializer would pass it an instance still carrying the constructor's default code
            // and key. Its return value, not ex itself, is what the caller receives.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Like the details pane check above, this takes no inner exception and differs from it
        /// only in code, key and message text, so the two cases can be told apart only by those
        /// values.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C37B5164", "C37B5164", "Client", "Storage", "CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList", "StoragePelneRexException")]
        public static StoragePelneRexException CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList()
        {
            // The message is the resource text with no arguments, so within one resource culture
            // every call produces the same wording.
            var message = PelneRexExceptions.Storage.CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList;
            var ex = new StoragePelneRexException(message)
            {
                ExceptionCode = "Client-Storage-C37B5164",
                ResourceKey = "CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            // The culture test reads PelneRexExceptions.Storage.Culture at call time, so a culture
            // assigned to the resource class later changes which branch subsequent calls take.
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the invariant resources hold no
                // entry with this name, so a key mismatch leaves InvariantMessage null without
                // raising anything here.
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Another factory without an inner exception: the returned instance carries only the
        /// resource text, and the stack trace comes from wherever the caller throws it.
        /// </summary>
        [ExceptionDisplay("Client-Storage-460BF66", "460BF66", "Client", "Storage", "ExternalFolderNotCreated", "StoragePelneRexException")]
        public static StoragePelneRexException ExternalFolderNotCreated()
        {
            // The resource property name is checked by the compiler, but the key literals in the
            // initializer and in the attribute are not, so renaming the property means renaming
            // those literals by hand.
            var message = PelneRexExceptions.Storage.ExternalFolderNotCreated;
            var ex = new StoragePelneRexException(message)
            {
                ExceptionCode = "Client-Storage-460BF66",
                ResourceKey = "ExternalFolderNotCreated",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("ExternalFolderNotCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The first factory that wraps a caught error. exception becomes the inner exception while
        /// the message stays the fixed resource text, so the detail of what went wrong is carried
        /// only by the inner error.
        /// </summary>
        [ExceptionDisplay("Client-Storage-6EAD14F3", "6EAD14F3", "Client", "Storage", "FailedToAddANewGroupToTheFolderPermissions", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToAddANewGroupToTheFolderPermissions(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToAddANewGroupToTheFolderPermissions;
            // No null check is made on exception here; what a null argument leads to is decided by
            // the base constructor.
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-6EAD14F3",
                ResourceKey = "FailedToAddANewGroupToTheFolderPermissions",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToAddANewGroupToTheFolderPermissions", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned rather than thrown, so a caller may also log or inspect the instance before
            // throwing it.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The attribute's first argument is "Client-Storage-" followed by its second, and the same
        /// full string is assigned to ExceptionCode below. Anything that reads the attribute and
        /// anything that reads the property see the same code only while the two literals agree.
        /// </summary>
        [ExceptionDisplay("Client-Storage-8871139C", "8871139C", "Client", "Storage", "FailedToAddNewMenuItemsToTheFileContextMenu", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToAddNewMenuItemsToTheFileContextMenu(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToAddNewMenuItemsToTheFileContextMenu;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-8871139C",
                ResourceKey = "FailedToAddNewMenuItemsToTheFileContextMenu",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToAddNewMenuItemsToTheFileContextMenu", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The resources must contain an entry under exactly this key for both the property read
        /// and the invariant lookup to find text; the literals follow the method name character for
        /// character.
        /// </summary>
        [ExceptionDisplay("Client-Storage-A858DC99", "A858DC99", "Client", "Storage", "FailedToAddNewMenuItemsToTheSerializorObjectContextMenu", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToAddNewMenuItemsToTheSerializorObjectContextMenu(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToAddNewMenuItemsToTheSerializorObjectContextMenu;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-A858DC99",
                ResourceKey = "FailedToAddNewMenuItemsToTheSerializorObjectContextMenu",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToAddNewMenuItemsToTheSerializorObjectContextMenu", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Every factory here returns the same type, so a handler that separates this case from
        /// FailedToUpdateTheListOfRecentFolderPaths further down has to compare ExceptionCode or
        /// ResourceKey, not the exception type.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C10331BB", "C10331BB", "Client", "Storage", "FailedToAddTheFolderPathToTheListOfRecentPaths", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToAddTheFolderPathToTheListOfRecentPaths(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToAddTheFolderPathToTheListOfRecentPaths;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-C10331BB",
                ResourceKey = "FailedToAddTheFolderPathToTheListOfRecentPaths",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToAddTheFolderPathToTheListOfRecentPaths", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The message is resource text only; the factory takes nothing but the inner exception, so
        /// no detail about the sorted object reaches the text.
        /// </summary>
        [ExceptionDisplay("Client-Storage-5438CCAF", "5438CCAF", "Client", "Storage", "FailedToApplySortingToTheSourceObjectProvided", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToApplySortingToTheSourceObjectProvided(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToApplySortingToTheSourceObjectProvided;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-5438CCAF",
                ResourceKey = "FailedToApplySortingToTheSourceObjectProvided",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToApplySortingToTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses the same (message, exception) build as the factories around it; only the code, key
        /// and resource text differ.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E7DE13BD", "E7DE13BD", "Client", "Storage", "FailedToApplyTheChangesToTheCurrentFile", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToApplyTheChangesToTheCurrentFile(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToApplyTheChangesToTheCurrentFile;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-E7DE13BD",
                ResourceKey = "FailedToApplyTheChangesToTheCurrentFile",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            // The condition is negated: the invariant copy is filled in only for a non-invariant
            // culture, the one case where the displayed text and the invariant text can differ.
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToApplyTheChangesToTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Another wrapper for a caught error; the new name being applied is not a parameter, so it
        /// cannot appear in the text.
        /// </summary>
        [ExceptionDisplay("Client-Storage-978845A0", "978845A0", "Client", "Storage", "FailedToApplyTheNewNameToTheStorageItem", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToApplyTheNewNameToTheStorageItem(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToApplyTheNewNameToTheStorageItem;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-978845A0",
                ResourceKey = "FailedToApplyTheNewNameToTheStorageItem",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // The lookup passes CultureInfo.InvariantCulture explicitly, so it ignores both
                // the resource class's Culture and the thread's UI culture.
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToApplyTheNewNameToTheStorageItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// FailedToCancelTheDelayedSearch and FailedToStartTheDelayedSearchUsingTheWaitTimer carry
        /// separate codes; which one is reported depends only on which factory the caller picks.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E4D60E3D", "E4D60E3D", "Client", "Storage", "FailedToCancelTheDelayedSearch", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToCancelTheDelayedSearch(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToCancelTheDelayedSearch;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-E4D60E3D",
                ResourceKey = "FailedToCancelTheDelayedSearch",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToCancelTheDelayedSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Storage-B6E9D0ED", "B6E9D0ED", "Client", "Storage", "FailedToCheckAndUpdateTheEditedObjectAndReturnIt", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToCheckAndUpdateTheEditedObjectAndReturnIt(Exception exception)
        {
            // Resource text is read on each call and nothing is cached in the factory, so each
            // call reflects the resource culture in force at that moment.
            var message = PelneRexExceptions.Storage.FailedToCheckAndUpdateTheEditedObjectAndReturnIt;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-B6E9D0ED",
                ResourceKey = "FailedToCheckAndUpdateTheEditedObjectAndReturnIt",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToCheckAndUpdateTheEditedObjectAndReturnIt", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same construction as its neighbours, with its own code and resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Storage-94D53E61", "94D53E61", "Client", "Storage", "FailedToCloseTheFolderPermissionsWindow", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToCloseTheFolderPermissionsWindow(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToCloseTheFolderPermissionsWindow;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-94D53E61",
                ResourceKey = "FailedToCloseTheFolderPermissionsWindow",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToCloseTheFolderPermissionsWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A new instance is built on every call, so no exception object is shared between
            // callers.
            return ex.AddMetadata();
        }

        /// <summary>
        /// One code covers the whole selection; which items failed is not recorded by this factory
        /// and can only come from the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-16D3BD07", "16D3BD07", "Client", "Storage", "FailedToDeleteTheSelectedItems", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToDeleteTheSelectedItems(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToDeleteTheSelectedItems;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-16D3BD07",
                ResourceKey = "FailedToDeleteTheSelectedItems",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToDeleteTheSelectedItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// FailedToEmptyTheRecycleBin and FailedToRestoreTheChosenItem have separate codes and keys
        /// although both build the same type in the same way.
        /// </summary>
        [ExceptionDisplay("Client-Storage-FB4C3E94", "FB4C3E94", "Client", "Storage", "FailedToEmptyTheRecycleBin", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToEmptyTheRecycleBin(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToEmptyTheRecycleBin;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-FB4C3E94",
                ResourceKey = "FailedToEmptyTheRecycleBin",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToEmptyTheRecycleBin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Storage-C3B81A5D", "C3B81A5D", "Client", "Storage", "FailedToExecuteTheRequestSearchEvent", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToExecuteTheRequestSearchEvent(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToExecuteTheRequestSearchEvent;
            // The order of the four assignments in the initializer does not matter, because none
            // of them reads another.
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-C3B81A5D",
                ResourceKey = "FailedToExecuteTheRequestSearchEvent",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToExecuteTheRequestSearchEvent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The code and key are fixed literals; nothing passed in changes them, so every call
        /// reports the same identity.
        /// </summary>
        [ExceptionDisplay("Client-Storage-55769556", "55769556", "Client", "Storage", "FailedToFinishTheStorageItemDialog", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToFinishTheStorageItemDialog(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToFinishTheStorageItemDialog;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-55769556",
                ResourceKey = "FailedToFinishTheStorageItemDialog",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToFinishTheStorageItemDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Pairs with FailedToShowTheRefreshingAnimationPanel further down; each has its own code
        /// and resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E979CDA8", "E979CDA8", "Client", "Storage", "FailedToHideTheRefreshingAnimationPanel", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToHideTheRefreshingAnimationPanel(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToHideTheRefreshingAnimationPanel;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-E979CDA8",
                ResourceKey = "FailedToHideTheRefreshingAnimationPanel",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToHideTheRefreshingAnimationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The invariant copy, when set, is the resource text with no inner detail, the same for
        /// every call in every culture.
        /// </summary>
        [ExceptionDisplay("Client-Storage-EEB06E12", "EEB06E12", "Client", "Storage", "FailedToInitializeTheUserFolderDetails", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToInitializeTheUserFolderDetails(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToInitializeTheUserFolderDetails;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-EEB06E12",
                ResourceKey = "FailedToInitializeTheUserFolderDetails",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToInitializeTheUserFolderDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the same pattern; its literals must match the resource entry exactly as spelled
        /// here.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E30C96D1", "E30C96D1", "Client", "Storage", "FailedToIntialiseTheTagList", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToIntialiseTheTagList(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToIntialiseTheTagList;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-E30C96D1",
                ResourceKey = "FailedToIntialiseTheTagList",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToIntialiseTheTagList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps the caught error with resource text that names no folder, since the factory takes
        /// no folder argument.
        /// </summary>
        [ExceptionDisplay("Client-Storage-E32CFEB0", "E32CFEB0", "Client", "Storage", "FailedToLoadTheContentsOfTheSelectedFolder", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToLoadTheContentsOfTheSelectedFolder(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToLoadTheContentsOfTheSelectedFolder;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-E32CFEB0",
                ResourceKey = "FailedToLoadTheContentsOfTheSelectedFolder",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToLoadTheContentsOfTheSelectedFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The server error arrives only as the inner exception; the resource text adds no detail
        /// from it.
        /// </summary>
        [ExceptionDisplay("Client-Storage-99C62FA2", "99C62FA2", "Client", "Storage", "FailedToLoadTheObjectFromTheServer", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToLoadTheObjectFromTheServer(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToLoadTheObjectFromTheServer;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-99C62FA2",
                ResourceKey = "FailedToLoadTheObjectFromTheServer",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToLoadTheObjectFromTheServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// FailedToLoadTheRootFoldersWithoutException just below reports the same operation without
        /// a caught error, so which code is recorded depends on whether the caller had an exception
        /// to pass.
        /// </summary>
        [ExceptionDisplay("Client-Storage-7666684A", "7666684A", "Client", "Storage", "FailedToLoadTheRootFolders", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToLoadTheRootFolders(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToLoadTheRootFolders;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-7666684A",
                ResourceKey = "FailedToLoadTheRootFolders",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToLoadTheRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Storage-671F2F0F", "671F2F0F", "Client", "Storage", "FailedToLoadTheRootFoldersWithoutException", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToLoadTheRootFoldersWithoutException()
        {
            var message = PelneRexExceptions.Storage.FailedToLoadTheRootFoldersWithoutException;
            // Builds through the one-argument constructor, so unlike FailedToLoadTheRootFolders
            // the instance has no inner exception.
            var ex = new StoragePelneRexException(message)
            {
                ExceptionCode = "Client-Storage-671F2F0F",
                ResourceKey = "FailedToLoadTheRootFoldersWithoutException",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToLoadTheRootFoldersWithoutException", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same wrap-and-return pattern with its own code and key.
        /// </summary>
        [ExceptionDisplay("Client-Storage-B026779C", "B026779C", "Client", "Storage", "FailedToPutTheItemIntoEditMode", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToPutTheItemIntoEditMode(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToPutTheItemIntoEditMode;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-B026779C",
                ResourceKey = "FailedToPutTheItemIntoEditMode",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToPutTheItemIntoEditMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The resource key literal must equal the resource entry name as it stands, or the
        /// invariant lookup yields null.
        /// </summary>
        [ExceptionDisplay("Client-Storage-D193B4BA", "D193B4BA", "Client", "Storage", "FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-D193B4BA",
                ResourceKey = "FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// FailedToRefreshTheFileList and FailedToRefreshTheFolderContents are distinct codes, and
        /// each typed its code twice, once in the attribute and once in the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Storage-DECF8FA2", "DECF8FA2", "Client", "Storage", "FailedToRefreshTheFileList", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRefreshTheFileList(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToRefreshTheFileList;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-DECF8FA2",
                ResourceKey = "FailedToRefreshTheFileList",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRefreshTheFileList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Storage-9469EC6", "9469EC6", "Client", "Storage", "FailedToRefreshTheFolderContents", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRefreshTheFolderContents(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToRefreshTheFolderContents;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-9469EC6",
                ResourceKey = "FailedToRefreshTheFolderContents",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRefreshTheFolderContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Its code appears twice as a literal, in the attribute and in the initializer, and both
        /// must change together.
        /// </summary>
        [ExceptionDisplay("Client-Storage-9B0A2B3F", "9B0A2B3F", "Client", "Storage", "FailedToReloadTheSearchResultGroups", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToReloadTheSearchResultGroups(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToReloadTheSearchResultGroups;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-9B0A2B3F",
                ResourceKey = "FailedToReloadTheSearchResultGroups",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToReloadTheSearchResultGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Mirrors FailedToAddANewGroupToTheFolderPermissions: the same construction with a
        /// different code and key, so callers tell adding from removing by code.
        /// </summary>
        [ExceptionDisplay("Client-Storage-24241679", "24241679", "Client", "Storage", "FailedToRemoveTheGroupFromTheFolderPermissions", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRemoveTheGroupFromTheFolderPermissions(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToRemoveTheGroupFromTheFolderPermissions;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-24241679",
                ResourceKey = "FailedToRemoveTheGroupFromTheFolderPermissions",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRemoveTheGroupFromTheFolderPermissions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The item being restored is not a parameter, so the text cannot name it; the inner
        /// exception carries the cause.
        /// </summary>
        [ExceptionDisplay("Client-Storage-D871030E", "D871030E", "Client", "Storage", "FailedToRestoreTheChosenItem", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRestoreTheChosenItem(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToRestoreTheChosenItem;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-D871030E",
                ResourceKey = "FailedToRestoreTheChosenItem",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRestoreTheChosenItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps the caught error under one code, whatever part of retrieving or showing the
        /// history failed.
        /// </summary>
        [ExceptionDisplay("Client-Storage-DE337762", "DE337762", "Client", "Storage", "FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-DE337762",
                ResourceKey = "FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The groups requested are not passed in, so only the inner exception describes the
        /// failure.
        /// </summary>
        [ExceptionDisplay("Client-Storage-1CE207B0", "1CE207B0", "Client", "Storage", "FailedToRetrieveTheUserGroupsFromTheSystem", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToRetrieveTheUserGroupsFromTheSystem(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToRetrieveTheUserGroupsFromTheSystem;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-1CE207B0",
                ResourceKey = "FailedToRetrieveTheUserGroupsFromTheSystem",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToRetrieveTheUserGroupsFromTheSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The folder ID being selected is not a parameter and so does not reach the message.
        /// </summary>
        [ExceptionDisplay("Client-Storage-40B1EC78", "40B1EC78", "Client", "Storage", "FailedToSelectTheFolderByIDInTheStorageItemTreeView", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToSelectTheFolderByIDInTheStorageItemTreeView(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToSelectTheFolderByIDInTheStorageItemTreeView;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-40B1EC78",
                ResourceKey = "FailedToSelectTheFolderByIDInTheStorageItemTreeView",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToSelectTheFolderByIDInTheStorageItemTreeView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// A single code covers both showing and hiding the tags information; the factory cannot
        /// tell the two apart.
        /// </summary>
        [ExceptionDisplay("Client-Storage-F8B7D48B", "F8B7D48B", "Client", "Storage", "FailedToShowHideTheTagsInformationInThePane", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToShowHideTheTagsInformationInThePane(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToShowHideTheTagsInformationInThePane;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-F8B7D48B",
                ResourceKey = "FailedToShowHideTheTagsInformationInThePane",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToShowHideTheTagsInformationInThePane", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same pattern; the invariant copy is set only in the non-invariant branch below.
        /// </summary>
        [ExceptionDisplay("Client-Storage-BABD8F3A", "BABD8F3A", "Client", "Storage", "FailedToShowTheFileConflictDialog", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToShowTheFileConflictDialog(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToShowTheFileConflictDialog;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-BABD8F3A",
                ResourceKey = "FailedToShowTheFileConflictDialog",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToShowTheFileConflictDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Has its own code, separate from the history retrieval failure above, even though both
        /// concern history.
        /// </summary>
        [ExceptionDisplay("Client-Storage-6727F81A", "6727F81A", "Client", "Storage", "FailedToShowTheHistoryDialog", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToShowTheHistoryDialog(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToShowTheHistoryDialog;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-6727F81A",
                ResourceKey = "FailedToShowTheHistoryDialog",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToShowTheHistoryDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Counterpart of FailedToHideTheRefreshingAnimationPanel, built the same way under a
        /// different code.
        /// </summary>
        [ExceptionDisplay("Client-Storage-84A1C9A3", "84A1C9A3", "Client", "Storage", "FailedToShowTheRefreshingAnimationPanel", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToShowTheRefreshingAnimationPanel(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToShowTheRefreshingAnimationPanel;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-84A1C9A3",
                ResourceKey = "FailedToShowTheRefreshingAnimationPanel",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToShowTheRefreshingAnimationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps the caught error; the storage item is not passed in and does not appear in the
        /// text.
        /// </summary>
        [ExceptionDisplay("Client-Storage-50F786E8", "50F786E8", "Client", "Storage", "FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-50F786E8",
                ResourceKey = "FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Counterpart of FailedToCancelTheDelayedSearch with its own code; both take only the
        /// inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-C55ED874", "C55ED874", "Client", "Storage", "FailedToStartTheDelayedSearchUsingTheWaitTimer", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToStartTheDelayedSearchUsingTheWaitTimer(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToStartTheDelayedSearchUsingTheWaitTimer;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-C55ED874",
                ResourceKey = "FailedToStartTheDelayedSearchUsingTheWaitTimer",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToStartTheDelayedSearchUsingTheWaitTimer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The resource key literal repeats the method name exactly, so the two must be renamed
        /// together.
        /// </summary>
        [ExceptionDisplay("Client-Storage-AEF52931", "AEF52931", "Client", "Storage", "FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-AEF52931",
                ResourceKey = "FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same wrap-and-return pattern with its own code and resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Storage-3CD5D513", "3CD5D513", "Client", "Storage", "FailedToUpdateTheDatabasesFilterCombobox", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheDatabasesFilterCombobox(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToUpdateTheDatabasesFilterCombobox;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-3CD5D513",
                ResourceKey = "FailedToUpdateTheDatabasesFilterCombobox",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheDatabasesFilterCombobox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The filters being applied are not parameters, so the text stays the fixed resource
        /// wording.
        /// </summary>
        [ExceptionDisplay("Client-Storage-47B787D1", "47B787D1", "Client", "Storage", "FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-47B787D1",
                ResourceKey = "FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Has its own code, separate from
        /// FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl above; which one is
        /// reported depends on the factory the caller chooses.
        /// </summary>
        [ExceptionDisplay("Client-Storage-F7253CB3", "F7253CB3", "Client", "Storage", "FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-F7253CB3",
                ResourceKey = "FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Distinct from FailedToAddTheFolderPathToTheListOfRecentPaths above; both wrap a caught
        /// error and carry only resource text.
        /// </summary>
        [ExceptionDisplay("Client-Storage-98D0E458", "98D0E458", "Client", "Storage", "FailedToUpdateTheListOfRecentFolderPaths", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheListOfRecentFolderPaths(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToUpdateTheListOfRecentFolderPaths;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-98D0E458",
                ResourceKey = "FailedToUpdateTheListOfRecentFolderPaths",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheListOfRecentFolderPaths", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The new name is not passed in, so the message cannot state it.
        /// </summary>
        [ExceptionDisplay("Client-Storage-9D47F4D2", "9D47F4D2", "Client", "Storage", "FailedToUpdateThePaneBasedOnANameChange", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateThePaneBasedOnANameChange(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToUpdateThePaneBasedOnANameChange;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-9D47F4D2",
                ResourceKey = "FailedToUpdateThePaneBasedOnANameChange",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateThePaneBasedOnANameChange", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// One code covers the recent items, the recycle bin or both; the factory cannot say which
        /// part failed.
        /// </summary>
        [ExceptionDisplay("Client-Storage-2FBF1A3E", "2FBF1A3E", "Client", "Storage", "FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-2FBF1A3E",
                ResourceKey = "FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same construction as the others; the current file is not a parameter, so the inner
        /// exception is the only detail.
        /// </summary>
        [ExceptionDisplay("Client-Storage-4A7629A0", "4A7629A0", "Client", "Storage", "FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile", "StoragePelneRexException")]
        public static StoragePelneRexException FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile(Exception exception)
        {
            var message = PelneRexExceptions.Storage.FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile;
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-4A7629A0",
                ResourceKey = "FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes neither an inner exception nor the mode value, so the text cannot say which mode
        /// was refused; any such detail has to travel outside this exception.
        /// </summary>
        [ExceptionDisplay("Client-Storage-83B2CC98", "83B2CC98", "Client", "Storage", "ModeIsNotSupported", "StoragePelneRexException")]
        public static StoragePelneRexException ModeIsNotSupported()
        {
            var message = PelneRexExceptions.Storage.ModeIsNotSupported;
            var ex = new StoragePelneRexException(message)
            {
                ExceptionCode = "Client-Storage-83B2CC98",
                ResourceKey = "ModeIsNotSupported",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Storage.ResourceManager.GetString("ModeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The only factory in this class that formats its text: arg0 and arg1 fill placeholders in
        /// the resource string.
        /// </summary>
        [ExceptionDisplay("Client-Storage-D059449B", "D059449B", "Client", "Storage", "UnableToSetTheFileAttachmentForFile", "StoragePelneRexException")]
        public static StoragePelneRexException UnableToSetTheFileAttachmentForFile(Exception exception, object arg0, object arg1)
        {
            // string.Format without a format provider uses the current culture, so numbers and
            // dates in arg0 or arg1 are rendered the current culture's way in both the localized
            // and the invariant text. A null argument is written as an empty string; for example,
            // arguments "a" and null in a format "{0}:{1}" give "a:".
            var message = string.Format(PelneRexExceptions.Storage.UnableToSetTheFileAttachmentForFile, arg0, arg1);
            var ex = new StoragePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Storage-D059449B",
                ResourceKey = "UnableToSetTheFileAttachmentForFile",
                ResourceFileName = "Storage",
                ResourceGroupName = "Client"
            };
            // If the invariant entry is missing, GetString returns null and string.Format throws
            // ArgumentNullException, so this factory throws instead of returning. The unformatted
            // factories would only leave InvariantMessage null in that case.
            if(!PelneRexExceptions.Storage.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arguments. A translation that uses
                // a different set of placeholders would fail on the localized line, not here.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Storage.ResourceManager.GetString("UnableToSetTheFileAttachmentForFile", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // AddMetadata receives the already formatted message; this factory keeps neither the
            // raw format string nor the two arguments on the instance.
            return ex.AddMetadata();
        }
    }
}
