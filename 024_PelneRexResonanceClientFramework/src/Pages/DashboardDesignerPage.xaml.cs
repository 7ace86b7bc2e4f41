/*
 * Lets the user edit one PagePartContainer dashboard through a widgets page part. Setup runs in
 * stages: OnBeforeInitialisation locks the toolbox and toolbar behind a wait overlay,
 * OnBackgroundInitialisation preloads the validation toggle setting, and OnInitialisationCompleted
 * sets up search, restores that toggle and acts on the page parameters. SetCurrentItem hands the
 * item's Configuration to widgetsPagePart and sets CurrentItem, and OnCurrentItemChanged shows the
 * builder grid or the helper panel depending on whether an item is loaded. The validation toggle
 * is saved again in OnBeforePageClosed. Exceptions other than UserException are wrapped in
 * page-specific exceptions, and event handlers pass errors to AppMessageExceptionHandler instead
 * of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Help;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
#nullable enable
namespace PelneRex.Resonance.ClientFramework.Pages
{
    using Shared = PelneRex.Client.Globalization.Shared;

    public partial class DashboardDesignerPage : DashboardClientPage
    {
        public DashboardDesignerPage()
        {
            // InitializeComponent must run before anything else so the XAML-named controls used by
            // every later override exist.
            this.InitializeComponent();

            PageTitle = Shared.DashboardDesigner;
            ItemName = Shared.Dashboard;
            // ItemTypeName is a fixed literal key, while the title and item name above come from
            // localised strings.
            ItemTypeName = "Dashboard";
        }
        public override string IconImage
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/altimages/dashboard_128.png";
            }
        }
        public override System.Windows.Media.Brush? SelectedTabBrush
        {
            get
            {
                // FindResource throws when the key is missing instead of returning null, so a
                // missing brush fails here.
                return (System.Windows.Media.Brush)FindResource("ReportingCategoryBrush");
            }
        }
        public override string XamlFilename
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/Pages/DashboardDesignerPage.xaml";
            }
        }
        public override bool CanUserAccess(User user)
        {
            // Access depends on this one permission string, which is the same one the viewer page
            // checks before enabling EditItem.
            return user.HasPermission("Dashboard - Design");
        }

        public override string ContextualHelpPageName
        {
            get
            {
                return HelpUrls.Dashboards;
            }
        }

        protected override void OnBeforeInitialisation()
        {
            // The toolbox and toolbar stay disabled until OnInitialisationCompleted turns them
            // back on after the search toolbox is set up.
            searchToolbox.IsEnabled = false;
            mainToolbar.IsEnabled = false;
            waitOverlay.IsWaiting = true;

            // The widgets part gets the page host here, ahead of any configuration that
            // SetCurrentItem later assigns to it.
            widgetsPagePart.PageHost = PageHost;
        }

        protected override void OnBackgroundInitialisation()
        {
            // Preloads the setting that OnInitialisationCompleted reads to decide whether
            // validation issues update dynamically.
            CurrentSession.PreloadUserSetting("DashboardDesignerPage_IsDynamicValidationOn");
        }

        protected override void OnInitialisationStatusUpdated(string newStatus)
        {
            waitOverlay.Text = newStatus;
        }

        protected override void OnInitialisationCompleted()
        {
            try
            {
                // The wait cursor is reset in the finally block, whichever branch runs and whether
                // or not it throws.
                Mouse.OverrideCursor = Cursors.Wait;

                searchToolbox.Initialise(
                    CurrentSession,
                    XamlFilename,
                    RootFolders,
                    new List<string>
                    {
                        "Interaction",
                        "Selection Rule",
                        "Offer",
                        "Attribute",
                    });
                // The search starts before the toolbox is enabled, using the session, this page's
                // XAML path, the root folders and the listed type names.
                searchToolbox.StartSearch();
                searchToolbox.IsEnabled = true;

                // If no value has been saved the toggle defaults to on. A saved false turns it off
                // and a saved true keeps it on.
                valIssuesButton.IsUpdatedDynamically = !CurrentSession.DoesUserSettingHaveValue("DashboardDesignerPage_IsDynamicValidationOn")
                    || CurrentSession.GetUserSettingValue<bool>("DashboardDesignerPage_IsDynamicValidationOn");

                waitOverlay.IsWaiting = false;
                mainToolbar.IsEnabled = true;

                // The keys are checked in priority order, so only one action runs: openItem wins
                // over createNewItem, which wins over openStorageItem.
                if (Parameters.ContainsKey("openItem"))
                {
                    // This is the only branch that clears the wait cursor before its action. The
                    // others keep it until the finally block.
                    Mouse.OverrideCursor = null;
                    Control_OpenItem();
                }
                else if (Parameters.ContainsKey("createNewItem"))
                {
                    Control_CreateNewItem();

                    // Saving only happens when creation actually produced a current item and
                    // saveAfterCreate was requested, and the chooser is updated only if the save
                    // reports success.
                    if (CurrentItem != null)
                    {
                        if (Parameters.ContainsKey("saveAfterCreate"))
                        {
                            if (Control_SaveItem(true, null))
                            {
                                StorageItemHelper.UpdateChooser(CurrentSession, Parameters, CurrentItem);
                            }
                        }
                    }
                }
                else if (Parameters.ContainsKey("openStorageItem") &&
                    Parameters["openStorageItem"] is FileStorageItem)
                {
                    var item = (FileStorageItem)Parameters["openStorageItem"];
                    // A loaded object of another type throws InvalidCastException here, which is
                    // wrapped as FailedToInitializeThePage. A null result gives the user-facing
                    // DashboardCouldntBeOpened instead.
                    var container = (PagePartContainer)CurrentSession.LoadObject(item.ID);
                    if (container != null)
                    {
                        SetCurrentItem(container);
                    }
                    else
                    {
                        throw PageUserException.DashboardCouldntBeOpened();
                    }
                }
            }
            catch (UserException)
            {
                // UserExceptions, including DashboardCouldntBeOpened, pass through unchanged so
                // OnInitialisationFailed can show their message.
                throw;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToInitializeThePage(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        protected override void OnInitialisationFailed(Exception ex)
        {
            // Only a UserException's own message is shown. Any other failure gets the generic
            // localised text, and nothing is shown if waitOverlay is null.
            waitOverlay?.ShowFailureMessage(ex is UserException ? ex.Message : Shared.FailedToInitializePage);
        }

        /// <summary>
        /// Does the same job as the parameter handling in OnInitialisationCompleted, but reads
        /// viewStorageItem instead of openStorageItem and ignores saveAfterCreate. Null arguments
        /// do nothing.
        /// </summary>
        public override void AfterNavigateTo(string? sourcePageTitle, string fullPath, Dictionary<string, object>? arguments)
        {
            try
            {
                if (arguments != null)
                {
                    if (arguments.ContainsKey("openItem"))
                    {
                        Mouse.OverrideCursor = null;
                        Control_OpenItem();
                    }
                    else if (arguments.ContainsKey("createNewItem"))
                    {
                        Control_CreateNewItem();
                    }
                    else if (arguments.ContainsKey("viewStorageItem") && arguments["viewStorageItem"] is FileStorageItem)
                    {
                        var item = (FileStorageItem)arguments["viewStorageItem"];
                        // As in OnInitialisationCompleted, a wrongly typed object throws on the
                        // cast and is wrapped, while null becomes DashboardCouldntBeOpened.
                        var container = (PagePartContainer)CurrentSession.LoadObject(item.ID);
                        if (container != null)
                        {
                            SetCurrentItem(container);
                        }
                        else
                        {
                            throw PageUserException.DashboardCouldntBeOpened();
                        }
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo(ex);
            }
        }

        /// <summary>
        /// Builds a new dashboard hosted by the widgets plugin type, with an empty configuration
        /// and a visible localised title. It never asks for a save after creation.
        /// </summary>
        protected override PagePartContainer OnCreateNewItem(string? parameter, out bool saveAfterCreate)
        {
            try
            {
                // The out parameter is assigned before the only normal return. The throw paths
                // need no assignment.
                saveAfterCreate = false;
                return new PagePartContainer
                {
                    Name = Shared.NewDashboard,
                    PluginType = WidgetsPagePart.PluginTypeName,
                    Configuration = new PagePartConfiguration(),
                    IsTitleVisible = true,
                    Title = Shared.Widgets,
                };
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCreateTheNewItem(ex);
            }
        }

        /// <summary>
        /// A loaded item shows the builder grid and hides the helper panel. No item does the
        /// reverse.
        /// </summary>
        protected override void OnCurrentItemChanged()
        {
            try
            {
                if (CurrentItem != null)
                {
                    IsHelperPanelVisible = false;
                    this.builderGrid.Visibility = Visibility.Visible;
                }
                else
                {
                    IsHelperPanelVisible = true;
                    this.builderGrid.Visibility = Visibility.Collapsed;
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToHandleTheCurrentItemChanging(ex);
            }
        }

        protected override void OnBeforePageClosed(CancelEventArgs e, bool useRecoveryStorage)
        {
            try
            {
                // Stores the current toggle as a local user setting so the next
                // OnInitialisationCompleted restores it. A failure here is wrapped and rethrown,
                // not swallowed.
                CurrentSession.SetLocalUserSetting(
                    "DashboardDesignerPage_IsDynamicValidationOn",
                    valIssuesButton.IsUpdatedDynamically);
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed(ex);
            }
        }

        public override void OnUserSettingChanged(string settingName)
        {
            try
            {
                // The base handler runs first. After that, only the show-all-file-types setting is
                // handled here.
                base.OnUserSettingChanged(settingName);
                if (settingName == "System_SearchToolBoxShowAllFileTypes")
                {
                    // The new value is copied into the toolbox, then the search is rerun and the
                    // folder tree reset so results reflect it.
                    searchToolbox.AreAllFileTypesVisible = CurrentSession.GetUserSettingValue<bool>("System_SearchToolBoxShowAllFileTypes");
                    searchToolbox.StartSearch();
                    searchToolbox.ResetFolderTree();
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through the UI handler instead of propagating out of the
                // setting-change notification.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Both command overrides only wrap the base logic so exceptions reach the UI
                // handler and do not escape the routed command.
                base.CommandBinding_CanExecute(sender, e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void CommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                base.CommandBinding_Executed(sender, e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void SetCurrentItem(PagePartContainer item)
        {
            if (item != null)
            {
                // The working item is the object returned by GetObjectWithEdit, not the passed-in
                // instance, and that object becomes CurrentItem.
                var newItem = (PagePartContainer)StorageItemHelper.GetObjectWithEdit(CurrentSession, item);
                // If the item has no Configuration, widgetsPagePart keeps whatever configuration
                // it last had. Only the null-item branch clears it.
                if (newItem.Configuration != null)
                {
                    // Save status is propagated through the configuration before it is handed to
                    // the widgets part.
                    newItem.Configuration.PropogateSaveStatus();
                    widgetsPagePart.Configuration = newItem.Configuration;
                }
                CurrentItem = newItem;
            }
            else
            {
                // The widgets configuration is cleared before CurrentItem, so the builder part is
                // emptied in the same call that removes the item.
                widgetsPagePart.Configuration = null;
                CurrentItem = null;
            }
        }

        private void widgetsPagePart_ConfigurationApplied(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentItem != null)
                {
                    // Marks the item's Configuration as edited whenever the widgets part applies a
                    // change. Without a current item the event is ignored.
                    CurrentItem.PropogateEditStatus("Configuration");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
