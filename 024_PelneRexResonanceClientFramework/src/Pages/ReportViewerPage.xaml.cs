/*
 * Shows a stored report in one browser control and lets a user with design permission edit a copy
 * of it, preview its URL in a second browser, then save or discard the copy. InitialiseAfterShow
 * reads the navigation parameters and either opens the report picker or loads the given storage
 * item; both routes end in SetCurrentReport, which navigates reportBrowser. The EditItem command
 * fills CurrentEditReport and turns on IsEditingReport. Key presses, Enter, lost focus and the
 * two-second timer then funnel into UpdateReportPreview. Saving goes through ValidateReport and
 * StorageItemHelper.SaveItemFromEditStore, and cancelling or closing goes through
 * CheckForDirtyReport. Event handlers report exceptions through AppMessageExceptionHandler, while
 * the other methods rethrow them wrapped in page exceptions.
 */
using Microsoft.Win32;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Resources;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Help;
using PelneRex.Shared.Reporting;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Pages
{
    using Globalization = global::PelneRex.Client.Globalization;
    public partial class ReportViewerPage : ClientPage
    {
        /// <summary>
        /// Debounce timer for the URL box: every key press restarts it, and it ticks only after two
        /// seconds with no further restart.
        /// </summary>
        private readonly DispatcherTimer _waitTimer;
        /// <summary>
        /// Backing field for IsEditReportLoading; it is true between the start of a navigation in
        /// editReportBrowser and its Navigated event, or until a failed preview resets it.
        /// </summary>
        private bool _isEditReportLoading;
        /// <summary>
        /// Holds the default pack URI set in the constructor until a "customIconSource" parameter
        /// replaces it through SetIconImage.
        /// </summary>
        private string _iconImage;
        /// <summary>
        /// The report shown read-only in reportBrowser. ContainsItem matches on its ID and
        /// CurrentFileContext exposes its StorageItem; it is null until a report loads.
        /// </summary>
        public static readonly DependencyProperty CurrentReportProperty =
            DependencyProperty.Register("CurrentReport",
                typeof(ReportStorageItem),
                typeof(ReportViewerPage),
                new PropertyMetadata(null));
        /// <summary>
        /// Editable copy of CurrentReport from StorageItemHelper.GetObjectWithEdit; it is null
        /// whenever the page is not editing. RefreshItem and the dirty check both look only at this
        /// copy.
        /// </summary>
        public static readonly DependencyProperty CurrentEditReportProperty =
            DependencyProperty.Register("CurrentEditReport",
                typeof(ReportStorageItem),
                typeof(ReportViewerPage),
                new PropertyMetadata(null));
        /// <summary>
        /// Set to true when editing starts, and back to false after a successful save or a
        /// confirmed cancel.
        /// </summary>
        public static readonly DependencyProperty IsEditingReportProperty =
            DependencyProperty.Register("IsEditingReport",
                typeof(bool),
                typeof(ReportViewerPage),
                new PropertyMetadata(false));

        public ReportViewerPage()
        {
            InitializeComponent();

            _iconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/report_sub_128.png";

            // The timer is created here but not started; only StartDelayedPreview starts it.
            _waitTimer = new DispatcherTimer();
            _waitTimer.Interval = TimeSpan.FromSeconds(2.0);
            _waitTimer.Tick += WaitTimer_Tick;
        }

        public ReportStorageItem CurrentReport
        {
            get
            {
                return (ReportStorageItem)GetValue(CurrentReportProperty);
            }
            set
            {
                SetValue(CurrentReportProperty, value);
            }
        }

        public ReportStorageItem CurrentEditReport
        {
            get
            {
                return (ReportStorageItem)GetValue(CurrentEditReportProperty);
            }
            set
            {
                SetValue(CurrentEditReportProperty, value);
            }
        }

        public bool IsEditingReport
        {
            get
            {
                return (bool)GetValue(IsEditingReportProperty);
            }
            set
            {
                SetValue(IsEditingReportProperty, value);
            }
        }

        /// <summary>
        /// A plain property with change notification rather than a dependency property; it raises
        /// IconImage-style notification only when the value actually changes, so repeated sets of
        /// the same value stay silent.
        /// </summary>
        public bool IsEditReportLoading
        {
            get
            {
                return _isEditReportLoading;
            }
            set
            {
                if (_isEditReportLoading != value)
                {
                    _isEditReportLoading = value;
                    RaisePropertyChanged("IsEditReportLoading");
                }
            }
        }

        public override string IconImage
        {
            get { return _iconImage; }
        }

        /// <summary>
        /// When both are present, "openItem" wins over "openStorageItem". Only the presence of the
        /// "openItem" key is checked and its value is ignored, while "openStorageItem" must hold a
        /// FileStorageItem.
        /// </summary>
        public override void InitialiseAfterShow()
        {
            try
            {
                if (Parameters.ContainsKey("customIconSource") &&
                    Parameters["customIconSource"] is string)
                {
                    SetIconImage((string)Parameters["customIconSource"]);
                }
                if (Parameters.ContainsKey("openItem"))
                {
                    // This requires loading a report.
                    Mouse.OverrideCursor = null;
                    // The override cursor is cleared before the open dialog appears, so the dialog
                    // does not show a leftover wait cursor.
                    Control_OpenItem();
                }
                else if (Parameters.ContainsKey("openStorageItem") &&
                    Parameters["openStorageItem"] is FileStorageItem)
                {
                    var storageItem = (FileStorageItem)Parameters["openStorageItem"];
                    var reportStore = StorageItemHelper.LoadSerializorObject(
                        CurrentSession,
                        storageItem.ID,
                        true,
                        true,
                        false,
                        false,
                        false,
                        true);
                    // The loaded object is cast with "as", so a null result or any object that is
                    // not a ReportStorageItem ends in the user exception below.
                    var report = reportStore as ReportStorageItem;
                    if (report != null)
                    {
                        SetCurrentReport(report);
                    }
                    else
                    {
                        throw PageUserException.ReportCouldNotBeOpened();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception raised here, including the user exceptions from this method and
                // from Control_OpenItem, is rewrapped as a page initialisation exception.
                throw PagePelneRexException.FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage(ex);
            }
        }

        /// <summary>
        /// Raises the IconImage change only when the new URI differs from the current one.
        /// </summary>
        private void SetIconImage(string newValue)
        {
            if (_iconImage != newValue)
            {
                _iconImage = newValue;
                RaisePropertyChanged("IconImage");
            }
        }

        public override Brush SelectedTabBrush
        {
            get
            {
                return (Brush)FindResource("ReportingCategoryBrush");
            }
        }

        public override string XamlFilename
        {
            get { return "pack://application:,,,/PelneRex.Client;component/Pages/ReportViewerPage.xaml"; }
        }

        public override string ContextualHelpPageName
        {
            get { return HelpUrls.ReportViewer; }
        }

        public override FileStorageItem CurrentFileContext
        {
            get
            {
                // Returns null while no report is loaded.
                return CurrentReport?.StorageItem;
            }
        }

        /// <summary>
        /// Returns true only when a report is loaded and the item is a FileStorageItem with the
        /// same ID. Items of any other type, null included, give false.
        /// </summary>
        public override bool ContainsItem(object item)
        {
            try
            {
                if (CurrentReport != null)
                {
                    var storedItem = item as FileStorageItem;
                    if (storedItem != null)
                    {
                        if (CurrentReport.ID == storedItem.ID)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCheckIfReportViewerContainsItemSpecified(ex);
            }
        }

        /// <summary>
        /// Without a session the page closes without any check. Otherwise the result comes from
        /// CheckForDirtyReport, which returns false when the user cancels the save prompt or the
        /// save fails.
        /// </summary>
        public override bool BeforePageClosed(bool useRecoveryStorage)
        {
            try
            {
                if (CurrentSession != null)
                {
                    return CheckForDirtyReport(useRecoveryStorage);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage(ex);
            }
        }

        /// <summary>
        /// CanExecute stays false unless a branch below sets it. EditItem needs a loaded report, a
        /// current user and the "Reporting - Design" permission; OpenItem is always allowed;
        /// RefreshItem needs an edit copy with a non-empty URL, and that URL is not checked for
        /// validity here. Any other command is left untouched.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.EditItem)
                {
                    if (CurrentReport != null)
                    {
                        if (CurrentUser != null)
                        {
                            if (CurrentUser.HasPermission("Reporting - Design"))
                            {
                                e.CanExecute = true;
                            }
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.OpenItem)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.RefreshItem)
                {
                    var report = CurrentEditReport;
                    if (report != null &&
                        !string.IsNullOrEmpty(report.ReportURL))
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The EditItem and RefreshItem conditions are checked again here, because the
                // command can still be executed after CanExecute was last evaluated.
                if (e.Command == ResonanceCommands.EditItem)
                {
                    if (CurrentReport != null)
                    {
                        Control_EditCurrentReport();
                    }
                }
                else if (e.Command == ResonanceCommands.OpenItem)
                {
                    Control_OpenItem();
                }
                else if (e.Command == ResonanceCommands.RefreshItem)
                {
                    var report = CurrentEditReport;
                    if (report != null &&
                        !string.IsNullOrEmpty(report.ReportURL))
                    {
                        UpdateReportPreview();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Clearing the cursor in finally keeps a wait cursor from staying on screen after
                // a load fails.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// The dialog lists only the "Report" and "Interaction Report" types. If it returns null,
        /// nothing changes. If the chosen file is already open in the host, the host switches to it
        /// instead of loading a second copy here.
        /// </summary>
        protected void Control_OpenItem()
        {
            try
            {
                // The direct cast means a result that is not a ReportStorageItem throws, and that
                // exception is then wrapped as FailedToOpenSpecifiedReport.
                var newReport = (ReportStorageItem)StorageItemHelper.LoadSerializorObjectUsingDialog(
                    CurrentSession,
                    Globalization.Shared.OpenExistingReport,
                    new List<string>(new string[] { "Report", "Interaction Report" }),
                    false,
                    false,
                    false,
                    null,
                    false);
                if (newReport != null)
                {
                    if (!PageHost.IsFileAlreadyOpen(newReport.StorageItem))
                    {
                        SetCurrentReport(newReport);
                    }
                    else
                    {
                        PageHost.NavigateToFile(newReport.StorageItem);
                    }
                }
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToOpenSpecifiedReport(ex);
            }
        }

        /// <summary>
        /// The edit flags are set before the preview runs. If the preview throws, for example
        /// because the URL is empty, the page stays in edit mode and the error surfaces as
        /// FailedToEditCurrentReport.
        /// </summary>
        private void Control_EditCurrentReport()
        {
            try
            {
                CurrentEditReport = (ReportStorageItem)StorageItemHelper.GetObjectWithEdit(
                    CurrentSession, CurrentReport);
                IsEditingReport = true;
                UpdateReportPreview();
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToEditCurrentReport(ex);
            }
        }

        /// <summary>
        /// Returns true only when an edit copy exists, validation passes and SaveItemFromEditStore
        /// succeeds; every other path returns false. User exceptions pass through unchanged so
        /// their message reaches the user, and all other exceptions are wrapped.
        /// </summary>
        private bool Control_ApplyChangesToReport()
        {
            try
            {
                if (CurrentEditReport != null)
                {
                    if (ValidateReport(CurrentEditReport))
                    {
                        var recordIsNew = false;
                        ISerializor newState;
                        if (StorageItemHelper.SaveItemFromEditStore(
                            CurrentSession,
                            CurrentEditReport,
                            ref recordIsNew,
                            out newState))
                        {
                            // Edit mode is cleared before SetCurrentReport runs. If displaying the
                            // saved state throws, the save has already happened and the page is
                            // already out of edit mode.
                            IsEditingReport = false;
                            CurrentEditReport = null;
                            // The page now shows the state returned by the save rather than the
                            // edit copy, so the viewer reflects what was stored.
                            SetCurrentReport((ReportStorageItem)newState);

                            PageHost.SetStatusBarText(
                                string.Format(Globalization.Shared.SavedSuccessfullyWithFormat, newState.Name));

                            return true;
                        }
                    }
                }
                return false;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToApplyChangesToReport(ex);
            }
        }

        /// <summary>
        /// Stop followed by Start restarts the full interval. For example, keys pressed at 0 s, 1 s
        /// and 1.5 s give a single tick at 3.5 s.
        /// </summary>
        private void StartDelayedPreview()
        {
            try
            {
                if (_waitTimer != null)
                {
                    _waitTimer.Stop();
                    _waitTimer.Start();
                }
            }
            catch (Exception ex)
            {
                throw StoragePelneRexException.FailedToStartTheDelayedSearchUsingTheWaitTimer(ex);
            }
        }

        /// <summary>
        /// Outcomes: a null edit copy does nothing; an empty URL throws a user exception; a
        /// non-empty but invalid URL clears the preview without an error; a valid URL sets the
        /// loading flag and navigates, and editReportBrowser_Navigated later clears the flag.
        /// </summary>
        private void UpdateReportPreview()
        {
            try
            {
                // Stop the wait timer now that we have finished typing in the URL.
                _waitTimer.Stop();

                // Update the preview.
                var currentReport = CurrentEditReport;

                if (currentReport != null)
                {
                    if (!string.IsNullOrEmpty(currentReport.ReportURL))
                    {
                        if (StringHelper.IsValidURL(currentReport.ReportURL))
                        {
                            IsEditReportLoading = true;
                            editReportBrowser.Navigate(currentReport.ReportURL);
                        }
                        else
                        {
                            // An invalid URL clears the preview silently, because a half-typed URL
                            // is expected while the user types.
                            editReportBrowser.Clear();
                        }
                    }
                    else
                    {
                        throw PageUserException.NoURLHasBeenSpecifiedForThisReport();
                    }
                }
            }
            catch (UserException)
            {
                // Both catch blocks clear the browser and the loading flag, so a failed preview
                // leaves no stale page or busy indicator behind.
                editReportBrowser.Clear();
                IsEditReportLoading = false;
                throw;
            }
            catch (Exception ex)
            {
                editReportBrowser.Clear();
                IsEditReportLoading = false;
                throw PagePelneRexException.FailedToViewReportInBrowser(ex);
            }
        }

        /// <summary>
        /// Each validation issue is added as one line indented by two spaces. Any issue at all
        /// shows the dialog and returns false; no issues returns true. Exceptions raised while
        /// reading ValidationIssues are wrapped.
        /// </summary>
        private bool ValidateReport(ISerializor newReport)
        {
            try
            {
                // Always check if the report is valid first, in case
                // internal serialization of the object has failed, which
                // will cause the RecoveryStorage to fail afterwards as well.
                var issues = new StringBuilder(128);
                var issuesList = newReport.ValidationIssues;
                foreach (var issue in issuesList)
                {
                    issues.AppendLine("  " + issue);
                }

                if (issues.Length > 0)
                {
                    // Show error(s).
                    RPDialog.Show(
                        Globalization.Shared.ReportValidation,
                        Globalization.Shared.ReportIsNotValidAndCannotBeSavedDueToTheFollowing + issues?.ToString(),
                        MessageBoxButton.OK,
                        icon: MessageBoxImage.Information);

                    // Do not save.
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToValidateReport(ex);
            }
        }

        /// <summary>
        /// Only an edit copy whose PersistanceState is not Unchanged counts as dirty; no edit copy,
        /// or an unchanged one, returns true at once.
        /// </summary>
        private bool CheckForDirtyReport(bool useRecoveryStorage = false)
        {
            try
            {
                if (CurrentEditReport != null &&
                    CurrentEditReport.PersistanceState != ePersistanceState.Unchanged)
                {
                    // Recovery mode never prompts and returns true even when the copy is invalid
                    // and so is not saved.
                    if (useRecoveryStorage)
                    {
                        // Save report to the recovery storage (if it's valid).
                        if (CurrentEditReport.IsValid)
                        {
                            StorageItemHelper.SaveRecoveryFile(CurrentSession, CurrentEditReport);
                        }
                        return true;
                    }
                    else
                    {
                        switch (RPDialog.Show(
                                Globalization.Shared.SaveChanges,
                                string.Format(Globalization.Shared.DoYouWantToSaveChangesYouMadeToWithFormat, CurrentEditReport.Name),
                                MessageBoxButton.YesNoCancel,
                                icon: MessageBoxImage.Information))
                        {
                            case MessageBoxResult.Yes:
                                // Returns false if validation or saving fails, which keeps the
                                // page open or keeps it in edit mode.
                                return Control_ApplyChangesToReport();

                            case MessageBoxResult.No:
                                // "No" rolls the edit copy back to its save point against the
                                // session objects before the caller proceeds.
                                CurrentEditReport.RestoreSavePoint(CurrentSession.SessionObjects);
                                return true;

                            // Cancel, or any other dialog result, returns false so that the close
                            // or cancel action stops.
                            default:
                            case MessageBoxResult.Cancel:
                                return false;
                        }
                    }
                }
                return true;
            }
            catch (UserException us)
            {
                AppMessageExceptionHandler.HandleUIException(us, "UI Policy");
                return false;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCheckIfCurrentReportIsDirty(ex);
            }
        }

        /// <summary>
        /// Requires a report with a non-empty URL, otherwise a user exception is thrown.
        /// CurrentReport is set before navigation so that reportBrowser_OnNavigated can swap the
        /// "Loading" title for the report name. If navigation throws, CurrentReport keeps the new
        /// report and the title shows the failure text.
        /// </summary>
        private void SetCurrentReport(ReportStorageItem report)
        {
            try
            {
                if (report != null &&
                    !string.IsNullOrEmpty(report.ReportURL))
                {
                    CurrentReport = report;
                    Title = Globalization.Shared.Loading + " " + report.Name + "...";
                    if (report is ReportWebNORTALIA)
                    {
                        // Web RPIs need to be viewed with the correct
                        // access token header, or the website will
                        // not display them correctly.
                        reportBrowser.Navigate(
                            report.ReportURL,
                            ServiceBase.GetWebHttpHeader(false));
                    }
                    else
                    {
                        // Other report types are navigated by URL alone, with no extra headers.
                        reportBrowser.Navigate(report.ReportURL);
                    }
                }
                else
                {
                    throw PageUserException.NoURLHasBeenSpecifiedForThisReport();
                }
            }
            catch (UserException)
            {
                Title = Globalization.Shared.FailedToLoadReport;
                throw;
            }
            catch (Exception ex)
            {
                Title = Globalization.Shared.FailedToLoadReport;
                throw PagePelneRexException.FailedToViewReportInBrowser(ex);
            }
        }

        /// <summary>
        /// Replaces the "Loading … ..." title that SetCurrentReport set with the plain report name
        /// once navigation completes.
        /// </summary>
        private void reportBrowser_OnNavigated(object sender, EventArgs e)
        {
            try
            {
                if (CurrentReport != null)
                {
                    Title = CurrentReport.Name;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// If the dirty check returns false, because the user cancelled or the save failed, the
        /// page stays in edit mode with the copy intact. After a successful "Yes" save, the edit
        /// state is already cleared and the two assignments below change nothing.
        /// </summary>
        private void cancelEditReportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CheckForDirtyReport())
                {
                    return;
                }
                CurrentEditReport = null;
                IsEditingReport = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The save result is ignored; when validation fails the dialog has already been shown and
        /// the page stays in edit mode.
        /// </summary>
        private void saveReportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ApplyChangesToReport();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Enter previews at once, and UpdateReportPreview also stops any pending timer tick.
        /// Escape behaves exactly like the cancel button, dirty prompt included.
        /// </summary>
        private void reportEditorGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    UpdateReportPreview();
                }
                else if (e.Key == Key.Escape)
                {
                    cancelEditReportButton_Click(this, new RoutedEventArgs());
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Focuses the name box only when it becomes visible (NewValue true), not when it is
        /// hidden.
        /// </summary>
        private void reportNameTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is TextBox &&
                    e.NewValue is bool &&
                    (bool)e.NewValue)
                {
                    UIHelper.GiveTextBoxFocus(Dispatcher, (TextBox)sender);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// UpdateReportPreview stops the timer first, so the timer ticks once per pause in typing
        /// rather than repeatedly.
        /// </summary>
        private void WaitTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                UpdateReportPreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Leaving the URL box previews at once instead of waiting for the timer.
        /// </summary>
        private void reportUrlTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                UpdateReportPreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Pairs with editReportBrowser_Navigating to clear the busy flag once the preview page
        /// arrives.
        /// </summary>
        private void editReportBrowser_Navigated(object sender, EventArgs e)
        {
            try
            {
                IsEditReportLoading = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Every key press restarts the delay, whichever key it is.
        /// </summary>
        private void reportURLTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                StartDelayedPreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Also sets the flag for navigations that start inside the preview page, not only those
        /// started by UpdateReportPreview.
        /// </summary>
        private void editReportBrowser_Navigating(object sender, Controls.WebViewNavigatingCancelEventArgs e)
        {
            try
            {
                IsEditReportLoading = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
