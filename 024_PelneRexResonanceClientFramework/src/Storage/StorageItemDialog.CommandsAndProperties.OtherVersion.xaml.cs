/*
 * Supplies the storage item dialog's mode enum, its routed commands and the dependency properties
 * that hold its search, paging, folder visibility, admin and hidden-folder, and thumbnail state,
 * all of which XAML bindings and command bindings can target. SearchText, IsSearching,
 * IsShowingThumbnails and ThumbnailHeight register change callbacks, so setting them runs dialog
 * code as well as updating bindings. A multi-value converter turns the current page, the page size
 * and the total result count into the search footer text.
 */
using PelneRex.Resonance.ClientFramework.Accounts;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utils;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    public partial class StorageItemDialog : Window, INotifyPropertyChanged, IComponentConnector, IStyleConnector
    {
        /// <summary>
        /// The three modes cover opening an item, saving under a new name and managing the file
        /// system.
        /// </summary>
        public enum StorageItemDialogMode
        {
            Open,
            
            SaveAs,
            
            ManageFileSystem,
        }

        /// <summary>
        /// These static commands are shared by every dialog instance; a RoutedCommand carries only
        /// identity, so what runs is decided by the CommandBinding it reaches while routing.
        /// </summary>
        public static RoutedCommand RestoreItem = new RoutedCommand();
        public static RoutedCommand ViewStorageItemHistory = new RoutedCommand();
        public static RoutedCommand RenameItem = new RoutedCommand();
        public static RoutedCommand PreviousRecycleBinPage = new RoutedCommand();
        public static RoutedCommand NextRecycleBinPage = new RoutedCommand();
        public static RoutedCommand RevertColumnWidths = new RoutedCommand();
        /// <summary>
        /// Defaults to an empty string, and WPF calls OnSearchTextChanged only when the new value
        /// differs from the old one.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register("SearchText", typeof(string), typeof(StorageItemDialog), new PropertyMetadata(string.Empty, OnSearchTextChanged));
        public static readonly DependencyProperty IsSearchingProperty = DependencyProperty.Register("IsSearching", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false, OnIsSearchingChanged));
        /// <summary>
        /// Starts as null with no callback, so consumers must handle a dialog whose recent searches
        /// were never assigned.
        /// </summary>
        public static readonly DependencyProperty RecentSearchesProperty = DependencyProperty.Register("RecentSearches", typeof(RecentSearches), typeof(StorageItemDialog), new PropertyMetadata((PropertyChangedCallback)null));
        public static readonly DependencyProperty TotalPagesProperty = DependencyProperty.Register("TotalPages", typeof(int), typeof(StorageItemDialog), new UIPropertyMetadata(0));
        /// <summary>
        /// Default 0 matters to the footer converter, where a page of 0 selects the unpaged
        /// "Showing N results" text.
        /// </summary>
        public static readonly DependencyProperty CurrentPageProperty = DependencyProperty.Register("CurrentPage", typeof(int), typeof(StorageItemDialog), new UIPropertyMetadata(0));
        public static readonly DependencyProperty IsSearchGlobalProperty = DependencyProperty.Register("IsSearchGlobal", typeof(bool), typeof(StorageItemDialog), new UIPropertyMetadata(false));
        public static readonly DependencyProperty AreSearchOptionsVisibleProperty = DependencyProperty.Register("AreSearchOptionsVisible", typeof(bool), typeof(StorageItemDialog), new UIPropertyMetadata(false));
        public static readonly DependencyProperty HasSearchFiltersAppliedProperty = DependencyProperty.Register("HasSearchFiltersApplied", typeof(bool), typeof(StorageItemDialog), new UIPropertyMetadata(false));
        public static readonly DependencyProperty AreInternalFoldersVisibleProperty = DependencyProperty.Register("AreInternalFoldersVisible", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(true));
        public static readonly DependencyProperty AreExternalFoldersVisibleProperty = DependencyProperty.Register("AreExternalFoldersVisible", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(true));
        public static readonly DependencyProperty AreExternalFileOptionsVisibleProperty = DependencyProperty.Register("AreExternalFileOptionsVisible", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false));
        public static readonly DependencyProperty IsPubliclyAccessibleProperty = DependencyProperty.Register("IsPubliclyAccessible", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false));
        public static readonly DependencyProperty IsInAdminModeProperty = DependencyProperty.Register("IsInAdminMode", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false));
        /// <summary>
        /// The registered name is "IsInHiddenFolder", not the field's name without its suffix, and
        /// bindings resolve by the registered name.
        /// </summary>
        public static readonly DependencyProperty IsInHiddenFolderModeProperty = DependencyProperty.Register("IsInHiddenFolder", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowingThumbnailsProperty = DependencyProperty.Register("IsShowingThumbnails", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false, OnIsShowingThumbnailsChanged));
        /// <summary>
        /// Width has no change callback, unlike ThumbnailHeight below, so only a height change runs
        /// dialog code.
        /// </summary>
        public static readonly DependencyProperty ThumbnailWidthProperty = DependencyProperty.Register("ThumbnailWidth", typeof(double), typeof(StorageItemDialog), new PropertyMetadata(64.0));
        public static readonly DependencyProperty ThumbnailHeightProperty = DependencyProperty.Register("ThumbnailHeight", typeof(double), typeof(StorageItemDialog), new PropertyMetadata(64.0, OnThumbnailHeightChanged));
        public static readonly DependencyProperty IsFolderNavigationWarningVisibleProperty = DependencyProperty.Register("IsFolderNavigationWarningVisible", typeof(bool), typeof(StorageItemDialog), new PropertyMetadata(false));
        /// <summary>
        /// Defaults to "Items" until the dialog sets another name.
        /// </summary>
        public static readonly DependencyProperty HiddenFolderNameProperty = DependencyProperty.Register("HiddenFolderName", typeof(string), typeof(StorageItemDialog), new PropertyMetadata("Items"));
    }
    
    /// <summary>
    /// Builds footer text from three bound values in order: current page, page size and total
    /// results.
    /// </summary>
    public class SearchFooterTextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything but exactly three boxed ints, such as an unset binding value, yields an
            // empty string instead of throwing.
            if (values != null && values.Length == 3 && values[0] is int && values[1] is int && values[2] is int)
            {
                int currentPage = (int)values[0];
                int pageSize = (int)values[1];
                int totalResults = (int)values[2];

                if (currentPage > 0)  // Standard search with paging
                {
                    // With page 3, size 20 and 45 results, start is 1 + 2 × 20 = 41 and end is
                    // min(60, 45) = 45, giving "Showing 41 - 45 out of 45 results".
                    var start = 1 + (currentPage - 1) * pageSize;
                    var end = Math.Min(currentPage * pageSize, totalResults);
                    return $"Showing {start} - {end} out of {totalResults} results";
                }
                else
                {
                    // Reached for a page of 0 or below, where no range is shown.
                    return $"Showing {totalResults} results";
                }
            }
            return string.Empty;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Calling this throws, so the converter works only on bindings that never write back
            // to their sources.
            throw new NotImplementedException();
        }
    }
}
