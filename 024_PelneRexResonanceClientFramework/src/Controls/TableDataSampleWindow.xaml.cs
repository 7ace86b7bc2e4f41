/*
 * Dialog window that fetches a sample of a named table when it loads and shows it in a grid, or
 * shows an error panel when no sample comes back. Window_Loaded awaits Control_LoadSample, which
 * toggles IsLoadingSample for bindings, fetches the sample through ClientJobHelper and binds it
 * with GridViewHelper. Load exceptions are wrapped and rethrown there, then reported by
 * Window_Loaded. The OK button closes the dialog with a true result.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.ComponentModel;
    using System.Data;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Execution;
    using PelneRex.Client.Globalization;
    using PelneRex.Client.Exceptions;
    using PelneRex.Shared;
    using PelneRex.Shared.Storage;
    using PelneRex.Resonance.ClientFramework.ViewModels;

    public partial class TableDataSampleWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Both properties are set once by the constructor and can't change afterwards.
        /// </summary>
        private ClientSession CurrentSession { get; }
        private string TableName { get; }

        private bool _isLoadingSample = false;
        public bool IsLoadingSample
        {
            get
            {
                return _isLoadingSample;
            }
            set
            {
                // Notifies only on an actual change, so setting the same value twice raises no
                // event.
                if (_isLoadingSample != value)
                {
                    _isLoadingSample = value;
                    RaisePropertyChanged("IsLoadingSample");
                }
            }
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="TableDataSampleWindow"/> class.
        /// </summary>
        /// <param name="currentSession">The current session.</param>
        /// <param name="tableName">The name of the table to sample.</param>
        public TableDataSampleWindow(ClientSession currentSession, string tableName)
            : base()
        {
            // InitializeComponent must run first so that the named elements the load uses
            // (waitOverlay, the failure grid and the list view) exist.
            InitializeComponent();

            this.CurrentSession = currentSession;
            this.TableName = tableName;
        }

        private async System.Threading.Tasks.Task Control_LoadSample()
        {
            try
            {
                // A call made while a load is already running does nothing.
                if (!this.IsLoadingSample)
                {
                    this.IsLoadingSample = true;

                    waitOverlay.Text = Shared.LoadingSampleDataWithEllipsis;

                    // Hides any error left from an earlier attempt before fetching again.
                    failureDetailsGrid.Visibility = System.Windows.Visibility.Collapsed;

                    // The await resumes on the UI thread, so the grid and error controls can be
                    // updated directly afterwards.
                    DataTable sampleTable = await ClientJobHelper.GetSampleTableAsync(TableName);

                    if (sampleTable != null)
                    {
                        GridViewHelper.BindDatatableToGridView(sampleTable, sampleDataListView);
                    }
                    else
                    {
                        // A null table is treated as empty or not found and shown in the error
                        // panel instead of being thrown.
                        ShowErrorDetails(Shared.DataSampleIsEmptyOrCouldNotBeFound);
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps the failure in a user-facing exception, which Window_Loaded catches and
                // passes to the UI handler.
                throw ControlUserException.FailedToLoadSampleData(ex);
            }
            finally
            {
                // Clears the flag after a success, a null table or an exception.
                IsLoadingSample = false;
            }
        }

        private void ShowErrorDetails(string message)
        {
            try
            { 
                failureDetailsTextBlock.Text = message;
                failureDetailsGrid.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// This is an async void handler, so its catch is where failures of the load get reported.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                await Control_LoadSample();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting DialogResult closes a window shown with ShowDialog; on a window not
                // shown as a dialog WPF throws, and the catch reports that.
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        #region Events 
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The method that is called by any child to cause the UI to update a 
        /// specific element when an item's property is changed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            // The event is null when nothing has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
