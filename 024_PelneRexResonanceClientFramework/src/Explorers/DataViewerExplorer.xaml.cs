/*
 * A WPF window that previews the rows an export template (a set of view attributes) returns under
 * a database rule filter, shows them in a list view and can copy them to the clipboard as CSV and
 * tab-separated text. The constructor and Window_Loaded restore the window size, the
 * refresh-on-load preference and the last template and filter from user settings, and
 * Window_Closed writes the IDs and size back. Once loading has finished, any change to Filter or
 * AttributeTemplate goes through OnSearchPropertyChanged to Control_RefreshResults, which fetches
 * data through ClientJobHelper and hands it to ApplySearchResult. Refresh and copy are routed
 * commands, and any other command is forwarded to the owner window.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.SingleView;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Explorers
{
    /// <summary>
    /// Interaction logic for DataViewerExplorer.xaml
    /// </summary>
    public partial class DataViewerExplorer : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Session used both to read and write the per-user settings and to load the saved template
        /// and filter objects by ID.
        /// </summary>
        private readonly ClientSession _currentSession;
        /// <summary>
        /// Readonly and set to true in the constructor, so Window_Loaded always tries to restore
        /// the saved template.
        /// </summary>
        private readonly bool _usePreviousTemplate;
        /// <summary>
        /// Cleared by SetFilter so that Window_Loaded does not replace a filter supplied by the
        /// caller with the saved one.
        /// </summary>
        private bool _usePreviousFilter;
        /// <summary>
        /// Stays false until Window_Loaded finishes, even if loading fails. While false, restoring
        /// the template and filter only marks the window dirty instead of starting a fetch for
        /// each, and Window_Loaded then runs at most one refresh itself.
        /// </summary>
        private bool _hasLoaded;
        private bool _autoRefreshOnLoad;
        /// <summary>
        /// Backing field for IsRefreshing, which disables both commands while a fetch is in
        /// progress.
        /// </summary>
        private bool _isRefreshing;

        public DataViewerExplorer(ClientSession currentSession)
        {
            InitializeComponent();

            _currentSession = currentSession;
            _usePreviousTemplate = true;
            _usePreviousFilter = true;
            _hasLoaded = false;

            // These size settings are the ones Window_Closed saves, so the window reopens at its
            // last size.
            if (_currentSession.DoesUserSettingHaveValue("DataViewerExplorer_Width"))
            {
                this.SetCurrentValue(WidthProperty, _currentSession.GetUserSettingValue<double>("DataViewerExplorer_Width"));
            }
            if (_currentSession.DoesUserSettingHaveValue("DataViewerExplorer_Height"))
            {
                this.SetCurrentValue(HeightProperty, _currentSession.GetUserSettingValue<double>("DataViewerExplorer_Height"));
            }
            // With no stored preference, results refresh on load by default.
            if (_currentSession.DoesUserSettingHaveValue("System_RefreshDataViewerOnLoad"))
            {
                this.AutoRefreshOnLoad = _currentSession.GetUserSettingValue<Boolean>("System_RefreshDataViewerOnLoad");
            }
            else
            {
                this.AutoRefreshOnLoad = true;
            }
        }

        #region Properties

        #region Latest search result

        /// <summary>
        /// Holds the result last bound to the grid, and is reset to null when a refresh fails or is
        /// refused. Copy reads it, and so does the CanExecute check for copy. It has no change
        /// callback, so setting it does not trigger a fetch.
        /// </summary>
        public static readonly DependencyProperty LatestSearchResultProperty =
        DependencyProperty.Register("LatestSearchResult",
                                       typeof(CustomerViewSearchResult),
                                       typeof(DataViewerExplorer),
                                        new PropertyMetadata(null));
        public CustomerViewSearchResult LatestSearchResult
        {
            get => (CustomerViewSearchResult)GetValue(LatestSearchResultProperty);
            set => SetValue(LatestSearchResultProperty, value);
        }

        #endregion

        #region Filter

        /// <summary>
        /// The change callback makes every new filter value, including one set through SetFilter or
        /// restored on load, go through OnSearchPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty FilterProperty =
            DependencyProperty.Register("Filter",
                                        typeof(IDatabaseRule),
                                        typeof(DataViewerExplorer),
                                        new PropertyMetadata(null, OnSearchPropertyChanged));
        public IDatabaseRule Filter
        {
            get => (IDatabaseRule)GetValue(FilterProperty);
            set => SetValue(FilterProperty, value);
        }

        #endregion

        #region AttributeTemplate

        /// <summary>
        /// Like Filter, a new template goes through OnSearchPropertyChanged. Refreshing needs a
        /// template with at least one attribute.
        /// </summary>
        public static readonly DependencyProperty AttributeTemplateProperty =
            DependencyProperty.Register("AttributeTemplate",
                                        typeof(ExportTemplate),
                                        typeof(DataViewerExplorer),
                                        new PropertyMetadata(null, OnSearchPropertyChanged));
        public ExportTemplate AttributeTemplate
        {
            get => (ExportTemplate)GetValue(AttributeTemplateProperty);
            set => SetValue(AttributeTemplateProperty, value);
        }

        #endregion

        #region ApplyTestParameters

        /// <summary>
        /// Passed straight to GetDataVisualizationAsync. It has no change callback, so toggling it
        /// takes effect only on the next refresh.
        /// </summary>
        public static readonly DependencyProperty ApplyTestParametersProperty =
        DependencyProperty.Register("ApplyTestParameters",
                                       typeof(Boolean),
                                       typeof(DataViewerExplorer),
                                        new PropertyMetadata(false));
        public Boolean ApplyTestParameters
        {
            get => (Boolean)GetValue(ApplyTestParametersProperty);
            set => SetValue(ApplyTestParametersProperty, value);
        }

        #endregion

        #region OnSearchPropertyChanged

        /// <summary>
        /// This is async void and nothing awaits it, so errors must be caught here.
        /// Control_RefreshResults shows its own failure message and then rethrows, and that
        /// rethrown exception is reported through HandleUIException.
        /// </summary>
        private static async void OnSearchPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is DataViewerExplorer control)
                {
                    // The window is marked dirty on every change, even when the conditions below
                    // prevent an immediate refresh.
                    control.IsDirty = true;

                    // Refreshes only when the template has attributes, a filter is set and loading
                    // has finished; these are the same conditions as the refresh command's
                    // CanExecute.
                    if (control.AttributeTemplate != null &&
                        control.AttributeTemplate.Attributes != null &&
                        control.AttributeTemplate.Attributes.Any() &&
                        control.Filter != null &&
                        control._hasLoaded)
                    {
                        await control.Control_RefreshResults();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        #endregion

        #region AutoRefreshOnLoad

        /// <summary>
        /// Window_Loaded sets this to false when it does not refresh on load. That change is not
        /// written back to the user settings.
        /// </summary>
        public Boolean AutoRefreshOnLoad
        {
            get => this._autoRefreshOnLoad;
            set
            {
                if (this._autoRefreshOnLoad == value)
                {
                    return;
                }
                this._autoRefreshOnLoad = value;
                this.RaisePropertyChanged(nameof(AutoRefreshOnLoad));
            }
        }

        #endregion

        #region IsRefreshing

        public Boolean IsRefreshing
        {
            get => this._isRefreshing;
            set
            {
                if (this._isRefreshing == value)
                {
                    return;
                }
                this._isRefreshing = value;
                this.RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        #endregion

        #region HasSearched

        private bool _hasSearched;
        public bool HasSearched
        {
            get => _hasSearched;
            set
            {
                if (_hasSearched == value)
                    return;
                _hasSearched = value;
                RaisePropertyChanged(nameof(HasSearched));
            }
        }

        #endregion

        #region IsDirty

        /// <summary>
        /// Set by any template or filter change, and cleared at the start of each refresh.
        /// </summary>
        private bool _isDirty;
        public bool IsDirty
        {
            get => _isDirty;
            set
            {
                if (_isDirty == value)
                    return;
                _isDirty = value;
                RaisePropertyChanged(nameof(IsDirty));
            }
        }


        #endregion

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Control functions

        /// <summary>
        /// Fetches and binds the results for the current template and filter. Callers must make
        /// sure AttributeTemplate is not null, because it is dereferenced straight away. On every
        /// failure path it clears the result and the grid columns and shows a message on the wait
        /// overlay. Exceptions are rethrown, so callers catch them.
        /// </summary>
        private async Task Control_RefreshResults()
        {
            try
            {
                // The dirty flag is cleared before the fetch, so a change made during the fetch
                // marks the window dirty again.
                this.IsDirty = false;
                this.IsRefreshing = true;

                // If the user doesn't have PII data permissions then throw an error.
                if (this.AttributeTemplate.ContainsPIIFields && (!ClientSessionHelper.CurrentSession.CurrentUser.HasPermission("View PII Data")))
                {
                    this.LatestSearchResult = null;
                    // The columns are cleared so that columns from an earlier result are not left
                    // showing over an empty result.
                    this.dataViewerGridView.Columns.Clear();
                    this.waitOverlay.ShowFailureMessage("The chosen Export Template contains one or more attributes referencing PII columns and cannot be used. Please choose a different Export Template before trying again.");
                    return;
                }

                // get the data from the server...
                var results = await ClientJobHelper.GetDataVisualizationAsync(this.AttributeTemplate, this.Filter, this.ApplyTestParameters);
                // A null result clears the grid without showing a failure message.
                if (results != null)
                {
                    this.ApplySearchResult(results);
                }
                else
                {
                    this.LatestSearchResult = null;
                    this.dataViewerGridView.Columns.Clear();
                }
            }
            catch (UserException e)
            {
                this.LatestSearchResult = null;
                this.dataViewerGridView.Columns.Clear();
                this.waitOverlay.ShowFailureMessage(e.Message);

                // A UserException is rethrown unchanged after its message is shown.
                throw;
            }
            catch (Exception e)
            {
                this.LatestSearchResult = null;
                this.dataViewerGridView.Columns.Clear();
                // Any other error is wrapped into a client user exception, so the overlay and the
                // caller see the same message.
                var ex = ClientUserException.FailedToRefreshDataViewerResults(e);
                this.waitOverlay.ShowFailureMessage(ex.Message);

                throw ex;
            }
            finally
            {
                this.IsRefreshing = false;
                // Makes WPF query CanExecute again, so the refresh and copy commands become
                // enabled once IsRefreshing is false.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Builds the CSV and TSV texts in parallel: a header line of column names, then one line
        /// per result row. CSV fields are wrapped in double quotes, with any inner double quotes
        /// turned into single quotes. TSV fields have their tabs turned into spaces. For example,
        /// headers Name and Qty"x give "Name","Qty'x" in the CSV and Name, a tab, then Qty"x in the
        /// TSV. Any failure is wrapped in an ExplorerUserException.
        /// </summary>
        private void Control_CopyResultsToClipboard()
        {
            try
            {
                if (this.LatestSearchResult != null)
                {
                    var valueConverter = new ValueToDisplayValueMultiConverter();
                    // The name converter is given the view attributes so it can look up each
                    // column's data type by attribute ID.
                    var attributeNameConverter = new ViewAttributeNameConverter()
                    {
                        ViewAttributes = this.LatestSearchResult.AttributeGroup.ViewAttributes.ToList()
                    };

                    // Despite its name, this builder collects the whole CSV text (header and every
                    // row); the TSV builder does the same.
                    var csvHeaderToOutput = new StringBuilder(128);
                    var tsvHeaderToOutput = new StringBuilder(128);
                    var csvHeaderValueToOutput = new StringBuilder(128);
                    var tsvHeaderValueToOutput = new StringBuilder(128);

                    foreach (var att in this.LatestSearchResult.AttributeGroup.ViewAttributes)
                    {
                        if (csvHeaderValueToOutput.Length > 0)
                        {
                            csvHeaderValueToOutput.Append(',');
                        }
                        if (tsvHeaderValueToOutput.Length > 0)
                        {
                            tsvHeaderValueToOutput.Append('\t');
                        }

                        string text;
                        // The header text is the view attribute's own name, or else the underlying
                        // attribute's name, or else the localized "Unnamed" text.
                        if (!String.IsNullOrEmpty(att.Name))
                        {
                            text = att.Name;
                        }
                        else if (!String.IsNullOrEmpty(att.Attribute?.Name))
                        {
                            text = att.Attribute.Name;
                        }
                        else
                        {
                            text = PelneRex.Client.Globalization.Shared.Unnamed;
                        }

                        if (!String.IsNullOrEmpty(text))
                        {
                            csvHeaderValueToOutput.Append($"\"{text.Replace('"', '\'')}\"");
                            tsvHeaderValueToOutput.Append(text.Replace('\t', ' '));
                        }
                    }

                    csvHeaderToOutput.AppendLine(csvHeaderValueToOutput.ToString());
                    tsvHeaderToOutput.AppendLine(tsvHeaderValueToOutput.ToString());

                    // If there's a result to copy from - start going through the rows of the result and outputting each column value for that row
                    if (this.LatestSearchResult.AttributeGroup.ResultRows != null && this.LatestSearchResult.AttributeGroup.ResultRows.Count > 0)
                    {
                        foreach (var row in this.LatestSearchResult.AttributeGroup.ResultRows)
                        {
                            var csvRowValueToOutput = new StringBuilder(128);
                            var tsvRowValueToOutput = new StringBuilder(128);

                            // i is the column position. It picks the matching view attribute for
                            // the data type, which assumes row.Values are in the same order as
                            // ViewAttributes, and it decides when to add a tab.
                            var i = 0;

                            foreach (var value in row.Values)
                            {
                                // The datatype is read from the view attribute of the same column
                                // and used to convert that column's value.
                                var datatype = (ColumnDataType)attributeNameConverter.Convert(this.LatestSearchResult.AttributeGroup.ViewAttributes[i].ID, typeof(ColumnDataType), "datatype", CultureInfo.CurrentUICulture);

                                // Every CSV field writes at least two quote characters, so a
                                // non-empty builder means this is not the first column. TSV can
                                // write nothing for a null, so it tests i instead.
                                if (csvRowValueToOutput.Length > 0)
                                {
                                    csvRowValueToOutput.Append(",");
                                }
                                if (i > 0)
                                {
                                    tsvRowValueToOutput.Append("\t");
                                }
                                i++;

                                if (value?.Value != null)
                                {
                                    var displayValue = (string)valueConverter.Convert(new object[] { value.Value, datatype }, typeof(object), null, CultureInfo.CurrentUICulture);
                                    csvRowValueToOutput.Append($"\"{displayValue.Replace('"', '\'')}\"");
                                    tsvRowValueToOutput.Append(displayValue.Replace('\t', ' '));
                                }
                                else
                                {
                                    // A null becomes an empty quoted CSV field. TSV gets only the
                                    // separator, so a row of values a, null gives "a","" in the
                                    // CSV and a followed by a tab in the TSV.
                                    csvRowValueToOutput.Append("\"\"");
                                }
                            }

                            csvHeaderToOutput.AppendLine(csvRowValueToOutput.ToString());
                            tsvHeaderToOutput.AppendLine(tsvRowValueToOutput.ToString());
                        }
                    }

                    // Plain text carries the TSV, which spreadsheets split on tabs when pasting.
                    // The CommaSeparatedValue format carries the CSV as UTF-8 bytes in a stream.
                    // Passing true to SetDataObject keeps the data on the clipboard after the
                    // application exits.
                    var csvData = new DataObject();
                    csvData.SetText(tsvHeaderToOutput.ToString());
                    var csvUtf8Bytes = Encoding.UTF8.GetBytes(csvHeaderToOutput.ToString());
                    csvData.SetData(DataFormats.CommaSeparatedValue, new MemoryStream(csvUtf8Bytes));
                    Clipboard.SetDataObject(csvData, true);

                    UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ResultsHaveBeenCopiedToClipboard);
                }
            }
            catch (Exception e)
            {
                throw ExplorerUserException.FailedToCopyDataViewerResultsToClipboard(e);
            }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Refresh calls this with fetched results, and callers can also push a result in directly.
        /// The result is stored before it is bound, so if binding throws, LatestSearchResult still
        /// holds the new result.
        /// </summary>
        public void ApplySearchResult(CustomerViewSearchResult searchResult)
        {
            try
            {
                this.LatestSearchResult = searchResult;

                // bind the results to the grid...
                ListViewHelper.BindResultsToGridView(this.LatestSearchResult, this.dataViewerListView);
            }
            catch (Exception e)
            {
                throw ExplorerPelneRexException.FailedToApplyTheResultsToTheDataViewer(e);
            }
        }

        /// <summary>
        /// If this runs before the window loads, the saved filter is not restored and the change
        /// only marks the window dirty. After loading, the callback refreshes at once if the
        /// template has attributes.
        /// </summary>
        public void SetFilter(IDatabaseRule filter)
        {
            try
            {
                // Ignore the previous filter they selected - we will use the one provided to the window
                this._usePreviousFilter = false;
                this.SetCurrentValue(FilterProperty, filter);
            }
            catch (Exception e)
            {
                throw ExplorerPelneRexException.FailedToSetTheFilterOnTheDataViewer(e);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// The _hasLoaded check means the restore runs only once. The wait cursor stays on through
        /// any refresh started here, and the finally block resets it.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_hasLoaded)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    if (this._usePreviousTemplate && this._currentSession.DoesUserSettingHaveValue("DataViewerExplorer_LastTemplateID"))
                    {
                        var templateId = this._currentSession.GetUserSettingValue<Guid>("DataViewerExplorer_LastTemplateID");
                        // Window_Closed stores Guid.Empty when no template was chosen, so
                        // Guid.Empty means there is nothing to restore.
                        if (templateId != Guid.Empty)
                        {
                            var template = (ExportTemplate?)this._currentSession.LoadObject(templateId);
                            if (template != null)
                            {
                                // Since _hasLoaded is still false, this assignment only marks the
                                // window dirty.
                                this.SetCurrentValue(AttributeTemplateProperty, template);
                            }
                        }
                    }

                    if (this._usePreviousFilter && this._currentSession.DoesUserSettingHaveValue("DataViewerExplorer_LastFilterID"))
                    {
                        var filterId = this._currentSession.GetUserSettingValue<Guid>("DataViewerExplorer_LastFilterID");
                        if (filterId != Guid.Empty)
                        {
                            var filter = (IDatabaseRule?)this._currentSession.LoadObject(filterId);
                            if (filter != null)
                            {
                                this.SetCurrentValue(FilterProperty, filter);
                            }
                        }
                    }

                    // The single load-time refresh, under the same conditions that
                    // OnSearchPropertyChanged uses for later changes.
                    if (this.AutoRefreshOnLoad && this.Filter != null && this.AttributeTemplate != null && this.AttributeTemplate.Attributes != null && this.AttributeTemplate.Attributes.Any())
                    {
                        await this.Control_RefreshResults();
                    }
                    else
                    {
                        this.AutoRefreshOnLoad = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
            finally
            {
                // Set even when loading fails, so later template or filter changes still trigger
                // refreshes.
                this._hasLoaded = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Saves the template and filter IDs, with Guid.Empty when either is unset, and the window
        /// size for the next session. It then returns focus to the owner and detaches from it. Any
        /// exception is ignored so that closing always completes.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                // save the user settings of the current template and filter
                if (this._currentSession != null)
                {
                    this._currentSession.SetLocalUserSetting("DataViewerExplorer_LastTemplateID", this.AttributeTemplate?.ID ?? Guid.Empty);
                    this._currentSession.SetLocalUserSetting("DataViewerExplorer_LastFilterID", this.Filter?.ID ?? Guid.Empty);
                    this._currentSession.SetLocalUserSetting("DataViewerExplorer_Width", Width);
                    this._currentSession.SetLocalUserSetting("DataViewerExplorer_Height", Height);
                }

                // give focus back to the owner window
                this.Owner?.Focus();
                this.Owner = null;
            }
            catch
            {
                // swallow all exceptions here
            }
        }

        /// <summary>
        /// Refresh needs a template with attributes and a filter. Copy needs a template, a filter
        /// and at least one result row. Neither command is available while a refresh is running.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshResults)
                {
                    if (!this.IsRefreshing
                        && this.AttributeTemplate != null
                        && this.AttributeTemplate.Attributes != null
                        && this.AttributeTemplate.Attributes.Any()
                        && this.Filter != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.CopyResultsToClipboard)
                {
                    if (!this.IsRefreshing
                        && this.AttributeTemplate != null
                        && this.Filter != null)
                    {
                        if (this.LatestSearchResult?.AttributeGroup?.ResultRows != null && this.LatestSearchResult.AttributeGroup.ResultRows.Any())
                        {
                            e.CanExecute = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Async void, so a failed refresh, which is rethrown after its message has been shown, or
        /// a failed copy is caught and reported here.
        /// </summary>
        private async void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshResults)
                {
                    await this.Control_RefreshResults();
                }
                else if (e.Command == ResonanceCommands.CopyResultsToClipboard)
                {
                    this.Control_CopyResultsToClipboard();
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        // Passthrough commands to workspace
        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }
        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }
        #endregion
    }
}
