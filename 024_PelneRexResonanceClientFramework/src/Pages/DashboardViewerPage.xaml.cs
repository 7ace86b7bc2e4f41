/*
 * Shows one PagePartContainer dashboard read-only through a widgets page part. The Dashboard
 * dependency property holds the container, and SetCurrentDashboard keeps it, the widgets
 * configuration and the page title in step. InitialiseAfterShow can replace the icon, then takes
 * the dashboard from the parameters, either loading a storage item through the session or using a
 * DashboardCommandParameter's dashboard. OnBroadcastParameters reloads the view when another page
 * saves a container with the same version control ID. The EditItem command closes this page and
 * navigates to the dashboard's file, and OpenItem loads another dashboard through a dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Help;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Storage;
#nullable enable
namespace PelneRex.Resonance.ClientFramework.Pages
{
    using Shared = PelneRex.Client.Globalization.Shared;

    public partial class DashboardViewerPage : ClientPage
    {
        /// <summary>
        /// Starts as the standard dashboard icon and changes only through SetIconImage, which
        /// raises the change notification.
        /// </summary>
        private string _iconImage;

        public DashboardViewerPage()
        {
            this.InitializeComponent();

            _iconImage = "pack://application:,,,/PelneRex.Client;component/images/altimages/dashboard_128.png";
        }

        #region Dependency Properties

        /// <summary>
        /// Default metadata means the value starts null and has no change callback, so setting
        /// Dashboard alone does not update the widgets part. SetCurrentDashboard does that.
        /// </summary>
        public static readonly DependencyProperty DashboardProperty = DependencyProperty.Register(
            nameof(Dashboard),
            typeof(PagePartContainer),
            typeof(DashboardViewerPage),
            new PropertyMetadata());

        public PagePartContainer? Dashboard
        {
            get
            {
                return (PagePartContainer?)GetValue(DashboardProperty);
            }
            set
            {
                SetValue(DashboardProperty, value);
            }
        }

        #endregion

        public override void InitialiseAfterShow()
        {
            try
            {
                // The custom icon is applied independently of, and before, whichever dashboard
                // source follows.
                if (Parameters.ContainsKey("customIconSource") && Parameters["customIconSource"] is string)
                {
                    SetIconImage((string)Parameters["customIconSource"]);
                }

                // openStorageItem takes precedence, and viewItem is checked only when it is
                // absent.
                if (Parameters.ContainsKey("openStorageItem") &&
                    Parameters["openStorageItem"] is FileStorageItem)
                {
                    var item = (FileStorageItem)Parameters["openStorageItem"];
                    // The as-cast turns an object of another type into null, which then raises
                    // DashboardCouldntBeOpened.
                    var container = StorageItemHelper.LoadSerializorObject(CurrentSession, item.ID, true, true, false, false, false, true) as PagePartContainer;
                    if (container != null)
                    {
                        SetCurrentDashboard(container);
                    }
                    else
                    {
                        throw PageUserException.DashboardCouldntBeOpened();
                    }
                }
                else if (Parameters.ContainsKey("viewItem") &&
                    Parameters["viewItem"] is DashboardCommandParameter)
                {
                    var item = (DashboardCommandParameter)Parameters["viewItem"];
                    if (item.Dashboard != null)
                    {
                        SetCurrentDashboard(item.Dashboard);
                    }
                    else
                    {
                        throw PageUserException.NoDashboardWasProvidedToView();
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the designer page, every exception, UserExceptions included, is wrapped
                // in this single initialisation failure.
                throw PagePelneRexException.FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage(ex);
            }
        }
        public override string IconImage
        {
            get
            {
                return _iconImage;
            }
        }
        private void SetIconImage(string newValue)
        {
            // Assigning the same string again is a no-op, so no redundant IconImage notification
            // is raised.
            if (_iconImage == newValue)
            {
                return;
            }
            _iconImage = newValue;
            RaisePropertyChanged("IconImage");
        }
        public override System.Windows.Media.Brush? SelectedTabBrush
        {
            get
            {
                return (System.Windows.Media.Brush)FindResource("ReportingCategoryBrush");
            }
        }
        public override string XamlFilename
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/Pages/DashboardViewerPage.xaml";
            }
        }

        public override string ContextualHelpPageName
        {
            get
            {
                return HelpUrls.DashboardViewer;
            }
        }

        public override FileStorageItem? CurrentFileContext
        {
            get
            {
                // Is null whenever no dashboard is shown.
                return Dashboard?.StorageItem;
            }
        }
        public override bool ContainsItem(object item)
        {
            try
            {
                if (Dashboard != null)
                {
                    // A match is by ID only. A FileStorageItem matches when its ID equals the
                    // dashboard's ID.
                    if (item is FileStorageItem storageItem && Dashboard.ID == storageItem.ID)
                    {
                        return true;
                    }

                    if (item is DashboardCommandParameter parameter)
                    {
                        // A command parameter matches only through its DashboardFile. One that
                        // carries just a Dashboard never matches.
                        if (parameter.DashboardFile != null && parameter.DashboardFile.ID == Dashboard.ID)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCheckIfDashboardViewerContainsItemSpecified(ex);
            }
        }

        public override void OnBroadcastParameters(Dictionary<string, object>? parameters)
        {
            try
            {
                if (Dashboard != null)
                {
                    // Dashboards without a version control ID are never refreshed from broadcasts.
                    if (Dashboard.VersionControlID.HasValue &&
                        parameters?.ContainsKey("itemSaved") == true)
                    {
                        var itemSaved = parameters["itemSaved"] as PagePartContainer;
                        // If the shown dashboard has VersionControlID 5, a saved container with ID
                        // 5 replaces it, while one with 6 or with no ID is ignored.
                        if (itemSaved is not null && itemSaved.VersionControlID.HasValue && itemSaved.VersionControlID == Dashboard.VersionControlID)
                        {
                            SetCurrentDashboard(itemSaved);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A null dashboard resets only the property and the title. The widgets part keeps its last
        /// configuration.
        /// </summary>
        private void SetCurrentDashboard(PagePartContainer? dashboard)
        {
            try
            {
                if (dashboard != null)
                {
                    Dashboard = dashboard;
                    widgetsPagePart.Configuration = Dashboard.Configuration;
                    base.Title = Dashboard.Name;
                }
                else
                {
                    Dashboard = null;
                    base.Title = Shared.DashboardViewer;
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToSetCurrentDashboard(ex);
            }
        }

        private void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            try
            {
                // EditItem is enabled only when a dashboard is shown and the user holds the design
                // permission. OpenItem is always enabled, and other commands are left untouched.
                if (e.Command == ResonanceCommands.EditItem && Dashboard != null && CurrentUser.HasPermission("Dashboard - Design"))
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.OpenItem)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.EditItem && Dashboard != null)
                {
                    // The page closes before navigating, and the dashboard's StorageItem is passed
                    // with true to NavigateToFile.
                    ClosePage();
                    PageHost.NavigateToFile(Dashboard.StorageItem, true);
                }
                else if (e.Command == ResonanceCommands.OpenItem)
                {
                    Control_OpenItem();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // The cursor is reset in every case, including when an error was reported.
                Mouse.OverrideCursor = null;
            }
        }

        protected void Control_OpenItem()
        {
            try
            {
                // A non-container result fails the cast and is wrapped as
                // FailedToOpenSpecifiedDashboard.
                var container = (PagePartContainer?)StorageItemHelper.LoadSerializorObjectUsingDialog(
                    CurrentSession,
                    Shared.OpenExistingDashboard,
                    "Dashboard");
                // A null result leaves the current dashboard unchanged.
                if (container != null)
                {
                    SetCurrentDashboard(container);
                }
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToOpenSpecifiedDashboard(ex);
            }
        }
    }
}
