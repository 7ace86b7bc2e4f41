/*
 * Declares the routed commands, dependency properties and mode enum of the storage item dialog
 * window, a partial class joined to its XAML markup. The commands and properties are static, so
 * one registration serves every dialog instance, while each window keeps its own property values.
 * Search text, searching state, thumbnail visibility and thumbnail height register change
 * callbacks. WPF calls these callbacks only when the effective value actually changes, so a view
 * can react to search input and thumbnail sizing as it is edited.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Storage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Storage;

/// <summary>
/// Interaction logic for StorageItemDialog.xaml
/// </summary>
public partial class StorageItemDialog : Window
{
    #region Static Commands

    /// <summary>
    /// A RoutedCommand holds no logic of its own; a CommandBinding on this window or an ancestor
    /// decides what runs and whether the command is enabled.
    /// </summary>
    public static RoutedCommand RestoreItem = new RoutedCommand();
    public static RoutedCommand ViewStorageItemHistory = new RoutedCommand();
    public static RoutedCommand RenameItem = new RoutedCommand();
    public static RoutedCommand PreviousRecycleBinPage = new RoutedCommand();
    public static RoutedCommand NextRecycleBinPage = new RoutedCommand();
    public static RoutedCommand RevertColumnWidths = new RoutedCommand();

    #endregion

    #region Dependency Properties

    /// <summary>
    /// The default is an empty string rather than null, so readers of SearchText can use it without
    /// a null check until it is assigned null.
    /// </summary>
    public static readonly DependencyProperty SearchTextProperty =
        DependencyProperty.Register("SearchText", typeof(string), typeof(StorageItemDialog),
            new PropertyMetadata(string.Empty, OnSearchTextChanged));

    public static readonly DependencyProperty IsSearchingProperty =
        DependencyProperty.Register("IsSearching", typeof(bool), typeof(StorageItemDialog),
            new PropertyMetadata(false, OnIsSearchingChanged));

    /// <summary>
    /// The default is null, so anything reading RecentSearches must allow for no list having been
    /// set.
    /// </summary>
    public static readonly DependencyProperty RecentSearchesProperty =
        DependencyProperty.Register("RecentSearches", typeof(RecentSearches), typeof(StorageItemDialog),
            new PropertyMetadata(null));

    public static readonly DependencyProperty TotalPagesProperty =
        DependencyProperty.Register("TotalPages", typeof(int), typeof(StorageItemDialog), new UIPropertyMetadata(0));

    /// <summary>
    /// A CurrentPage of 0 passed through SearchFooterTextConverter selects its unpaged "Showing N
    /// results" form.
    /// </summary>
    public static readonly DependencyProperty CurrentPageProperty =
        DependencyProperty.Register("CurrentPage", typeof(int), typeof(StorageItemDialog), new UIPropertyMetadata(0));

    public static readonly DependencyProperty IsSearchGlobalProperty =
        DependencyProperty.Register("IsSearchGlobal", typeof(bool), typeof(StorageItemDialog), new UIPropertyMetadata(false));

    public static readonly DependencyProperty AreSearchOptionsVisibleProperty =
        DependencyProperty.Register("AreSearchOptionsVisible", typeof(bool), typeof(StorageItemDialog), new UIPropertyMetadata(false));

    public static readonly DependencyProperty HasSearchFiltersAppliedProperty =
        DependencyProperty.Register("HasSearchFiltersApplied", typeof(bool), typeof(StorageItemDialog), new UIPropertyMetadata(false));

    /// <summary>
    /// Both internal and external folders start visible, while external file options start hidden.
    /// </summary>
    public static readonly DependencyProperty AreInternalFoldersVisibleProperty =
        DependencyProperty.Register("AreInternalFoldersVisible", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(true));

    public static readonly DependencyProperty AreExternalFoldersVisibleProperty =
        DependencyProperty.Register("AreExternalFoldersVisible", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(true));

    public static readonly DependencyProperty AreExternalFileOptionsVisibleProperty =
        DependencyProperty.Register("AreExternalFileOptionsVisible", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false));

    public static readonly DependencyProperty IsPubliclyAccessibleProperty =
        DependencyProperty.Register("IsPubliclyAccessible", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false));

    public static readonly DependencyProperty IsInAdminModeProperty =
        DependencyProperty.Register("IsInAdminMode", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false));

    /// <summary>
    /// The registered name is "IsInHiddenFolder", not the field name without its suffix; XAML
    /// bindings and any CLR wrapper must use the registered string.
    /// </summary>
    public static readonly DependencyProperty IsInHiddenFolderModeProperty =
        DependencyProperty.Register("IsInHiddenFolder", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false));

    /// <summary>
    /// Members take the implicit values 0 to 6 in the order declared, so inserting a member shifts
    /// the numeric value of every member after it.
    /// </summary>
    public enum StorageItemDialogMode
    {
        Open,
        SaveAs,
        ManageFileSystem,
        Save,
        OpenFolder,
        OpenFile,
        OpenFiles,
    }

    /// <summary>
    /// Registering with nameof ties the property name to its wrapper, so renaming the wrapper keeps
    /// the two in step.
    /// </summary>
    public static readonly DependencyProperty IsShowingThumbnailsProperty =
        DependencyProperty.Register(nameof(IsShowingThumbnails), typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false, OnIsShowingThumbnailsChanged));
    public static readonly DependencyProperty ThumbnailWidthProperty =
        DependencyProperty.Register(nameof(ThumbnailWidth), typeof(double), typeof(StorageItemDialog), new PropertyMetadata(64.0));
    /// <summary>
    /// Width and height both default to 64 device-independent units, but only height has a change
    /// callback, so changing the width alone does not invoke it.
    /// </summary>
    public static readonly DependencyProperty ThumbnailHeightProperty =
        DependencyProperty.Register(nameof(ThumbnailHeight), typeof(double), typeof(StorageItemDialog), new PropertyMetadata(64.0, OnThumbnailHeightChanged));

    public static readonly DependencyProperty IsFolderNavigationWarningVisibleProperty =
        DependencyProperty.Register(nameof(IsFolderNavigationWarningVisible), typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false));

    /// <summary>
    /// The default folder name is "Items" until the property is set.
    /// </summary>
    public static readonly DependencyProperty HiddenFolderNameProperty =
        DependencyProperty.Register(nameof(HiddenFolderName), typeof(string), typeof(StorageItemDialog), new PropertyMetadata("Items"));

    #endregion
}
