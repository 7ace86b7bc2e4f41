/*
 * The page is a reporting hub with two parts: a widget panel built once from the current user's
 * permissions, and an inline editor for one report storage item whose URL is previewed in a
 * browser control. Create, open and refresh commands pass through CommandBinding_CanExecute and
 * CommandBinding_Executed. Creating a report puts a new Added item in CurrentEditReport and shows
 * the editor grid. Keystrokes in the URL box restart a two-second timer, so the preview loads only
 * after a pause, while Enter, leaving the box or refresh load it at once. Before the editor is
 * left or the page closes, CheckForDirtyReport decides whether to save, discard, write a recovery
 * file or stay.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Help;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Reporting;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// Interaction logic for ReportingPage.xaml
    /// </summary>
    [ResonancePlugin(
        "3da28820-2f1c-4f92-9cff-2c19861c2dde",
        Type = "ClientPage",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Pages/ReportingPage.xaml",
        IsAdministrationRequired = false)]
    public partial class ReportingPage : ClientPage
    {
        /// <summary>
        /// Debounces the URL preview. It is created in the constructor and stopped whenever the
        /// editor is saved, cancelled or previewed, so a pending tick cannot fire after the edit
        /// has ended.
        /// </summary>
        private DispatcherTimer? _waitTimer;
        /// <summary>
        /// WPF can raise Loaded more than once for the same element, so this flag makes sure the
        /// default widgets are built and assigned only once for the life of the page.
        /// </summary>
        private bool _isWidgetsConfigApplied;
        /// <summary>
        /// Holds the item shown in the editor, or null when nothing is being edited. It is replaced
        /// by a new Added item on create and cleared when an Added item is cancelled.
        /// </summary>
        private ISerializor? _currentEditReport;
        /// <summary>
        /// Set to true when browser navigation starts and to false when navigation finishes or when
        /// a preview attempt fails, so the loading state does not stay on after an error.
        /// </summary>
        private bool _isReportLoading;

        public ReportingPage()
        {
            InitializeComponent();

            // UpdateReportPreview stops this timer, so each Start produces at most one tick, two
            // seconds after the last restart.
            _waitTimer = new DispatcherTimer();
            _waitTimer.Interval = TimeSpan.FromSeconds(2);
            _waitTimer.Tick += WaitTimer_Tick;
        }

        /// <summary>
        /// Change notification is raised only when a different reference is assigned, so assigning
        /// the same item again does not refresh the bindings.
        /// </summary>
        public ISerializor? CurrentEditReport
        {
            get
            {
                return _currentEditReport;
            }
            set
            {
                if (_currentEditReport != value)
                {
                    _currentEditReport = value;
                    RaisePropertyChanged(nameof(CurrentEditReport));
                }
            }
        }

        /// <summary>
        /// Notification is raised only on an actual change, so repeated Navigating events do not
        /// flood the bindings.
        /// </summary>
        public Boolean IsReportLoading
        {
            get
            {
                return _isReportLoading;
            }
            set
            {
                if (_isReportLoading != value)
                {
                    _isReportLoading = value;
                    RaisePropertyChanged(nameof(IsReportLoading));
                }
            }
        }

        public override String IconImage
        {
            get { return @"pack://application:,,,/PelneRex.Client;component/images/report_hub_64.png"; }
        }

        public override Brush SelectedTabBrush
        {
            get
            {
                // FindResource throws if the key is not found in the resource lookup chain, so
                // this getter depends on that brush being defined.
                return (Brush)FindResource("ReportingCategoryBrush");
            }
        }

        public override String XamlFilename
        {
            get { return @"pack://application:,,,/PelneRex.Client;component/Pages/ReportingPage.xaml"; }
        }

        public override String ContextualHelpPageName => HelpUrls.ReportingHub;

        /// <summary>
        /// Access to the whole page is gated by the single "Reporting Hub" permission. The separate
        /// design permissions are checked later, per command.
        /// </summary>
        public override Boolean CanUserAccess(User user)
        {
            return user.HasPermission("Reporting Hub");
        }

        /// <summary>
        /// Only the presence of the "createNewItem" key matters; its value is ignored. The wait
        /// cursor is cleared in the finally block even when creation throws, so the cursor is not
        /// left stuck.
        /// </summary>
        public override void InitialiseAfterShow()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                if (Parameters.ContainsKey("createNewItem"))
                {
                    Control_CreateNewReport();
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.SpecifiedReportCouldNotBeLoaded(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Returns true to let the page close. With no session nothing is checked. When
        /// useRecoveryStorage is true, the dirty check writes a recovery file instead of prompting
        /// the user.
        /// </summary>
        public override Boolean BeforePageClosed(Boolean useRecoveryStorage)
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
        /// Only "dashboard" opens the dashboard dialog; any other parameter, including "report",
        /// falls through to the report dialog. A null result means the dialog was dismissed, and
        /// then nothing is opened.
        /// </summary>
        protected void Control_OpenItem(String parameterName)
        {
            try
            {
                String type;
                String title;
                switch (parameterName)
                {
                    case "dashboard":
                        type = "Dashboard";
                        title = PelneRex.Client.Globalization.Shared.OpenExistingDashboard;
                        break;
                    default:
                        type = "Report";
                        title = PelneRex.Client.Globalization.Shared.OpenExistingReport;
                        break;
                }

                var openItem = StorageItemHelper.LoadFileUsingDialog(CurrentSession!, title, type, useRecoveryStorage: false);

                if (openItem != null)
                {
                    // A null target lets WPF route the command from the focused element.
                    ResonanceCommands.OpenStorageItem.Execute(openItem, null);
                }
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToOpenSpecifiedReport(ex);
            }
        }

        private void Control_CreateNewReport()
        {
            try
            {
                // An open editor with unsaved edits is checked first; stay on it if the user
                // cancels or saving fails.
                if (reportEditorGrid.Visibility == Visibility.Visible &&
                    !CheckForDirtyReport(useRecoveryStorage: false))
                {
                    return;
                }

                // A new item starts as Added, so CheckForDirtyReport treats it as dirty and
                // prompts even before any edits, and cancelling it drops it entirely. The URL is
                // pre-filled with the scheme so the user only types the rest.
                var createReport = new ReportStorageItem()
                {
                    Name = PelneRex.Client.Globalization.Shared.NewReport,
                    ReportURL = "http://",
                    PersistanceState = ePersistanceState.Added
                };

                SaveReport.ToolTip = PelneRex.Client.Globalization.Shared.SaveNewReport;
                // Clearing the browser first means the previous report's preview is not shown next
                // to the new, empty editor.
                reportBrowser.Clear();
                reportEditorGrid.Visibility = Visibility.Visible;
                CurrentEditReport = createReport;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToShowCreateNewReportDialog(ex);
            }
        }

        /// <summary>
        /// Returns true only when an item exists, it passes validation and SaveObject succeeds.
        /// Only then are the timer stopped and the editor collapsed, so a failed save leaves the
        /// editor open. The result also answers "Yes" in CheckForDirtyReport, and so decides
        /// whether the caller may proceed.
        /// </summary>
        private Boolean Control_ApplyChangesToReport()
        {
            try
            {
                if (CurrentEditReport != null &&
                    ValidateReport(CurrentEditReport) &&
                    CurrentSession!.SaveObject(CurrentEditReport, out ISerializor? newReport))
                {
                    _waitTimer!.Stop();
                    reportEditorGrid.Visibility = Visibility.Collapsed;
                    PageHost!.SetStatusBarText(String.Format(PelneRex.Client.Globalization.Shared.SavedSuccessfullyWithFormat, newReport.Name));

                    return true;
                }

                return false;
            }
            catch (UserException)
            {
                // UserExceptions are rethrown unwrapped so callers can show them as user messages;
                // all other exceptions are wrapped as page errors.
                throw;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToApplyChangesToReport(ex);
            }
        }

        /// <summary>
        /// Any validation issue blocks the save. For example, two issues produce two lines, each
        /// indented by two spaces, appended after the heading text in one dialog, and the method
        /// returns false.
        /// </summary>
        private Boolean ValidateReport(ISerializor newReport)
        {
            try
            {
                var validationMessages = new StringBuilder(128);
                foreach (var issue in newReport.ValidationIssues)
                {
                    validationMessages.AppendLine("  " + issue);
                }

                if (validationMessages.Length > 0)
                {
                    RPDialog.Show(
                        PelneRex.Client.Globalization.Shared.ReportValidation,
                        PelneRex.Client.Globalization.Shared.ReportIsNotValidAndCannotBeSavedDueToTheFollowing + validationMessages);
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
        /// The task widget is always added first, even when the user has none of the listed
        /// permissions and it ends up with zero tasks. The recent reports and recent dashboards
        /// widgets appear only when the plugins can navigate to that file type. The folder search,
        /// limited to reports and dashboards, always comes last.
        /// </summary>
        private ObservableCollection<IWidget> GetDefaultWidgets()
        {
            try
            {
                var widgets = new ObservableCollection<IWidget>();

                var taskWidget = new TaskWidget()
                {
                    Title = PelneRex.Client.Globalization.Shared.NativeReports,
                    UseDefaultTitle = false,
                    WidgetSize = WidgetSize.Small
                };
                // Each task is added only for its own permission. For example, a user holding only
                // "Realtime Report" gets a task widget with exactly one task.
                if (CurrentUser!.HasPermission("Single Customer View"))
                {
                    taskWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask("Single Customer View", "ViewItem", PelneRex.Client.Globalization.Shared.SingleCustomerView));
                }
                if (CurrentUser!.HasPermission("Interactions - Report"))
                {
                    taskWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask("Report", "ViewInteractionsReport", PelneRex.Client.Globalization.Shared.Interactions));
                }
                if (CurrentUser!.HasPermission("Interactions - Trigger Report"))
                {
                    taskWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask("Report", "ViewInteractionTriggersReport", PelneRex.Client.Globalization.Shared.InteractionTriggers));
                }
                if (CurrentUser!.HasPermission("Realtime Report"))
                {
                    taskWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask("Report", "ViewRealtimeReport", PelneRex.Client.Globalization.Shared.Realtime));
                }
                if (CurrentUser!.HasPermission("Published Content Report"))
                {
                    taskWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask("Report", "ViewPublishedContentReport", PelneRex.Client.Globalization.Shared.PublishedContent));
                }
                if (CurrentUser!.HasPermission("Realtime Details Report"))
                {
                    taskWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask("Report", "OpenPublishedDetailsReport", "Realtime Details"));
                }
                widgets.Add(taskWidget);

                if (CurrentSession!.ClientPlugins.CanNavigateToFileType("Report"))
                {
                    var recentlyCreatedReports = new FileTypeWidget
                    {
                        FileTypeName = "Report",
                        ShowDisplayModeChanger = true,
                        UseDefaultTitle = false,
                        Title = PelneRex.Client.Globalization.Shared.RecentReports,
                        AreShortcutButtonsVisible = false,
                        IsWikiTabVisible = false
                    };
                    widgets.Add(recentlyCreatedReports);
                }
                if (CurrentSession!.ClientPlugins.CanNavigateToFileType("Dashboard"))
                {
                    var recentlyCreatedDashboards = new FileTypeWidget
                    {
                        FileTypeName = "Dashboard",
                        ShowDisplayModeChanger = true,
                        UseDefaultTitle = false,
                        Title = PelneRex.Client.Globalization.Shared.RecentDashboards,
                        AreShortcutButtonsVisible = false,
                        IsWikiTabVisible = false
                    };
                    widgets.Add(recentlyCreatedDashboards);
                }

                var folderSearch = new FolderSearchWidget
                {
                    UniqueDefaultSearchID = "ReportingPage_DefaultFolderSearchWidget",
                    AllowedFileTypes = new ObservableCollection<String> { "Report", "Dashboard" },
                    IsTitleVisible = false
                };
                widgets.Add(folderSearch);

                return widgets;
            }
            catch (Exception ex)
            {
                throw PageUserException.CouldNotCreateReportingHubWidgetsOnLoad(ex);
            }
        }

        /// <summary>
        /// Stop followed by Start resets the interval. For example, keystrokes at 0 s and 1.5 s
        /// lead to a single preview at about 3.5 s.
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

        private void UpdateReportPreview()
        {
            try
            {
                // Stopping first cancels any pending tick when the preview is triggered directly,
                // so the same URL is not loaded twice.
                _waitTimer!.Stop();
                // Only ReportStorageItem has a previewable URL; any other item, or null, is
                // silently ignored.
                if (CurrentEditReport is ReportStorageItem reportStorageItem)
                {
                    if (!String.IsNullOrEmpty(reportStorageItem.ReportURL))
                    {
                        if (StringHelper.IsValidURL(reportStorageItem.ReportURL))
                        {
                            IsReportLoading = true;
                            reportBrowser.Navigate(reportStorageItem.ReportURL);
                        }
                        else
                        {
                            // A URL that is present but not well formed clears the preview without
                            // an error, so a half-typed address does not raise a message.
                            reportBrowser.Clear();
                        }
                    }
                    else
                    {
                        // An empty URL is reported to the user. The catch block below clears the
                        // browser and resets the loading flag before rethrowing it.
                        throw PageUserException.NoURLHasBeenSpecifiedForThisReport();
                    }
                }
            }
            catch (UserException)
            {
                reportBrowser.Clear();
                IsReportLoading = false;
                throw;
            }
            catch (Exception ex)
            {
                reportBrowser.Clear();
                IsReportLoading = false;
                throw PagePelneRexException.FailedToViewReportInBrowser(ex);
            }
        }

        /// <summary>
        /// CanExecute stays false unless a branch sets it. The create command needs the design
        /// permission matching its parameter, and any other parameter stays disabled. Open is
        /// always enabled. Refresh needs a report item that has a non-empty URL, which is the same
        /// check the Executed handler repeats.
        /// </summary>
        private void CommandBinding_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.CreateNewItem)
                {
                    if (e.Parameter is String param)
                    {
                        if (param == "report" &&
                            CurrentUser?.HasPermission("Reporting - Design") == true)
                        {
                            e.CanExecute = true;
                        }
                        else if (param == "dashboard" &&
                            CurrentUser?.HasPermission("Dashboard - Design") == true)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.OpenItem)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.RefreshItem)
                {
                    if (CurrentEditReport is ReportStorageItem reportStorageItem)
                    {
                        if (!String.IsNullOrEmpty(reportStorageItem.ReportURL))
                        {
                            e.CanExecute = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Any string parameter other than "dashboard" creates a report here, while
                // CanExecute only enables "report" and "dashboard".
                if (e.Command == ResonanceCommands.CreateNewItem)
                {
                    if (e.Parameter is String param)
                    {
                        if (param == "dashboard")
                        {
                            // Dashboards are created by another plugin's task, not by this page's
                            // editor.
                            ClientPluginHelper.OpenTask(PageHost!, "Dashboard", "CreateItem");
                        }
                        else
                        {
                            Control_CreateNewReport();
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.OpenItem)
                {
                    if (e.Parameter is String param)
                    {
                        Control_OpenItem(param);
                    }
                }
                else if (e.Command == ResonanceCommands.RefreshItem)
                {
                    if (CurrentEditReport is ReportStorageItem reportStorageItem)
                    {
                        if (!String.IsNullOrEmpty(reportStorageItem.ReportURL))
                        {
                            UpdateReportPreview();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Returns true when the caller may proceed and false when it should stay. A null or
        /// Unchanged item proceeds at once.
        /// </summary>
        private Boolean CheckForDirtyReport(Boolean useRecoveryStorage = false)
        {
            try
            {
                if (CurrentEditReport != null && CurrentEditReport.PersistanceState != ePersistanceState.Unchanged)
                {
                    // In recovery mode the user is never prompted: a valid item is written to
                    // recovery storage, an invalid one is skipped, and closing always proceeds.
                    if (useRecoveryStorage)
                    {
                        if (CurrentEditReport.IsValid)
                        {
                            StorageItemHelper.SaveRecoveryFile(CurrentSession!, CurrentEditReport);
                        }

                        return true;
                    }
                    else
                    {

                        var msg = RPDialog.Show(
                            PelneRex.Client.Globalization.Shared.SaveChanges,
                            String.Format(PelneRex.Client.Globalization.Shared.DoYouWantToSaveChangesYouMadeToWithFormat, CurrentEditReport.Name),
                            MessageBoxButton.YesNoCancel);

                        switch (msg)
                        {
                            case MessageBoxResult.Yes:
                                return Control_ApplyChangesToReport();
                            case MessageBoxResult.No:
                                // "No" discards the edits by restoring the item's save point from
                                // the session objects, then proceeds.
                                CurrentEditReport.RestoreSavePoint(CurrentSession!.SessionObjects);
                                return true;
                            case MessageBoxResult.Cancel:
                            // Closing the dialog without choosing counts as Cancel, so the user
                            // stays in the editor.
                            default:
                                return false;
                        }
                    }
                }

                return true;
            }
            catch (UserException ex)
            {
                // A UserException from saving is shown to the user and treated as "stay", so a
                // failed save never lets the caller discard the editor.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return false;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCheckIfCurrentReportIsDirty(ex);
            }
        }

        /// <summary>
        /// Handles the save button. It saves only when the editor is bound to a ReportStorageItem
        /// or an InteractionReport. The boolean result is ignored because
        /// Control_ApplyChangesToReport collapses the editor itself on success.
        /// </summary>
        private void createNewReport_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                // Save report details.
                if (reportEditorGrid.DataContext is ReportStorageItem ||
                    reportEditorGrid.DataContext is InteractionReport)
                {
                    Control_ApplyChangesToReport();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cancelNewReport_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                // The dirty check runs first; if the user cancels or the save fails, the editor
                // stays open.
                if (!CheckForDirtyReport(useRecoveryStorage: false))
                {
                    return;
                }

                // An Edited item is marked Unchanged so it no longer counts as dirty. An Added
                // item is dropped, because it was never stored.
                if (CurrentEditReport!.PersistanceState == ePersistanceState.Edited)
                {
                    CurrentEditReport.PersistanceState = ePersistanceState.Unchanged;
                }
                else if (CurrentEditReport.PersistanceState == ePersistanceState.Added)
                {
                    CurrentEditReport = null;
                }

                _waitTimer!.Stop();
                reportEditorGrid.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Gives the name box focus each time the editor becomes visible. Only a change to true
        /// acts; hiding does nothing.
        /// </summary>
        private void reportNameTextBox_IsVisibleChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is System.Windows.Controls.TextBox reportNameTextBox &&
                    e.NewValue is Boolean &&
                    (Boolean)e.NewValue == true)
                {
                    UIHelper.GiveTextBoxFocus(Dispatcher, reportNameTextBox);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Fires once, two seconds after the last URL keystroke, because UpdateReportPreview stops
        /// the timer.
        /// </summary>
        private void WaitTimer_Tick(Object? sender, EventArgs e)
        {
            try
            {
                // Update report preview.
                UpdateReportPreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void reportEditorGrid_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                // Enter previews at once without waiting for the timer. Escape goes through the
                // cancel handler, so the dirty check still applies.
                if (e.Key == Key.Enter)
                {
                    UpdateReportPreview();
                }
                else if (e.Key == Key.Escape)
                {
                    cancelNewReport_Click(this, new RoutedEventArgs());
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void reportHubWidgetsPagePart_OnLoaded(Object sender, RoutedEventArgs e)
        {
            try
            {
                // The flag is set only after the widgets are built without error, so a failure is
                // retried on the next Loaded event.
                if (!_isWidgetsConfigApplied)
                {
                    reportHubWidgetsPagePart.Widgets = GetDefaultWidgets();
                    _isWidgetsConfigApplied = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Leaving the URL box previews at once, without waiting for the debounce.
        /// </summary>
        private void reportUrlTextBox_LostFocus(Object sender, RoutedEventArgs e)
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
        /// Ends the loading state that started when navigation began.
        /// </summary>
        private void reportBrowser_Navigated(Object sender, EventArgs e)
        {
            try
            {
                IsReportLoading = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Every key press, including keys that do not change the text, restarts the debounce
        /// timer.
        /// </summary>
        private void reportURLTextBox_KeyDown(Object sender, KeyEventArgs e)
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
        /// Sets the loading state for every navigation, including navigations that begin inside the
        /// browser and not from a preview call.
        /// </summary>
        private void reportBrowser_Navigating(Object sender, WebViewNavigatingCancelEventArgs e)
        {
            try
            {
                IsReportLoading = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
