/*
 * Shows and edits the signed-in user's profile: display name and password, profile image, alert
 * registrations, personal options, designer canvas colors and the list of followed files.
 * InitialiseAfterShow starts a BackgroundWorker that fetches the user's details, profile image and
 * registered events off the UI thread, and its completion handler fills the dependency properties
 * and DataContext that the XAML binds to. UI event handlers pass the work to the Control_ methods,
 * which call the account, personalization, file-stream and storage services and write session
 * settings. The shared _suppressEvents flag lets code set checkboxes, radio buttons and the
 * select-all state without their change handlers saving back. BeforePageClosed asks whether to
 * save alert changes that are still pending.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared;
using PelneRex.Shared.Events;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Help;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Telerik.Windows.Diagrams.Core;
using MessageBox = PelneRex.Resonance.ClientFramework.RPDialog; // Override MessageBox.Show.

namespace PelneRex.Resonance.ClientFramework
{
    using Shared = global::PelneRex.Client.Globalization.Shared;
    /// <summary>
    /// Interaction logic for UserProfilePage.xaml
    /// </summary>
    public partial class UserProfilePage : ClientPage
    {
        #region Private Fields

        /// <summary>
        /// Runs the initial profile load and is created once in the constructor. BackgroundWorker
        /// throws if RunWorkerAsync is called while it is still busy, so a second
        /// InitialiseAfterShow during a load ends up in that method's catch and is reported as an
        /// initialization failure.
        /// </summary>
        private readonly BackgroundWorker _loadWorker;
        /// <summary>
        /// Set while code changes controls itself, so alertCheckBox_CheckedChanged,
        /// selectAllCheckBox_CheckedChanged, options_Changed and options_SelectionChanged skip
        /// saving during those changes. Control_RefreshSelectAllAlertsState saves and restores the
        /// previous value instead of clearing it, so suppression set by a caller survives the
        /// nested call.
        /// </summary>
        bool _suppressEvents;
        /// <summary>
        /// Records which canvas color the open color chooser is editing. The three canvas color
        /// buttons set it before the popup opens, and customColorOKButton_Click reads it to choose
        /// the ClientSession property and setting key to write.
        /// </summary>
        private DesignerCanvasColor _editingDesignerCanvasColor;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Profile image shown on the page. It is filled from the loaded stream or the default
        /// image, replaced by a thumbnail when the user picks a file, and saved by
        /// Control_UpdateUserDetails whenever it is not null.
        /// </summary>
        public static readonly DependencyProperty CurrentUserProfileImageProperty
            = DependencyProperty.Register("CurrentUserProfileImage", typeof(BitmapSource), typeof(UserProfilePage), new UIPropertyMetadata(null));

        /// <summary>
        /// Registered alert events for the alerts tab. The change callback sorts the new events by
        /// name and recomputes the select-all state each time a new value is assigned.
        /// </summary>
        public static readonly DependencyProperty CurrentEventsProperty
            = DependencyProperty.Register("CurrentEvents", typeof(EventTypes), typeof(UserProfilePage), new PropertyMetadata(null, OnCurrentEventsChanged));

        /// <summary>
        /// Three-state value for the select-all checkbox. It is true when every event is selected,
        /// false when none are selected or there are no events, and null when only some are
        /// selected.
        /// </summary>
        public static readonly DependencyProperty AreAllAlertsSelectedProperty
            = DependencyProperty.Register("AreAllAlertsSelected", typeof(bool?), typeof(UserProfilePage), new PropertyMetadata(false));

        /// <summary>
        /// Followed files shown in the list. UpdateFollowedFilesList replaces it with a fresh
        /// collection each time instead of editing it in place.
        /// </summary>
        public static readonly DependencyProperty CurrentFollowedFilesProperty
            = DependencyProperty.Register("CurrentFollowedFiles", typeof(System.Collections.ObjectModel.ObservableCollection<FileStorageItem>), typeof(UserProfilePage), new PropertyMetadata(null));

        #endregion

        #region Constructor

        public UserProfilePage()
        {
            // Initialize page.
            this.InitializeComponent();

            // The page uses its parent's height, rather than fixed height.
            this.waitOverlay.Height = double.NaN;

            // Prepare load worker for background async.
            this._loadWorker = new BackgroundWorker();
            // Handlers are attached once here. In a WPF application, RunWorkerCompleted is raised
            // back on the thread that called RunWorkerAsync, which lets the completion handler
            // touch controls directly.
            this._loadWorker.RunWorkerCompleted += this.LoadWorker_RunWorkerCompleted;
            // DoWork runs on a thread-pool thread, so it only calls services and hands its data
            // back through e.Result without touching controls.
            this._loadWorker.DoWork += this.LoadWorker_DoWork;
        }

        #endregion

        #region Private Types

        /// <summary>
        /// Identifies which of the three designer canvas colors is being edited. Background is the
        /// zero value, so it is also the field's value before any color button has been clicked.
        /// </summary>
        private enum DesignerCanvasColor
        {
            Background = 0,
            Foreground = 1,
            LightForeground = 2,
        }

        #endregion

        #region Private Background Worker Classes

        /// <summary>
        /// Carries the three loaded values from the worker thread to the completion handler in a
        /// single e.Result object.
        /// </summary>
        private class UserProfileWorkerResult
        {
            public User User { get; set; }
            public System.IO.MemoryStream ProfileImage { get; set; }
            public EventTypes Events { get; set; }
        }

        /// <summary>
        /// Makes the three service calls one after another on the worker thread. An exception from
        /// any of them ends the work, produces no result and surfaces as e.Error in
        /// LoadWorker_RunWorkerCompleted.
        /// </summary>
        private void LoadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            UserProfileWorkerResult result = new UserProfileWorkerResult
            {
                User = AccountService.GetAllUserDetails(),
                ProfileImage = FileStreamAPIService.LoadCurrentUserProfileImage(),
                Events = PersonalizationAPIService.GetRegisteredEvents(),
            };

            e.Result = result;
        }

        /// <summary>
        /// Runs after the load finishes. It hides the wait overlay, then either fills the page or
        /// shows the failure message. A result that is null or of another type, with no error,
        /// leaves the page unfilled and shows no failure message.
        /// </summary>
        private void LoadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The overlay is cleared before populating. If populating throws, the catch shows
                // the failure message, so the overlay never stays in the waiting state.
                this.waitOverlay.IsWaiting = false;

                if (e.Error == null)
                {
                    var state = e.Result as UserProfileWorkerResult;
                    if (state != null)
                    {
                        // Populate the details on the page.
                        this.CurrentUser = state.User;
                        // When the service returns no image stream, the default profile image is
                        // shown instead of leaving the property null.
                        if (state.ProfileImage != null)
                        {
                            this.CurrentUserProfileImage = ImageHelper.GetImageFromMemoryStream(state.ProfileImage);
                        }
                        else
                        {
                            this.CurrentUserProfileImage = ProfileImages.DefaultProfileImage;
                        }
                        // Assigning CurrentEvents runs OnCurrentEventsChanged, which applies name
                        // sorting and sets the select-all state for the new events.
                        this.CurrentEvents = state.Events;
                        // A null user counts as not external. For external users the details and
                        // password tabs are hidden, and the external management tab is shown and
                        // navigated only when the session has a non-blank management URI.
                        if (this.CurrentUser?.IsExternal ?? false)
                        {
                            this.tabChangeDetails.Visibility = Visibility.Collapsed;
                            this.tabChangePassword.Visibility = Visibility.Collapsed;

                            if (!string.IsNullOrWhiteSpace(this.CurrentSession.ExternalUserManagementURI))
                            {
                                this.tabExternalUser.Visibility = Visibility.Visible;
                                this.userWebBrowser.Navigate(this.CurrentSession.ExternalUserManagementURI);
                            }
                        }

                        // Default to first tab.
                        this.tabUserOptions.IsSelected = true;
                    }
                }
                else
                {
                    // Rethrowing sends a worker error into the same catch as a populate failure,
                    // so both cases show the failure message and are reported through the UI
                    // exception handler.
                    throw e.Error;
                }
            }
            catch (Exception ex)
            {
                this.waitOverlay.ShowFailureMessage(Shared.FailedToInitializePage);
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region IP properties

        public BitmapSource CurrentUserProfileImage
        {
            get { return (BitmapSource)GetValue(CurrentUserProfileImageProperty); }
            set { SetValue(CurrentUserProfileImageProperty, value); }
        }

        public EventTypes CurrentEvents
        {
            get { return (EventTypes)GetValue(CurrentEventsProperty); }
            set { SetValue(CurrentEventsProperty, value); }
        }

        public bool? AreAllAlertsSelected
        {
            get { return (bool?)GetValue(AreAllAlertsSelectedProperty); }
            set { SetValue(AreAllAlertsSelectedProperty, value); }
        }

        /// <summary>
        /// Property-changed callback for CurrentEvents. Sorting by Name ascending is applied to the
        /// new collection before the select-all state is recomputed. A null value or null Events
        /// skips the sorting but still resets the select-all state to false. Errors go to the UI
        /// exception handler instead of propagating to the code that set the property.
        /// </summary>
        private static void OnCurrentEventsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                UserProfilePage page = (UserProfilePage)sender;

                if (e.NewValue is EventTypes events && events.Events != null)
                {
                    // As the alerts view is directly bound instead of "refreshed", we must configure sorting ahead of time.
                    CollectionViewHelper.ApplySorting(events.Events, nameof(EventType.Name), ListSortDirection.Ascending);
                }

                page.Control_RefreshSelectAllAlertsState();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<FileStorageItem> CurrentFollowedFiles
        {
            get { return (System.Collections.ObjectModel.ObservableCollection<FileStorageItem>)GetValue(CurrentFollowedFilesProperty); }
            set { SetValue(CurrentFollowedFilesProperty, value); }
        }

        /// <summary>
        /// The page's DataContext doubles as the current user, so reading it returns null whenever
        /// the DataContext is not a User. Because it lacks override, this property hides the base
        /// page's CurrentUser, which Control_UpdateUserDetails updates separately through base.
        /// </summary>
        public User CurrentUser
        {
            get { return this.DataContext as User; }
            set { this.DataContext = value; }
        }

        #endregion

        #region Control Methods

        /// <summary>
        /// Changes the password through the session and reports success in the status bar.
        /// UserException is rethrown untouched, while other errors are first passed to
        /// HandleException. In both cases the caller receives the exception, and the wait cursor is
        /// restored in finally.
        /// </summary>
        private void Control_ChangePassword(string oldPassword, string newPassword)
        {
            // Change the current user's password in the data layer.
            try
            {
                // The override cursor applies to the whole application, so each method here that
                // sets it resets it to null in a finally block.
                Mouse.OverrideCursor = Cursors.Wait;

                this.CurrentSession.ResetPassword(oldPassword, newPassword);

                // Set the status bare text.
                this.PageHost.SetStatusBarText(Shared.YourPasswordHasBeenChanged);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Lets the user pick an image file, and nothing changes if the dialog is cancelled. The
        /// chosen image is only shown as a thumbnail here; it reaches the server only when
        /// Control_UpdateUserDetails runs.
        /// </summary>
        private void Control_ChangeProfileImage()
        {
            try
            {
                // Allow the user to choose file to set as their profile image.
                var profileImage = ImageHelper.LoadImageFromFile(Shared.ChooseProfileImage, out var cancelled);
                if (!cancelled)
                {
                    // Create a thumbnail image with specific dimensions.
                    this.CurrentUserProfileImage = ImageHelper.CreateThumbnail(profileImage);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether from the file dialog or from creating the thumbnail, is
                // wrapped in a user-facing exception that changeProfileImage_Click reports.
                throw PageUserException.FailedToChooseFileToUseAsYourProfileImage(ex);
            }
        }

        /// <summary>
        /// Writes the current state of all the option controls to the session's user settings. It
        /// also copies the chooser-button, docking and rule designer values into UIHelper static
        /// properties. Because any single option change calls this method, every option is
        /// rewritten each time, not only the one that changed.
        /// </summary>
        private void Control_ApplyOptionsChanges()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // The previous show-all-file-types value is read before saving so that a real
                // change can be detected. It stays null when the setting was never stored, and in
                // that case no change notification is sent even if the new value is true.
                bool? showAllFileTypes = null;
                if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_SearchToolBoxShowAllFileTypes))
                {
                    showAllFileTypes = this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_SearchToolBoxShowAllFileTypes);
                }

                // Set the current options.
                this.CurrentSession.SetUserSetting(UserSettingKeys.System_SearchToolBoxShowAllFileTypes, this.toolBoxAllRadioButton.IsChecked.GetValueOrDefault());
                // Example: stored false, and the all radio button is now checked, so true is saved
                // and PageHost is told the setting changed. Stored true and still checked: the
                // value is saved again but no notification is sent.
                if (showAllFileTypes.HasValue)
                {
                    if (showAllFileTypes.Value != this.toolBoxAllRadioButton.IsChecked.GetValueOrDefault())
                    {
                        // The option has changed which means the filters must be updated.
                        this.PageHost.OnUserSettingChanged(UserSettingKeys.System_SearchToolBoxShowAllFileTypes);
                    }
                }
                this.CurrentSession.SetUserSetting(UserSettingKeys.System_SetLastFolderIDByTypeName, this.fsdLastFolderPerTypeRadioButton.IsChecked.GetValueOrDefault());
                this.CurrentSession.SetUserSetting(UserSettingKeys.System_SetAutoFreshCountsOnFID, this.fidAutoRefreshAttributesCheckBox.IsChecked.GetValueOrDefault());
                this.CurrentSession.SetUserSetting(UserSettingKeys.System_AlwaysDisplayChooserButtons, this.displayButtonsRadioButton.IsChecked.GetValueOrDefault());
                UIHelper.AreChooserPropertiesAlwaysVisible = this.displayButtonsRadioButton.IsChecked.GetValueOrDefault();
                this.CurrentSession.SetUserSetting(UserSettingKeys.System_AreToolboxesDockedToLeft, this.toolboxLeftRadioButton.IsChecked.GetValueOrDefault());
                UIHelper.AreToolboxesDockedToLeft = this.toolboxLeftRadioButton.IsChecked.GetValueOrDefault();
                // Turning on compact mode forces the compact font checkbox on. Suppression stops
                // any option handler on that checkbox from saving again in a nested call, and the
                // finally clears the flag even if the assignment throws. As a result, the font
                // setting saved below is true whenever compact mode is on.
                if (this.ruleDesignerCompactModeCheckBox.IsChecked.GetValueOrDefault())
                {
                    // Always enable font when enabling compact mode.
                    try
                    {
                        _suppressEvents = true;
                        this.ruleDesignerCompactFontCheckBox.IsChecked = true;
                    }
                    finally
                    {
                        _suppressEvents = false;
                    }
                }
                // The map location is saved only when the combo box holds a MapLocationInfo. With
                // no selection, the stored location code is left as it was.
                if (this.defaultMapLocationComboBox.SelectedValue is Helpers.MapLocationInfo mapinfo)
                {
                    this.CurrentSession.SetUserSetting(UserSettingKeys.MapControl_DefaultLocationCode, mapinfo.Code);
                }

                // Always save the rule designer font setting.
                this.CurrentSession.SetUserSetting(UserSettingKeys.System_RuleDesignerCompactFont, this.ruleDesignerCompactFontCheckBox.IsChecked.GetValueOrDefault());
                UIHelper.IsUsingRuleDesignerCompactFont = this.ruleDesignerCompactFontCheckBox.IsChecked.GetValueOrDefault();

                // Always save the rule designer mode.
                this.CurrentSession.SetUserSetting(UserSettingKeys.System_RuleDesignerCompactDisplayMode, this.ruleDesignerCompactModeCheckBox.IsChecked.GetValueOrDefault());
                UIHelper.IsUsingRuleDesignerCompactMode = this.ruleDesignerCompactModeCheckBox.IsChecked.GetValueOrDefault();

                this.CurrentSession.SetUserSetting(UserSettingKeys.System_RefreshDataViewerOnLoad, this.autoLoadDataViewerCheckBox.IsChecked.GetValueOrDefault());
                this.CurrentSession.SetUserSetting(UserSettingKeys.System_RetainTabsOnLogin, this.retainTabsOnLoginCheckBox.IsChecked.GetValueOrDefault());
                this.CurrentSession.SetUserSetting(UserSettingKeys.System_UseAttributeNameAtExportTemplateColumnHeaders, this.useAttributeNameCheckBox.IsChecked.GetValueOrDefault());
            }
            catch (Exception ex)
            {
                // Any failure while saving options is wrapped in a user-facing exception that the
                // option change handlers report.
                throw PageUserException.FailedToApplyChangesToUserOptions(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Sends the whole event set to the server when it exists, then marks every event and the
        /// set as saved so that BeforePageClosed no longer sees pending changes. If CurrentEvents
        /// or its Events is null, nothing is sent and nothing is marked.
        /// </summary>
        private void Control_ApplyAlertChanges()
        {
            // Save any changes to the registered events back to the server.
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // Apply the changes.
                if (this.CurrentEvents != null && this.CurrentEvents.Events != null)
                {
                    PersonalizationAPIService.SetRegisteredEvents(this.CurrentEvents);
                    this.Control_MarkAlertsAsSaved();
                }
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Sets every event's IsSelected to the select-all checkbox's value, treating null as
        /// false, and saves immediately. Suppression keeps alertCheckBox_CheckedChanged from saving
        /// once per event while the loop changes them. The finally clears the flag again if the
        /// loop or the save throws.
        /// </summary>
        private void Control_SelectAllAlerts()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // Recover args
                bool areAllSelected = this.selectAllCheckBox.IsChecked.GetValueOrDefault();

                if (this.CurrentEvents != null && this.CurrentEvents.Events != null)
                {
                    // Toggle all events.
                    _suppressEvents = true;
                    this.CurrentEvents.Events.ForEach(evnt => evnt.IsSelected = areAllSelected);
                    _suppressEvents = false;

                    // Apply the changes.
                    PersonalizationAPIService.SetRegisteredEvents(this.CurrentEvents);
                    this.Control_MarkAlertsAsSaved();
                }
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                _suppressEvents = false;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Accepts the current state as saved on each event and on the set, then recomputes the
        /// select-all state. Callers must ensure CurrentEvents and its Events are not null, because
        /// both are dereferenced here without checks.
        /// </summary>
        private void Control_MarkAlertsAsSaved()
        {
            this.CurrentEvents.Events.ForEach(evnt => evnt.PropogateSaveStatus());
            this.CurrentEvents.PropogateSaveStatus();
            this.Control_RefreshSelectAllAlertsState();
        }

        /// <summary>
        /// Derives the select-all value from the number of selected events. Example: with 5 events,
        /// 5 selected gives true, 2 selected gives null, and 0 selected or no events at all gives
        /// false. The flag is set around the assignment so that a select-all checkbox change raised
        /// by the binding cannot trigger a save of all events.
        /// </summary>
        private void Control_RefreshSelectAllAlertsState()
        {
            var oldState = this._suppressEvents;
            try
            {
                this._suppressEvents = true;

                var events = this.CurrentEvents?.Events;
                var evntsSelected = events != null ? events.Count(evnt => evnt.IsSelected) : 0;

                bool? areAllSelected = null;
                if (events == null || events.Count == 0 || evntsSelected == 0)
                {
                    areAllSelected = false;
                }
                else if (evntsSelected == events.Count)
                {
                    areAllSelected = true;
                }

                this.AreAllAlertsSelected = areAllSelected;
            }
            finally
            {
                this._suppressEvents = oldState;
            }
        }

        /// <summary>
        /// Stops following the chosen file.
        /// </summary>
        private void Control_UnfollowFile(FileStorageItem fileStorageItem)
        {
            // Unfollows a file chosen through the RemoveItem command. The wait cursor covers the
            // toggle and the refresh, and any failure is reported as a user exception that names
            // the action.
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                string name = fileStorageItem.Name;
                // The file is toggled only when it is currently followed, so an already unfollowed
                // file is never followed again. The list is refreshed in both cases.
                if (StorageItemHelper.IsFollowingFile(this.CurrentSession, fileStorageItem))
                {
                    StorageItemHelper.ToggleIsFollowingFile(this.CurrentSession, fileStorageItem);
                }
                // UpdateFollowedFilesList clears the override cursor in its own finally, so the
                // wait cursor ends here, before the status text is set. A failure there is wrapped
                // a second time by the catch below.
                this.UpdateFollowedFilesList();

                // Set the status bar text.
                UIHelper.SetStatusBarText($"No longer following {name}");
            }
            catch (Exception ex)
            {
                throw new PageUserException("Failed to unfollow the chosen file", ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Sends the new display name with the current password to the account service, then
        /// updates the name locally on both the page's user and the base page's user. The profile
        /// image is saved afterwards inside its own try, so a failure there reports that the
        /// details changed but the image did not. All errors pass through HandleException and are
        /// rethrown to applyDetailChanges_Click.
        /// </summary>
        private void Control_UpdateUserDetails(string currentPassword, string newDisplayName)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // Update the user details in the data layer.

                AccountService.ChangeUserDetails(currentPassword, newDisplayName);

                // Both are updated because the page's CurrentUser is the DataContext object, while
                // base.CurrentUser is a separate member of the base page.
                this.CurrentUser.DisplayName = newDisplayName;
                base.CurrentUser.DisplayName = newDisplayName;

                // The shown image is saved whenever one is present, whether or not the user picked
                // a new one. After saving, the session's cached profile image for this username is
                // refreshed.
                if (this.CurrentUserProfileImage != null)
                {
                    try
                    {
                        // Save the specified profile image.
                        System.IO.MemoryStream profileImageStream = ImageHelper.GetMemoryStreamFromImage(this.CurrentUserProfileImage);
                        FileStreamAPIService.SaveCurrentUserProfileImage(profileImageStream);

                        // Update the profile image.
                        this.CurrentSession.ProfileImages.RefreshProfileImage(this.CurrentUser.Username);
                    }
                    catch (Exception ex)
                    {
                        throw PageUserException.YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved(ex);
                    }
                }

                // Set the status bare text.
                this.PageHost.SetStatusBarText(Shared.YourUserDetailsHaveBeenUpdated);
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Shows the user a color picker for them to choose a new color.
        /// </summary>
        /// <param name="placementTarget">The UiElement at which the chooser should be placed adjacent to.</param>
        /// <param name="color">The currently selected color.</param>
        private void ShowColorChooser(UIElement placementTarget, Color color)
        {
            // default(Color) has all four channels at zero. Such a color is treated as unset, and
            // the editor starts at white, while InitialColor still receives the original value.
            if (color.A == 0 && color.R == 0 && color.G == 0 && color.B == 0)
            {
                // This is the default value.
                this.customColorEditor.SelectedColor = Colors.White;
            }
            else
            {
                this.customColorEditor.SelectedColor = color;
            }
            this.customColorEditor.InitialColor = color;
            // The popup opens below the clicked button and stays open until the OK or Cancel
            // handler closes it.
            this.colorChooserPopup.Placement = PlacementMode.Bottom;
            this.colorChooserPopup.PlacementTarget = placementTarget;
            this.colorChooserPopup.IsOpen = true;
        }

        /// <summary>
        /// Updates the list of followed files.
        /// </summary>
        private void UpdateFollowedFilesList()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // A new collection is built from the service each time, so the dependency property
                // changes and the list rebinds. Sorting by Name ascending is then applied to the
                // new collection's view.
                this.CurrentFollowedFiles = new System.Collections.ObjectModel.ObservableCollection<FileStorageItem>(StorageItemService.GetAllFollowedFiles());
                CollectionViewHelper.ApplySorting(this.CurrentFollowedFiles, nameof(StorageItemBase.Name), ListSortDirection.Ascending);
            }
            catch (Exception ex)
            {
                throw new PageUserException("Failed to update the list of files currently being followed", ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// Enables RemoveItem only when its parameter is a FileStorageItem. Other commands and
        /// parameters leave CanExecute at its default value of false.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RemoveItem && e.Parameter is FileStorageItem)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Unfollows the file passed as the command parameter. The PageUserException from
        /// Control_UnfollowFile and any other error are shown through the UI exception handler.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RemoveItem && e.Parameter is FileStorageItem)
                {
                    this.Control_UnfollowFile((FileStorageItem)e.Parameter);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Checks that the display name and current password are not empty before calling
        /// Control_UpdateUserDetails. Whitespace-only values pass this check. A validation failure
        /// throws a user exception that the catch reports, and nothing is sent to the service.
        /// </summary>
        private void applyDetailChanges_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Recover the values from the input fields.
                string displayName = this.displayNameTextBox.Text;
                string passwordValue = this.detailsCurrentPasswordBox.Password;

                // Validate the new user details.
                if (string.IsNullOrEmpty(displayName))
                {
                    throw PageUserException.PleaseEnterFullName();
                }
                if (string.IsNullOrEmpty(passwordValue))
                {
                    throw PageUserException.PleaseEnterYourPasswordToChangeYourUserDetails();
                }

                // Change the user details.
                this.Control_UpdateUserDetails(passwordValue, displayName);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Always clear the password as we don't want it staying in memory longer than necessary
                // in the event of a bug.
                this.detailsCurrentPasswordBox.Clear();
            }
        }

        /// <summary>
        /// Requires a non-empty new password that matches its repeat. The old password is not
        /// checked here and is passed on as entered, even when it is empty. Example: a new password
        /// of abc with a repeat of abd throws the mismatch exception, and ResetPassword is never
        /// called.
        /// </summary>
        private void changePassword_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Recover the values from the input fields.
                string oldPasswordValue = this.oldPasswordBox.Password;
                string newPasswordValue = this.newPasswordBox.Password;
                string newPasswordRepeatValue = this.newPasswordRepeatBox.Password;

                // Validate the new password.
                if (string.IsNullOrEmpty(newPasswordValue))
                {
                    throw PageUserException.PleaseEnterNewPassword();
                }
                else if (newPasswordValue != newPasswordRepeatValue)
                {
                    throw PageUserException.RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges();
                }

                // Change the user's password.
                this.Control_ChangePassword(oldPasswordValue, newPasswordValue);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Always clear the password boxes as we don't want passwords staying in memory longer
                // than necessary in the event of a bug.
                this.oldPasswordBox.Clear();
                this.newPasswordBox.Clear();
                this.newPasswordRepeatBox.Clear();
            }
        }

        /// <summary>
        /// Saves all registered events whenever an alert checkbox changes, unless the change came
        /// from code running with _suppressEvents set.
        /// </summary>
        private void alertCheckBox_CheckedChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this._suppressEvents)
                {
                    this.Control_ApplyAlertChanges();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only user changes to the select-all box are applied to every event. Changes made by
        /// Control_RefreshSelectAllAlertsState happen under suppression and are ignored here.
        /// </summary>
        private void selectAllCheckBox_CheckedChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this._suppressEvents)
                {
                    this.Control_SelectAllAlerts();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Checkbox and radio button changes rewrite every option. While the options tab is being
        /// filled from stored settings, these calls are suppressed.
        /// </summary>
        private void options_Changed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this._suppressEvents)
                {
                    this.Control_ApplyOptionsChanges();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Selection changes, such as in the map location combo box, follow the same path as the
        /// other options and are suppressed while the tab is being filled.
        /// </summary>
        private void options_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!this._suppressEvents)
                {
                    this.Control_ApplyOptionsChanges();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void changeProfileImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ChangeProfileImage();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// When an element becomes visible it takes keyboard focus, and a TextBox also has its
        /// whole text selected so that typing replaces it. Senders that are not UIElements are
        /// ignored.
        /// </summary>
        private void uiElement_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool value && value)
                {
                    (sender as UIElement)?.Focus();
                    (sender as TextBox)?.SelectAll();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reacts only when exactly one TabItem is added to the selection, so selection changes
        /// whose added items are not tabs are ignored. Each tab branch prepares its controls as the
        /// tab is entered.
        /// </summary>
        private void userTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (sender == this.userTabControl && e.AddedItems.Count == 1 && e.AddedItems[0] is TabItem)
                {
                    TabItem newItem = (TabItem)e.AddedItems[0];
                    // Entering the details tab loads the current display name and clears the
                    // password box, so anything typed during an earlier visit is discarded.
                    if (newItem == this.tabChangeDetails)
                    {
                        // The user's details has been selected - populate the current values.
                        this.tabChangeDetails.IsSelected = true;
                        this.displayNameTextBox.Text = this.CurrentUser.DisplayName;
                        this.detailsCurrentPasswordBox.Clear();
                    }
                    else if (newItem == this.tabManageAlerts)
                    {
                        // The alerts tab has been selected.
                        this.tabManageAlerts.IsSelected = true;
                    }
                    else if (newItem == this.tabUserOptions)
                    {
                        // The options tab has been selected.

                        this._suppressEvents = true;

                        // Determine current settings.
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_UseAttributeNameAtExportTemplateColumnHeaders))
                        {
                            // Suppression is set just above and cleared in the finally. It keeps
                            // the option handlers from saving while each control is loaded from
                            // the stored settings. Without it, the first assignment would call
                            // Control_ApplyOptionsChanges and save the other controls' stale
                            // states.
                            if (this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_UseAttributeNameAtExportTemplateColumnHeaders))
                            {
                                this.useAttributeNameCheckBox.IsChecked = true;
                            }
                            else
                            {
                                this.useAttributeNameCheckBox.IsChecked = false;
                            }
                        }
                        else
                        {
                            this.useAttributeNameCheckBox.IsChecked = false;
                        }
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_SearchToolBoxShowAllFileTypes))
                        {
                            if (this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_SearchToolBoxShowAllFileTypes))
                            {
                                this.toolBoxAllRadioButton.IsChecked = true;
                            }
                            else
                            {
                                this.toolBoxNormalRadioButton.IsChecked = true;
                            }
                        }
                        else
                        {
                            // An unset show-all setting selects the normal radio button, matching
                            // the false value that Control_ApplyOptionsChanges would save for it.
                            this.toolBoxNormalRadioButton.IsChecked = true;
                        }
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_SetLastFolderIDByTypeName))
                        {
                            if (this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_SetLastFolderIDByTypeName))
                            {
                                this.fsdLastFolderPerTypeRadioButton.IsChecked = true;
                            }
                            else
                            {
                                this.fsdLastFolderForAllRadioButton.IsChecked = true;
                            }
                        }
                        else
                        {
                            // An unset last-folder setting selects the for-all radio button.
                            this.fsdLastFolderForAllRadioButton.IsChecked = true;
                        }
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_SetAutoFreshCountsOnFID))
                        {
                            if (this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_SetAutoFreshCountsOnFID))
                            {
                                this.fidAutoRefreshAttributesCheckBox.IsChecked = true;
                            }
                            else
                            {
                                this.fidAutoRefreshAttributesCheckBox.IsChecked = false;
                            }
                        }
                        else
                        {
                            // Unlike the other checkboxes on this tab, an unset auto-refresh
                            // setting is shown as checked.
                            this.fidAutoRefreshAttributesCheckBox.IsChecked = true;
                        }
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_AlwaysDisplayChooserButtons))
                        {
                            if (this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_AlwaysDisplayChooserButtons))
                            {
                                this.displayButtonsRadioButton.IsChecked = true;
                            }
                            else
                            {
                                this.hoverButtonsRadioButton.IsChecked = true;
                            }
                        }
                        else
                        {
                            // An unset chooser-button setting selects the hover radio button.
                            this.hoverButtonsRadioButton.IsChecked = true;
                        }
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_RefreshDataViewerOnLoad))
                        {
                            if (this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_RefreshDataViewerOnLoad))
                            {
                                this.autoLoadDataViewerCheckBox.IsChecked = true;
                            }
                            else
                            {
                                this.autoLoadDataViewerCheckBox.IsChecked = false;
                            }
                        }
                        else
                        {
                            this.autoLoadDataViewerCheckBox.IsChecked = false;
                        }
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_RuleDesignerCompactFont))
                        {
                            if (this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_RuleDesignerCompactFont))
                            {
                                this.ruleDesignerCompactFontCheckBox.IsChecked = true;
                            }
                            else
                            {
                                this.ruleDesignerCompactFontCheckBox.IsChecked = false;
                            }
                        }
                        else
                        {
                            this.ruleDesignerCompactFontCheckBox.IsChecked = false;
                        }
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_RuleDesignerCompactDisplayMode))
                        {
                            if (this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_RuleDesignerCompactDisplayMode))
                            {
                                this.ruleDesignerCompactModeCheckBox.IsChecked = true;
                            }
                            else
                            {
                                this.ruleDesignerCompactModeCheckBox.IsChecked = false;
                            }
                        }
                        else
                        {
                            this.ruleDesignerCompactModeCheckBox.IsChecked = false;
                        }
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_RetainTabsOnLogin))
                        {
                            if (this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_RetainTabsOnLogin))
                            {
                                this.retainTabsOnLoginCheckBox.IsChecked = true;
                            }
                            else
                            {
                                this.retainTabsOnLoginCheckBox.IsChecked = false;
                            }
                        }
                        else
                        {
                            this.retainTabsOnLoginCheckBox.IsChecked = false;
                        }
                        // The location code "NAM" is the fallback when no default location is
                        // stored. A stored code replaces it, and the combo box receives whichever
                        // info results.
                        var mapLocalInfo = UserSettingsHelper.GetMapLocationInfo("NAM");
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.MapControl_DefaultLocationCode))
                        {
                            string currentValue = this.CurrentSession.GetUserSettingValue<string>(UserSettingKeys.MapControl_DefaultLocationCode);
                            mapLocalInfo = UserSettingsHelper.GetMapLocationInfo(currentValue);
                            this.defaultMapLocationComboBox.SelectedValue = mapLocalInfo;
                        }
                        this.defaultMapLocationComboBox.SelectedValue = mapLocalInfo;
                        if (this.CurrentSession.UserSettings.IsValueSet(UserSettingKeys.System_AreToolboxesDockedToLeft))
                        {
                            if (this.CurrentSession.GetUserSettingValue<bool>(UserSettingKeys.System_AreToolboxesDockedToLeft))
                            {
                                this.toolboxLeftRadioButton.IsChecked = true;
                            }
                            else
                            {
                                this.toolboxRightRadioButton.IsChecked = true;
                            }
                        }
                        else
                        {
                            // By default, toolboxes are on the right - so set the settings to reflect that.
                            this.toolboxRightRadioButton.IsChecked = true;
                        }
                    }
                    else if (newItem == this.tabChangePassword)
                    {
                        // The password page is being opened, so clear the old values.
                        this.tabChangePassword.IsSelected = true;
                        // The password boxes are cleared each time the tab is entered, so values
                        // typed before leaving it do not carry over.
                        this.oldPasswordBox.Clear();
                        this.newPasswordBox.Clear();
                        this.newPasswordRepeatBox.Password = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // The flag is cleared after every selection change, whatever branch ran and even
                // if one threw, so it cannot stay set after the options are loaded.
                this._suppressEvents = false;
            }
        }

        /// <summary>
        /// Applies the chosen color to the ClientSession property for the color being edited and
        /// stores it as a string through SetLocalUserSetting, then closes the popup. If applying
        /// throws, the popup stays open and the error is reported.
        /// </summary>
        private void customColorOKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                switch (this._editingDesignerCanvasColor)
                {
                    case DesignerCanvasColor.Background:
                        ClientSession.DesignerCanvasBackgroundColor = this.customColorEditor.SelectedColor;
                        this.CurrentSession.SetLocalUserSetting(UserSettingKeys.System_DesignerCanvasBackgroundColor, UIHelper.GetStringFromColor(ClientSession.DesignerCanvasBackgroundColor));
                        break;
                    case DesignerCanvasColor.Foreground:
                        ClientSession.DesignerCanvasForegroundColor = this.customColorEditor.SelectedColor;
                        this.CurrentSession.SetLocalUserSetting(UserSettingKeys.System_DesignerCanvasForegroundColor, UIHelper.GetStringFromColor(ClientSession.DesignerCanvasForegroundColor));
                        break;
                    case DesignerCanvasColor.LightForeground:
                        ClientSession.DesignerCanvasLightForegroundColor = this.customColorEditor.SelectedColor;
                        this.CurrentSession.SetLocalUserSetting(UserSettingKeys.System_DesignerCanvasLightForegroundColor, UIHelper.GetStringFromColor(ClientSession.DesignerCanvasLightForegroundColor));
                        break;
                }
                this.colorChooserPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closing the popup without OK leaves the session colors unchanged, because the editor's
        /// value is applied only in the OK handler.
        /// </summary>
        private void customColorCancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.colorChooserPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The color kind is recorded before the popup opens so that the OK handler writes to the
        /// matching color. The sender becomes the placement target, and an invalid cast is reported
        /// by the catch.
        /// </summary>
        private void canvasColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _editingDesignerCanvasColor = DesignerCanvasColor.Background;
                this.ShowColorChooser((UIElement)sender, ClientSession.DesignerCanvasBackgroundColor);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Restores the background color from the CanvasBackground resource and stores it locally.
        /// FindResource throws if the resource is missing, in which case the catch reports it and
        /// the color stays unchanged.
        /// </summary>
        private void useDefaultColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClientSession.DesignerCanvasBackgroundColor = (Color)FindResource("CanvasBackground");
                this.CurrentSession.SetLocalUserSetting(UserSettingKeys.System_DesignerCanvasBackgroundColor, UIHelper.GetStringFromColor(ClientSession.DesignerCanvasBackgroundColor));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Restores the foreground color from the CanvasForeground resource, following the same
        /// pattern as the background reset.
        /// </summary>
        private void useDefaultCanvasForegroundColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClientSession.DesignerCanvasForegroundColor = (Color)FindResource("CanvasForeground");
                this.CurrentSession.SetLocalUserSetting(UserSettingKeys.System_DesignerCanvasForegroundColor, UIHelper.GetStringFromColor(ClientSession.DesignerCanvasForegroundColor));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Opens the chooser for the foreground color, recording the kind first for the OK handler.
        /// </summary>
        private void canvasForegroundColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _editingDesignerCanvasColor = DesignerCanvasColor.Foreground;
                this.ShowColorChooser((UIElement)sender, ClientSession.DesignerCanvasForegroundColor);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Restores the light foreground color from the CanvasLightForeground resource and stores
        /// it locally.
        /// </summary>
        private void useDefaultCanvasLightForegroundColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClientSession.DesignerCanvasLightForegroundColor = (Color)FindResource("CanvasLightForeground");
                this.CurrentSession.SetLocalUserSetting(UserSettingKeys.System_DesignerCanvasLightForegroundColor, UIHelper.GetStringFromColor(ClientSession.DesignerCanvasLightForegroundColor));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Opens the chooser for the light foreground color, recording the kind first for the OK
        /// handler.
        /// </summary>
        private void canvasLightForegroundColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _editingDesignerCanvasColor = DesignerCanvasColor.LightForeground;
                this.ShowColorChooser((UIElement)sender, ClientSession.DesignerCanvasLightForegroundColor);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Followed files are loaded on the UI thread when the page loads, separately from the
        /// background load that InitialiseAfterShow starts.
        /// </summary>
        private void UserProfilePage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.UpdateFollowedFilesList();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Points the context menu's DataContext at the file under the pointer, so menu bindings
        /// resolve against the item that was right-clicked. If the clicked element is not bound to
        /// a FileStorageItem, the previous DataContext is left in place.
        /// </summary>
        private void followedFile_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            try
            {
                // Ensure that the context menu's datacontext is set appropriately to the clicked object.
                var fe = sender as FrameworkElement;
                if (fe != null && fe.ContextMenu != null)
                {
                    var originalSource = e.OriginalSource as FrameworkElement;
                    if (originalSource != null)
                    {
                        var fileStorageItem = originalSource.DataContext as FileStorageItem;
                        if (fileStorageItem != null)
                        {
                            fe.ContextMenu.DataContext = fileStorageItem;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region Properties

        /// <inheritdoc />
        public override string IconImage => "pack://application:,,,/PelneRex.Client;component/images/altimages/preferences_128.png";

        /// <inheritdoc />
        public override Brush SelectedTabBrush => (Brush)this.FindResource("ManagementCategoryBrush");

        /// <inheritdoc />
        public override string XamlFilename => "pack://application:,,,/PelneRex.Client;component/Pages/UserProfilePage.xaml";

        /// <inheritdoc />
        public override string ContextualHelpPageName => HelpUrls.Preferences;

        #endregion

        #region Page Methods

        /// <inheritdoc />
        public override void InitialiseAfterShow()
        {
            try
            {
                // Prepare for the load.
                this.waitOverlay.IsWaiting = true;
                // Returns immediately. The overlay stays in the waiting state until
                // LoadWorker_RunWorkerCompleted clears it.
                this._loadWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // One possible error is if the background worker is already busy - in this catastrophic case
                // rethrow and don't delegate care to the wait overlay.
                this.waitOverlay.IsWaiting = false;
                // The failure is both shown on the overlay and rethrown wrapped, so the user and
                // the calling page host each see it.
                this.waitOverlay.ShowFailureMessage(Shared.FailedToInitializePage);
                throw PagePelneRexException.FailedToInitializePage(ex);
            }
        }

        /// <inheritdoc />
        public override bool BeforePageClosed(bool useRecoveryStorage)
        {
            try
            {
                // Only alert changes are checked here. Options and colors are saved as they
                // change, and edits to details or passwords are not tracked. Pending means the
                // event set's persistence state is anything other than Unchanged.
                bool pageContentChanged = this.CurrentEvents != null && this.CurrentEvents.Events != null
                                            && this.CurrentEvents.PersistanceState != ePersistanceState.Unchanged;

                if (pageContentChanged)
                {
                    // Determine whether the user wants to close without saving their changes.
                    MessageBoxResult result = RPDialog.Show(Shared.SaveChanges,
                        Shared.DoYouWantToSaveChangesYouMadeToYourRegisteredAlerts,
                        MessageBoxButton.YesNoCancel,
                        false,
                        null,
                        MessageBoxImage.Information);

                    // Yes saves and closes, No closes and discards the alert changes, and Cancel
                    // or any other result keeps the page open. If saving after Yes throws, the
                    // error is wrapped below and the page is not reported as closable.
                    switch (result)
                    {
                        case MessageBoxResult.Yes:
                            // Apply changes.
                            this.Control_ApplyAlertChanges();
                            return true;
                        case MessageBoxResult.No:
                            return true;
                        default:
                            // Do not close the page.
                            return false;
                    }
                }
                else
                {
                    // No unsaved content.
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage(ex);
            }
        }

        #endregion
    }
}
