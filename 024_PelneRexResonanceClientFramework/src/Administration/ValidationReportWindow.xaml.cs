using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using PelneRex.Client;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Services;

namespace PelneRex.Resonance.ClientFramework.Administration;

/// <summary>
/// Attribute validation report window.
/// </summary>
public partial class ValidationReportWindow : Window, INotifyPropertyChanged
{
	#region DependencyProperties

	/// <summary>
	/// The title prefix dependency property
	/// </summary>
	public static readonly DependencyProperty TitlePrefixProperty =
		DependencyProperty.Register("TitlePrefix", typeof(string), typeof(ValidationReportWindow),
			new PropertyMetadata(PelneRex.Client.Globalization.Shared.AttributeValidationReport));

	/// <summary>
	/// The search text dependency property
	/// </summary>
	public static readonly DependencyProperty SearchTextProperty =
		DependencyProperty.Register("SearchText", typeof(string), typeof(ValidationReportWindow),
			new PropertyMetadata(string.Empty, null));

	/// <summary>
	/// The page size dependency property.
	/// </summary>
	public static readonly DependencyProperty PageSizeProperty =
			DependencyProperty.Register("PageSize", typeof(int), typeof(ValidationReportWindow),
			new PropertyMetadata(100, null));
	#endregion

	#region Fields

	private Database _currentDatabase;
	private List<Database> _databases;
	private readonly BackgroundWorker AttributeFilesWorker = new BackgroundWorker();
	private ObservableCollection<CatalogSearchFileItem> _attributeFiles;

	private int _currentAttributeListPageNumber;
	private bool _isViewingLastAttributeListPage;
	private bool _isRefreshingAttributeList;
	private string _attributeListRefreshText;
	private readonly BackgroundWorker DownloadAttributeListWorker = new BackgroundWorker();
	private int _downloadPercentage;
	private ListSortDirection _lastDependentFilesDirection;

	#endregion


	/// <summary>
	/// Initializes a new instance of the <see cref="ValidationReportWindow"/> class.
	/// </summary>
	/// <param name="databases">The database.</param>
	public ValidationReportWindow(List<Database> databases)
	{
		Databases = databases;
		if (Owner == null)
		{
			Owner = Application.Current.MainWindow;
		}
		InitializeComponent();
		DataContext = this;

		IsViewingLastAttributeListPage = true;
		AttributeListRefreshText = PelneRex.Client.Globalization.Shared.Refreshing;

		AttributeFilesWorker.DoWork += AttributeFilesWorker_DoWork;
		AttributeFilesWorker.RunWorkerCompleted += AttributeFilesWorker_RunWorkerCompleted;

		DownloadAttributeListWorker.WorkerReportsProgress = true;
		DownloadAttributeListWorker.DoWork += DownloadAttributeListWorker_DoWork;
		DownloadAttributeListWorker.RunWorkerCompleted += DownloadAttributeListWorker_RunWorkerCompleted;
		DownloadAttributeListWorker.ProgressChanged += DownloadAttributeListWorker_ProgressChanged;
		UIHelper.ApplySavedWindowSize("ValidationReport", this, false);
	}

	/// <summary>
	/// Gets or sets the title prefix.
	/// </summary>
	public string TitlePrefix
	{
		get { return (string)GetValue(TitlePrefixProperty); }
		set { SetValue(TitlePrefixProperty, value); }
	}

	/// <summary>
	/// Gets or sets the search text.
	/// </summary>
	/// <value>The search text.</value>
	public string SearchText
	{
		get { return (string)GetValue(SearchTextProperty); }
		set { SetValue(SearchTextProperty, value); }
	}

	/// <summary>
	/// Gets or sets the size of the page.
	/// </summary>
	/// <value>
	/// The size of the page.
	/// </value>
	public int PageSize
	{
		get { return (int)GetValue(PageSizeProperty); }
		set { SetValue(PageSizeProperty, value); }
	}

	/// <summary>
	/// Gets or sets the current database.
	/// </summary>
	/// <value>The current database.</value>
	public Database CurrentDatabase
	{
		get
		{
			// If previous selection is null then return default one
			return _currentDatabase ?? Databases.FirstOrDefault();
		}
		set
		{
			if (_currentDatabase == value)
			{
				return;
			}

			_currentDatabase = value;
			RaisePropertyChanged("CurrentDatabase");
		}
	}

