/*
 * Builds the client's view-model exceptions. Each named factory reads a message from the ViewModel
 * resource class and creates the exception through one of the constructors. It then overwrites the
 * error code and resource key in an object initializer. When the resource class's culture is not
 * invariant, the factory makes a second lookup of the same key under the invariant culture and
 * stores that text as InvariantMessage, so the exception carries both texts. Every factory returns
 * the result of AddMetadata on the new instance. Where a factory has an ExceptionDisplay
 * attribute, the attribute repeats the code, its suffix, group, file, factory name and class name
 * used in the body.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
    using System;

    /// <summary>
    /// Exception type for view-model failures; it declares no fields of its own and only assigns
    /// properties inherited from PelneRexException. All three constructors stamp the same fallback
    /// identity: file ViewModel, group Client, key DynamicMessage and code
    /// Client-ViewModel-0000000. The named factories below then replace the code and key.
    /// </summary>
    public class ViewModelPelneRexException : PelneRexException
    {
        /// <summary>
        /// The base constructor runs first and this body runs after it, so an instance built
        /// directly, without any factory, still reports file ViewModel and the 0000000 code.
        /// </summary>
        public ViewModelPelneRexException() : base()
        {
            this.ResourceFileName = "ViewModel";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ViewModel-0000000";
        }

        /// <summary>
        /// Keeps the caller's message text as given. The key stays DynamicMessage rather than
        /// naming a resource entry, so no resource lookup is tied to this text.
        /// </summary>
        public ViewModelPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "ViewModel";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ViewModel-0000000";
        }

        /// <summary>
        /// Used by every factory that wraps a cause. The message and inner exception go to the base
        /// constructor, and the four values set here are assigned again by the caller's object
        /// initializer, which runs after this body. Example: FailedToHideAllColumns(e) ends with
        /// ExceptionCode Client-ViewModel-4078508, not the 0000000 set here.
        /// </summary>
        public ViewModelPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "ViewModel";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ViewModel-0000000";
        }

        /// <summary>
        /// Free-text factory with no resource lookup and no InvariantMessage, so the text is
        /// identical in every culture. The instance keeps the constructor's fallback code
        /// Client-ViewModel-0000000, which is also the attribute's first argument.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-0000000", "0000000", "Client", "ViewModel", "WithMessage", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException WithMessage(string message)
        {
            ViewModelPelneRexException exception = new ViewModelPelneRexException(message);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Same as the single-argument form, but it also passes a cause to the base constructor. It
        /// has no ExceptionDisplay attribute of its own, yet it yields the same 0000000 code and
        /// DynamicMessage key.
        /// </summary>
        public static ViewModelPelneRexException WithMessage(string message, Exception exception)
        {
            ViewModelPelneRexException exception2 = new ViewModelPelneRexException(message, exception);
            return exception2.AddMetadata();
        }

        /// <summary>
        /// First of the resource-backed factories, which all follow one shape: read the text,
        /// construct with the cause, overwrite the identity in an initializer, optionally add the
        /// invariant text, then call AddMetadata. The attribute's second argument C7EACA11 is the
        /// part of ExceptionCode after Client-ViewModel-, so a change to one must be copied to the
        /// other.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-C7EACA11", "C7EACA11", "Client", "ViewModel", "FailedBuildListRecentNavigations", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedBuildListRecentNavigations(Exception exception)
        {
            // The resource property supplies the text for the resource class's culture. The same
            // key string appears again in ResourceKey, in the invariant GetString literal and in
            // the attribute, and all of them must stay identical or the invariant lookup reads a
            // different entry.
            string resourceMessage = PelneRexExceptions.ViewModel.FailedBuildListRecentNavigations;
            // The initializer runs after the constructor body, so these values replace the
            // constructor's 0000000 code and DynamicMessage key. File and group are reassigned to
            // the values the constructor already set.
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-C7EACA11",
                ResourceKey = "FailedBuildListRecentNavigations",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            // IsInvariantUICulture is not a CultureInfo member, so it is an extension method
            // brought into scope by the imports. The second lookup is made only when it reports
            // false; when it reports true, InvariantMessage is not assigned in this factory.
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
                // resources for this key. It returns null when the key is absent there, which
                // leaves InvariantMessage null.
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedBuildListRecentNavigations", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Each factory returns AddMetadata's result rather than the local, so whatever
            // AddMetadata applies reaches every exception built in this class.
            return localized.AddMetadata();
        }

        /// <summary>
        /// Same build for key FailedLoadRecentNavigationsFrom with suffix 4D8066B9. The name ends
        /// in From, but the factory takes no argument for a source, so the message is only the
        /// fixed resource text.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-4D8066B9", "4D8066B9", "Client", "ViewModel", "FailedLoadRecentNavigationsFrom", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedLoadRecentNavigationsFrom(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedLoadRecentNavigationsFrom;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-4D8066B9",
                ResourceKey = "FailedLoadRecentNavigationsFrom",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedLoadRecentNavigationsFrom", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Key FailedRecentNavigation, suffix BC9E33A2. Traced with cause e under a non-invariant
        /// culture: Message is the localized text, e goes to the base constructor as the inner
        /// exception, and InvariantMessage gets the neutral text for the same key.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-BC9E33A2", "BC9E33A2", "Client", "ViewModel", "FailedRecentNavigation", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedRecentNavigation(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedRecentNavigation;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-BC9E33A2",
                ResourceKey = "FailedRecentNavigation",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedRecentNavigation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// This key must match the resource entry exactly, including case. The current-culture text
        /// comes from the generated property of that name, while the invariant lookup uses the
        /// string literal. The suffix is 48C959F2.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-48C959F2", "48C959F2", "Client", "ViewModel", "FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-48C959F2",
                ResourceKey = "FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// First of the grid column factories; the check, uncheck, hide, show and find-column
        /// factories follow below. Each has its own code (819B5E9E here), so the code alone tells
        /// them apart even though they share file ViewModel and group Client.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-819B5E9E", "819B5E9E", "Client", "ViewModel", "FailedToAddNewColumnToGridViewSettings", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToAddNewColumnToGridViewSettings(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToAddNewColumnToGridViewSettings;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-819B5E9E",
                ResourceKey = "FailedToAddNewColumnToGridViewSettings",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToAddNewColumnToGridViewSettings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Wraps the cause under key FailedToAddNewRecentItemToCollection with suffix 2CFDBE34.
        /// Nothing here checks the cause, so a null cause is handed to the base constructor
        /// unchanged.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-2CFDBE34", "2CFDBE34", "Client", "ViewModel", "FailedToAddNewRecentItemToCollection", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToAddNewRecentItemToCollection(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToAddNewRecentItemToCollection;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-2CFDBE34",
                ResourceKey = "FailedToAddNewRecentItemToCollection",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToAddNewRecentItemToCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// To add a factory like this one, copy a block and change every place the key or code
        /// appears. Those places are the method name, the resource property, ExceptionCode,
        /// ResourceKey, the GetString literal, and the attribute's first, second and fifth
        /// arguments. Here they are FailedToApplyTheChangesMadeToOutboundEvents and 5E1B1861.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-5E1B1861", "5E1B1861", "Client", "ViewModel", "FailedToApplyTheChangesMadeToOutboundEvents", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToApplyTheChangesMadeToOutboundEvents(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToApplyTheChangesMadeToOutboundEvents;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-5E1B1861",
                ResourceKey = "FailedToApplyTheChangesMadeToOutboundEvents",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToApplyTheChangesMadeToOutboundEvents", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Pairs by name with FailedToUncheckAllVisibleColumns further down. The two have separate
        /// keys and codes (A1B16744 here, 71E802E7 there), so their messages can differ per
        /// culture.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-A1B16744", "A1B16744", "Client", "ViewModel", "FailedToCheckAllVisibleColumns", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToCheckAllVisibleColumns(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToCheckAllVisibleColumns;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-A1B16744",
                ResourceKey = "FailedToCheckAllVisibleColumns",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToCheckAllVisibleColumns", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// The name mentions a specified column, but only the cause is taken, so the column does
        /// not appear in the message. Compare
        /// FailedToRetrieveListOfRecentItemsForTheProvidedTypename, which formats its argument into
        /// the text. The suffix is 5E6CB2C4.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-5E6CB2C4", "5E6CB2C4", "Client", "ViewModel", "FailedToCheckIfSpecifiedColumnIsChecked", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToCheckIfSpecifiedColumnIsChecked(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToCheckIfSpecifiedColumnIsChecked;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-5E6CB2C4",
                ResourceKey = "FailedToCheckIfSpecifiedColumnIsChecked",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToCheckIfSpecifiedColumnIsChecked", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Suffix 28085D17. The outer message is resource text only; the cause's type and message
        /// stay reachable through the inner exception given to the base constructor.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-28085D17", "28085D17", "Client", "ViewModel", "FailedToConvertRowInfoListIntoListOfCategoryViewModels", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToConvertRowInfoListIntoListOfCategoryViewModels(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToConvertRowInfoListIntoListOfCategoryViewModels;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-28085D17",
                ResourceKey = "FailedToConvertRowInfoListIntoListOfCategoryViewModels",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToConvertRowInfoListIntoListOfCategoryViewModels", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Distinct from FailedToCreateUserFolderViewModel below. It has a different key and a
        /// different code (38DAF3E9 versus 58B959DD), though both use the same file and group.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-38DAF3E9", "38DAF3E9", "Client", "ViewModel", "FailedToCreateTheFolderViewModel", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToCreateTheFolderViewModel(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToCreateTheFolderViewModel;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-38DAF3E9",
                ResourceKey = "FailedToCreateTheFolderViewModel",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToCreateTheFolderViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Key FailedToCreateUserFolderViewModel, suffix 58B959DD. ExceptionDisplay's last argument
        /// names this class in every factory, so moving a factory to another exception class means
        /// updating that argument too.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-58B959DD", "58B959DD", "Client", "ViewModel", "FailedToCreateUserFolderViewModel", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToCreateUserFolderViewModel(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToCreateUserFolderViewModel;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-58B959DD",
                ResourceKey = "FailedToCreateUserFolderViewModel",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToCreateUserFolderViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Key FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList, suffix 4DAA60BF. The
        /// invariant text is requested from the ResourceManager on each call; this class keeps no
        /// cached copy of it.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-4DAA60BF", "4DAA60BF", "Client", "ViewModel", "FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-4DAA60BF",
                ResourceKey = "FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// The suffix A3EF1D5 has seven characters where most have eight. It is copied as written
        /// into both the attribute and ExceptionCode, so any comparison against this code must use
        /// that exact string.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-A3EF1D5", "A3EF1D5", "Client", "ViewModel", "FailedToFindColumnSettingsForBoundColumnNameProvided", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToFindColumnSettingsForBoundColumnNameProvided(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToFindColumnSettingsForBoundColumnNameProvided;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-A3EF1D5",
                ResourceKey = "FailedToFindColumnSettingsForBoundColumnNameProvided",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToFindColumnSettingsForBoundColumnNameProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// The full code Client-ViewModel-4078508 is the fixed prefix followed by the attribute's
        /// second argument. That suffix is also seven characters, and the key is
        /// FailedToHideAllColumns.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-4078508", "4078508", "Client", "ViewModel", "FailedToHideAllColumns", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToHideAllColumns(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToHideAllColumns;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-4078508",
                ResourceKey = "FailedToHideAllColumns",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToHideAllColumns", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// The current folder is not passed in, so the message cannot name it. The cause, kept as
        /// the inner exception, is the only detail about what failed. The suffix is 1A4A741A.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-1A4A741A", "1A4A741A", "Client", "ViewModel", "FailedToLoadChildrenFoldersAndFilesForCurrentFolder", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToLoadChildrenFoldersAndFilesForCurrentFolder(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToLoadChildrenFoldersAndFilesForCurrentFolder;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-1A4A741A",
                ResourceKey = "FailedToLoadChildrenFoldersAndFilesForCurrentFolder",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToLoadChildrenFoldersAndFilesForCurrentFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// One of several XML-related factories. This one and the grid-settings loader below wrap a
        /// cause, whereas the two element checks at the end of the class build exceptions with no
        /// inner exception. The suffix is 7849BC5C.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-7849BC5C", "7849BC5C", "Client", "ViewModel", "FailedToLoadRecentItemsFromXML", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToLoadRecentItemsFromXML(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToLoadRecentItemsFromXML;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-7849BC5C",
                ResourceKey = "FailedToLoadRecentItemsFromXML",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToLoadRecentItemsFromXML", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Key FailedToLoadTheGridViewSettingsFromXML, suffix F361EBBE. The similarly named
        /// FailedToRetrieveXMLForTheGridViewSettings further down is a separate entry, so choosing
        /// one over the other changes both the text and the code.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-F361EBBE", "F361EBBE", "Client", "ViewModel", "FailedToLoadTheGridViewSettingsFromXML", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToLoadTheGridViewSettingsFromXML(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToLoadTheGridViewSettingsFromXML;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-F361EBBE",
                ResourceKey = "FailedToLoadTheGridViewSettingsFromXML",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToLoadTheGridViewSettingsFromXML", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// As with FailedLoadRecentNavigationsFrom, the name ends in From yet no source is passed.
        /// The message is therefore the fixed resource text for this key, with suffix B242E4F6.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-B242E4F6", "B242E4F6", "Client", "ViewModel", "FailedToRetrieveFileIDsFrom", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveFileIDsFrom(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToRetrieveFileIDsFrom;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-B242E4F6",
                ResourceKey = "FailedToRetrieveFileIDsFrom",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveFileIDsFrom", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Seven-character suffix AF2A5FC. If the resource entry is renamed, the property read
        /// stops compiling, but the GetString literal still compiles and then returns null, so both
        /// must be updated together.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-AF2A5FC", "AF2A5FC", "Client", "ViewModel", "FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-AF2A5FC",
                ResourceKey = "FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// The only factory that formats an argument into its text. Example: with arg0 "Files" and
        /// a resource text containing {0}, both Message and InvariantMessage show "Files". A null
        /// arg0 is formatted as an empty string.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-B1FA942", "B1FA942", "Client", "ViewModel", "FailedToRetrieveListOfRecentItemsForTheProvidedTypename", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveListOfRecentItemsForTheProvidedTypename(Exception exception, object arg0)
        {
            // string.Format without a provider formats arg0 with CultureInfo.CurrentCulture, not
            // the resource class's Culture. A resource text with a placeholder beyond {0} makes it
            // throw FormatException.
            string resourceMessage = string.Format(PelneRexExceptions.ViewModel.FailedToRetrieveListOfRecentItemsForTheProvidedTypename, arg0);
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-B1FA942",
                ResourceKey = "FailedToRetrieveListOfRecentItemsForTheProvidedTypename",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                // arg0 is again formatted with the current culture, even though the surrounding
                // text is the invariant one. GetString must find the key, since string.Format
                // throws ArgumentNullException for a null format string.
                localized.InvariantMessage = string.Format(PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveListOfRecentItemsForTheProvidedTypename", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Database counterpart of FailedToRetrieveTheXMLForTheRecentItem, which follows with code
        /// C5F7ADB8. The two differ only in key and code; this one's suffix is 46D41B8B.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-46D41B8B", "46D41B8B", "Client", "ViewModel", "FailedToRetrieveTheXMLForTheDatabaseRecentItem", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveTheXMLForTheDatabaseRecentItem(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToRetrieveTheXMLForTheDatabaseRecentItem;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-46D41B8B",
                ResourceKey = "FailedToRetrieveTheXMLForTheDatabaseRecentItem",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveTheXMLForTheDatabaseRecentItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRetrieveTheXMLForTheRecentItem. Under an invariant resource culture this
        /// factory, like the others, skips the second lookup, so InvariantMessage keeps whatever
        /// value the base class leaves it.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-C5F7ADB8", "C5F7ADB8", "Client", "ViewModel", "FailedToRetrieveTheXMLForTheRecentItem", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveTheXMLForTheRecentItem(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToRetrieveTheXMLForTheRecentItem;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-C5F7ADB8",
                ResourceKey = "FailedToRetrieveTheXMLForTheRecentItem",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveTheXMLForTheRecentItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Key FailedToRetrieveXMLForTheGridViewSettings, suffix 9316CA61. As in every factory, the
        /// initializer reassigns ResourceFileName and ResourceGroupName to the constructor's own
        /// values ViewModel and Client. Only ExceptionCode and ResourceKey actually change.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-9316CA61", "9316CA61", "Client", "ViewModel", "FailedToRetrieveXMLForTheGridViewSettings", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveXMLForTheGridViewSettings(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToRetrieveXMLForTheGridViewSettings;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-9316CA61",
                ResourceKey = "FailedToRetrieveXMLForTheGridViewSettings",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveXMLForTheGridViewSettings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Plural form of the recent-item XML lookup, with suffix 564757E. It is kept apart from
        /// the singular FailedToRetrieveTheXMLForTheRecentItem by both key and code.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-564757E", "564757E", "Client", "ViewModel", "FailedToRetrieveXMLForTheRecentItems", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveXMLForTheRecentItems(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToRetrieveXMLForTheRecentItems;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-564757E",
                ResourceKey = "FailedToRetrieveXMLForTheRecentItems",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveXMLForTheRecentItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// With a current culture that is not invariant, this exception ends up with two texts for
        /// key FailedToShowSpecifiedColumns. Message holds the culture's text and InvariantMessage
        /// the neutral one. The suffix is 67CF2092.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-67CF2092", "67CF2092", "Client", "ViewModel", "FailedToShowSpecifiedColumns", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToShowSpecifiedColumns(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToShowSpecifiedColumns;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-67CF2092",
                ResourceKey = "FailedToShowSpecifiedColumns",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToShowSpecifiedColumns", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Trimming failure for the recent-items collection, with seven-character suffix 2A195A7.
        /// The similarly named FailedTrimExcessItemsFromRecentNavigations below covers recent
        /// navigations under its own code.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-2A195A7", "2A195A7", "Client", "ViewModel", "FailedToTrimAnyExcessRecentItemsFromTheCollection", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToTrimAnyExcessRecentItemsFromTheCollection(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToTrimAnyExcessRecentItemsFromTheCollection;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-2A195A7",
                ResourceKey = "FailedToTrimAnyExcessRecentItemsFromTheCollection",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToTrimAnyExcessRecentItemsFromTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Key FailedToUncheckAllVisibleColumns. The signature requires a cause, so a caller with
        /// no underlying exception has only WithMessage and the two parameterless factories at the
        /// end of the class.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-71E802E7", "71E802E7", "Client", "ViewModel", "FailedToUncheckAllVisibleColumns", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToUncheckAllVisibleColumns(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedToUncheckAllVisibleColumns;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-71E802E7",
                ResourceKey = "FailedToUncheckAllVisibleColumns",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToUncheckAllVisibleColumns", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// The name starts with FailedTrim rather than FailedToTrim. The key, the resource property
        /// and the GetString literal use the same spelling, so all of them must match the resource
        /// entry as written. The suffix is F86601D6.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-F86601D6", "F86601D6", "Client", "ViewModel", "FailedTrimExcessItemsFromRecentNavigations", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedTrimExcessItemsFromRecentNavigations(Exception exception)
        {
            string resourceMessage = PelneRexExceptions.ViewModel.FailedTrimExcessItemsFromRecentNavigations;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-ViewModel-F86601D6",
                ResourceKey = "FailedTrimExcessItemsFromRecentNavigations",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedTrimExcessItemsFromRecentNavigations", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory built on the message-only constructor, so the exception has no
        /// inner exception and its code is Client-ViewModel-6F5BE37C. Nothing about the XML being
        /// read is added to the resource text.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-6F5BE37C", "6F5BE37C", "Client", "ViewModel", "TheXMLElementMustBeRecentItemToLoadAFileRecentItem", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException TheXMLElementMustBeRecentItemToLoadAFileRecentItem()
        {
            string resourceMessage = PelneRexExceptions.ViewModel.TheXMLElementMustBeRecentItemToLoadAFileRecentItem;
            // The message-only constructor is used because there is no cause to wrap. The
            // initializer still replaces its fallback code and DynamicMessage key.
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-ViewModel-6F5BE37C",
                ResourceKey = "TheXMLElementMustBeRecentItemToLoadAFileRecentItem",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("TheXMLElementMustBeRecentItemToLoadAFileRecentItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }

        /// <summary>
        /// Database twin of the check above. Its key has no leading The, unlike its sibling, and
        /// its suffix is 8E58D20B. Like the check above, it builds the exception without an inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-8E58D20B", "8E58D20B", "Client", "ViewModel", "XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem()
        {
            string resourceMessage = PelneRexExceptions.ViewModel.XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem;
            ViewModelPelneRexException localized = new ViewModelPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-ViewModel-8E58D20B",
                ResourceKey = "XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem",
                ResourceFileName = "ViewModel",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.ViewModel.Culture.IsInvariantUICulture())
            {
                // The invariant text needs no formatting here, so a key missing from the neutral
                // resources simply leaves InvariantMessage null instead of throwing.
                localized.InvariantMessage = PelneRexExceptions.ViewModel.ResourceManager.GetString("XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localized.AddMetadata();
        }
    }
}
