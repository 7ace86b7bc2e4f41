/*
 * Declares the storage item dialog's named controls as internal fields and builds them in code:
 * InitializeComponent creates each control with new and subscribes the window's handlers to the
 * events the dialog reacts to. Window-level Closing, Loaded and Unloaded are wired first, together
 * with the routed command handlers and the fileTypeImageConverter resource. Controls are only
 * created and wired here; apart from the client list's context menu, no control is placed inside
 * another.
 */
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Shared.Exceptions;
using Microsoft.Extensions.Logging;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows.Media.Effects;
using System.Drawing.Imaging;
using PelneRex.Client.Exceptions;
using System.Windows.Markup;
using System.Net.Mime;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    using TextBlock = System.Windows.Controls.TextBlock;
    public partial class StorageItemDialog : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// BackButton, ForwardButton, createNewFolderButton, navigateToFolderButton and
        /// importButton are created with no Click handler attached in InitializeComponent.
        /// </summary>
        internal Button BackButton;
        internal Button ForwardButton;
        internal Button createNewFolderButton;
        internal Button navigateToFolderButton;
        internal Button importButton;
        /// <summary>
        /// Of the folder navigation popup's controls, only CancelNavigateToFolderButton gets a
        /// handler here, cancelNavigateToFolderButton_Click, whose name starts in lower case unlike
        /// the field's.
        /// </summary>
        internal System.Windows.Controls.Primitives.Popup navigateToFolderPopup;
        internal PopupPanelComboBox folderToNavigateToComboBox;
        internal System.Windows.Controls.Primitives.BulletDecorator folderNavigationWarningBulletDecorator;
        internal Button CancelNavigateToFolderButton;
        /// <summary>
        /// This is a different field from okButton, which is wired to OK_Click. No handler is
        /// attached to this one in InitializeComponent.
        /// </summary>
        internal Button OkButton;
        internal Grid topSearchGrid;
        internal PopupPanelComboBox searchCombo;
        internal TextBlock searchInfoTextBlock;
        /// <summary>
        /// Clicking searchButton runs searchButton_Click; searchCombo and searchInfoTextBlock get
        /// no handlers here.
        /// </summary>
        internal Button searchButton;
        internal System.Windows.Controls.Primitives.ToggleButton globalSearchToggleButton;
        /// <summary>
        /// C# names are case-sensitive, so this field and CancelButton are two separate controls
        /// with separate Click handlers: cancelButton_Click here, Cancel_Click there.
        /// </summary>
        internal Button cancelButton;
        /// <summary>
        /// No handler is attached to searchOptionsToggleButton; inside the search options popup,
        /// closeSearchOptionsPopup is wired to closeSearchOptionsPopup_Click.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton searchOptionsToggleButton;
        /// <summary>
        /// Folder selection reaches treeFolders_SelectedItemChanged through AddHandler with the
        /// routed TreeView.SelectedItemChangedEvent rather than through a CLR event subscription.
        /// </summary>
        internal StorageItemTreeView treeFolders;
        /// <summary>
        /// foldersWaitOverlay, filesWaitOverlay and searchWaitOverlay are created without handlers.
        /// </summary>
        internal WaitOverlay foldersWaitOverlay;
        /// <summary>
        /// PreviewMouseDown is subscribed rather than MouseDown, so filesListView_MouseDown runs
        /// during tunnelling, before child elements can mark the event handled.
        /// </summary>
        internal ListView filesListView;
        /// <summary>
        /// filesContextMenu_IsVisibleChanged runs both when this menu is shown and when it is
        /// hidden.
        /// </summary>
        internal ContextMenu filesContextMenu;
        /// <summary>
        /// Of the file menu items, only configureAttributeMenuItem has a Click handler attached
        /// here.
        /// </summary>
        internal MenuItem createFromTemplateMenuItem;
        internal Separator createFromTemplateSeparator;
        internal MenuItem viewInfoMenuItem;
        internal Separator restoreHistorySeparator;
        internal MenuItem restoreMenuItem;
        internal MenuItem historyMenuItem;
        internal Separator downloadUploadConvertSeparator;
        internal MenuItem downloadMenuItem;
        internal MenuItem uploadMenuItem;
        internal MenuItem convertDigitalAssetToCMFileMenuItem;
        internal MenuItem convertCMFileToDigitalAssetMenuItem;
        internal Separator exportFilesSeparator;
        internal MenuItem exportFilesMenuItem;
        internal MenuItem copyToClientMenuItem;
        internal MenuItem removeFavMenuItem;
        internal MenuItem favMenuItem;
        internal Separator copySeparator;
        internal MenuItem renameMenuItem;
        internal MenuItem copyMenuItem;
        internal MenuItem pasteMenuItem;
        internal MenuItem moveMenuItem;
        internal MenuItem deleteMenuItem;
        internal MenuItem configureAttributeMenuItem;
        internal Separator copyContentTagMenuItemSeparator;
        internal MenuItem copyContentTagMenuItem;
        internal Separator securitySeparator;
        internal MenuItem securityMenuItem;
        internal Separator revertColumnWidthSeparator;
        internal MenuItem revertColumnWidthMenuItem;
        /// <summary>
        /// PreviousButton, NextButton and the two deleted-items paging buttons have no handlers
        /// attached here.
        /// </summary>
        internal Button PreviousButton;
        internal Button NextButton;
        internal Button DeletedItemsPreviousButton;
        internal Button DeletedItemsNextButton;
        internal TextBlock totalFilesShownTextBlock;
        internal TextBlock noSearchResultsTextBlock;
        internal StorageItemDetailsPane storageItemDetailsPane;
        internal WaitOverlay filesWaitOverlay;
        internal WaitOverlay searchWaitOverlay;
        /// <summary>
        /// This is a different field from cancelButton. It is wired to Cancel_Click.
        /// </summary>
        internal Button CancelButton;
        internal Button okButton;
        internal StackPanel gridSaveInfo;
        /// <summary>
        /// txtFilename reports key presses to txtFilename_KeyDown and each change of visibility,
        /// shown or hidden, to txtFilename_IsVisibleChanged.
        /// </summary>
        internal TextBox txtFilename;
        internal StackPanel gridLoadInfo;
        internal PopupPanelComboBox cboDynamic;
        internal System.Windows.Controls.Primitives.Popup searchOptionsPopup;
        internal StackPanel searchOptionsGrid;
        internal PopupPanelComboBox fileTypeComboBox;
        internal Label imageAssetsOnlyTextBlock;
        internal PopupPanelComboBox subFileTypeComboBox;
        internal PopupPanelComboBox databaseSearchComboBox;
        /// <summary>
        /// tagSearchTextBox_TextChanged runs on every edit of the tag text, whether typed or set
        /// from code.
        /// </summary>
        internal TextBox tagSearchTextBox;
        internal StackPanel imageSizeGrid;
        internal PopupPanelComboBox imageSizeComboBox;
        internal RadMaskedNumericInput exactImageWidthEditor;
        internal RadMaskedNumericInput exactImageHeightEditor;
        internal Button closeSearchOptionsPopup;
        internal Grid copyToClientGrid;
        internal ListBox clientsListBox;
        /// <summary>
        /// These five radio buttons hold the conflict rules for copying to another client. The
        /// import panel keeps its own set, so changing one group does not affect the other.
        /// </summary>
        internal RadioButton previousOverwriteRadioButton;
        internal RadioButton previousCancelRadioButton;
        internal RadioButton modifiedRetainRadioButton;
        internal RadioButton modifiedOverwriteRadioButton;
        internal RadioButton modifiedCancelRadioButton;
        /// <summary>
        /// In the copy-to-client panel only the cancel button has a Click handler here;
        /// acceptCopyToClientButton has none attached in InitializeComponent.
        /// </summary>
        internal Button cancelCopyToClientButton;
        internal Button acceptCopyToClientButton;
        internal Grid importFilesGrid;
        internal TextBlock infoTextBlock;
        internal Button importAddFilesButton;
        /// <summary>
        /// importRemoveFilesButton and acceptImportButton are created without a Click handler,
        /// unlike importAddFilesButton and cancelImportButton.
        /// </summary>
        internal Button importRemoveFilesButton;
        /// <summary>
        /// DragOver and Drop are handled here, so files can be added by dropping them as well as
        /// through importAddFilesButton.
        /// </summary>
        internal ListBox importFilesListBox;
        /// <summary>
        /// These are the conflict rules for importing files from disk, kept apart from the
        /// copy-to-client rules.
        /// </summary>
        internal RadioButton importPreviousCancelRadioButton;
        internal RadioButton importPreviousOverwriteRadioButton;
        internal RadioButton importModifiedCancelRadioButton;
        internal RadioButton importModifiedRetainRadioButton;
        internal RadioButton importModifiedOverwriteRadioButton;
        internal Button cancelImportButton;
        internal Button acceptImportButton;
        internal Grid filesExistResultsGrid;
        internal ListView filesExistResultsListView;
        /// <summary>
        /// Stopping an import is wired to stopImportButton_Click; filesExistResultsListView gets no
        /// handler.
        /// </summary>
        internal Button stopImportButton;
        internal Grid importResultsGrid;
        internal ListView fileImportResultsListView;
        /// <summary>
        /// The results panel wires okResultsButton to okResultsButton_Click and
        /// copyResultsClipboardButton to copyResultsClipboardButton_Click, while
        /// fileImportResultsListView gets no handler.
        /// </summary>
        internal Button okResultsButton;
        internal Button copyResultsClipboardButton;

        /// <summary>
        /// Builds every named control and wires its handlers in code. Call it once per instance: a
        /// second call would create fresh controls and attach the handlers again. Command
        /// CanExecute and Executed are added at window level with AddHandler, so routed commands
        /// raised by any descendant reach Window_CanExecute and Window_Executed. The Checked and
        /// Unchecked events of the global search toggle share one handler, so it runs on both
        /// transitions and must read IsChecked itself. The exact width and height editors also
        /// share one ValueChanged handler. The "select all" and "select none" client menu items are
        /// locals reached only through clientsListBox.ContextMenu.
        /// </summary>
        public void InitializeComponent()
        {
            Closing += Window_Closing;
            Loaded += Window_Loaded;
            Unloaded += Window_Unloaded;
            AddHandler(CommandManager.CanExecuteEvent, new CanExecuteRoutedEventHandler(Window_CanExecute));
            AddHandler(CommandManager.ExecutedEvent, new ExecutedRoutedEventHandler(Window_Executed));
            Resources.Add("fileTypeImageConverter", new Converters.FileTypeToImageSourceConverter());

            BackButton = new Button();
            ForwardButton = new Button();
            createNewFolderButton = new Button();
            navigateToFolderButton = new Button();
            importButton = new Button();
            navigateToFolderPopup = new System.Windows.Controls.Primitives.Popup();
            folderToNavigateToComboBox = new PopupPanelComboBox();
            folderNavigationWarningBulletDecorator = new System.Windows.Controls.Primitives.BulletDecorator();

            CancelNavigateToFolderButton = new Button();
            CancelNavigateToFolderButton.Click += cancelNavigateToFolderButton_Click;

            OkButton = new Button();
            topSearchGrid = new Grid();
            searchCombo = new PopupPanelComboBox();
            searchInfoTextBlock = new TextBlock();

            searchButton = new Button();
            searchButton.Click += searchButton_Click;

            globalSearchToggleButton = new System.Windows.Controls.Primitives.ToggleButton();
            globalSearchToggleButton.Checked += globalSearchToggleButton_OnChecked;
            globalSearchToggleButton.Unchecked += globalSearchToggleButton_OnChecked;

            cancelButton = new Button();
            cancelButton.Click += cancelButton_Click;

            searchOptionsToggleButton = new System.Windows.Controls.Primitives.ToggleButton();

            treeFolders = new StorageItemTreeView();
            treeFolders.AddHandler(TreeView.SelectedItemChangedEvent, new RoutedPropertyChangedEventHandler<object>(treeFolders_SelectedItemChanged));

            foldersWaitOverlay = new WaitOverlay();

            filesListView = new ListView();
            filesListView.SelectionChanged += filesListView_SelectionChanged;
            filesListView.MouseDoubleClick += filesListView_MouseDoubleClick;
            filesListView.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler(GridViewColumnHeaderClickedHandler));
            filesListView.ContextMenuOpening += fileContextMenu_ContextMenuOpening;
            filesListView.PreviewMouseDown += filesListView_MouseDown;
            filesListView.KeyDown += filesListView_KeyDown;

            filesContextMenu = new ContextMenu();
            filesContextMenu.IsVisibleChanged += filesContextMenu_IsVisibleChanged;

            createFromTemplateMenuItem = new MenuItem();
            createFromTemplateSeparator = new Separator();
            viewInfoMenuItem = new MenuItem();
            restoreHistorySeparator = new Separator();
            restoreMenuItem = new MenuItem();
            historyMenuItem = new MenuItem();
            downloadUploadConvertSeparator = new Separator();
            downloadMenuItem = new MenuItem();
            uploadMenuItem = new MenuItem();
            convertDigitalAssetToCMFileMenuItem = new MenuItem();
            convertCMFileToDigitalAssetMenuItem = new MenuItem();
            exportFilesSeparator = new Separator();
            exportFilesMenuItem = new MenuItem();
            copyToClientMenuItem = new MenuItem();
            removeFavMenuItem = new MenuItem();
            favMenuItem = new MenuItem();
            copySeparator = new Separator();
            renameMenuItem = new MenuItem();
            copyMenuItem = new MenuItem();
            pasteMenuItem = new MenuItem();
            moveMenuItem = new MenuItem();
            deleteMenuItem = new MenuItem();

            configureAttributeMenuItem = new MenuItem();
            configureAttributeMenuItem.Click += configureAttributeMenuItem_Click;

            copyContentTagMenuItemSeparator = new Separator();
            copyContentTagMenuItem = new MenuItem();
            securitySeparator = new Separator();
            securityMenuItem = new MenuItem();
            revertColumnWidthSeparator = new Separator();
            revertColumnWidthMenuItem = new MenuItem();

            PreviousButton = new Button();
            NextButton = new Button();
            DeletedItemsPreviousButton = new Button();
            DeletedItemsNextButton = new Button();
            totalFilesShownTextBlock = new TextBlock();
            noSearchResultsTextBlock = new TextBlock();
            storageItemDetailsPane = new StorageItemDetailsPane();
            filesWaitOverlay = new WaitOverlay();
            searchWaitOverlay = new WaitOverlay();

            CancelButton = new Button();
            CancelButton.Click += Cancel_Click;

            okButton = new Button();
            okButton.Click += OK_Click;

            gridSaveInfo = new StackPanel();

            txtFilename = new TextBox();
            txtFilename.KeyDown += txtFilename_KeyDown;
            txtFilename.IsVisibleChanged += txtFilename_IsVisibleChanged;

            gridLoadInfo = new StackPanel();
            cboDynamic = new PopupPanelComboBox();
            searchOptionsPopup = new System.Windows.Controls.Primitives.Popup();
            searchOptionsGrid = new StackPanel();
            fileTypeComboBox = new PopupPanelComboBox();
            imageAssetsOnlyTextBlock = new Label();
            subFileTypeComboBox = new PopupPanelComboBox();
            databaseSearchComboBox = new PopupPanelComboBox();

            tagSearchTextBox = new TextBox();
            tagSearchTextBox.TextChanged += tagSearchTextBox_TextChanged;

            imageSizeGrid = new StackPanel();
            imageSizeComboBox = new PopupPanelComboBox();

            exactImageWidthEditor = new RadMaskedNumericInput();
            exactImageWidthEditor.ValueChanged += exactImageSize_ValueChanged;

            exactImageHeightEditor = new RadMaskedNumericInput();
            exactImageHeightEditor.ValueChanged += exactImageSize_ValueChanged;

            closeSearchOptionsPopup = new Button();
            closeSearchOptionsPopup.Click += closeSearchOptionsPopup_Click;

            copyToClientGrid = new Grid();
            clientsListBox = new ListBox();

            var selectAllClientsMenuItem = new MenuItem();
            selectAllClientsMenuItem.Click += selectAllClientsMenuItem_Click;
            var selectNoClientsMenuItem = new MenuItem();
            selectNoClientsMenuItem.Click += selectNoClientsMenuItem_Click;
            clientsListBox.ContextMenu = new ContextMenu { Items = { selectAllClientsMenuItem, selectNoClientsMenuItem } };

            previousOverwriteRadioButton = new RadioButton();
            previousCancelRadioButton = new RadioButton();
            modifiedRetainRadioButton = new RadioButton();
            modifiedOverwriteRadioButton = new RadioButton();
            modifiedCancelRadioButton = new RadioButton();

            cancelCopyToClientButton = new Button();
            cancelCopyToClientButton.Click += cancelCopyToClientButton_Click;

            acceptCopyToClientButton = new Button();
            importFilesGrid = new Grid();
            infoTextBlock = new TextBlock();

            importAddFilesButton = new Button();
            importAddFilesButton.Click += importAddFilesButton_Click;

            importRemoveFilesButton = new Button();

            importFilesListBox = new ListBox();
            importFilesListBox.DragOver += importFilesListBox_DragOver;
            importFilesListBox.Drop += importFilesListBox_Drop;

            importPreviousCancelRadioButton = new RadioButton();
            importPreviousOverwriteRadioButton = new RadioButton();
            importModifiedCancelRadioButton = new RadioButton();
            importModifiedRetainRadioButton = new RadioButton();
            importModifiedOverwriteRadioButton = new RadioButton();

            cancelImportButton = new Button();
            cancelImportButton.Click += cancelImportButton_Click;

            acceptImportButton = new Button();
            filesExistResultsGrid = new Grid();
            filesExistResultsListView = new ListView();

            stopImportButton = new Button();
            stopImportButton.Click += stopImportButton_Click;

            importResultsGrid = new Grid();
            fileImportResultsListView = new ListView();

            okResultsButton = new Button();
            okResultsButton.Click += okResultsButton_Click;

            copyResultsClipboardButton = new Button();
            copyResultsClipboardButton.Click += copyResultsClipboardButton_Click;
        }
    }
}