	/// <summary>
	/// Gets or sets the databases.
	/// </summary>
	public List<Database> Databases
	{
		get
		{
			return _databases;
		}
		set
		{
			if (_databases == value)
			{
				return;
			}

			_databases = value;
			RaisePropertyChanged("Databases");
		}
	}

	/// <summary>
	/// Gets or sets the dependent attribute files.
	/// </summary>
	/// <value>The dependent attribute files.</value>
	public ObservableCollection<CatalogSearchFileItem> AttributeFiles
	{
		get
		{
			return _attributeFiles;
		}

		set
		{
			if (_attributeFiles == value)
			{
				return;
			}

			_attributeFiles = value;
			RaisePropertyChanged("AttributeFiles");
		}
	}

	/// <summary>
	/// Gets or sets the number of the current page of attribute files.
	/// </summary>
	/// <value>The page number.</value>
	public int CurrentAttributeListPageNumber
	{
		get
		{
			return _currentAttributeListPageNumber;
		}
		private set
		{
			if (_currentAttributeListPageNumber == value)
			{
				return;
			}

			_currentAttributeListPageNumber = value;
			RaisePropertyChanged("CurrentAttributeListPageNumber");
		}
	}

	/// <summary>
	/// Gets a value indicating whether the current page of attributes files is the last one.
	/// </summary>
	public bool IsViewingLastAttributeListPage
	{
		get
		{
			return _isViewingLastAttributeListPage;
		}
		private set
		{
			if (_isViewingLastAttributeListPage == value)
			{
				return;
			}

			_isViewingLastAttributeListPage = value;
			RaisePropertyChanged("IsViewingLastAttributeListPage");
		}
	}

	/// <summary>
	/// Gets or sets a value indicating whether this report is refreshing the report information.
	/// </summary>
	public bool IsRefreshingAttributeList
	{
		get
		{
			return _isRefreshingAttributeList;
		}
		set
		{
			if (_isRefreshingAttributeList == value)
			{
				return;
			}

			_isRefreshingAttributeList = value;
			RaisePropertyChanged("IsRefreshingAttributeList");
		}
	}

	/// <summary>
	/// Gets or sets the text that describes the current refresh or download state of the report.
	/// </summary>
	public string AttributeListRefreshText
	{
		get { return _attributeListRefreshText; }
		set
		{
			if (_attributeListRefreshText == value)
			{
				return;
			}

			_attributeListRefreshText = value;
			RaisePropertyChanged("AttributeListRefreshText");
		}
	}

	/// <summary>
	/// Occurs when [property changed].
	/// </summary>
	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Gets or sets the percentage of downloaded entries of the report.
	/// </summary>
	public int DownloadPercentage
	{
		get { return _downloadPercentage; }
		set
		{
			if (_downloadPercentage == value)
			{
				return;
			}

			_downloadPercentage = value;
			RaisePropertyChanged("DownloadPercentage");
		}
	}

	private string ExportFileName
	{
		get
		{
			return FileStorageItemHelper.GenerateFileName(CurrentDatabase.Name, PelneRex.Client.Globalization.Shared.AttributeColumns, SearchText);
		}
	}

	/// <summary>
	/// Raises the <see cref="E:PropertyChanged" /> event.
	/// </summary>
	/// <param name="propertyName">Name of the property.</param>
	protected void RaisePropertyChanged(string propertyName)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	#region Background worker

	/// <summary>
	/// Handles the DoWork event of the AttributeFilesWorker control.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
	private void AttributeFilesWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		// The search runs to completion even when cancellation is requested; the flag is only
		// checked afterwards, so a cancelled search still costs a full server call.
		e.Result = StorageItemService.SearchFilesOnCatalog((FileCatalogSearchRequest)e.Argument);

