/*
 * Builds the user-facing exceptions the client page layer raises when a page action fails, with
 * one static factory per failure. Every factory takes the same path: it reads the localized
 * message from the Page resource accessor, constructs a PageUserException around the caught
 * exception, and stamps it with an exception code and the resource key, file and group that locate
 * its text. If the accessor's culture is not invariant, it also fetches the same key in the
 * invariant culture as InvariantMessage. It then returns whatever AddMetadata yields. The
 * factories share no state beyond that static resource accessor, so they can be called in any
 * order.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The attribute repeats what the body sets, so the two must change together. The arguments
        /// are ExceptionCode, the id that ends it, the resource group, the resource file, the key
        /// and the class name. For example, "Client" + "-" + "Page" + "-" + "CFDE04B7" gives
        /// "Client-Page-CFDE04B7".
        /// </summary>
        [ExceptionDisplay("Client-Page-CFDE04B7", "CFDE04B7", "Client", "Page", "FailedToCallUpPopupToEditSelectedSystemTask", "PageUserException")]
        public static PageUserException FailedToCallUpPopupToEditSelectedSystemTask(System.Exception exception)
        {
            // Reading the typed resource property means a missing key fails at compile time here.
            // The text comes back in the culture the Page accessor resolves to, which is not
            // necessarily invariant.
            var message = Globalization.UserExceptions.Page.FailedToCallUpPopupToEditSelectedSystemTask;
            // The caught exception is handed to the constructor along with the message. The object
            // initializer sets the code and resource coordinates before any later step reads the
            // instance.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-CFDE04B7",
                ResourceKey = "FailedToCallUpPopupToEditSelectedSystemTask",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // When the accessor's culture is invariant, the message above is already the invariant
            // text, so InvariantMessage is not assigned by this method.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // This lookup names the key with a string literal, so it is not checked at compile
                // time. It must match ResourceKey and the property read above, because
                // ResourceManager.GetString returns null for a name it cannot find.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCallUpPopupToEditSelectedSystemTask", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The factory builds the exception and returns it without throwing, so raising it is
            // up to the caller. The value returned is AddMetadata's result, called after
            // InvariantMessage has been settled.
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The code and the key here must match the ExceptionCode and ResourceKey set in the
        /// initializer below. Tooling that reads the attribute sees only these strings.
        /// </summary>
        [ExceptionDisplay("Client-Page-D69988CF", "D69988CF", "Client", "Page", "FailedToCancelCreatingNewDimension", "PageUserException")]
        public static PageUserException FailedToCancelCreatingNewDimension(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCancelCreatingNewDimension;
            // The inner exception passed here is the only link back to the original failure while
            // a new dimension is being cancelled.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-D69988CF",
                ResourceKey = "FailedToCancelCreatingNewDimension",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // The key "FailedToCancelCreatingNewDimension" appears three times in this method
                // as a literal and once as a property name. Renaming the resource means updating
                // all four.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCancelCreatingNewDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The second argument "1BDF9A32" is the part of ExceptionCode after "Client-Page-". The
        /// pattern is group, then file, then id.
        /// </summary>
        [ExceptionDisplay("Client-Page-1BDF9A32", "1BDF9A32", "Client", "Page", "FailedToCancelCurrentFileUpload", "PageUserException")]
        public static PageUserException FailedToCancelCurrentFileUpload(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCancelCurrentFileUpload;
            // ResourceFileName "Page" and ResourceGroupName "Client" match the accessor
            // Globalization.UserExceptions.Page and the first two segments of the code.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-1BDF9A32",
                ResourceKey = "FailedToCancelCurrentFileUpload",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // The invariant text is fetched only when the check above reports a non-invariant
                // culture, so a client running in the invariant culture does one resource lookup,
                // not two.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCancelCurrentFileUpload", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The attribute's key argument equals the method name, which also equals the resource
        /// property name. This one-to-one naming is what lets the literal lookup further down agree
        /// with the property read.
        /// </summary>
        [ExceptionDisplay("Client-Page-67B1B06C", "67B1B06C", "Client", "Page", "FailedToCascadeAllPanels", "PageUserException")]
        public static PageUserException FailedToCascadeAllPanels(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCascadeAllPanels;
            // The message comes from the resource property read just above, not from the inner
            // exception. The caught exception's own text travels only through the inner exception.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-67B1B06C",
                ResourceKey = "FailedToCascadeAllPanels",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCascadeAllPanels", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The method does not throw; callers receive the exception built by AddMetadata and
            // decide when to throw it.
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The key is long but follows the same rule as the others: it is the method name, the
        /// resource property name and the ResourceKey value.
        /// </summary>
        [ExceptionDisplay("Client-Page-65062F60", "65062F60", "Client", "Page", "FailedToChangeCurrentCalendarViewToMakeCurrentPlanOrInteractionVisible", "PageUserException")]
        public static PageUserException FailedToChangeCurrentCalendarViewToMakeCurrentPlanOrInteractionVisible(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToChangeCurrentCalendarViewToMakeCurrentPlanOrInteractionVisible;
            // ResourceKey must be the exact resource name, character for character, because it is
            // the same string used in the invariant GetString call below.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-65062F60",
                ResourceKey = "FailedToChangeCurrentCalendarViewToMakeCurrentPlanOrInteractionVisible",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // CultureInfo.InvariantCulture is passed explicitly, so the lookup ignores the
                // current UI culture and reads the culture-neutral resources for this key.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToChangeCurrentCalendarViewToMakeCurrentPlanOrInteractionVisible", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The id "FF3EB1B8" is appended to "Client-Page-" to form ExceptionCode
        /// "Client-Page-FF3EB1B8". Changing either place alone leaves the attribute and the
        /// exception disagreeing.
        /// </summary>
        [ExceptionDisplay("Client-Page-FF3EB1B8", "FF3EB1B8", "Client", "Page", "FailedToCheckColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval", "PageUserException")]
        public static PageUserException FailedToCheckColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCheckColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval;
            // Unlike the message, the code and resource coordinates are fixed literals, so they
            // stay the same whatever culture the text was localized to.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-FF3EB1B8",
                ResourceKey = "FailedToCheckColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // If the key were misspelled here, GetString would return null and
                // InvariantMessage would be null even though the localized message exists.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCheckColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The attribute's last argument names the class that declares the factory,
        /// "PageUserException", matching the type this method returns.
        /// </summary>
        [ExceptionDisplay("Client-Page-B2242AE0", "B2242AE0", "Client", "Page", "FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten", "PageUserException")]
        public static PageUserException FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten;
            // The inner exception is passed unchanged. Inspecting it is how a handler
            // distinguishes, for example, a storage error from a UI error while checking whether a
            // cell must be saved.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-B2242AE0",
                ResourceKey = "FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The culture checked is the Page accessor's Culture property, not the thread's
            // culture. A different accessor setting can change whether this branch runs.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The code "Client-Page-28FB854A" is built as group "Client", file "Page", then id
        /// "28FB854A", the same as the second argument.
        /// </summary>
        [ExceptionDisplay("Client-Page-28FB854A", "28FB854A", "Client", "Page", "FailedToCheckIfCurrentInteractionIsDirty", "PageUserException")]
        public static PageUserException FailedToCheckIfCurrentInteractionIsDirty(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCheckIfCurrentInteractionIsDirty;
            // The initializer runs after the constructor, so any value the constructor gives
            // ExceptionCode or the resource properties is replaced by these literals.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-28FB854A",
                ResourceKey = "FailedToCheckIfCurrentInteractionIsDirty",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentInteractionIsDirty", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, once the code, resource coordinates and, when
            // applicable, the invariant message are already set on the instance.
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The key "FailedToCheckIfCurrentUserCanStillAccessConfiguration" is used as the resource
        /// property, the ResourceKey and the GetString name. All three must name the same entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-E18EF853", "E18EF853", "Client", "Page", "FailedToCheckIfCurrentUserCanStillAccessConfiguration", "PageUserException")]
        public static PageUserException FailedToCheckIfCurrentUserCanStillAccessConfiguration(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCheckIfCurrentUserCanStillAccessConfiguration;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-E18EF853",
                ResourceKey = "FailedToCheckIfCurrentUserCanStillAccessConfiguration",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // The invariant lookup goes through the same ResourceManager as the localized
                // property, differing only in the culture argument.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentUserCanStillAccessConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// This entry mirrors the column check at "FF3EB1B8" but has its own id "195849C6", so the
        /// two failures keep separate codes.
        /// </summary>
        [ExceptionDisplay("Client-Page-195849C6", "195849C6", "Client", "Page", "FailedToCheckRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval", "PageUserException")]
        public static PageUserException FailedToCheckRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCheckRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval;
            // The caught exception is wrapped, not replaced, so its stack trace stays reachable
            // through the new exception.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-195849C6",
                ResourceKey = "FailedToCheckRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // InvariantMessage holds culture-neutral text alongside the localized Message, but
                // only when the localized culture differs from invariant.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCheckRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The id "F72A710C" becomes the tail of ExceptionCode "Client-Page-F72A710C". Group and
        /// file are fixed for every factory in this file.
        /// </summary>
        [ExceptionDisplay("Client-Page-F72A710C", "F72A710C", "Client", "Page", "FailedToCheckWhetherInteractionDesignerPageContainsStorageItem", "PageUserException")]
        public static PageUserException FailedToCheckWhetherInteractionDesignerPageContainsStorageItem(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCheckWhetherInteractionDesignerPageContainsStorageItem;
            // ResourceGroupName "Client" is the first segment of ExceptionCode, and
            // ResourceFileName "Page" is the second.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-F72A710C",
                ResourceKey = "FailedToCheckWhetherInteractionDesignerPageContainsStorageItem",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // The key passed to GetString matches the property read for the message, so both
                // lookups address the same resource entry in different cultures.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherInteractionDesignerPageContainsStorageItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The attribute's fifth argument and ResourceKey name the resource entry, while the first
        /// argument and ExceptionCode carry the identifier.
        /// </summary>
        [ExceptionDisplay("Client-Page-707ACCB0", "707ACCB0", "Client", "Page", "FailedToChooseAndAssignNewItemToBlock", "PageUserException")]
        public static PageUserException FailedToChooseAndAssignNewItemToBlock(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToChooseAndAssignNewItemToBlock;
            // The object initializer fixes the exception's identity before the culture branch
            // below, so InvariantMessage is the only property that depends on culture.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-707ACCB0",
                ResourceKey = "FailedToChooseAndAssignNewItemToBlock",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // Only the resource name and culture reach GetString; no other state of this
                // method affects which text is returned.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToChooseAndAssignNewItemToBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The id after "Client-Page-" is "3C5FCF8A", matching the attribute's second argument. Two
        /// factories sharing one id would give two failures the same code.
        /// </summary>
        [ExceptionDisplay("Client-Page-3C5FCF8A", "3C5FCF8A", "Client", "Page", "FailedToChooseFileToUseAsYourProfileImage", "PageUserException")]
        public static PageUserException FailedToChooseFileToUseAsYourProfileImage(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToChooseFileToUseAsYourProfileImage;
            // The constructor receives the localized message read on the previous line, so Message
            // follows the accessor's culture.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-3C5FCF8A",
                ResourceKey = "FailedToChooseFileToUseAsYourProfileImage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // When the culture is invariant, this assignment is skipped and InvariantMessage
                // is not set by this method.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToChooseFileToUseAsYourProfileImage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// Here the id is "3651955", so ExceptionCode is "Client-Page-3651955". The code is the
        /// literal as written, not derived from a number.
        /// </summary>
        [ExceptionDisplay("Client-Page-3651955", "3651955", "Client", "Page", "FailedToClearCellCodeValue", "PageUserException")]
        public static PageUserException FailedToClearCellCodeValue(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToClearCellCodeValue;
            // ResourceKey "FailedToClearCellCodeValue" must stay identical to the property name
            // and to the GetString literal further down.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-3651955",
                ResourceKey = "FailedToClearCellCodeValue",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToClearCellCodeValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned for the caller to throw, so building it has no effect on
            // control flow here.
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The id "1CE60A22" prefixed with "Client-Page-" gives ExceptionCode
        /// "Client-Page-1CE60A22", the attribute's first argument.
        /// </summary>
        [ExceptionDisplay("Client-Page-1CE60A22", "1CE60A22", "Client", "Page", "FailedToClearSearchCriteria", "PageUserException")]
        public static PageUserException FailedToClearSearchCriteria(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToClearSearchCriteria;
            // The wrapped exception is the failure that occurred while clearing the search
            // criteria. It is not inspected here, only carried.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-1CE60A22",
                ResourceKey = "FailedToClearSearchCriteria",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToClearSearchCriteria", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The attribute's arguments and the initializer values agree field by field: code, key,
        /// file "Page" and group "Client".
        /// </summary>
        [ExceptionDisplay("Client-Page-C19204BE", "C19204BE", "Client", "Page", "FailedToCloneSelectedCell", "PageUserException")]
        public static PageUserException FailedToCloneSelectedCell(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCloneSelectedCell;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-C19204BE",
                ResourceKey = "FailedToCloneSelectedCell",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // This second lookup runs only when the accessor is set to a non-invariant
                // culture, which is also the case where Message and InvariantMessage can differ.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCloneSelectedCell", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The id "37EB5FB5" ends the code "Client-Page-37EB5FB5". The remaining attribute
        /// arguments give the location of the text.
        /// </summary>
        [ExceptionDisplay("Client-Page-37EB5FB5", "37EB5FB5", "Client", "Page", "FailedToCloseCurrentConfigurationPanel", "PageUserException")]
        public static PageUserException FailedToCloseCurrentConfigurationPanel(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCloseCurrentConfigurationPanel;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-37EB5FB5",
                ResourceKey = "FailedToCloseCurrentConfigurationPanel",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCloseCurrentConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives the fully initialized instance and its return value is what the
            // caller gets.
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The key "FailedToConfigureBlock" is the method name, and the code follows group-file-id:
        /// "Client-Page-FC83769D".
        /// </summary>
        [ExceptionDisplay("Client-Page-FC83769D", "FC83769D", "Client", "Page", "FailedToConfigureBlock", "PageUserException")]
        public static PageUserException FailedToConfigureBlock(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToConfigureBlock;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-FC83769D",
                ResourceKey = "FailedToConfigureBlock",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // The literal key must match the property read at the top. A mismatch would pair
                // one entry's localized text with another entry's invariant text, or with null.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToConfigureBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The code "Client-Page-5770EC6B" is composed of "Client", "Page" and the second argument
        /// "5770EC6B".
        /// </summary>
        [ExceptionDisplay("Client-Page-5770EC6B", "5770EC6B", "Client", "Page", "FailedToCopyLatestResultsToClipboard", "PageUserException")]
        public static PageUserException FailedToCopyLatestResultsToClipboard(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCopyLatestResultsToClipboard;
            // Message is the localized clipboard-failure text. The underlying clipboard error is
            // kept only as the inner exception.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-5770EC6B",
                ResourceKey = "FailedToCopyLatestResultsToClipboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCopyLatestResultsToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// This clipboard failure has its own id, "29BBDE98", separate from the results-copy entry
        /// above, so the two report distinct codes.
        /// </summary>
        [ExceptionDisplay("Client-Page-29BBDE98", "29BBDE98", "Client", "Page", "FailedToCopySelectedBlockToClipboard", "PageUserException")]
        public static PageUserException FailedToCopySelectedBlockToClipboard(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCopySelectedBlockToClipboard;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-29BBDE98",
                ResourceKey = "FailedToCopySelectedBlockToClipboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // A non-invariant culture triggers this lookup, which attaches the culture-neutral
                // text for the same key.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCopySelectedBlockToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The attribute's key argument matches the long method name exactly, and so do the
        /// resource property and the GetString literal below.
        /// </summary>
        [ExceptionDisplay("Client-Page-237DAFE6", "237DAFE6", "Client", "Page", "FailedToCreateJobToPublishEngagementGroupInboundRulesToWebCache", "PageUserException")]
        public static PageUserException FailedToCreateJobToPublishEngagementGroupInboundRulesToWebCache(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCreateJobToPublishEngagementGroupInboundRulesToWebCache;
            // The initializer sets the four identifying properties from literals that the
            // attribute above repeats.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-237DAFE6",
                ResourceKey = "FailedToCreateJobToPublishEngagementGroupInboundRulesToWebCache",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateJobToPublishEngagementGroupInboundRulesToWebCache", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The id "CCA59D11" forms ExceptionCode "Client-Page-CCA59D11". The group and file match
        /// the other factories here.
        /// </summary>
        [ExceptionDisplay("Client-Page-CCA59D11", "CCA59D11", "Client", "Page", "FailedToCreateJobToPublishLandingPage", "PageUserException")]
        public static PageUserException FailedToCreateJobToPublishLandingPage(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCreateJobToPublishLandingPage;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-CCA59D11",
                ResourceKey = "FailedToCreateJobToPublishLandingPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateJobToPublishLandingPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller gets AddMetadata's result with the inner exception, code and resource
            // coordinates already set.
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The id "38B11D86" is distinct from those of the two audience factories that follow, even
        /// though their keys share the same prefix.
        /// </summary>
        [ExceptionDisplay("Client-Page-38B11D86", "38B11D86", "Client", "Page", "FailedToCreateNewAudience", "PageUserException")]
        public static PageUserException FailedToCreateNewAudience(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCreateNewAudience;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-38B11D86",
                ResourceKey = "FailedToCreateNewAudience",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // As in the other factories, the invariant text is fetched by the literal key, so
                // it depends on the spelling matching the resource name.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The key adds "FromCurrentTemplate" to "FailedToCreateNewAudience", so it names a
        /// separate resource entry with its own code, "Client-Page-A0918B27".
        /// </summary>
        [ExceptionDisplay("Client-Page-A0918B27", "A0918B27", "Client", "Page", "FailedToCreateNewAudienceFromCurrentTemplate", "PageUserException")]
        public static PageUserException FailedToCreateNewAudienceFromCurrentTemplate(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCreateNewAudienceFromCurrentTemplate;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-A0918B27",
                ResourceKey = "FailedToCreateNewAudienceFromCurrentTemplate",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewAudienceFromCurrentTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The code is "Client-Page-1A77E316", from group "Client", file "Page" and id "1A77E316".
        /// </summary>
        [ExceptionDisplay("Client-Page-1A77E316", "1A77E316", "Client", "Page", "FailedToCreateNewAudienceSnapshot", "PageUserException")]
        public static PageUserException FailedToCreateNewAudienceSnapshot(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCreateNewAudienceSnapshot;
            // The inner exception carries the snapshot failure, and the message carries the
            // localized explanation shown to the user.
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-1A77E316",
                ResourceKey = "FailedToCreateNewAudienceSnapshot",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewAudienceSnapshot", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The id "B8574D8A" completes ExceptionCode "Client-Page-B8574D8A". The key matches the
        /// method name.
        /// </summary>
        [ExceptionDisplay("Client-Page-B8574D8A", "B8574D8A", "Client", "Page", "FailedToCreateNewControlCells", "PageUserException")]
        public static PageUserException FailedToCreateNewControlCells(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCreateNewControlCells;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-B8574D8A",
                ResourceKey = "FailedToCreateNewControlCells",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // The invariant text is fetched with the same key as ResourceKey, so both identify
                // one resource entry.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewControlCells", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The code "Client-Page-4E42FF31" follows the same group-file-id composition as every
        /// factory in this file.
        /// </summary>
        [ExceptionDisplay("Client-Page-4E42FF31", "4E42FF31", "Client", "Page", "FailedToCreateNewDataProject", "PageUserException")]
        public static PageUserException FailedToCreateNewDataProject(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCreateNewDataProject;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-4E42FF31",
                ResourceKey = "FailedToCreateNewDataProject",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                // The lookup is skipped under the invariant culture, where Message already holds
                // the invariant text.
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewDataProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata();
        }

        /// <summary>
        /// The id "8456FD50" differs from "D69988CF", the cancel-creation factory, so creating and
        /// cancelling a dimension report distinct codes.
        /// </summary>
        [ExceptionDisplay("Client-Page-8456FD50", "8456FD50", "Client", "Page", "FailedToCreateNewDimension", "PageUserException")]
        public static PageUserException FailedToCreateNewDimension(System.Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToCreateNewDimension;
            var pageUserException = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-8456FD50",
                ResourceKey = "FailedToCreateNewDimension",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Page.Culture))
            {
                pageUserException.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned to the caller for throwing; AddMetadata is the last step
            // applied to it.
            return pageUserException.AddMetadata();
        }
    }
}
