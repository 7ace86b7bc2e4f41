/*
 * Holds one shared set of WPF RoutedCommand objects that the client's views use as command
 * identities. Each static field is created once when the class initialises. XAML or code refers to
 * these instances so that a CommandBinding on an ancestor element can handle a command raised by
 * any descendant. The class holds no logic: what a command does, and whether it is enabled, is
 * decided by whichever CommandBinding the routed Executed and CanExecute events reach first.
 * Matching is by object identity, so two fields reach the same handlers only when they hold the
 * same instance.
 */
using System.Windows.Input;


namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// The class is not static, so it could be instantiated, but it has no instance members and all
    /// use goes through the static fields. The runtime fills those fields in declaration order
    /// during type initialisation, before any of them is first read.
    /// </summary>
    public class ResonanceCommands
    {
        /// <summary>
        /// The parameterless constructor gives the command no input gestures. A keyboard shortcut
        /// for it has to come from an InputBinding or from adding a gesture to its InputGestures
        /// collection.
        /// </summary>
        public static RoutedCommand ShowApplyLicenseWindow = new RoutedCommand();

        /// <summary>
        /// Like every field here, this holds its own new instance. A CommandBinding written for
        /// ShowAboutWindow therefore never reacts to ShowHelpWindow or to any built-in WPF command,
        /// because routing compares command objects, not names.
        /// </summary>
        public static RoutedCommand ShowAboutWindow = new RoutedCommand();

        /// <summary>
        /// Suppose a Button is bound to ShowQuickAccess and no CommandBinding for it sits on the
        /// route from the command target up to the root. CanExecute then reports false and the
        /// Button is disabled, so a missing binding shows up as a greyed-out control rather than an
        /// error.
        /// </summary>
        public static RoutedCommand ShowQuickAccess = new RoutedCommand();

        /// <summary>
        /// A handler receives the source's CommandParameter through
        /// ExecutedRoutedEventArgs.Parameter. The command fixes no parameter type, so each handler
        /// must check what it is given, including null when a source sets no parameter.
        /// </summary>
        public static RoutedCommand NavigateToPage = new RoutedCommand();

        public static RoutedCommand ToggleHomeDashboard = new RoutedCommand();

        public static RoutedCommand NavigateInNewTab = new RoutedCommand();

        public static RoutedCommand NavigateToRecentItem = new RoutedCommand();

        public static RoutedCommand NavigateToLocalRecentItem = new RoutedCommand();

        public static RoutedCommand NavigateToUserProfilePage = new RoutedCommand();

        public static RoutedCommand NavigateToLocalItem = new RoutedCommand();

        public static RoutedCommand SaveTemplateAsFile = new RoutedCommand();

        /// <summary>
        /// CloseAllPages and CloseAllOtherPages are separate objects. A view offering both needs
        /// two CommandBindings, or one shared handler that reads ExecutedRoutedEventArgs.Command to
        /// tell them apart.
        /// </summary>
        public static RoutedCommand CloseAllPages = new RoutedCommand();

        public static RoutedCommand CloseAllOtherPages = new RoutedCommand();

        /// <summary>
        /// This field and those above and below it lack readonly, unlike the grid, scripting and
        /// upload commands near the end. Assigning a new instance to one of them would leave any
        /// CommandBinding or XAML reference that captured the old object bound to something that no
        /// longer matches the field.
        /// </summary>
        public static RoutedCommand Logout = new RoutedCommand();

        public static RoutedCommand NavigateToFind = new RoutedCommand();

        public static RoutedCommand NavigateToFolder = new RoutedCommand();

        public static RoutedCommand ViewSessionObjects = new RoutedCommand();

        public static RoutedCommand ManageFileSystem = new RoutedCommand();

        public static RoutedCommand ShowHelpWindow = new RoutedCommand();

        public static RoutedCommand ShowContextualHelp = new RoutedCommand();

        /// <summary>
        /// OpenClientJobManager is initialised from this field, so this declaration must stay above
        /// it. Initialisers run top to bottom, and moving this field below the alias would leave
        /// OpenClientJobManager null.
        /// </summary>
        public static RoutedCommand ShowClientJobs = new RoutedCommand();

        /// <summary>The main window's jobs button: the same command as ShowClientJobs (the My Jobs window).</summary>
        public static RoutedCommand OpenClientJobManager = ShowClientJobs;

        /// <summary>
        /// This is a separate instance from ShowClientJobs and its alias, so hiding and showing are
        /// handled by different bindings. OpenClientJobManager keeps the reference it copied at
        /// initialisation, so a later assignment to ShowClientJobs would not change it.
        /// </summary>
        public static RoutedCommand HideClientJobs = new RoutedCommand();

        public static RoutedCommand ShowMetadataEditor = new RoutedCommand();

        public static RoutedCommand ShowParameterEditor = new RoutedCommand();

        public static RoutedCommand ExecuteTask = new RoutedCommand();

        /// <summary>
        /// These clipboard commands, and the content cut, copy and paste commands below, are
        /// distinct from ApplicationCommands.Cut, Copy and Paste. Ctrl+X, Ctrl+C and Ctrl+V belong
        /// to those built-in commands, so the keystrokes raise these only where an InputBinding
        /// maps them here.
        /// </summary>
        public static RoutedCommand CopyToClipboard = new RoutedCommand();

        public static RoutedCommand CopyImageToClipboard = new RoutedCommand();

        public static RoutedCommand PasteFromClipboard = new RoutedCommand();

        public static RoutedCommand CutContentToClipboard = new RoutedCommand();

        public static RoutedCommand CopyContentToClipboard = new RoutedCommand();

        public static RoutedCommand PasteContentFromClipboard = new RoutedCommand();

        /// <summary>
        /// StartSearch, ClearSearch, CancelSearch and AcceptSearch are four separate objects. A
        /// search view needs a CommandBinding for each one it supports, because no binding for one
        /// answers for another.
        /// </summary>
        public static RoutedCommand StartSearch = new RoutedCommand();

        public static RoutedCommand ClearSearch = new RoutedCommand();

        public static RoutedCommand CancelSearch = new RoutedCommand();

        public static RoutedCommand AcceptSearch = new RoutedCommand();

        public static RoutedCommand ChangeSearchFolder = new RoutedCommand();

        /// <summary>
        /// PreviousPage and NextPage share their names with NavigationCommands.PreviousPage and
        /// NextPage but are different objects. XAML must name this class explicitly, and a binding
        /// written against the NavigationCommands members will not handle these.
        /// </summary>
        public static RoutedCommand PreviousPage = new RoutedCommand();

        public static RoutedCommand NextPage = new RoutedCommand();

        public static RoutedCommand CancelWizard = new RoutedCommand();

        public static RoutedCommand FinishWizard = new RoutedCommand();

        /// <summary>
        /// Each of the four find commands is its own instance. A single Executed handler shared
        /// among them can branch on ExecutedRoutedEventArgs.Command, since nothing in the command
        /// object says which direction or mode was requested.
        /// </summary>
        public static RoutedCommand FindNext = new RoutedCommand();

        public static RoutedCommand FindPrevious = new RoutedCommand();

        public static RoutedCommand FindAndReplaceNext = new RoutedCommand();

        public static RoutedCommand FindAndReplacePrevious = new RoutedCommand();

        public static RoutedCommand LogServerTraceMessage = new RoutedCommand();

        public static RoutedCommand RefreshStatus = new RoutedCommand();

        public static RoutedCommand ViewRecentErrorMessages = new RoutedCommand();

        public static RoutedCommand ViewClientJobResults = new RoutedCommand();

        public static RoutedCommand ViewProductUpdates = new RoutedCommand();

        public static RoutedCommand ReExecuteClientJob = new RoutedCommand();

        public static RoutedCommand OpenDataViewer = new RoutedCommand();

        public static RoutedCommand OpenWidgetsViewer = new RoutedCommand();

        public static RoutedCommand OpenWaterfallWindow = new RoutedCommand();

        public static RoutedCommand PopWidgetOut = new RoutedCommand();

        public static RoutedCommand SnapWidgetBack = new RoutedCommand();

        /// <summary>
        /// SelectAllItems is a different object from ApplicationCommands.SelectAll, which owns
        /// Ctrl+A. Controls such as ListBox and TextBox handle that built-in command themselves and
        /// do not handle this one.
        /// </summary>
        public static RoutedCommand SelectAllItems = new RoutedCommand();

        public static RoutedCommand SelectNoneItems = new RoutedCommand();

        /// <summary>
        /// UndoAction and RedoAction are separate from ApplicationCommands.Undo and Redo, which
        /// TextBox and RichTextBox handle for themselves. Routing one of these through a text
        /// control does not reach its internal undo stack.
        /// </summary>
        public static RoutedCommand UndoAction = new RoutedCommand();

        public static RoutedCommand RedoAction = new RoutedCommand();

        public static RoutedCommand ShowTenantTemplates = new RoutedCommand();

        // Approval

        public static RoutedCommand RequestFileApprovalDialog = new RoutedCommand();

        /// <summary>
        /// CanExecute for routed commands is re-queried when CommandManager raises
        /// RequerySuggested, which follows focus and input changes. A state change made from a
        /// timer or a completed task does not re-enable a bound button until
        /// CommandManager.InvalidateRequerySuggested is called.
        /// </summary>
        public static RoutedCommand RequestFileApproval = new RoutedCommand();

        public static RoutedCommand ResendFileApprovalRequest = new RoutedCommand();

        public static RoutedCommand CancelFileApprovalRequest = new RoutedCommand();

        public static RoutedCommand ApproveFile = new RoutedCommand();

        public static RoutedCommand DenyFileApproval = new RoutedCommand();

        public static RoutedCommand ManageFileApproval = new RoutedCommand();

        public static RoutedCommand ViewApprovalModifiedDependentFiles = new RoutedCommand();

        // Pulse

        public static RoutedCommand OpenPulseMessageBrowser = new RoutedCommand();

        /// <summary>
        /// When a CommandBinding's Executed handler runs, WPF marks the routed event handled. If
        /// nested views both bind ViewNotificationPulseMessages, only the innermost binding on the
        /// route runs, and outer ones are not reached.
        /// </summary>
        public static RoutedCommand ViewNotificationPulseMessages = new RoutedCommand();

        public static RoutedCommand SetPulseMessageRecipient = new RoutedCommand();

        public static RoutedCommand ClearPulseMessageRecipient = new RoutedCommand();

        public static RoutedCommand BrowseToDashboardPage = new RoutedCommand();

        public static RoutedCommand CopyDashboardToClipboard = new RoutedCommand();

        public static RoutedCommand AddNewWidget = new RoutedCommand();

        public static RoutedCommand ConfigureWidget = new RoutedCommand();

        /// <summary>
        /// SetWidgetSizeNormal, SetWidgetSizeWide and SetWidgetSizeFitToWidth are three commands
        /// rather than one command with a size parameter. Each menu item binds to its own field,
        /// and a shared handler tells them apart by ExecutedRoutedEventArgs.Command.
        /// </summary>
        public static RoutedCommand SetWidgetSizeNormal = new RoutedCommand();

        public static RoutedCommand SetWidgetSizeWide = new RoutedCommand();

        public static RoutedCommand SetWidgetSizeFitToWidth = new RoutedCommand();

        public static RoutedCommand RemoveWidget = new RoutedCommand();

        public static RoutedCommand RefreshWidget = new RoutedCommand();

        public static RoutedCommand ShareWidget = new RoutedCommand();

        /// <summary>
        /// Each connection-test command is a separate instance. Their CanExecute handlers can
        /// enable or disable each test on its own, and one test being unavailable does not affect
        /// the others.
        /// </summary>
        public static RoutedCommand TestClientDataWarehouseConnection = new RoutedCommand();

        public static RoutedCommand TestReadonlyDataWarehouseConnection = new RoutedCommand();

        public static RoutedCommand TestOperationalDatabasesConnection = new RoutedCommand();

        public static RoutedCommand TestAuxDatabaseConnection = new RoutedCommand();

        public static RoutedCommand ManageAuxDatabases = new RoutedCommand();

        /// <summary>
        /// The add and remove pairs here and below, covering aux databases, exportable keys and
        /// suppression tables, are separate instances. A handler serving both halves of a pair has
        /// to inspect the command to know which was raised, because the parameter alone does not
        /// say.
        /// </summary>
        public static RoutedCommand AddAuxDatabase = new RoutedCommand();

        public static RoutedCommand RemoveAuxDatabase = new RoutedCommand();        

        public static RoutedCommand AddExportableKey = new RoutedCommand();

        public static RoutedCommand RemoveExportableKey = new RoutedCommand();

        public static RoutedCommand AddSuppressionTable = new RoutedCommand();

        public static RoutedCommand RemoveSuppressionTable = new RoutedCommand();

        // Wiki

        public static RoutedCommand CreateNewWikiPage = new RoutedCommand();

        public static RoutedCommand OpenWikiPage = new RoutedCommand();

        /// <summary>
        /// SaveWikiPage and SaveAsWikiPage are distinct from ApplicationCommands.Save and SaveAs.
        /// Ctrl+S belongs to ApplicationCommands.Save, so it raises these only through an
        /// InputBinding that names them.
        /// </summary>
        public static RoutedCommand SaveWikiPage = new RoutedCommand();

        public static RoutedCommand SaveAsWikiPage = new RoutedCommand();

        public static RoutedCommand DeleteWikiPage = new RoutedCommand();

        public static RoutedCommand InsertWikiPageLink = new RoutedCommand();

        public static RoutedCommand InsertAndCreateWikiPageLink = new RoutedCommand();

        public static RoutedCommand RefreshWikiPage = new RoutedCommand();

        public static RoutedCommand EditWikiPage = new RoutedCommand();

        public static RoutedCommand SetDefaultWikiPage = new RoutedCommand();

        public static RoutedCommand OpenInMainWikiPage = new RoutedCommand();

        public static RoutedCommand LinkToWikiPage = new RoutedCommand();

        public static RoutedCommand OpenDefaultWikiPage = new RoutedCommand();

        public static RoutedCommand MiniBrowseWikiPage = new RoutedCommand();

        // Picker

        public static RoutedCommand ChooseAttribute = new RoutedCommand();

        /// <summary>
        /// ChooseSerializorObject and ClearSerializorObject below are separate instances. A picker
        /// can therefore enable the clear action through its own CanExecute check, for example only
        /// when something is currently chosen, independently of the choose action.
        /// </summary>
        public static RoutedCommand ChooseSerializorObject = new RoutedCommand();

        public static RoutedCommand ChooseDatabaseItem = new RoutedCommand();

        public static RoutedCommand ChooseAdminCollectionItem = new RoutedCommand();

        public static RoutedCommand ChooseItem = new RoutedCommand();

        public static RoutedCommand ClearSerializorObject = new RoutedCommand();

        public static RoutedCommand ChooseStorageItem = new RoutedCommand();

        public static RoutedCommand OpenStorageItem = new RoutedCommand();

        /// <summary>
        /// OpenLatestFileVersion and OpenSpecificFileVersion are two commands rather than one with
        /// a flag. A command source that should offer only one of the two binds to that field
        /// alone, and the other stays unaffected.
        /// </summary>
        public static RoutedCommand OpenLatestFileVersion = new RoutedCommand();

        public static RoutedCommand OpenSpecificFileVersion = new RoutedCommand();

        public static RoutedCommand OpenDetailedResults = new RoutedCommand();

        public static RoutedCommand OpenRealtimeHub = new RoutedCommand();

        public static RoutedCommand ClearStorageItem = new RoutedCommand();

        public static RoutedCommand CreateAndLinkNewStorageItem = new RoutedCommand();

        public static RoutedCommand CreateAndLinkPlaceholderStorageItem = new RoutedCommand();

        public static RoutedCommand OpenSerializorObject = new RoutedCommand();

        public static RoutedCommand ChooseFolder = new RoutedCommand();

        public static RoutedCommand RefreshFolderContents = new RoutedCommand();

        // File management

        public static RoutedCommand CreateFolder = new RoutedCommand();

        public static RoutedCommand FavouriteFolder = new RoutedCommand();

        public static RoutedCommand RemoveFavouriteFolder = new RoutedCommand();

        public static RoutedCommand CreateExternalFolder = new RoutedCommand();

        public static RoutedCommand DeleteFolder = new RoutedCommand();

        /// <summary>
        /// ApplicationCommands.Delete carries the Delete key gesture. DeleteFolder, DeleteFile and
        /// DeleteStorageItems are other objects, so pressing Delete reaches them only through an
        /// InputBinding that maps the key to one of them.
        /// </summary>
        public static RoutedCommand DeleteFile = new RoutedCommand();

        public static RoutedCommand RenameStorageItem = new RoutedCommand();

        public static RoutedCommand RollForwardStorageItem = new RoutedCommand();

        public static RoutedCommand SaveVersionAs = new RoutedCommand();

        public static RoutedCommand ViewStorageItemHistory = new RoutedCommand();

        public static RoutedCommand DeleteStorageItems = new RoutedCommand();

        public static RoutedCommand ViewFolderSecurity = new RoutedCommand();

        public static RoutedCommand EmptyRecycleBin = new RoutedCommand();

        public static RoutedCommand MoveFiles = new RoutedCommand();

        public static RoutedCommand ExportFiles = new RoutedCommand();

        public static RoutedCommand ImportFiles = new RoutedCommand();

        public static RoutedCommand CopyFilesToAnotherClient = new RoutedCommand();

        public static RoutedCommand ViewFileInfoWindow = new RoutedCommand();

        public static RoutedCommand CopyContentTagToClipboard = new RoutedCommand();

        public static RoutedCommand ViewDatabaseItemUsage = new RoutedCommand();

        public static RoutedCommand DownloadContentManagementFile = new RoutedCommand();

        public static RoutedCommand UploadToContentManagementFolder = new RoutedCommand();

        public static RoutedCommand ConvertContentManagementFileToDigitalAsset = new RoutedCommand();

        public static RoutedCommand ConvertDigitalAssetToContentManagementFile = new RoutedCommand();

        // Designer

        public static RoutedCommand OpenWorkspace = new RoutedCommand();

        /// <summary>
        /// The workspace commands follow the same pattern as the item, offer, process and
        /// interaction commands further down. Each save, save-as and open action is a distinct
        /// instance, so each needs its own binding in whichever view hosts it.
        /// </summary>
        public static RoutedCommand SaveWorkspace = new RoutedCommand();

        public static RoutedCommand SaveAsWorkspace = new RoutedCommand();

        public static RoutedCommand AddNewPrivateAttribute = new RoutedCommand();

        public static RoutedCommand RemoveToolboxItem = new RoutedCommand();

        public static RoutedCommand ConfigureAttribute = new RoutedCommand();

        public static RoutedCommand CopyStorageItem = new RoutedCommand();

        public static RoutedCommand ManageAttributeTranslations = new RoutedCommand();

        public static RoutedCommand FinishAttributeBuilder = new RoutedCommand();

        public static RoutedCommand CreateMultipleAttributes = new RoutedCommand();

        // Independent designer

        public static RoutedCommand AddNewItem = new RoutedCommand();

        public static RoutedCommand AddNewChildItem = new RoutedCommand();

        public static RoutedCommand CloneItem = new RoutedCommand();

        public static RoutedCommand RemoveItem = new RoutedCommand();

        public static RoutedCommand PromoteItem = new RoutedCommand();

        public static RoutedCommand DemoteItem = new RoutedCommand();

        public static RoutedCommand AcceptEditItem = new RoutedCommand();

        /// <summary>
        /// AcceptEditItem and CancelAddNewItem are independent objects. If a view routes Enter and
        /// Escape to them, it needs two InputBindings, and each handler runs only for its own
        /// command.
        /// </summary>
        public static RoutedCommand CancelAddNewItem = new RoutedCommand();

        public static RoutedCommand NavigateToParentItem = new RoutedCommand();

        public static RoutedCommand ConfigureItem = new RoutedCommand();

        public static RoutedCommand ValidateItem = new RoutedCommand();

        public static RoutedCommand RevertItemToDefault = new RoutedCommand();

        public static RoutedCommand CreateNewItem = new RoutedCommand();

        public static RoutedCommand CreateNewItemFromTemplate = new RoutedCommand();

        public static RoutedCommand OpenItem = new RoutedCommand();

        public static RoutedCommand OpenItemInDesignMode = new RoutedCommand();

        public static RoutedCommand SaveItem = new RoutedCommand();

        public static RoutedCommand SaveItemAs = new RoutedCommand();

        public static RoutedCommand SaveItemAsTemplate = new RoutedCommand();

        public static RoutedCommand SaveAllItems = new RoutedCommand();

        public static RoutedCommand DeleteItem = new RoutedCommand();

        public static RoutedCommand CloseItem = new RoutedCommand();

        public static RoutedCommand EditItem = new RoutedCommand();

        public static RoutedCommand EditItems = new RoutedCommand();

        public static RoutedCommand ClearItem = new RoutedCommand();

        /// <summary>
        /// NavigationCommands.Refresh holds the F5 gesture. RefreshItem, RefreshItems,
        /// RefreshResults and QuickRefreshResults are different objects, so F5 triggers one of them
        /// only through an InputBinding.
        /// </summary>
        public static RoutedCommand RefreshItem = new RoutedCommand();

        public static RoutedCommand RefreshItems = new RoutedCommand();

        public static RoutedCommand ExportItems = new RoutedCommand();

        public static RoutedCommand ImportItems = new RoutedCommand();

        public static RoutedCommand RefreshResults = new RoutedCommand();

        public static RoutedCommand QuickRefreshResults = new RoutedCommand();

        public static RoutedCommand ShowWarnings = new RoutedCommand();

        public static RoutedCommand PublishItem = new RoutedCommand();

        public static RoutedCommand UnpublishItem = new RoutedCommand();

        public static RoutedCommand ActivateItem = new RoutedCommand();

        public static RoutedCommand DeactivateItem = new RoutedCommand();

        public static RoutedCommand PreviewItem = new RoutedCommand();

        public static RoutedCommand OpenUrlInBrowser = new RoutedCommand();

        public static RoutedCommand FilterItems = new RoutedCommand();

        public static RoutedCommand SelectAllDesignerElements = new RoutedCommand();

        /// <summary>
        /// The four designer move commands are separate from ComponentCommands.MoveUp, MoveDown,
        /// MoveLeft and MoveRight, which carry the arrow-key gestures. Arrow keys move designer
        /// elements through these only where an InputBinding maps them.
        /// </summary>
        public static RoutedCommand MoveDesignerElementUp = new RoutedCommand();

        public static RoutedCommand MoveDesignerElementDown = new RoutedCommand();

        public static RoutedCommand MoveDesignerElementLeft = new RoutedCommand();

        public static RoutedCommand MoveDesignerElementRight = new RoutedCommand();

        public static RoutedCommand CascadeAllDesignerElements = new RoutedCommand();

        public static RoutedCommand SendDesignerElementBackward = new RoutedCommand();

        public static RoutedCommand BringDesignerElementForward = new RoutedCommand();

        public static RoutedCommand SendDesignerElementToBack = new RoutedCommand();

        public static RoutedCommand BringDesignerElementToFront = new RoutedCommand();

        public static RoutedCommand AlignDesignerElement = new RoutedCommand();

        public static RoutedCommand ChangeFontFamily = new RoutedCommand();

        public static RoutedCommand ChangeFontSize = new RoutedCommand();

        /// <summary>
        /// IncrementFontSize and DecrementFontSize are not EditingCommands.IncreaseFontSize and
        /// DecreaseFontSize. A RichTextBox handles only those built-in members, so these need
        /// bindings of their own.
        /// </summary>
        public static RoutedCommand IncrementFontSize = new RoutedCommand();

        public static RoutedCommand DecrementFontSize = new RoutedCommand();

        public static RoutedCommand ToggleBold = new RoutedCommand();

        public static RoutedCommand ToggleItalic = new RoutedCommand();

        public static RoutedCommand ToggleUnderline = new RoutedCommand();

        public static RoutedCommand ChangePenColor = new RoutedCommand();

        public static RoutedCommand ChangeFillColor = new RoutedCommand();

        /// <summary>
        /// ChangePenColor, ChangeFillColor and ShowColorChooser are separate commands. Any chosen
        /// colour reaches a handler only through the CommandParameter the source supplies, so the
        /// handler must accept a missing parameter.
        /// </summary>
        public static RoutedCommand ShowColorChooser = new RoutedCommand();

        // Offers

        public static RoutedCommand AddNewLocalisedAsset = new RoutedCommand();

        public static RoutedCommand RemoveLocalisedAsset = new RoutedCommand();

        public static RoutedCommand CreateNewOffer = new RoutedCommand();

        public static RoutedCommand LoadOffer = new RoutedCommand();

        public static RoutedCommand SaveOffer = new RoutedCommand();

        public static RoutedCommand SaveAsOffer = new RoutedCommand();

        /// <summary>
        /// Each offer lifecycle command is a distinct object. Disabling DeleteOffer through its
        /// CanExecute handler leaves SaveOffer and the others untouched, because each command's
        /// enabled state comes from its own binding.
        /// </summary>
        public static RoutedCommand DeleteOffer = new RoutedCommand();

        public static RoutedCommand InsertForwardToFriendButton = new RoutedCommand();

        public static RoutedCommand InsertSocialButton = new RoutedCommand();

        public static RoutedCommand InsertShareSocialContentButton = new RoutedCommand();

        public static RoutedCommand InsertPersonalizedLink = new RoutedCommand();

        public static RoutedCommand SelectEmbeddedObject = new RoutedCommand();

        public static RoutedCommand RefreshExternalObject = new RoutedCommand();

        public static RoutedCommand InsertContentInsert = new RoutedCommand();

        public static RoutedCommand InsertHyperlink = new RoutedCommand();

        public static RoutedCommand ViewDynamicContentInstances = new RoutedCommand();

        public static RoutedCommand StageOfferContent = new RoutedCommand();

        /// <summary>
        /// StageOfferContent and DeleteStagedOfferContent are a separate pair. Their enabled states
        /// are computed independently, so a view that wants only one of them usable at a time must
        /// make the two CanExecute checks agree.
        /// </summary>
        public static RoutedCommand DeleteStagedOfferContent = new RoutedCommand();

        // Rules

        public static RoutedCommand RefreshRuleCount = new RoutedCommand();

        public static RoutedCommand ExportDatabaseRule = new RoutedCommand();

        public static RoutedCommand OpenReviewWindow = new RoutedCommand();

        public static RoutedCommand ExpandAllWidgets = new RoutedCommand();

        public static RoutedCommand CollapseAllWidgets = new RoutedCommand();

        public static RoutedCommand AddNewRuleToWorkspace = new RoutedCommand();

        public static RoutedCommand AddSelectionRuleToCriteriaList = new RoutedCommand();

        /// <summary>
        /// AddSelectionRuleToCriteriaList and AddFreeQueryToCriteriaList are separate instances.
        /// The command object carries no information about which kind of criterion is wanted, so
        /// the handler learns this from which command was raised.
        /// </summary>
        public static RoutedCommand AddFreeQueryToCriteriaList = new RoutedCommand();        

        public static RoutedCommand AddNewCriteriaList = new RoutedCommand();

        public static RoutedCommand ConvertToStandardSelectionRule = new RoutedCommand();

        public static RoutedCommand ConfigureCriterion = new RoutedCommand();

        public static RoutedCommand RemoveCriterion = new RoutedCommand();

        public static RoutedCommand EditCriterionName = new RoutedCommand();

        public static RoutedCommand AddSelectionRule = new RoutedCommand();

        public static RoutedCommand AddLinkedRulesToWorkspace = new RoutedCommand();

        public static RoutedCommand CancelCut = new RoutedCommand();

        public static RoutedCommand ConvertToSelectionRule = new RoutedCommand();

        public static RoutedCommand OpenRuleSQL = new RoutedCommand();

        public static RoutedCommand OpenRuleTraceLog = new RoutedCommand();

        public static RoutedCommand StartModelTrainingSetJob = new RoutedCommand();

        public static RoutedCommand ShowGenerateClusteredAudienceOptions = new RoutedCommand();

        public static RoutedCommand AddSelectedValues = new RoutedCommand();

        public static RoutedCommand RemoveSelectedValues = new RoutedCommand();

        // Data browser

        public static RoutedCommand ViewTableDataSample = new RoutedCommand();

        // AI prompt

        public static RoutedCommand RefinePrompt = new RoutedCommand();

        /// <summary>
        /// RefinePrompt, RunPrompt and SendMessage are three independent commands. A prompt view
        /// can bind Enter to only one of them through an InputBinding, and the others stay
        /// reachable only from their own sources.
        /// </summary>
        public static RoutedCommand RunPrompt = new RoutedCommand();

        public static RoutedCommand SendMessage = new RoutedCommand();

        public static RoutedCommand BuildObjectFromChat = new RoutedCommand();

        public static RoutedCommand CopyChat = new RoutedCommand();

        public static RoutedCommand ClearChat = new RoutedCommand();

        public static RoutedCommand ChangeContextPrompt = new RoutedCommand();

        public static RoutedCommand ExportNLPAttributes = new RoutedCommand();

        public static RoutedCommand UpdateAIModel = new RoutedCommand();

        public static RoutedCommand GenerateExternalToolContent = new RoutedCommand();

        public static RoutedCommand ShowGenerateExternalToolContentOptions = new RoutedCommand();

        public static RoutedCommand PopOutExternalToolContentPrompt = new RoutedCommand();

        // Processes

        public static RoutedCommand CreateNewProcess = new RoutedCommand();

        public static RoutedCommand ValidateProcess = new RoutedCommand();

        public static RoutedCommand LoadProcess = new RoutedCommand();

        public static RoutedCommand SaveProcess = new RoutedCommand();

        public static RoutedCommand SaveAsProcess = new RoutedCommand();

        public static RoutedCommand ConfigureProcessBlock = new RoutedCommand();

        public static RoutedCommand RemoveProcessBlock = new RoutedCommand();

        public static RoutedCommand PromoteProcessBlock = new RoutedCommand();

        public static RoutedCommand DemoteProcessBlock = new RoutedCommand();

        public static RoutedCommand OpenProcessInstance = new RoutedCommand();

        public static RoutedCommand ViewLatestProcessInstanceLog = new RoutedCommand();

        public static RoutedCommand OpenLatestProcessInstance = new RoutedCommand();

        public static RoutedCommand ViewProcessBlockInstanceDetails = new RoutedCommand();

        public static RoutedCommand RefreshProcessInstanceStatus = new RoutedCommand();

        public static RoutedCommand ViewProcessSnapshotMenu = new RoutedCommand();

        public static RoutedCommand ViewTestProcessMenu = new RoutedCommand();

        /// <summary>
        /// PasteOntoCanvas is not ApplicationCommands.Paste. Ctrl+V over the canvas raises the
        /// built-in command, not this one, unless an InputBinding on the canvas or an ancestor maps
        /// it here.
        /// </summary>
        public static RoutedCommand PasteOntoCanvas = new RoutedCommand();

        // Channels

        public static RoutedCommand ConfigureChannel = new RoutedCommand();

        public static RoutedCommand ConfigureMetadata = new RoutedCommand();

        // Interactions

        public static RoutedCommand CreateNewInteraction = new RoutedCommand();

        public static RoutedCommand LoadInteraction = new RoutedCommand();

        public static RoutedCommand SaveInteraction = new RoutedCommand();

        public static RoutedCommand SaveAsInteraction = new RoutedCommand();

        public static RoutedCommand DeleteInteraction = new RoutedCommand();

        public static RoutedCommand ViewInteractionProperties = new RoutedCommand();

        public static RoutedCommand RefreshInteractionStatus = new RoutedCommand();

        // Workflows

        public static RoutedCommand RemoveBlock = new RoutedCommand();

        public static RoutedCommand RemoveConnection = new RoutedCommand();

        public static RoutedCommand RemoveSelectedBlocks = new RoutedCommand();

        public static RoutedCommand PlayWorkflowInstance = new RoutedCommand();

        /// <summary>
        /// The workflow play, pause and stop commands are unrelated to MediaCommands.Play, Pause
        /// and Stop. Media keys on a keyboard raise the built-in commands, not these.
        /// </summary>
        public static RoutedCommand PauseWorkflowInstance = new RoutedCommand();

        public static RoutedCommand StopWorkflowInstance = new RoutedCommand();

        public static RoutedCommand ActivateWorkflowTrigger = new RoutedCommand();

        public static RoutedCommand ActivateWorkflowTriggerUsingSandboxData = new RoutedCommand();

        public static RoutedCommand ActivateAllWorkflowTriggers = new RoutedCommand();

        public static RoutedCommand DeactivateWorkflowTrigger = new RoutedCommand();

        public static RoutedCommand DeactivateAllWorkflowTriggers = new RoutedCommand();

        public static RoutedCommand ReactivateWorkflowTrigger = new RoutedCommand();

        public static RoutedCommand FireWorkflowTrigger = new RoutedCommand();

        public static RoutedCommand RollbackWorkflowTrigger = new RoutedCommand();

        public static RoutedCommand ExportWorkflowDiagnostics = new RoutedCommand();

        public static RoutedCommand StopAllWorkflows = new RoutedCommand();

        // Dataflows

        public static RoutedCommand PlayDataflowInstance = new RoutedCommand();
        public static RoutedCommand PauseDataflowInstance = new RoutedCommand();
        public static RoutedCommand StopDataflowInstance = new RoutedCommand();
        /// <summary>
        /// The dataflow play, pause, stop and skip commands are separate objects from the workflow
        /// ones above. A view hosting both can bind each set independently, and a workflow binding
        /// never fires for a dataflow source.
        /// </summary>
        public static RoutedCommand SkipForwardDataflowInstance = new RoutedCommand();

        // Workflow results

        public static RoutedCommand ViewWorkflowResults = new RoutedCommand();

        public static RoutedCommand CloseWorkflowResultsWindow = new RoutedCommand();

        // Runtime management

        public static RoutedCommand ViewWorkflowInstance = new RoutedCommand();

        public static RoutedCommand ViewDataflowInstance = new RoutedCommand();

        public static RoutedCommand ViewOfferChannels = new RoutedCommand();

        public static RoutedCommand ViewInteractionReport = new RoutedCommand();

        /// <summary>
        /// HideCellSummary has its own instance here. Hiding is therefore not a second use of a
        /// show command, and its CanExecute is computed by its own binding.
        /// </summary>
        public static RoutedCommand HideCellSummary = new RoutedCommand();

        public static RoutedCommand ViewEngagementGroupProperties = new RoutedCommand();

        // Hierarchical architect

        public static RoutedCommand AddNewChildNode = new RoutedCommand();

        public static RoutedCommand RemoveNode = new RoutedCommand();

        public static RoutedCommand AddNewSiblingNode = new RoutedCommand();

        public static RoutedCommand EnterEditMode = new RoutedCommand();

        public static RoutedCommand CancelEditMode = new RoutedCommand();

        /// <summary>
        /// EnterEditMode, CancelEditMode and AcceptEditMode are three commands. A view that should
        /// allow cancel and accept only while editing has to express that in their CanExecute
        /// handlers, because nothing here ties the three together.
        /// </summary>
        public static RoutedCommand AcceptEditMode = new RoutedCommand();

        public static RoutedCommand AddNewLinkedNode = new RoutedCommand();

        public static RoutedCommand RemoveLinkedNode = new RoutedCommand();

        public static RoutedCommand ViewMetricResults = new RoutedCommand();

        public static RoutedCommand CopyCurrentViewToSwitch = new RoutedCommand();

        public static RoutedCommand CopyAllViewsToSwitch = new RoutedCommand();

        public static RoutedCommand CopyResultsToClipboard = new RoutedCommand();

        public static RoutedCommand ViewResultsDashboard = new RoutedCommand();

        public static RoutedCommand ExportResultsToExcel = new RoutedCommand();

        /// <summary>
        /// ExportResultsToExcel and ImportResultsFromExcel are independent commands. Enabling one
        /// says nothing about the other; each needs its own CommandBinding to become usable.
        /// </summary>
        public static RoutedCommand ImportResultsFromExcel = new RoutedCommand();

        // Results tracking

        public static RoutedCommand AddNewFulfillmentState = new RoutedCommand();

        public static RoutedCommand RemoveFulfillmentState = new RoutedCommand();

        public static RoutedCommand SetFulfillmentStateTransitional = new RoutedCommand();

        public static RoutedCommand SetFulfillmentStatePositive = new RoutedCommand();

        /// <summary>
        /// SetFulfillmentStateTransitional, Positive and Negative are three commands rather than
        /// one with a parameter. Menu items bind to each field directly, and a shared handler
        /// distinguishes them by ExecutedRoutedEventArgs.Command.
        /// </summary>
        public static RoutedCommand SetFulfillmentStateNegative = new RoutedCommand();

        public static RoutedCommand AddNewFulfillmentDefinition = new RoutedCommand();

        public static RoutedCommand RemoveFulfillmentDefinition = new RoutedCommand();

        public static RoutedCommand AddNewFulfillmentDefinitionOverride = new RoutedCommand();

        public static RoutedCommand RemoveFulfillmentDefinitionOverride = new RoutedCommand();

        // Generic content grid

        public static readonly RoutedCommand IncrementRow = new RoutedCommand();
        /// <summary>
        /// Like IncrementRow just above, this field and all the remaining ones are static readonly.
        /// Once type initialisation finishes they cannot be reassigned, so every binding made
        /// against them keeps matching the field's current value.
        /// </summary>
        public static readonly RoutedCommand DecrementRow = new RoutedCommand();
        public static readonly RoutedCommand IncrementColumn = new RoutedCommand();
        public static readonly RoutedCommand DecrementColumn = new RoutedCommand();
        public static readonly RoutedCommand IncrementRowSpan = new RoutedCommand();
        /// <summary>
        /// Increment and decrement are separate commands rather than one with a signed parameter.
        /// Any limit on a row, column or span value must be enforced in the handlers or their
        /// CanExecute checks, because the commands carry no range.
        /// </summary>
        public static readonly RoutedCommand DecrementRowSpan = new RoutedCommand();
        public static readonly RoutedCommand IncrementColumnSpan = new RoutedCommand();
        public static readonly RoutedCommand DecrementColumnSpan = new RoutedCommand();
        public static readonly RoutedCommand AddNewColumn = new RoutedCommand();
        public static readonly RoutedCommand RemoveColumn = new RoutedCommand();
        public static readonly RoutedCommand AddNewRow = new RoutedCommand();
        public static readonly RoutedCommand RemoveRow = new RoutedCommand();
        public static readonly RoutedCommand EditLayoutRowColumn = new RoutedCommand();

        // Scripting

        public static readonly RoutedCommand ToggleWordWrap = new RoutedCommand();
        /// <summary>
        /// A ToggleButton or CheckBox bound to ToggleWordWrap or ToggleLineNumbers flips its own
        /// IsChecked on click before the command runs. Its checked state can drift from the
        /// editor's real setting unless IsChecked is also bound to that setting.
        /// </summary>
        public static readonly RoutedCommand ToggleLineNumbers = new RoutedCommand();

        // HTML upload

        public static readonly RoutedCommand UploadHTMLFile = new RoutedCommand();
    }
}