		// If work has been cancelled by the user then indicate this also.
		if (AttributeFilesWorker.CancellationPending)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Handles the RunWorkerCompleted event of the AttributeFilesWorker control.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
	private void AttributeFilesWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		try
		{
			// A cancelled run leaves the list, page number and refreshing flag untouched, so
			// IsRefreshingAttributeList stays true and the refresh and paging commands stay
			// disabled.
			if (!e.Cancelled)
			{
				if (e.Error != null)
				{
					throw e.Error;
				}

				ObservableCollection<CatalogSearchFileItem> attributeFiles = null;
				// Try to cast the result as an observable collection
				ObservableCollection<CatalogSearchFileItem> catalogFile = e.Result as ObservableCollection<CatalogSearchFileItem>;

				// If the cast succeeds then just assign it to the attribute files list.
				if (catalogFile != null)
				{
					attributeFiles = catalogFile;
				}
				else
				{
					// Otherwise treat the result as paged search results.
					SearchResults catalogResults = e.Result as SearchResults;
					if (catalogResults != null)
					{
						// Pages count from 1; with 3 pages, page 3 makes
						// IsViewingLastAttributeListPage true and disables NextPage, and any page
						// past the count also counts as the last.
						int newCurrentPage = catalogResults.CurrentPage;
						int totalPages = catalogResults.NumberOfPages;

						// Update the page and whether the current page is the last page
						CurrentAttributeListPageNumber = newCurrentPage;
						IsViewingLastAttributeListPage = newCurrentPage >= totalPages;

						attributeFiles = ConvertToCatalogSearchFileItem(catalogResults.Results);
					}
				}

				// We only need to have something in this list.
				if (attributeFiles != null && attributeFiles.Any())
				{
					AttributeFiles = attributeFiles;
					// Sorting by Name, then TableName, then ColumnName gives a stable default
					// order until the user clicks a column header.
					CollectionViewHelper.ApplySorting(AttributeFiles,
						new List<SortDescription> { new SortDescription("Name", ListSortDirection.Ascending), new SortDescription("TableName", ListSortDirection.Ascending), new SortDescription("ColumnName", ListSortDirection.Ascending) });

					// The refreshing flag is cleared here on a non-empty result; the empty and
					// error paths clear it in the catch blocks below.
					IsRefreshingAttributeList = false;
					UIHelper.ScrollListViewToTop(attributeFilesListBox, false);
				}
				else
				{
					// The list is cleared before throwing so rows from an earlier search are not
					// shown under the failure message.
					AttributeFiles = new ObservableCollection<CatalogSearchFileItem>();
					throw ControlPelneRexException.TheDependentFilesWorkerCompletedButNoErrorInformationWasProvided();
				}
			}
		}
		catch (ControlPelneRexException)
		{
			IsRefreshingAttributeList = false;
			if (!string.IsNullOrEmpty(SearchText))
			{
				attributeFilesWaitOverlay.ShowFailureMessage(PelneRex.Client.Globalization.Shared.FailedToFindAnyColumnAttributesWith + " '" + SearchText + "'");
			}
			else
			{
				attributeFilesWaitOverlay.ShowFailureMessage(PelneRex.Client.Globalization.Shared.FailedToFindAnyColumnAttributesAgainstThisDatabase);
			}
		}
		catch (Exception exception)
		{
			IsRefreshingAttributeList = false;
			attributeFilesWaitOverlay.ShowFailureMessage(PelneRex.Client.Globalization.Shared.FailedToLoadListOfAttributes);
			AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
		}
		finally
		{
			// Command states depend on worker and list state that WPF does not track, so requery
			// is forced after every completion.
			CommandManager.InvalidateRequerySuggested();
		}
	}

	/// <summary>
	/// Handles the DoWork event of the DownloadAttributeListWorker control.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
	private void DownloadAttributeListWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		FileCatalogSearchRequest request = e.Argument as FileCatalogSearchRequest;
		if (request != null)
		{
			// The worker is passed in so the helper can report progress on it;
			// WorkerReportsProgress is enabled in the constructor for this reason.
			List<FileStorageItem> items = FileStorageItemHelper.GetAllResults(request, DownloadAttributeListWorker);
			e.Result = ConvertToCatalogSearchFileItem(items);
		}
	}


	/// <summary>
	/// Handles the RunWorkerCompleted event of the DownloadAttributeListWorker control.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
	private void DownloadAttributeListWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		try
		{
			// Cleared first so the window is usable again even if the export below throws.
			IsRefreshingAttributeList = false;

			if (e.Error != null)
			{
				throw e.Error;
			}

			// A null result, for example when DoWork received no request, is reported as a
			// cancelled export.
			List<CatalogSearchFileItem> items = e.Result as List<CatalogSearchFileItem>;
			if (items != null)
			{
				FileStorageItemHelper.ExportFiles(items, ExportFileName, FileStorageItemHelperMode.AttributeColumns);
			}
			else
			{
				UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.DownloadAndExportCancelled);
			}
		}
		catch (Exception exception)
		{
			AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
		}
		finally
		{
			CommandManager.InvalidateRequerySuggested();
		}
	}

	/// <summary>
	/// Handles the ProgressChanged event of the DownloadAttributeListWorker control.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.ComponentModel.ProgressChangedEventArgs"/> instance containing the event data.</param>
	private void DownloadAttributeListWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		// The progress value is used both as the {0} argument of the status text and as the bar
		// value, so it is expected to lie in 0 to 100.
		AttributeListRefreshText = string.Format(CultureInfo.CurrentCulture,
			PelneRex.Client.Globalization.Shared.DownloadingAttributeDetails0, e.ProgressPercentage);
		DownloadPercentage = e.ProgressPercentage;
	}

	#endregion



	/// <summary>
	/// Handles the <see cref="E:System.Windows.Input.CommandBinding.CanExecute" /> event.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.Windows.Input.CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
	private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
	{
		try
		{
			// if they're requesting previous page
			if (e.Command == ResonanceCommands.PreviousPage)
			{
				// Pages are 1-based, so PreviousPage is only enabled from page 2 onwards.
				if (IsRefreshingAttributeList == false && CurrentAttributeListPageNumber > 1)
				{
					e.CanExecute = true;
				}
			}
			// if they're requesting next page
			else if (e.Command == ResonanceCommands.NextPage)
			{
				if (IsRefreshingAttributeList == false && IsViewingLastAttributeListPage == false)
				{
					e.CanExecute = true;
				}
			}
			// if they're requesting a refresh
			else if (e.Command == ResonanceCommands.RefreshItems)
			{
				if (IsRefreshingAttributeList == false)
				{
					e.CanExecute = true;
				}
			}
			else if (e.Command == ResonanceCommands.ExportItems)
			{
				// CanExecute starts false, so any command not matched here stays disabled.
				if (IsRefreshingAttributeList == false && DownloadAttributeListWorker != null &&
					DownloadAttributeListWorker.IsBusy == false)
				{
					if (AttributeFiles != null && AttributeFiles.Count > 0)
					{
						e.CanExecute = true;
					}
				}
			}
		}
		catch (Exception exception)
		{
			AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
		}
	}

	/// <summary>
	/// Handles the the Executed event.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.Windows.Input.ExecutedRoutedEventArgs"/> instance containing the event data.</param>
	private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			if (e.Command == ResonanceCommands.PreviousPage)
			{
				// to show the previous page, just decrement the current page.
				Control_RefreshAttributeList(CurrentAttributeListPageNumber - 1);
			}
			else if (e.Command == ResonanceCommands.NextPage)
			{
				// to show the next page, just increment the current page.
				Control_RefreshAttributeList(CurrentAttributeListPageNumber + 1);
			}
			else if (e.Command == ResonanceCommands.RefreshItems)
			{
				// to refresh, reload from the first page.
				Control_RefreshAttributeList(1);
			}
			else if (e.Command == ResonanceCommands.ExportItems)
			{
				Control_DownloadAndExportAttributeList();
			}
		}
		catch (Exception exception)
		{
			AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
		}
	}

	/// <summary>
	/// Refreshes the attribute list against the current database, starting from the specified page number.
	/// </summary>
	private void Control_RefreshAttributeList(int pageNumber = 1)
	{
		try
		{
			// A request made while a search is still running is dropped rather than queued.
			if (CurrentDatabase != null && AttributeFilesWorker.IsBusy == false)
			{
				// The request is built before the flag is set, so a failure here leaves the window
				// not refreshing.
				FileCatalogSearchRequest request = BuildAttributesSearchRequest(pageNumber);

				AttributeListRefreshText = PelneRex.Client.Globalization.Shared.Refreshing;
				IsRefreshingAttributeList = true;
				AttributeFilesWorker.RunWorkerAsync(request);
			}
		}
		catch (Exception exception)
		{
			IsRefreshingAttributeList = false;
			throw new UserException("Failed to refresh attribute files", exception);
		}
	}

	/// <summary>
	/// Controls the download and export usage list.
	/// </summary>
	private void Control_DownloadAndExportAttributeList()
	{
		try
		{
			// Export fetches every page again from page 1 using the current search text, not just
			// the rows shown; the in-memory branch below is used only when no database is selected
			// or a download is already running.
			if (IsRefreshingAttributeList == false)
			{
				if (CurrentDatabase != null && DownloadAttributeListWorker.IsBusy == false)
				{
					AttributeListRefreshText =
						PelneRex.Client.Globalization.Shared.
							DownloadingAttributeDetails;
					IsRefreshingAttributeList = true;

					FileCatalogSearchRequest request = BuildAttributesSearchRequest(1);
					DownloadAttributeListWorker.RunWorkerAsync(request);
				}
				else if (AttributeFiles != null && AttributeFilesWorker.IsBusy == false)
				{
					if (AttributeFiles.Count > 0)
					{
						FileStorageItemHelper.ExportFiles(AttributeFiles.ToList(),
							ExportFileName, FileStorageItemHelperMode.AttributeColumns);
					}
					else
					{
						UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.ThereAreNoFilesToExport);
					}
				}
			}
		}
		catch (Exception exception)
		{
			IsRefreshingAttributeList = false;
			throw ControlUserException.FailedToDownloadAndExportTheUsageList(exception);
		}
	}

	/// <summary>
	/// Do the sort for the clicked column of the dependencies view lists.
    /// Also, basically, this function implements the sort filter for Attributes view.
	/// </summary>
	/// <param name="sender">The sender.</param>
	/// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
	private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
	{
		try
		{
			// Clicks on the padding header, or any header without a column, are ignored.
			GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
			ListView clickedListView = sender as ListView;
			if (clickedListView != null)
			{
				if (header?.Column != null && header.Role != GridViewColumnHeaderRole.Padding)
				{
					ListSortDirection direction;
					string sortBy = string.Empty;

					if (sender == attributeFilesListBox)
					{
						// Toggle the direction that the items are sorted in
						direction = _lastDependentFilesDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
						_lastDependentFilesDirection = direction;
					}
					else
					{
						return;
					}
                    
					// Sort the column by the direction we determined earlier
					Sort(clickedListView.ItemsSource, (string)header.Column.Header, direction);
				}
			}
		}
		catch (Exception exception)
		{
			AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
		}
	}

	/// <summary>
	/// Sorts the specified source.
	/// </summary>
	/// <param name="source">The source.</param>
	/// <param name="sortBy">The sort by.</param>
	/// <param name="direction">The direction.</param>
	private void Sort(object source, string sortBy, ListSortDirection direction)
	{
		ICollectionView collectionView = CollectionViewSource.GetDefaultView(source);
		if (collectionView == null)
		{
			return;
		}
		// Clearing replaces the default three-key sort with a single key.
		collectionView.SortDescriptions.Clear();
		if (!string.IsNullOrEmpty(sortBy))
		{
			// A fixed culture keeps the mapping from header text to property name the same on
			// every machine.
			TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
			sortBy = textInfo.ToTitleCase(sortBy);
			// Example: "Attribute Name" becomes "AttributeName" and then "Name"; "Table Name"
			// becomes "TableName".
			sortBy = sortBy.Replace(" ", string.Empty);
			// Everything sort based on the .Net property name
			// Hence remove the 'Attribute' keyword
			// Some specific property name need to be handled specifically
			// because of the WPF header name requirements
			if (sortBy.Contains("Attribute"))
			{
				sortBy = sortBy.Replace("Attribute", string.Empty);
			}
			else if (sortBy == "LastUsed")
			{
				sortBy = sortBy + "UTC";
			}
			else if (sortBy == "UsageCount")
			{
				sortBy = "InUseCount";
			}
			else if (sortBy == "FolderPath")
			{
				sortBy = "ParentFolder.FullPath";
			}
			collectionView.SortDescriptions.Add(new SortDescription(sortBy, direction));
		}
		else
		{
			collectionView.SortDescriptions.Add(new SortDescription(null, direction));
		}
		collectionView.Refresh();
	}

	/// <summary>
	/// Handles the <see cref="E:CanExecute"/> event.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.Windows.Input.CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
	private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
	{
		try
		{
			// Inject raw bindings (eg: Keyboard shortcuts from other windows into this window)
			Owner?.RaiseEvent(e);
		}
		catch (Exception exception)
		{
			AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
		}
	}

	/// <summary>
	/// Handles the <see cref="E:Executed"/> event.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.Windows.Input.ExecutedRoutedEventArgs"/> instance containing the event data.</param>
	private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			// Inject raw bindings (eg: Keyboard shortcuts from other windows into this window)
			Owner?.RaiseEvent(e);
		}
		catch (Exception exception)
		{
			AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
		}
	}

	/// <summary>
	/// Once the window has loaded, refresh data
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
	private void Window_Loaded(object sender, RoutedEventArgs e)
	{
		Control_RefreshAttributeList();
	}

    /// <summary>
    /// Handles the <see cref="E:Closed" /> event.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void Window_Closed(object sender, EventArgs e)
	{
		if (Owner != null)
        {
            Owner.Focus();
        }
        UIHelper.SaveWindowSize("ValidationReport", this);

        // The owner is released after the window size is saved, so later Owner checks in the
        // routing handlers see null.
        Owner = null;
	}

	/// <summary>
	/// Handles the SelectionChanged event of the DatabasesComboBox control.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> instance containing the event data.</param>
	private void databasesComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		try
		{
			// The selection is already pushed to CurrentDatabase through the TwoWay binding, so
			// the refresh uses the new database.
			Control_RefreshAttributeList();
            e.Handled = true;
        }
		catch (Exception exception)
		{
			AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
		}
	}

	/// <summary>
	/// Handles the KeyDown event.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
	private void searchTextBox_KeyDown(object sender, KeyEventArgs e)
	{
		try
		{
			if (e.Key == Key.Return)
			{
				Control_RefreshAttributeList();
				e.Handled = true;
			}
		}
		catch (Exception exception)
		{
			AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
		}
	}

	/// <summary>
	/// Builds the attributes search request using the page attribute as the desired page number.
	/// </summary>
	/// <param name="pageNumber"></param>
	/// <returns></returns>
	private FileCatalogSearchRequest BuildAttributesSearchRequest(int pageNumber = 1)
	{
		// PageSize defaults to 100 through its dependency property metadata.
		return new FileCatalogSearchRequest
		{
			DatabaseID = CurrentDatabase.ID,
			SearchType = FileCatalogSearchType.ColumnAttributes,
			PageSize = PageSize,
			CurrentPage = pageNumber,
			SearchString = SearchText
		};
	}

	/// <summary>
	/// Convert the output from request into CatalogSearchFileItem for displaying
	/// in the GUI
	/// </summary>
	/// <param name="fileList"></param>
	/// <returns></returns>
	private ObservableCollection<CatalogSearchFileItem> ConvertToCatalogSearchFileItem(ObservableCollection<FileStorageItem> fileList)
	{
		return new ObservableCollection<CatalogSearchFileItem>(ConvertToCatalogSearchFileItem(fileList.ToList()));
	}

	/// <summary>
	/// Convert the output from request into CatalogSearchFileItem for displaying
	/// in the GUI
	/// </summary>
	/// <param name="fileList"></param>
	/// <returns></returns>
	private List<CatalogSearchFileItem> ConvertToCatalogSearchFileItem(List<FileStorageItem> fileList)
	{
		// OfType silently drops any item that is not a CatalogSearchFileItem, so the result can be
		// shorter than the input.
		return new List<CatalogSearchFileItem>(fileList.OfType<CatalogSearchFileItem>());
	}
}
