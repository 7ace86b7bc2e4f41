/*
 * Builds ViewModelPelneRexException instances that pair a message with a resource file, group, key
 * and fixed code, so each failure raised from the client view models points to one entry in the
 * ViewModel resources. The constructors set generic DynamicMessage defaults. Each static factory
 * overwrites those defaults in an object initializer and takes its message text from the
 * Globalization.PelneRexExceptions.ViewModel resource class. When that class's culture is not
 * invariant, the factory also stores the invariant-culture text. Every factory finishes with
 * AddMetadata and returns the instance without throwing it.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// The exception that occurs whenever a PelneRex-specific issue arises in the client view models.
    /// </summary>
    public class ViewModelPelneRexException : PelneRexException
    {
        /// <summary>
        /// Provides default constructor encapsulation.
        /// </summary>
        public ViewModelPelneRexException()
        {
            // With no message supplied, the instance still gets a resource location and the
            // generic ViewModel code ending in 0000000. Any code path that builds the exception
            // directly, outside a factory, still reports a file, group, key and code.
            ResourceFileName = "ViewModel";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ViewModel-0000000";
        }

        /// <summary>
        /// Provides default constructor encapsulation.
        /// </summary>
        /// <param name="message">The dynamic, special message that should display.</param>
        public ViewModelPelneRexException(string message) : base(message)
		{
            // The caller's text reaches the base constructor before these assignments run. The
            // assignments only record that this text belongs under the DynamicMessage key rather
            // than a named resource entry.
            ResourceFileName = "ViewModel";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ViewModel-0000000";
        }

        /// <summary>
        /// Provides inner exception construction encapsulation.
        /// </summary>
        /// <param name="message">The dynamic message to display.</param>
        /// <param name="inner">The exception that led to this exception being thrown.</param>
		public ViewModelPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // Every factory that passes an inner exception goes through this constructor and then
            // replaces all four values in its object initializer. That works because an
            // initializer always runs after the constructor body. For example,
            // FailedRecentNavigation ends up with code Client-ViewModel-BC9E33A2, not
            // Client-ViewModel-0000000.
            ResourceFileName = "ViewModel";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ViewModel-0000000";
        }

        /// <summary>
        /// The attribute's first argument repeats the code the constructors assign, and its fifth
        /// names this method. A change to either the code or the method name must be mirrored here
        /// to keep the two in step.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-0000000", "0000000", "Client", "ViewModel", "WithMessage", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException WithMessage(string message)
        {
            // No initializer follows the constructor, so the result keeps the DynamicMessage key
            // and the generic code. InvariantMessage is not assigned because the text came from
            // the caller, not from a resource entry with an invariant version.
            return new ViewModelPelneRexException(message).AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Apart from carrying the inner exception, this overload yields the same key, file, group
        /// and code as the one-argument WithMessage.
        /// </summary>
        public static ViewModelPelneRexException WithMessage(string message, Exception exception)
        {
            // AddMetadata is given the concrete type as its type argument, so the chained call can
            // be returned as ViewModelPelneRexException without a cast.
            return new ViewModelPelneRexException(message, exception).AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// For the resource-backed factories, the attribute's second argument is the code suffix.
        /// Prefixing it with the group and file gives Client-ViewModel-C7EACA11, the exact
        /// ExceptionCode assigned in the body.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-C7EACA11", "C7EACA11", "Client", "ViewModel", "FailedBuildListRecentNavigations", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedBuildListRecentNavigations(Exception exception)
        {
            // Exception.Message cannot be changed after construction, so the localized text has to
            // go through the constructor. Code, key, file and group are plain properties that the
            // initializer overwrites after the constructor body has set the DynamicMessage
            // defaults.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedBuildListRecentNavigations, exception) { ExceptionCode = "Client-ViewModel-C7EACA11", ResourceKey = "FailedBuildListRecentNavigations", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            // A second copy of the text is fetched only when ViewModel.Culture is not the
            // invariant UI culture. Otherwise the lookup is skipped and InvariantMessage stays as
            // construction left it.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedBuildListRecentNavigations", System.Globalization.CultureInfo.InvariantCulture);
            // AddMetadata runs after the initializer and the invariant lookup. Any of these
            // properties it reads therefore already hold their final values, not the constructor
            // defaults.
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        [ExceptionDisplay("Client-ViewModel-4D8066B9", "4D8066B9", "Client", "ViewModel", "FailedLoadRecentNavigationsFrom", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedLoadRecentNavigationsFrom(Exception exception)
        {
            // The localized text is read once, when the factory runs. A later change of
            // ViewModel.Culture does not alter the Message of an instance already built.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedLoadRecentNavigationsFrom, exception) { ExceptionCode = "Client-ViewModel-4D8066B9", ResourceKey = "FailedLoadRecentNavigationsFrom", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            // Asking the ResourceManager for this entry under CultureInfo.InvariantCulture returns
            // the neutral resources. Message and InvariantMessage therefore differ only when the
            // configured culture has its own translation of FailedLoadRecentNavigationsFrom.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedLoadRecentNavigationsFrom", System.Globalization.CultureInfo.InvariantCulture);
            // Each call builds and returns a fresh instance and keeps no static state, so two
            // callers never share one exception object.
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// The name FailedRecentNavigation appears in the attribute, the method name, the resource
        /// property, the ResourceKey value and the GetString call. Renaming the resource entry
        /// means changing all of them.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-BC9E33A2", "BC9E33A2", "Client", "ViewModel", "FailedRecentNavigation", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedRecentNavigation(Exception exception)
        {
            // Trace: the constructor sets ResourceKey to DynamicMessage and the code to
            // Client-ViewModel-0000000. The initializer then replaces them with
            // FailedRecentNavigation and Client-ViewModel-BC9E33A2, so the returned object never
            // shows the defaults.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedRecentNavigation, exception) { ExceptionCode = "Client-ViewModel-BC9E33A2", ResourceKey = "FailedRecentNavigation", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedRecentNavigation", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        [ExceptionDisplay("Client-ViewModel-48C959F2", "48C959F2", "Client", "ViewModel", "FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems(Exception exception)
        {
            // The caught exception travels beside the message rather than inside it. Message stays
            // the fixed resource text for this entry whatever the inner failure says.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems, exception) { ExceptionCode = "Client-ViewModel-48C959F2", ResourceKey = "FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems", System.Globalization.CultureInfo.InvariantCulture);
            // As with every named factory here, the return value comes from AddMetadata rather
            // than from the local variable directly, so nothing is handed back before that step
            // has run.
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// The attribute's last argument names this class, the same type the factory returns and
        /// the type argument given to AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-819B5E9E", "819B5E9E", "Client", "ViewModel", "FailedToAddNewColumnToGridViewSettings", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToAddNewColumnToGridViewSettings(Exception exception)
        {
            // ResourceFileName "ViewModel" and ResourceGroupName "Client" repeat the middle parts
            // of Client-ViewModel-819B5E9E. Every factory and constructor in this class keeps that
            // agreement between code, file and group.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToAddNewColumnToGridViewSettings, exception) { ExceptionCode = "Client-ViewModel-819B5E9E", ResourceKey = "FailedToAddNewColumnToGridViewSettings", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            // The culture checked is the resource class's own Culture property, not the thread's.
            // Setting ViewModel.Culture is what decides whether the invariant copy is stored.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToAddNewColumnToGridViewSettings", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// The code suffix 2CFDBE34 and the key FailedToAddNewRecentItemToCollection identify this
        /// failure. Callers that catch the exception can tell it apart from the other recent-item
        /// factories by ExceptionCode alone.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-2CFDBE34", "2CFDBE34", "Client", "ViewModel", "FailedToAddNewRecentItemToCollection", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToAddNewRecentItemToCollection(Exception exception)
        {
            // Message, key and code are all fixed by this method. The only thing that varies
            // between calls is the inner exception the caller passes in.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToAddNewRecentItemToCollection, exception) { ExceptionCode = "Client-ViewModel-2CFDBE34", ResourceKey = "FailedToAddNewRecentItemToCollection", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToAddNewRecentItemToCollection", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Same shape as the factories above: resource text, initializer overrides, optional
        /// invariant copy, then metadata. Only the key FailedToApplyTheChangesMadeToOutboundEvents
        /// and the code suffix 5E1B1861 differ.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-5E1B1861", "5E1B1861", "Client", "ViewModel", "FailedToApplyTheChangesMadeToOutboundEvents", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToApplyTheChangesMadeToOutboundEvents(Exception exception)
        {
            // The resource property and the ResourceKey string must name the same entry. Otherwise
            // Message and InvariantMessage would come from two different resource lines.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToApplyTheChangesMadeToOutboundEvents, exception) { ExceptionCode = "Client-ViewModel-5E1B1861", ResourceKey = "FailedToApplyTheChangesMadeToOutboundEvents", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToApplyTheChangesMadeToOutboundEvents", System.Globalization.CultureInfo.InvariantCulture);
            // The instance returned here carries both texts when the culture is not invariant.
            // When it is, the result has only the culture-specific Message.
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Code Client-ViewModel-A1B16744 is built from the group, the file and this suffix, the
        /// same way as every other named code in this class.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-A1B16744", "A1B16744", "Client", "ViewModel", "FailedToCheckAllVisibleColumns", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToCheckAllVisibleColumns(Exception exception)
        {
            // If the resource class's culture has no translation for
            // FailedToCheckAllVisibleColumns, the ResourceManager falls back to the neutral text.
            // In that case Message and InvariantMessage end up equal.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToCheckAllVisibleColumns, exception) { ExceptionCode = "Client-ViewModel-A1B16744", ResourceKey = "FailedToCheckAllVisibleColumns", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToCheckAllVisibleColumns", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// The key and the method name are identical, FailedToCheckIfSpecifiedColumnIsChecked. The
        /// attribute's fifth argument and ResourceKey both repeat it.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-5E6CB2C4", "5E6CB2C4", "Client", "ViewModel", "FailedToCheckIfSpecifiedColumnIsChecked", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToCheckIfSpecifiedColumnIsChecked(Exception exception)
        {
            // Only the first constructor argument comes from the resource class. The rest of the
            // identifying data is literal text written in this initializer.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToCheckIfSpecifiedColumnIsChecked, exception) { ExceptionCode = "Client-ViewModel-5E6CB2C4", ResourceKey = "FailedToCheckIfSpecifiedColumnIsChecked", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToCheckIfSpecifiedColumnIsChecked", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// The attribute is attached to the static method, not to the type. Each factory therefore
        /// carries its own code, key and group description.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-28085D17", "28085D17", "Client", "ViewModel", "FailedToConvertRowInfoListIntoListOfCategoryViewModels", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToConvertRowInfoListIntoListOfCategoryViewModels(Exception exception)
        {
            // Trace for this entry: ResourceKey becomes
            // FailedToConvertRowInfoListIntoListOfCategoryViewModels and ExceptionCode becomes
            // Client-ViewModel-28085D17, both replacing the values the constructor assigned a
            // moment earlier.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToConvertRowInfoListIntoListOfCategoryViewModels, exception) { ExceptionCode = "Client-ViewModel-28085D17", ResourceKey = "FailedToConvertRowInfoListIntoListOfCategoryViewModels", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToConvertRowInfoListIntoListOfCategoryViewModels", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Code suffix 38DAF3E9 pairs with the key FailedToCreateTheFolderViewModel. The next
        /// factory uses a different suffix for FailedToCreateUserFolderViewModel, so the two folder
        /// failures are reported separately.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-38DAF3E9", "38DAF3E9", "Client", "ViewModel", "FailedToCreateTheFolderViewModel", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToCreateTheFolderViewModel(Exception exception)
        {
            // The order matters here: the constructor receives the text and the inner exception
            // before the initializer sets the resource identifiers. The reverse is impossible
            // because Message is fixed once the object exists.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToCreateTheFolderViewModel, exception) { ExceptionCode = "Client-ViewModel-38DAF3E9", ResourceKey = "FailedToCreateTheFolderViewModel", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToCreateTheFolderViewModel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Attribute values and the body must match. The first argument Client-ViewModel-58B959DD
        /// is exactly the ExceptionCode string the initializer sets.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-58B959DD", "58B959DD", "Client", "ViewModel", "FailedToCreateUserFolderViewModel", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToCreateUserFolderViewModel(Exception exception)
        {
            // When the inner exception is passed on, the failure that prompted this exception
            // stays attached to it. It is not discarded in favour of the resource text.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToCreateUserFolderViewModel, exception) { ExceptionCode = "Client-ViewModel-58B959DD", ResourceKey = "FailedToCreateUserFolderViewModel", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToCreateUserFolderViewModel", System.Globalization.CultureInfo.InvariantCulture);
            // The result is returned, not thrown. The caller decides whether to throw it, log it
            // or wrap it further.
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// The longest recent-item key here,
        /// FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList, is spelled out in full in the
        /// attribute, the property access, ResourceKey and the GetString call.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-4DAA60BF", "4DAA60BF", "Client", "ViewModel", "FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList(Exception exception)
        {
            // As everywhere in this class, the initializer sets ResourceFileName and
            // ResourceGroupName again even though the constructor already set the same two values.
            // Only ResourceKey and ExceptionCode actually change.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList, exception) { ExceptionCode = "Client-ViewModel-4DAA60BF", ResourceKey = "FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// The attribute's first and second arguments use the suffix A3EF1D5 exactly as written.
        /// The code is compared and stored as text, so the suffix is not read as a number.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-A3EF1D5", "A3EF1D5", "Client", "ViewModel", "FailedToFindColumnSettingsForBoundColumnNameProvided", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToFindColumnSettingsForBoundColumnNameProvided(Exception exception)
        {
            // Trace: code Client-ViewModel-A3EF1D5 and key
            // FailedToFindColumnSettingsForBoundColumnNameProvided replace the DynamicMessage
            // defaults set in the constructor.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToFindColumnSettingsForBoundColumnNameProvided, exception) { ExceptionCode = "Client-ViewModel-A3EF1D5", ResourceKey = "FailedToFindColumnSettingsForBoundColumnNameProvided", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToFindColumnSettingsForBoundColumnNameProvided", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Suffix 4078508 completes code Client-ViewModel-4078508. The same string appears in the
        /// attribute and in the body.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-4078508", "4078508", "Client", "ViewModel", "FailedToHideAllColumns", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToHideAllColumns(Exception exception)
        {
            // The inner exception parameter is the only input. The message itself does not mention
            // which columns were involved, because no such argument reaches this method.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToHideAllColumns, exception) { ExceptionCode = "Client-ViewModel-4078508", ResourceKey = "FailedToHideAllColumns", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToHideAllColumns", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Code Client-ViewModel-1A4A741A and key
        /// FailedToLoadChildrenFoldersAndFilesForCurrentFolder are fixed. Every call yields the
        /// same identifiers with a different inner exception.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-1A4A741A", "1A4A741A", "Client", "ViewModel", "FailedToLoadChildrenFoldersAndFilesForCurrentFolder", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToLoadChildrenFoldersAndFilesForCurrentFolder(Exception exception)
        {
            // The property getter on the resource class supplies the text in its configured
            // culture. The GetString call below names CultureInfo.InvariantCulture explicitly
            // instead.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToLoadChildrenFoldersAndFilesForCurrentFolder, exception) { ExceptionCode = "Client-ViewModel-1A4A741A", ResourceKey = "FailedToLoadChildrenFoldersAndFilesForCurrentFolder", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToLoadChildrenFoldersAndFilesForCurrentFolder", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// This entry and FailedToLoadTheGridViewSettingsFromXML below have separate codes,
        /// 7849BC5C and F361EBBE, so loading recent items and loading grid settings are reported
        /// separately.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-7849BC5C", "7849BC5C", "Client", "ViewModel", "FailedToLoadRecentItemsFromXML", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToLoadRecentItemsFromXML(Exception exception)
        {
            // The XML loading failure itself arrives as the inner exception. The message text is
            // the resource entry for FailedToLoadRecentItemsFromXML, not the parser's text.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToLoadRecentItemsFromXML, exception) { ExceptionCode = "Client-ViewModel-7849BC5C", ResourceKey = "FailedToLoadRecentItemsFromXML", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToLoadRecentItemsFromXML", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Attribute and body share code Client-ViewModel-F361EBBE. Editing one without the other
        /// would make the two disagree.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-F361EBBE", "F361EBBE", "Client", "ViewModel", "FailedToLoadTheGridViewSettingsFromXML", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToLoadTheGridViewSettingsFromXML(Exception exception)
        {
            // Initializer values override the constructor's ResourceKey DynamicMessage and code
            // ending in 0000000 with FailedToLoadTheGridViewSettingsFromXML and F361EBBE.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToLoadTheGridViewSettingsFromXML, exception) { ExceptionCode = "Client-ViewModel-F361EBBE", ResourceKey = "FailedToLoadTheGridViewSettingsFromXML", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToLoadTheGridViewSettingsFromXML", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Code suffix B242E4F6 belongs to the key FailedToRetrieveFileIDsFrom. As with the other
        /// suffixes, it is used exactly as written.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-B242E4F6", "B242E4F6", "Client", "ViewModel", "FailedToRetrieveFileIDsFrom", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveFileIDsFrom(Exception exception)
        {
            // As in the other factories without a formatting argument, the resource text is used
            // unformatted. No string.Format call is applied to it.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToRetrieveFileIDsFrom, exception) { ExceptionCode = "Client-ViewModel-B242E4F6", ResourceKey = "FailedToRetrieveFileIDsFrom", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveFileIDsFrom", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// The suffix AF2A5FC has seven characters. The code is still built by the same prefix
        /// rule, giving Client-ViewModel-AF2A5FC.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-AF2A5FC", "AF2A5FC", "Client", "ViewModel", "FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel(Exception exception)
        {
            // The initializer sets ResourceKey to
            // FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel, which is also the
            // name passed to GetString below.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel, exception) { ExceptionCode = "Client-ViewModel-AF2A5FC", ResourceKey = "FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// This is the only factory that takes a value for its text. arg0 fills any {0} placeholder
        /// in both the localized and the invariant copy of the entry.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-B1FA942", "B1FA942", "Client", "ViewModel", "FailedToRetrieveListOfRecentItemsForTheProvidedTypename", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveListOfRecentItemsForTheProvidedTypename(Exception exception, object arg0)
        {
            // string.Format replaces each {0} in the localized template with arg0's text. A null
            // arg0 is formatted as an empty string. For example, a template of the form "A {0} B"
            // with arg0 = 7 gives "A 7 B". A template referring to {1} would throw FormatException
            // while the exception is being built.
            var result = new ViewModelPelneRexException(string.Format(Globalization.PelneRexExceptions.ViewModel.FailedToRetrieveListOfRecentItemsForTheProvidedTypename, arg0), exception) { ExceptionCode = "Client-ViewModel-B1FA942", ResourceKey = "FailedToRetrieveListOfRecentItemsForTheProvidedTypename", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            // The invariant template receives the same arg0, but string.Format without a provider
            // formats it with the current culture. A number or date in arg0 is therefore written
            // the same way in both messages, while the surrounding words may differ.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveListOfRecentItemsForTheProvidedTypename", System.Globalization.CultureInfo.InvariantCulture), arg0);
            // Metadata is added after both formatted texts are in place, the same final step as in
            // the other factories.
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Code 46D41B8B covers the database recent item, and C5F7ADB8 below covers the general
        /// recent item. The two XML retrieval failures keep separate codes.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-46D41B8B", "46D41B8B", "Client", "ViewModel", "FailedToRetrieveTheXMLForTheDatabaseRecentItem", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveTheXMLForTheDatabaseRecentItem(Exception exception)
        {
            // Trace: ResourceKey FailedToRetrieveTheXMLForTheDatabaseRecentItem and ExceptionCode
            // Client-ViewModel-46D41B8B replace the constructor's generic pair.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToRetrieveTheXMLForTheDatabaseRecentItem, exception) { ExceptionCode = "Client-ViewModel-46D41B8B", ResourceKey = "FailedToRetrieveTheXMLForTheDatabaseRecentItem", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveTheXMLForTheDatabaseRecentItem", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Attribute code Client-ViewModel-C5F7ADB8 matches the ExceptionCode string in the
        /// initializer below.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-C5F7ADB8", "C5F7ADB8", "Client", "ViewModel", "FailedToRetrieveTheXMLForTheRecentItem", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveTheXMLForTheRecentItem(Exception exception)
        {
            // Text and inner exception go to the two-argument constructor. The resource
            // identifiers follow in the initializer, as in every inner-exception factory here.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToRetrieveTheXMLForTheRecentItem, exception) { ExceptionCode = "Client-ViewModel-C5F7ADB8", ResourceKey = "FailedToRetrieveTheXMLForTheRecentItem", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveTheXMLForTheRecentItem", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Suffix 9316CA61 identifies the grid view settings XML retrieval. The recent-items
        /// retrieval below uses 564757E instead.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-9316CA61", "9316CA61", "Client", "ViewModel", "FailedToRetrieveXMLForTheGridViewSettings", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveXMLForTheGridViewSettings(Exception exception)
        {
            // ResourceKey is set to FailedToRetrieveXMLForTheGridViewSettings, the same name used
            // for the resource property and the invariant lookup.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToRetrieveXMLForTheGridViewSettings, exception) { ExceptionCode = "Client-ViewModel-9316CA61", ResourceKey = "FailedToRetrieveXMLForTheGridViewSettings", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveXMLForTheGridViewSettings", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// The seven-character suffix 564757E yields code Client-ViewModel-564757E under the same
        /// prefix rule.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-564757E", "564757E", "Client", "ViewModel", "FailedToRetrieveXMLForTheRecentItems", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToRetrieveXMLForTheRecentItems(Exception exception)
        {
            // The inner exception is carried unchanged. The message stays the fixed
            // FailedToRetrieveXMLForTheRecentItems text.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToRetrieveXMLForTheRecentItems, exception) { ExceptionCode = "Client-ViewModel-564757E", ResourceKey = "FailedToRetrieveXMLForTheRecentItems", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToRetrieveXMLForTheRecentItems", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Code 67CF2092 belongs to showing specified columns. The hide, check and uncheck column
        /// failures elsewhere in this class each use their own code.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-67CF2092", "67CF2092", "Client", "ViewModel", "FailedToShowSpecifiedColumns", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToShowSpecifiedColumns(Exception exception)
        {
            // Trace: the constructor sets the DynamicMessage defaults, then the initializer
            // switches them to FailedToShowSpecifiedColumns and Client-ViewModel-67CF2092.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToShowSpecifiedColumns, exception) { ExceptionCode = "Client-ViewModel-67CF2092", ResourceKey = "FailedToShowSpecifiedColumns", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToShowSpecifiedColumns", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Suffix 2A195A7 belongs to FailedToTrimAnyExcessRecentItemsFromTheCollection.
        /// FailedTrimExcessItemsFromRecentNavigations further down has its own code, F86601D6.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-2A195A7", "2A195A7", "Client", "ViewModel", "FailedToTrimAnyExcessRecentItemsFromTheCollection", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToTrimAnyExcessRecentItemsFromTheCollection(Exception exception)
        {
            // As with the other factories, the caller cannot change the key or code. Only the
            // inner exception is chosen at the call site.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToTrimAnyExcessRecentItemsFromTheCollection, exception) { ExceptionCode = "Client-ViewModel-2A195A7", ResourceKey = "FailedToTrimAnyExcessRecentItemsFromTheCollection", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToTrimAnyExcessRecentItemsFromTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Attribute and body share Client-ViewModel-71E802E7. Its counterpart
        /// FailedToCheckAllVisibleColumns uses A1B16744.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-71E802E7", "71E802E7", "Client", "ViewModel", "FailedToUncheckAllVisibleColumns", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedToUncheckAllVisibleColumns(Exception exception)
        {
            // ResourceKey FailedToUncheckAllVisibleColumns is also the name of the resource
            // property read for the message.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedToUncheckAllVisibleColumns, exception) { ExceptionCode = "Client-ViewModel-71E802E7", ResourceKey = "FailedToUncheckAllVisibleColumns", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedToUncheckAllVisibleColumns", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Code Client-ViewModel-F86601D6 is assembled from the group, the file and the suffix in
        /// the second attribute argument.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-F86601D6", "F86601D6", "Client", "ViewModel", "FailedTrimExcessItemsFromRecentNavigations", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException FailedTrimExcessItemsFromRecentNavigations(Exception exception)
        {
            // Trace: ResourceKey becomes FailedTrimExcessItemsFromRecentNavigations and
            // ExceptionCode becomes Client-ViewModel-F86601D6, replacing the constructor defaults.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.FailedTrimExcessItemsFromRecentNavigations, exception) { ExceptionCode = "Client-ViewModel-F86601D6", ResourceKey = "FailedTrimExcessItemsFromRecentNavigations", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("FailedTrimExcessItemsFromRecentNavigations", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// This method takes no parameters, so the exception is built with the single-argument
        /// constructor and has no inner exception passed to it. It reports the condition named by
        /// its key on its own.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-6F5BE37C", "6F5BE37C", "Client", "ViewModel", "TheXMLElementMustBeRecentItemToLoadAFileRecentItem", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException TheXMLElementMustBeRecentItemToLoadAFileRecentItem()
        {
            // Without an inner exception, the only content is the resource text and the
            // identifiers set here. ExceptionCode becomes Client-ViewModel-6F5BE37C.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.TheXMLElementMustBeRecentItemToLoadAFileRecentItem) { ExceptionCode = "Client-ViewModel-6F5BE37C", ResourceKey = "TheXMLElementMustBeRecentItemToLoadAFileRecentItem", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("TheXMLElementMustBeRecentItemToLoadAFileRecentItem", System.Globalization.CultureInfo.InvariantCulture);
            // The same AddMetadata step applies even though no exception was passed in, so this
            // result is shaped like every other factory's.
            return result.AddMetadata<ViewModelPelneRexException>();
        }

        /// <summary>
        /// Like the previous factory, this one takes no arguments. For a given ViewModel.Culture,
        /// every call produces the same message and the same code, Client-ViewModel-8E58D20B.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-8E58D20B", "8E58D20B", "Client", "ViewModel", "XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem", "ViewModelPelneRexException")]
        public static ViewModelPelneRexException XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem()
        {
            // The initializer sets key XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem
            // over the DynamicMessage default from the single-argument constructor.
            var result = new ViewModelPelneRexException(Globalization.PelneRexExceptions.ViewModel.XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem) { ExceptionCode = "Client-ViewModel-8E58D20B", ResourceKey = "XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem", ResourceFileName = "ViewModel", ResourceGroupName = "Client" };
            // The invariant copy is fetched under the same rule as everywhere else: only when the
            // resource class's culture is not invariant.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.ViewModel.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.ViewModel.ResourceManager.GetString("XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem", System.Globalization.CultureInfo.InvariantCulture);
            // The returned instance has its final code, key and texts before AddMetadata runs, as
            // in every factory above.
            return result.AddMetadata<ViewModelPelneRexException>();
        }
    }
}
