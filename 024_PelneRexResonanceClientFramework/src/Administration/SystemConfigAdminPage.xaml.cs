/*
 * Shows every system configuration parameter in a sortable, filterable list and edits the selected
 * one in an area whose tab and bindings depend on the type of its value. Refresh loads the
 * collection from OperationsAPIService and reconciles folder storage items and serializer values
 * with the session objects. It then binds the list, restores the previous selection by name, sorts
 * and filters. Each selection change runs UpdateEditArea, which clears the old bindings and binds
 * the matching editor. Edits write to the parameter's RawValue and mark it Edited. SaveChanges
 * validates, sends the collection, reloads it and pushes client settings back into the session.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using System.Xml.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.MaskedInput;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Personalization;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared.ContentManagement;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.Services;
using PelneRex.Shared.Plugins;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    /// <summary>
    /// Provides administrative editing of system configuration values.
    /// </summary>
    [ResonancePlugin("57f7f026-91bd-4b10-bafa-38c3160cd76e",
        TitleKey = "PelneRex.Client.Globalization.Shared.SystemConfiguration",
        Type = "AdminPage",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Administration/SystemConfigAdminPage.xaml",
        Icon = "/PelneRex.Client;component/images/white_list_64.png")]
    public partial class SystemConfigAdminPage : AdministrationBasePage
    {
        #region Private members

        /// <summary>
        /// The three descriptors let the constructor subscribe to value changes of the filter
        /// dependency properties, so a change to any filter re-applies the list filter without a
        /// property-changed callback.
        /// </summary>
        private DependencyPropertyDescriptor GroupFilterDescriptor = DependencyPropertyDescriptor.FromProperty(GroupFilterProperty, typeof(SystemConfigAdminPage));
        private DependencyPropertyDescriptor NameFilterDescriptor = DependencyPropertyDescriptor.FromProperty(NameFilterProperty, typeof(SystemConfigAdminPage));
        private DependencyPropertyDescriptor DescriptionFilterDescriptor = DependencyPropertyDescriptor.FromProperty(DescriptionFilterProperty, typeof(SystemConfigAdminPage));
        /// <summary>
        /// Header text of the last sorted column, set only by Sort. While it is null no sort has
        /// been chosen, so Refresh applies the default Group sort. It also decides whether a header
        /// click flips the direction.
        /// </summary>
        private string _lastHeaderClicked;
        /// <summary>
        /// Direction of the last sort. A second click on the same header reverses it.
        /// </summary>
        private ListSortDirection _lastDirection;
        /// <summary>
        /// True only while UpdateEditArea is rebinding editors. The task-name and string-list text
        /// handlers return early while it is set, so rebinding does not mark the parameter Edited.
        /// </summary>
        private bool _isUpdatingEditArea;
        /// <summary>
        /// Managed lists offered by comboBoxManagedList. Only ListBasic entries are kept. The field
        /// is null until Refresh or InitialiseAfterShown fills it.
        /// </summary>
        private List<IManagedList> _availableManagedLists = null;

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Initialises the SystemConfigAdminPage
        /// </summary>
        public SystemConfigAdminPage()
            : base()
        {
            // Has to run before anything else in the constructor, because infoPanel and the other
            // named controls are created by it.
            this.InitializeComponent();

            // Remove the dragbar after the UI has been drawn.
            infoPanel.Width = Double.NaN;
            // A NaN width and height make WPF size the panel automatically instead of using a
            // fixed size.
            infoPanel.Height = Double.NaN;

            // Adding event handler
            GroupFilterDescriptor.AddValueChanged(this, (o, e) =>
            {
                // Each of the three filters calls the same method, so typing in any filter box
                // narrows the list at once.
                FilterConfigurationSettings();
            });
            NameFilterDescriptor.AddValueChanged(this, (o, e) =>
            {
                FilterConfigurationSettings();
            });
            DescriptionFilterDescriptor.AddValueChanged(this, (o, e) =>
            {
                FilterConfigurationSettings();
            });
        }

        #endregion

        #region Public Interface

        #region Dependency Properties

        /// <summary>
        /// Case-insensitive substring filter on each parameter's Group. An empty value means group
        /// is not filtered.
        /// </summary>
        public string GroupFilter
        {
            get { return (string)GetValue(GroupFilterProperty); }
            set { SetValue(GroupFilterProperty, value); }
        }

        /// <summary>
        /// Case-insensitive substring filter on each parameter's Name. An empty value means name is
        /// not filtered.
        /// </summary>
        public string NameFilter
        {
            get { return (string)GetValue(NameFilterProperty); }
            set { SetValue(NameFilterProperty, value); }
        }

        /// <summary>
        /// Case-insensitive substring filter on each parameter's Description. An empty value means
        /// description is not filtered.
        /// </summary>
        public string DescriptionFilter
        {
            get { return (string)GetValue(DescriptionFilterProperty); }
            set { SetValue(DescriptionFilterProperty, value); }
        }

        /// <summary>
        /// All three filters default to String.Empty, so IsFiltered is false when the page opens
        /// and no predicate is set.
        /// </summary>
        public static DependencyProperty GroupFilterProperty =
            DependencyProperty.Register("GroupFilter", typeof(string), typeof(SystemConfigAdminPage), new PropertyMetadata(String.Empty));

        public static DependencyProperty NameFilterProperty =
            DependencyProperty.Register("NameFilter", typeof(string), typeof(SystemConfigAdminPage), new PropertyMetadata(String.Empty));

        public static DependencyProperty DescriptionFilterProperty =
            DependencyProperty.Register("DescriptionFilter", typeof(string), typeof(SystemConfigAdminPage), new PropertyMetadata(String.Empty));

        #endregion

        /// <summary>
        /// Localized tooltip shown on the base page's save button for this page.
        /// </summary>
        public override string SaveChangesButtonToolTip
        {
            get { return PelneRex.Client.Globalization.Shared.SaveChangesToSystemConfiguration; }
        }

        /// <summary>
        /// This override and the next two return a constant false. They tell the base page that
        /// Add, Delete and file history are not shown here.
        /// </summary>
        public override bool IsAddVisible
        {
            get
            {
                return false;
            }
        }

        public override bool IsDeleteVisible
        {
            get
            {
                return false;
            }
        }

        public override bool IsFileHistoryVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a new list on each call. It holds the single permission needed to open this page.
        /// </summary>
        public static List<string> RequiredSpecificPermissions
        {
            get
            {
                return new List<string> { PulsePermissions.AdministrationSystemConfiguration };
            }
        }

        /// <summary>
        /// Localized category that groups this page among the administration pages.
        /// </summary>
        public static string Category
        {
            get { return PelneRex.Client.Globalization.Shared.Environment; }
        }

        /// <summary>
        /// Saves the user selections.
        /// </summary>
        public override bool SaveChanges()
        {
            try
            {
                // When no collection has been loaded there is nothing to save, and the method
                // still returns true.
                if (CurrentSystemConfig != null)
                {
                    // A collection with any invalid value is never sent. The issues are shown and
                    // false is returned so the caller knows the save did not happen.
                    if (!CurrentSystemConfig.IsValid)
                    {
                        RPDialog.Show(PelneRex.Client.Globalization.Shared.ValidationIssues,
                                PelneRex.Client.Globalization.Shared.OneOrMoreOfConfigurationValuesCannotBeSavedDueToFollowingIssuesWithColon,
                                CurrentSystemConfig.ValidationIssues,
                                PelneRex.Client.Globalization.Shared.PleaseCorrectTheseIssuesBeforeTryingAgain,
                                MessageBoxButton.OK,
                                icon: MessageBoxImage.Information);
                        return false;
                    }

                    // The wait cursor is set just before the service call. The finally block
                    // resets it even when the update throws.
                    Mouse.OverrideCursor = Cursors.Wait;
                    OperationsAPIService.UpdateConfigurationValues(CurrentSystemConfig);
                    // After a successful update the collection state is set to Added, the same
                    // state Refresh gives to reconciled folder items, rather than Edited.
                    CurrentSystemConfig.PersistanceState = ePersistanceState.Added;
                    UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ChangesToConfigurationValuesHaveBeenSaved);
                    // Refresh replaces CurrentSystemConfig with a freshly loaded collection, but
                    // only if CheckForChanges returns true. The lookups below read whichever
                    // collection is current after it.
                    Refresh();
                    // Clears the session's configuration value cache after the reload.
                    CurrentSession.ClearConfigValuesCache();

                    // Reload the configuration settings within the session, that client specifically require
                    // This means we don't have to re-log the session or restart the server, 
                    // so we choose to keep the variables updated 
                    var initArgs = CurrentSession.GetInitializationArgs();
                    // Each name in ClientConfigurationSettings is looked up by name in the
                    // collection. Names with no matching parameter are skipped. If SessionObjects
                    // is null, nothing is pushed.
                    foreach (string config in initArgs.ClientConfigurationSettings)
                    {
                        ConfigParameter configParam = CurrentSystemConfig.Item(config);
                        if (configParam != null)
                        {
                            CurrentSession.SessionObjects?.SetConfigValue(configParam);
                        }
                    }

                    // Re-applies the filter here as well, because Refresh only filters when it
                    // actually reloads.
                    FilterConfigurationSettings();
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so callers such as
                // CommandBinding_Executed still see the failure. The cursor is reset in the
                // finally block.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        public override void InitialiseAfterShown()
        {
            try
            {
                // Restores the splitter layout saved under the same "SystemConfiguration" key by
                // OnIsClosingChanged.
                ApplyGridSplitterPosition("SystemConfiguration", topRowDefinition, bottomRowDefinition);

                // On the first show there is no collection, so a full Refresh loads it. Later
                // shows reuse the existing collection, with any unsaved edits, and only rebind it.
                if (CurrentSystemConfig == null)
                {
                    Refresh();
                }
                else
                {
                    // Rebinds the list and scrolls the still-selected parameter into view.
                    configList.ItemsSource = CurrentSystemConfig;
                    configList.ScrollSelectedItemIntoView();

                    // Rebuilds the managed list choices from the session's ManagedLists, keeping
                    // only ListBasic entries. The setter sorts them by Name.
                    AvailableManagedLists = ((ManagedLists)CurrentSession.GetObjectCollection(typeof(ManagedLists), false)).Where(lst => lst is ListBasic).ToList();

                    // Need to update transient data that is sourced from session objects (does not occur on the initial refresh).
                    CurrentSystemConfig?.UpdateFromSessionObjects(CurrentSession.SessionObjects);

                    // Rebuilds the edit area for the current selection, because the editors may be
                    // bound to stale values.
                    UpdateEditArea();
                }
            }
            catch (Exception ex)
            {
                // Any failure is wrapped in a page-specific exception and thrown to the caller.
                throw AdministrationPelneRexException.FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown(ex);
            }
        }

        protected override void OnIsClosingChanged()
        {
            try
            {
                // Record our grid spliter location so when we show up again, the same layout is applied
                SaveGridSplitterPosition("SystemConfiguration", mainGrid, topRowDefinition, bottomRowDefinition);
            }
            catch (Exception ex)
            {
                // Failures while saving the layout are reported through the UI handler and not
                // rethrown, so closing goes on.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The getter casts the base SourceCollection and yields null when it is not a
        /// ConfigParameterCollection. The setter also sorts the collection's default view by Group,
        /// then Name, and moves the current item to the first entry when the collection is not
        /// empty.
        /// </summary>
        public ConfigParameterCollection CurrentSystemConfig
        {
            get
            {
                return SourceCollection as ConfigParameterCollection;
            }
            set
            {
                SourceCollection = value;

                ICollectionView collectionView = CollectionViewSource.GetDefaultView(SourceCollection);
                if (collectionView != null && collectionView.CanSort)
                {
                    // Example: Group "Email" with names "Port" and "Server", then Group "Logging",
                    // appear in that order.
                    collectionView.SortDescriptions.Add(new SortDescription("Group", ListSortDirection.Ascending));
                    collectionView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                    // With an empty collection no current item is set.
                    if (SourceCollection.Objects.Count > 0)
                    {
                        collectionView.MoveCurrentToPosition(0);
                    }

                }
            }
        }

        /// <summary>
        /// True when at least one filter has text. FilterConfigurationSettings uses it to remove
        /// the predicate entirely when all three are empty.
        /// </summary>
        private bool IsFiltered
        {
            get
            {
                return !String.IsNullOrEmpty(GroupFilter) || !String.IsNullOrEmpty(NameFilter) || !String.IsNullOrEmpty(DescriptionFilter);
            }
        }

        /// <summary>
        /// The setter ignores the same instance. Otherwise it sorts the new list by Name in place
        /// and raises the change notification. Refresh and InitialiseAfterShown always pass a new
        /// list from ToList, so each of their assignments goes through.
        /// </summary>
        public List<IManagedList> AvailableManagedLists
        {
            get
            {
                return _availableManagedLists;
            }
            set
            {
                if (_availableManagedLists == value)
                {
                    return;
                }

                _availableManagedLists = value;
                _availableManagedLists.ApplySorting("Name", ListSortDirection.Ascending);
                RaisePropertyChanged(nameof(AvailableManagedLists));
            }
        }

        public override void Refresh()
        {
            try
            {
                // The reload runs only when CheckForChanges returns true. The managed list choices
                // at the end are rebuilt either way.
                if (CheckForChanges())
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    // The selection is captured before the collection is replaced, so it can be
                    // restored by name afterwards.
                    var selectedItem = (ConfigParameter)configList.SelectedItem;

                    CurrentSystemConfig = OperationsAPIService.GetAllConfigurationValues(false);

                    // Need to update transient data that is sourced from session objects (does not occur on the initial refresh).
                    foreach (ConfigParameter configParam in CurrentSystemConfig)
                    {
                        // Each folder value is swapped for the session's own instance, and marked
                        // Added. If the session does not hold it, the value is added to the
                        // session first.
                        if (configParam.RawValue is FolderStorageItem folderStorageItem)
                        {
                            // Find the folder storage item within the session objects (or add it when it doesn't exist there)
                            // so that our serializers don't get out of sync with the view model.
                            var sessionFolderStorageItem = (FolderStorageItem)CurrentSession.SessionObjects.GetSpecificStorageItem(folderStorageItem) ?? (FolderStorageItem)CurrentSession.SessionObjects.AddStorageItem(folderStorageItem);
                            configParam.RawValue = sessionFolderStorageItem;
                            configParam.PersistanceState = ePersistanceState.Added;
                        }
                        else if (configParam.RawValue is ISerializor)
                        {
                            configParam.UpdateFromSessionObjects(CurrentSession.SessionObjects);
                            configParam.PropogateSaveStatus();
                        }
                    }
                    // Runs after the per-item updates, so the collection's status reflects the
                    // reconciled items.
                    CurrentSystemConfig.PropogateSaveStatus();
                    configList.ItemsSource = CurrentSystemConfig;

                    // Selection is restored by Name, with an ordinal, case-sensitive Equals. If no
                    // parameter has that name, sameSelection is null and is passed to SelectItem
                    // as is.
                    if (selectedItem != null)
                    {
                        var sameSelection = CurrentSystemConfig.Where(item =>
                            item.Name.Equals(selectedItem.Name))
                            .FirstOrDefault();

                        CollectionViewHelper.SelectItem(configList.ItemsSource, sameSelection);

                    }
                    else
                    {
                        configList.SelectedItem = null;
                    }


                    // Runs only before any header click. Sort clears the setter's descriptions,
                    // sorts by Group then Name ascending, and records "Group" as the last header,
                    // so a later click on Group sorts descending.
                    if (_lastHeaderClicked == null)
                    {
                        Sort(configList, "Group", ListSortDirection.Ascending);
                    }

                    // The new collection has a new default view without a predicate, so the
                    // current filters must be applied again.
                    FilterConfigurationSettings();
                }

                // Runs whether or not the reload happened, so the combo box choices always follow
                // the session's current managed lists.
                AvailableManagedLists = ((ManagedLists)CurrentSession.GetObjectCollection(typeof(ManagedLists), false)).Where(lst => lst is ListBasic).ToList();
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown. The cursor is reset in the finally block.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Chooses an editor tab for the selected parameter and binds it. The order of checks
        /// matters: generic lists, credentials, list configuration items, then int, decimal,
        /// double, bool and Guid by runtime type, then ExpectedDataType strings, and finally a
        /// plain text box. A null RawValue fails every runtime type check, so it is placed by
        /// ExpectedDataType alone.
        /// </summary>
        private void UpdateEditArea()
        {
            try
            {
                // Set before any rebinding and cleared in finally, so text-change events raised
                // while editors are rebound are ignored.
                _isUpdatingEditArea = true;

                var item = configList.SelectedItem as ConfigParameter;
                if (item != null)
                {
                    // This has to be done as clearing a field will remove the validation binding.
                    Binding configRawValueBinding = new Binding("RawValue")
                    {
                        Source = item,
                        Mode = BindingMode.TwoWay,
                        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                    };
                    // Every editor's earlier binding is cleared first. Otherwise a field still
                    // bound to the previously selected parameter would keep writing into it. The
                    // Minimum and Maximum are cleared too, so bounds from one int parameter do not
                    // carry over to the next numeric editor.
                    BindingOperations.ClearBinding(valueTextBox, TextBox.TextProperty);
                    BindingOperations.ClearBinding(valueMaskedEditor, RadMaskedNumericInput.ValueProperty);
                    valueMaskedEditor.ClearValue(MaskedInputExtensions.MinimumProperty);
                    valueMaskedEditor.ClearValue(MaskedInputExtensions.MaximumProperty);
                    BindingOperations.ClearBinding(textMaskedEditor, RadMaskedTextInput.ValueProperty);
                    BindingOperations.ClearBinding(credLoginTextBox, TextBox.TextProperty);
                    BindingOperations.ClearBinding(valueCheckBox, CheckBox.IsCheckedProperty);
                    // Unhooks the RSS list so it does not keep showing the previous parameter's
                    // feeds.
                    rssListView.ItemsSource = null;

                    // For simplicity we will determine which UI to bind the item to
                    // based on whether the underlying value is a list

                    if (item.RawValue != null && CollectionHelper.IsSubclassOfRawGeneric(typeof(List<>), item.Value.GetType()))
                    {
                        // The list check tests the type of Value but casts RawValue. A
                        // List<RSSFeed> gets the RSS tab. Any other generic list falls back to the
                        // text box bound to RawValue.
                        var newRssFeeds = item.RawValue as List<RSSFeed>;
                        if (newRssFeeds != null)
                        {
                            rssListTab.IsSelected = true;
                            rssListView.ItemsSource = newRssFeeds;
                        }
                        else
                        {
                            textTab.IsSelected = true;
                            valueTextBox.SetBinding(TextBox.TextProperty, configRawValueBinding);
                        }

                    }
                    else if (item.RawValue is CredentialsConfigurationItem)
                    {
                        // Labels come from the credentials item, or from localized defaults when
                        // they are blank. Login is bound two-way through the path RawValue.Login.
                        var cred = item.RawValue as CredentialsConfigurationItem;
                        if (!string.IsNullOrWhiteSpace(cred.LoginLabel))
                        {
                            credLoginLabel.Content = cred.LoginLabel;
                        }
                        else
                        {
                            credLoginLabel.Content = PelneRex.Client.Globalization.Shared.LoginWithColon;
                        }
                        var loginBinding = new Binding("RawValue.Login")
                        {
                            Source = item,
                            Mode = BindingMode.TwoWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        };
                        credLoginTextBox.SetBinding(TextBox.TextProperty, loginBinding);


                        if (!string.IsNullOrWhiteSpace(cred.PasswordLabel))
                        {
                            credPasswordLabel.Content = cred.PasswordLabel;
                        }
                        else
                        {
                            credPasswordLabel.Content = PelneRex.Client.Globalization.Shared.PasswordWithColon;
                        }
                        // The password editor gets its values by assignment, not by binding. Edits
                        // come back through credPasswordBox_PasswordChanged and the two
                        // credKeyVaultPasswordBox handlers.
                        credKeyVaultPasswordBox.Password = cred.Password.ClearTextPassword;

                        credKeyVaultPasswordBox.SecretText = cred.Password.KeyVaultSecretName;

                        credKeyVaultPasswordBox.UseSecret = cred.Password.UseKeyVaultSecret;

                        credentialsTab.IsSelected = true;
                    }

                    else if (item.RawValue is ListConfigurationItem)
                    {
                        // The default-value editor stays hidden until the combo box handler
                        // decides. Setting the selection to null first makes
                        // comboBoxManagedList_SelectionChanged run for this parameter even when
                        // its list is the one already shown. That handler then sets the loading
                        // text and the default-value editor.
                        var list = item.RawValue as ListConfigurationItem;
                        this.lblDefaultViewEditor.Visibility = Visibility.Hidden;
                        this.stckDefaultViewEditor.Visibility = Visibility.Hidden;
                        comboBoxManagedList.ItemsSource = AvailableManagedLists;
                        comboBoxManagedList.SelectedItem = null;
                        listDefaultValueEditor.SelectedItem = null;
                        comboBoxManagedList.SelectedItem = list.List;
                        if (list.List == null)
                        {
                            // With no list chosen yet, a prompt is shown in place of the loading
                            // status.
                            loadingListValuesTextBlock.Content = "Select a value list";
                        }

                        managedListTab.IsSelected = true;
                    }
                    else
                    {
                        // An int binds to RawValueInt through the nullable double converter and
                        // uses the integer style. It is the only numeric case that applies
                        // MinValue and MaxValue from the validation parameters.
                        if (item.RawValue is int)
                        {
                            configRawValueBinding = new Binding("RawValueInt")
                            {
                                Source = item,
                                Mode = BindingMode.TwoWay,
                                Converter = (IValueConverter)this.FindResource("toNullableDoubleConverter"),
                                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                            };

                            maskEditTab.IsSelected = true;
                            textMaskedEditor.Visibility = Visibility.Collapsed;
                            valueMaskedEditor.Visibility = Visibility.Visible;
                            valueMaskedEditor.Style = (Style)this.FindResource("DesignerItemNumericIntInput");
                            ApplyEditorBoundsFromValidationParameters(valueMaskedEditor, item);
                            valueMaskedEditor.SetBinding(RadMaskedNumericInput.ValueProperty, configRawValueBinding);
                        }
                        else if (item.RawValue is decimal)
                        {
                            // A decimal binds RawValue itself through the same converter. No
                            // bounds are applied.
                            configRawValueBinding = new Binding("RawValue")
                            {
                                Source = item,
                                Mode = BindingMode.TwoWay,
                                Converter = (IValueConverter)this.FindResource("toNullableDoubleConverter"),
                                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                            };

                            maskEditTab.IsSelected = true;
                            textMaskedEditor.Visibility = Visibility.Collapsed;
                            valueMaskedEditor.Visibility = Visibility.Visible;
                            valueMaskedEditor.Style = (Style)this.FindResource("DesignerItemNumericDecimalInput");
                            valueMaskedEditor.SetBinding(RadMaskedNumericInput.ValueProperty, configRawValueBinding);
                        }
                        else if (item.RawValue is double)
                        {
                            // A double binds RawValueDouble directly, without a converter.
                            configRawValueBinding = new Binding("RawValueDouble")
                            {
                                Source = item,
                                Mode = BindingMode.TwoWay,
                                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                            };

                            maskEditTab.IsSelected = true;
                            textMaskedEditor.Visibility = Visibility.Collapsed;
                            valueMaskedEditor.Visibility = Visibility.Visible;
                            valueMaskedEditor.Style = (Style)this.FindResource("DesignerItemNumericDoubleInput");
                            valueMaskedEditor.SetBinding(RadMaskedNumericInput.ValueProperty, configRawValueBinding);
                        }
                        else if (item.RawValue is bool)
                        {
                            // A bool reuses the default RawValue binding on the check box.
                            checkTab.IsSelected = true;
                            valueCheckBox.SetBinding(ToggleButton.IsCheckedProperty, configRawValueBinding);
                        }
                        else if (item.RawValue is Guid)
                        {
                            // A Guid is edited as masked text in groups of 8-4-4-4-12 characters,
                            // the shape of a Guid string.
                            maskEditTab.IsSelected = true;
                            textMaskedEditor.Visibility = Visibility.Visible;
                            valueMaskedEditor.Visibility = Visibility.Collapsed;
                            textMaskedEditor.Mask = "AAAAAAAA-AAAA-AAAA-AAAA-AAAAAAAAAAAA";
                            textMaskedEditor.SetBinding(RadMaskedTextInput.ValueProperty, configRawValueBinding);
                        }

                        else if (item.ExpectedDataType == "Time")
                        {
                            // Time values use a single-line text box aligned to the top. Only the
                            // general text fallback below wraps.
                            textTab.IsSelected = true;
                            valueTextBox.VerticalAlignment = VerticalAlignment.Top;
                            valueTextBox.TextWrapping = TextWrapping.NoWrap;
                            valueTextBox.SetBinding(TextBox.TextProperty, configRawValueBinding);
                        }
                        else if (item.ExpectedDataType == "FileStorageItem")
                        {
                            // A FileStorageItem parameter fills the file chooser. An external file
                            // object shows its file item, and a content-management file is shown
                            // as is. Any other file that has not loaded is fetched by ID from the
                            // session under a wait cursor, which the finally block resets.
                            fileTab.IsSelected = true;
                            fileChooser.Mode = StorageItemChooserMode.File;
                            if (item.RawValue is ExternalFileObject)
                            {
                                fileChooser.ChosenStorageItem = (item.RawValue as ExternalFileObject).GetFileItem();
                            }
                            else if (item.RawValue is FileStorageItem)
                            {
                                ContentManagementFileItem cmFileItem = item.RawValue as ContentManagementFileItem;
                                if (cmFileItem != null)
                                {
                                    fileChooser.ChosenStorageItem = cmFileItem;
                                }
                                else
                                {
                                    var theFile = (FileStorageItem)item.RawValue;
                                    if (!theFile.HasLoaded)
                                    {
                                        Mouse.OverrideCursor = Cursors.Wait;
                                        theFile = CurrentSession.GetFileStorageItem(theFile.ID);
                                    }
                                    fileChooser.ChosenStorageItem = theFile;
                                }
                            }
                            else
                            {
                                fileChooser.ChosenStorageItem = null;
                            }

                            // The "Help" validation parameter becomes the dialog title, with a
                            // localized default. "Type" is shown as info text and, when it is not
                            // empty, limits the file type. "SubType" likewise sets the required
                            // sub type or null.
                            string dialogTitle = item.GetValidationParameter("Help");
                            fileChooser.DialogTitle = String.IsNullOrEmpty(dialogTitle) ? PelneRex.Client.Globalization.Shared.ChooseFile : dialogTitle;

                            var fileType = item.GetValidationParameter("Type");
                            fileChooser.InfoText = fileType;
                            fileChooser.DialogFileType = !String.IsNullOrEmpty(fileType) ? fileType : null;

                            var fileSubType = item.GetValidationParameter("SubType");
                            fileChooser.RequiredSubFileType = !String.IsNullOrEmpty(fileSubType) ? fileSubType : null;
                        }
                        else if (item.ExpectedDataType == "FolderStorageItem")
                        {
                            // Folder parameters use the same chooser in folder mode, with fixed
                            // localized title and info text. A value that is not a
                            // FolderStorageItem leaves the chooser empty.
                            fileTab.IsSelected = true;
                            fileChooser.Mode = StorageItemChooserMode.Folder;
                            if (item.RawValue is FolderStorageItem)
                            {
                                fileChooser.ChosenStorageItem = (FolderStorageItem)item.RawValue;
                            }
                            else
                            {
                                fileChooser.ChosenStorageItem = null;
                            }

                            fileChooser.DialogTitle = PelneRex.Client.Globalization.Shared.ChooseFolder;
                            fileChooser.InfoText = PelneRex.Client.Globalization.Shared.Folder;
                        }
                        else if (item.ExpectedDataType == "Task Names")
                        {
                            // Builds a master list of every task control item. The converter
                            // receives it to show the original names.
                            taskNamesTab.IsSelected = true;

                            // Gets the entire set of original task names from the task control item source
                            // This is required because task names can be deprecated/removed
                            ObservableCollection<TaskControlItem> taskControlItemCollection = CurrentSession.ClientPlugins.GetTaskControlItems(false, null);
                            List<TaskNameItem> masterTaskNameItems = new List<TaskNameItem>();
                            foreach (var taskControlItem in taskControlItemCollection)
                            {
                                masterTaskNameItems.Add(new TaskNameItem() { ID = taskControlItem.ID, Name = taskControlItem.Name, Description = taskControlItem.Description });
                            }
                            OriginalTaskNameConverter originalTaskNameConverter = (OriginalTaskNameConverter)Resources["originalTaskNameConverter"];
                            originalTaskNameConverter.OriginalTaskNames = masterTaskNameItems;

                            // When RawValue is not a TaskNameConfiguration or has no TaskNames,
                            // the merge starts from an empty list. Every master item is then
                            // added, and RawValue is replaced.
                            List<TaskNameItem> currentTaskName = (item.RawValue is TaskNameConfiguration &&
                                ((TaskNameConfiguration)item.RawValue).TaskNames != null) ?
                                ((TaskNameConfiguration)item.RawValue).TaskNames : new List<TaskNameItem>();

                            bool addedItems = false;
                            foreach (var masterTaskNameItem in masterTaskNameItems)                                
                            {
                                // Matching uses ID only, so configured names and descriptions are
                                // kept. Example: configured IDs {A, B} and master {A, B, C} append
                                // C and set addedItems.
                                bool found = currentTaskName.Where(currentTaskName => currentTaskName.ID == masterTaskNameItem.ID).Any();
                                if (!found)
                                {
                                    currentTaskName.Add(masterTaskNameItem);
                                    addedItems = true;
                                }
                            }
                            if (addedItems)
                            {
                                // Explicitly update the raw value after new task names are added,
                                // keeping the persistence state of the configuration item.
                                var savedState = item.PersistanceState;
                                item.RawValue = new TaskNameConfiguration() { TaskNames = currentTaskName };
                                item.PersistanceState = savedState;
                            }


                            // The list view shows the very list held in RawValue, either the
                            // existing TaskNames or the merged list. taskNameItem_TextChanged
                            // writes it back.
                            taskNamesListView.ItemsSource = currentTaskName;

                        }
                        else if (item.ExpectedDataType == "String List")
                        {
                            // The string list view binds the Items of the ConfigurationList. It is
                            // null when RawValue is not a ConfigurationList.
                            configListItemsTab.IsSelected = true;

                            var stringListValues = item.RawValue as ConfigurationList;
                            configListItemListView.ItemsSource = stringListValues?.Items;
                        }
                        else
                        {
                            // General fallback: a stretched, wrapping text box bound two-way to
                            // RawValue.
                            textTab.IsSelected = true;
                            valueTextBox.VerticalAlignment = VerticalAlignment.Stretch;
                            valueTextBox.TextWrapping = TextWrapping.Wrap;
                            valueTextBox.SetBinding(TextBox.TextProperty, configRawValueBinding);
                        }
                    }
                }
                else
                {
                    // With no selection, the empty tab is shown and no editor is bound.
                    emptyTab.IsSelected = true;
                }
            }
            catch (Exception exp)
            {
                // Failures are wrapped and thrown. The finally block still clears the flag and the
                // cursor.
                throw AdministrationPelneRexException.FailedToUpdateEditArea(exp);
            }
            finally
            {
                // The cursor reset also covers the file-loading branch, which sets the wait
                // cursor.
                _isUpdatingEditArea = false;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// CommitChanges, ReloadItems and AddNewItem are always enabled. RemoveItem needs a
        /// ConfigurationListItem parameter or a selected RSS feed. ClearItem needs the selected
        /// parameter to hold a ListConfigurationItem, plus a managed list in the combo box for
        /// "ManagedList" or a set DefaultItem for "ManagedListDefaultValue". In every other case
        /// CanExecute keeps its default of false.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.CommitChanges ||
                    e.Command == AdministrationCommands.ReloadItems)
                {
                    e.CanExecute = true;
                    return;
                }

                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    e.CanExecute = true;
                    return;
                }

                if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (e.Parameter is ConfigurationListItem)
                    {
                        e.CanExecute = true;
                        return;
                    }
                    else
                    {
                        if (rssListView?.SelectedItem is RSSFeed)
                        {
                            e.CanExecute = true;
                            return;
                        }
                    }
                }
                if (e.Command == ResonanceCommands.ClearItem)
                {
                    if (e.Parameter is string)
                    {
                        var item = configList?.SelectedItem as ConfigParameter;
                        var list = item?.RawValue as ListConfigurationItem;
                        if (list != null)
                        {
                            if ((string)e.Parameter == "ManagedList" && comboBoxManagedList.SelectedItem is IManagedList)
                            {
                                e.CanExecute = true;
                            }
                            else if (list != null && (string)e.Parameter == "ManagedListDefaultValue" && list.DefaultItem != null)
                            {
                                e.CanExecute = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are reported through the UI handler, and CanExecute keeps whatever value
                // it had.
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.CommitChanges)
                {
                    // The returned flag is not used here. A thrown failure reaches the catch
                    // below.
                    SaveChanges();
                }
                else if (e.Command == AdministrationCommands.ReloadItems)
                {
                    Refresh();
                }
                else if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // An ObservableCollection parameter adds to a string list. The new item gets a
                    // name made unique against the existing items and is selected.
                    var configListItems = e.Parameter as ObservableCollection<ConfigurationListItem>;
                    if (configListItems != null)
                    {
                        string findDifferentName = CollectionHelper.GetUniqueName(PelneRex.Client.Globalization.Shared.NewStringValue, configListItems, true, false);
                        var newConfigItem = new ConfigurationListItem() { StringValue = findDifferentName };
                        configListItems.Add(newConfigItem);
                        configListItems.SelectItem(newConfigItem);
                    }
                    else
                    {
                        // Without that parameter, a placeholder feed is added to the selected
                        // parameter's RSS list. Because List<T> raises no change notifications,
                        // ItemsSource is reset to null and back to show the new row. The parameter
                        // is then marked Edited.
                        var rssItems = (configList.SelectedItem as ConfigParameter)?.Value as List<RSSFeed>;
                        if (rssItems != null)
                        {
                            var newItem = new RSSFeed() { Title = PelneRex.Client.Globalization.Shared.NewFeed, Url = "https://feedurl" };
                            rssItems?.Add(newItem);
                            rssListView.ItemsSource = null;
                            rssListView.ItemsSource = rssItems;
                            (configList.SelectedItem as ConfigParameter).PersistanceState = ePersistanceState.Edited;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // A ConfigurationListItem parameter is removed from the selected parameter's
                    // ConfigurationList, and only when it is present there.
                    ConfigurationListItem val = e.Parameter as ConfigurationListItem;
                    if (val != null)
                    {
                        if (((configList.SelectedItem as ConfigParameter)?.RawValue as ConfigurationList)?.Items != null)
                        {
                            var documentConfigListItems = (ConfigurationList)((ConfigParameter)configList.SelectedItem).RawValue;

                            if (documentConfigListItems.Items.Contains(val))
                            {
                                documentConfigListItems.Items.Remove(val);
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the feed selected in rssListView is removed. The same reset of
                        // ItemsSource refreshes the view, and the parameter is marked Edited.
                        if ((configList.SelectedItem as ConfigParameter)?.Value is List<RSSFeed>)
                        {
                            var configVal = rssListView.SelectedItem as RSSFeed;
                            if (configVal != null)
                            {
                                List<RSSFeed> feeds = ((ConfigParameter)configList.SelectedItem)?.Value as List<RSSFeed>;
                                if (feeds != null)
                                {
                                    feeds.Remove(configVal);
                                    rssListView.ItemsSource = null;
                                    rssListView.ItemsSource = feeds;
                                }
                                ((ConfigParameter)configList.SelectedItem).PersistanceState = ePersistanceState.Edited;
                            }
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.ClearItem)
                {
                    // ClearItem dispatches on its string parameter. Any other value does nothing.
                    switch ((string)e.Parameter)
                    {
                        case "ManagedList":
                            Control_ClearManagedList();
                            break;
                        case "ManagedListDefaultValue":
                            Control_ClearManagedListDefaultValue();
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Acts only when the parameter holds a ListConfigurationItem and a managed list is
        /// selected. It clears the list reference, shows the prompt, and clears both selections.
        /// Clearing the combo box also raises comboBoxManagedList_SelectionChanged, which collapses
        /// the default-value editor.
        /// </summary>
        private void Control_ClearManagedList()
        {
            try
            {
                var item = configList.SelectedItem as ConfigParameter;
                if (item?.RawValue is ListConfigurationItem && comboBoxManagedList.SelectedItem is IManagedList)
                {
                    var non_nullable_configList = item.RawValue as ListConfigurationItem;
                    if (non_nullable_configList != null)
                    {
                        (non_nullable_configList).List = null;
                    }
                    loadingListValuesTextBlock.Content = PelneRex.Client.Globalization.Shared.SelectAValueList;
                    loadingListValuesTextBlock.Visibility = Visibility.Visible;
                    comboBoxManagedList.SelectedItem = null;
                    listDefaultValueEditor.SelectedItem = null;
                    stckDefaultViewEditor.Visibility = Visibility.Collapsed;
                    lblDefaultViewEditor.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // The wrapped exception is thrown up to CommandBinding_Executed, which reports it.
                throw AdministrationUserException.FailedToClearTheValueList(ex);
            }
        }

        /// <summary>
        /// Clears DefaultItem and then the editor's selection.
        /// listDefaultValueEditor_SelectionChanged ignores a null selection, so the cleared default
        /// is not set again.
        /// </summary>
        private void Control_ClearManagedListDefaultValue()
        {
            try
            {
                var item = configList.SelectedItem as ConfigParameter;
                if (item?.RawValue is ListConfigurationItem && comboBoxManagedList.SelectedItem is IManagedList)
                {
                    var non_nullable_configList = item.RawValue as ListConfigurationItem;
                    if (non_nullable_configList != null)
                    {
                        non_nullable_configList.DefaultItem = null;
                    }
                    listDefaultValueEditor.SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                // The wrapped exception is thrown up to CommandBinding_Executed, which reports it.
                throw AdministrationUserException.FailedToClearTheValueListDefaultValue(ex);
            }
        }

        /// <summary>
        /// Event handler for when the user clicks on a column header
        /// </summary>
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;
                // Padding headers, the filler area after the last column, have no Column and are
                // ignored.
                if (headerClicked?.Column != null && headerClicked.Role != GridViewColumnHeaderRole.Padding)
                {
                    // Sorting on the header literally named "Value" is refused with a status bar
                    // message.
                    if ((string)((GridViewColumnHeader)headerClicked).Column.Header == "Value")
                    {
                        // Do not allow sorting on Value column
                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.YouCannotSortOnValueColumn);
                        return;
                    }

                    ListSortDirection direction;

                    // A new header starts ascending and the same header flips. Example: Name gives
                    // ascending, Name again gives descending, then Group gives ascending.
                    if ((string)((GridViewColumnHeader)headerClicked).Column.Header != _lastHeaderClicked)
                    {
                        direction = ListSortDirection.Ascending;
                    }
                    else
                    {
                        direction = _lastDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;

                    }

                    // The sender is cast straight to ListView, so this handler must be attached to
                    // a ListView.
                    ListView listView = (ListView)sender;
                    Sort(listView, ((GridViewColumnHeader)headerClicked).Column.Header as string, direction);
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Replaces every sort description on the list's default view. Secondary keys use the same
        /// direction as the main key. When no default view exists, nothing is recorded.
        /// </summary>
        private void Sort(ListView listView, string sortBy, ListSortDirection direction)
        {
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(listView.ItemsSource);
            if (collectionView == null)
            {
                return;
            }

            collectionView.SortDescriptions.Clear();
            // The header is recorded before spaces are stripped. A later click on "Data Type" then
            // matches the stored text and flips the direction.
            _lastHeaderClicked = sortBy;
            _lastDirection = direction;

            // Spaces are removed so that a header like "Data Type" becomes "DataType", which sorts
            // by ExpectedDataType, then Name, then Group.
            sortBy = sortBy?.Replace(" ", string.Empty) ?? string.Empty;

            switch (sortBy)
            {
                case "Group":
                    collectionView.SortDescriptions.Add(new SortDescription("Group", direction));
                    collectionView.SortDescriptions.Add(new SortDescription("Name", direction));
                    break;
                case "Name":
                    collectionView.SortDescriptions.Add(new SortDescription("Name", direction));
                    collectionView.SortDescriptions.Add(new SortDescription("Group", direction));
                    break;
                case "Description":
                    collectionView.SortDescriptions.Add(new SortDescription("Description", direction));
                    collectionView.SortDescriptions.Add(new SortDescription("Name", direction));
                    collectionView.SortDescriptions.Add(new SortDescription("Group", direction));
                    break;
                case "DataType":
                    collectionView.SortDescriptions.Add(new SortDescription("ExpectedDataType", direction));
                    collectionView.SortDescriptions.Add(new SortDescription("Name", direction));
                    collectionView.SortDescriptions.Add(new SortDescription("Group", direction));
                    break;
                case "State":
                    collectionView.SortDescriptions.Add(new SortDescription("PersistanceState", direction));
                    collectionView.SortDescriptions.Add(new SortDescription("Name", direction));
                    collectionView.SortDescriptions.Add(new SortDescription("Group", direction));
                    break;
                default:
                    // Any other header is used directly as a property name with no tie-breakers.
                    collectionView.SortDescriptions.Add(new SortDescription(sortBy, direction));
                    break;
            }

            // Refresh re-sorts the view with the new descriptions.
            collectionView.Refresh();
        }

        /// <summary>
        /// Sets or removes the predicate on the default view of configList.ItemsSource. It is
        /// called on every filter change, by Refresh and by SaveChanges.
        /// </summary>
        public void FilterConfigurationSettings()
        {
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(configList.ItemsSource);
            if (this.IsFiltered)
            {
                // A new predicate is built on each call. It reads the filter properties at
                // evaluation time.
                collectionView.Filter = ViewFilter();
            }
            else
            {
                collectionView.Filter = null;
            }
        }

        /// <summary>
        /// Combines the filters with AND, skipping empty ones, using case-insensitive invariant
        /// substring matches. Example: GroupFilter "mail" and NameFilter "port" show Group "Email"
        /// with Name "SmtpPort", but hide Name "Server".
        /// </summary>
        private Predicate<Object> ViewFilter()
        {
            return new Predicate<object>(o =>
            {
                // Assumes every item in the view is a ConfigParameter.
                ConfigParameter item = (ConfigParameter)o;
                var show = true;
                if (!String.IsNullOrEmpty(this.GroupFilter))
                {
                    show &= item.Group.Contains(GroupFilter, StringComparison.InvariantCultureIgnoreCase);
                }
                if (!String.IsNullOrEmpty(NameFilter))
                {
                    show &= item.Name.Contains(NameFilter, StringComparison.InvariantCultureIgnoreCase);
                }
                if (!String.IsNullOrEmpty(DescriptionFilter))
                {
                    show &= item.Description.Contains(DescriptionFilter, StringComparison.InvariantCultureIgnoreCase);
                }
                return show;
            });
        }

        /// <summary>
        /// Writes the chooser's item into RawValue only when it differs. For a storage item that
        /// means a different ID. An external file object is replaced unless the chooser holds a
        /// content-management file with the same Name. So the value UpdateEditArea placed in the
        /// chooser is not written back. A cleared chooser sets RawValue to null.
        /// </summary>
        private void fileChooser_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<IStorageItem> e)
        {
            try
            {
                var configItem = configList.SelectedItem as ConfigParameter;
                if (configItem != null)
                {
                    if (fileChooser.ChosenStorageItem != null)
                    {
                        if (configItem.RawValue != null)
                        {

                            if (((configItem.RawValue as IStorageItem) != null &&
                                 (configItem.RawValue as IStorageItem).ID != fileChooser.ChosenStorageItem.ID) ||
                                 ((configItem.RawValue as ExternalFileObject) != null &&
                                     (!(fileChooser.ChosenStorageItem is ContentManagementFileItem) || ((ExternalFileObject)configItem.RawValue).Name != fileChooser.ChosenStorageItem.Name)))
                            {
                                configItem.RawValue = fileChooser.ChosenStorageItem;
                            }
                        }
                        else
                        {
                            configItem.RawValue = fileChooser.ChosenStorageItem;
                        }
                    }
                    else
                    {
                        configItem.RawValue = null;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void configList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Each selection change rebuilds the edit area. Errors are reported and not
                // rethrown.
                UpdateEditArea();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Focusing a text box inside an RSS row selects that row. RemoveItem's CanExecute
                // and Executed then act on the feed being edited.
                if ((e.OriginalSource as FrameworkElement)?.DataContext != null)
                {
                    ListViewItem selectedItem = (ListViewItem)rssListView.ItemContainerGenerator.
                        ContainerFromItem(((FrameworkElement)e.OriginalSource).DataContext);
                    if (selectedItem != null)
                    {
                        selectedItem.IsSelected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Any text edit while an RSS list parameter is selected marks it Edited. Feed
                // edits change the feed objects, not RawValue itself.
                if ((configList.SelectedItem as ConfigParameter)?.RawValue is List<RSSFeed>)
                {
                    var configParam = (ConfigParameter)configList.SelectedItem;
                    configParam.PersistanceState = ePersistanceState.Edited;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void credPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // The credentials item is found through the DataContext of the editor that raised
                // the event, which must be the ConfigParameter.
                var source = e.OriginalSource as FrameworkElement;
                var cred = (source?.DataContext as ConfigParameter)?.RawValue as CredentialsConfigurationItem;
                if (cred != null)
                {
                    // Changes raised while the page is closing are ignored and not copied into the
                    // item.
                    if (IsClosing)
                    {
                        return;
                    }
                    var passwordBox = sender as PasswordBox;
                    // The clear-text password is copied from either a plain PasswordBox or a
                    // KeyVaultSecretEditor, whichever raised the event.
                    if (passwordBox != null)
                    {
                        cred.Password.ClearTextPassword = passwordBox.Password;
                    }
                    else
                    {
                        var keyVaultPasswordBox = sender as KeyVaultSecretEditor;
                        if (keyVaultPasswordBox != null)
                        {
                            cred.Password.ClearTextPassword = keyVaultPasswordBox.Password;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void credKeyVaultPasswordBox_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                var source = e.OriginalSource as FrameworkElement;
                // Same lookup as the password handler. It copies only the secret name into the
                // credentials item.
                var cred = (source?.DataContext as ConfigParameter)?.RawValue as CredentialsConfigurationItem;
                if (cred != null)
                {
                    if (IsClosing)
                    {
                        return;
                    }
                    var keyVaultPasswordBox = sender as KeyVaultSecretEditor;
                    if (keyVaultPasswordBox != null)
                    {
                        cred.Password.KeyVaultSecretName = keyVaultPasswordBox.SecretText;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void credKeyVaultPasswordBox_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                var source = e.OriginalSource as FrameworkElement;
                // Same lookup as the password handler. It copies only the flag that chooses the
                // secret over the clear-text password.
                var cred = (source?.DataContext as ConfigParameter)?.RawValue as CredentialsConfigurationItem;
                if (cred != null)
                {
                    if (IsClosing)
                    {
                        return;
                    }
                    var keyVaultPasswordBox = sender as KeyVaultSecretEditor;
                    if (keyVaultPasswordBox != null)
                    {
                        cred.Password.UseKeyVaultSecret = keyVaultPasswordBox.UseSecret;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void taskNameItem_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Ignores text changes raised while UpdateEditArea is binding the task names.
                if(this._isUpdatingEditArea)
                {
                    return;
                }
                // Writes the list shown in the view back to the configuration and marks the
                // parameter Edited. Nothing happens when RawValue is not a TaskNameConfiguration.
                List<TaskNameItem>  taskNames = taskNamesListView.ItemsSource as List<TaskNameItem>;

                if (taskNames != null)
                {
                    var configParam = configList.SelectedItem as ConfigParameter;
                    if (configParam != null && configParam.RawValue is TaskNameConfiguration)
                    {
                        ((TaskNameConfiguration)configParam.RawValue).TaskNames = taskNames;
                        configParam.PersistanceState = ePersistanceState.Edited;
                    }
                }

            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void configListItem_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Ignores text changes raised while UpdateEditArea is binding the string list.
                if (this._isUpdatingEditArea)
                {
                    return;
                }

                // Writes the shown collection back into the ConfigurationList and marks the
                // parameter Edited.
                var existingConfigListItems = configListItemListView.ItemsSource as ObservableCollection<ConfigurationListItem>;

                if (existingConfigListItems != null)
                {
                    var configParam = configList.SelectedItem as ConfigParameter;
                    if (configParam != null && configParam.RawValue is ConfigurationList)
                    {
                        ((ConfigurationList)configParam.RawValue).Items = existingConfigListItems;
                        configParam.PersistanceState = ePersistanceState.Edited;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void listViewItem_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Selects the list row that contains the focused element.
                var element = e.Source as FrameworkElement;
                if (element != null)
                {
                    UIHelper.SelectListRow(element);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void comboBoxManagedList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Stores the chosen managed list in the parameter's ListConfigurationItem, then
                // sets the status and default-value editor from the list's LoadStatus. It returns
                // once a list was chosen. With no parameter, no list item or no selection, the
                // default-value editor is collapsed.
                var item = configList.SelectedItem as ConfigParameter;
                if (item != null)
                {
                    var non_nullable_configList = item.RawValue as ListConfigurationItem;
                    if (non_nullable_configList != null)
                    {
                        var list = comboBoxManagedList.SelectedItem as IManagedList;
                        if (list != null)
                        {
                            non_nullable_configList.List = list; // inline editor

                            switch (list.LoadStatus)
                            {
                                case ListState.NotLoaded:
                                    var toLoad = new List<ICustomList>();
                                    toLoad.Add(list);
                                    // A list that has not loaded is refreshed on its own, and the
                                    // page shows a loading message meanwhile.
                                    ClientJobHelper.RefreshManagedLists(toLoad,
                                        list.ID,
                                        null,
                                        false,
                                        true);
                                    loadingListValuesTextBlock.Visibility = Visibility.Visible;
                                    loadingListValuesTextBlock.Content = PelneRex.Client.Globalization.Shared.LoadingListValuesWithEllipsis;
                                    stckDefaultViewEditor.Visibility = Visibility.Hidden;
                                    lblDefaultViewEditor.Visibility = Visibility.Hidden;
                                    break;
                                case ListState.LoadRequested:
                                    loadingListValuesTextBlock.Visibility = Visibility.Visible;
                                    loadingListValuesTextBlock.Content = PelneRex.Client.Globalization.Shared.LoadingListValuesWithEllipsis;
                                    stckDefaultViewEditor.Visibility = Visibility.Hidden;
                                    lblDefaultViewEditor.Visibility = Visibility.Hidden;
                                    break;
                                case ListState.ErrorOnLoad:
                                    loadingListValuesTextBlock.Visibility = Visibility.Visible;
                                    loadingListValuesTextBlock.Content = PelneRex.Client.Globalization.Shared.FailedToLoadValues;
                                    stckDefaultViewEditor.Visibility = Visibility.Hidden;
                                    lblDefaultViewEditor.Visibility = Visibility.Hidden;
                                    break;
                                case ListState.LoadedAndApplied:
                                case ListState.Loaded:
                                    loadingListValuesTextBlock.Visibility = Visibility.Collapsed;
                                    // Only a value of true hides the default-value editor.
                                    // Otherwise the loaded values are offered with the current
                                    // DefaultItem selected.
                                    if (non_nullable_configList.HideDefaultValue == true)
                                    {
                                        stckDefaultViewEditor.Visibility = Visibility.Hidden;
                                        lblDefaultViewEditor.Visibility = Visibility.Hidden;
                                    }
                                    else
                                    {
                                        lblDefaultViewEditor.Visibility = Visibility.Visible;
                                        listDefaultValueEditor.ItemsSource = list.LatestList;
                                        listDefaultValueEditor.SelectedItem = non_nullable_configList.DefaultItem;
                                        stckDefaultViewEditor.Visibility = Visibility.Visible;
                                    }
                                    break;
                            }

                            // Any other load state leaves the visibilities as they were.
                            return;
                        }
                    }
                }

                stckDefaultViewEditor.Visibility = Visibility.Collapsed;
                lblDefaultViewEditor.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                // Failures are wrapped and rethrown from the handler.
                throw AdministrationPelneRexException.FailedToUpdateEditArea(ex);
            }
        }

        #endregion

        private void comboBoxValueEditor_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Selects the list row that contains the focused combo box.
                UIHelper.SelectListRow((FrameworkElement)e.OriginalSource);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void listDefaultValueEditor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a non-null ListItem selection is written to DefaultItem. Clearing the selection
            // never clears the stored default, which only Control_ClearManagedListDefaultValue
            // does.
            var item = configList.SelectedItem as ConfigParameter;
            if (item != null)
            {
                var non_nullable_configList = item.RawValue as ListConfigurationItem;
                if (non_nullable_configList != null)
                {
                    var selectedItem = listDefaultValueEditor.SelectedItem as ListItem;
                    if (selectedItem != null)
                    {
                        non_nullable_configList.DefaultItem = selectedItem;
                    }
                }
            }
        }

        /// <summary>
        /// Reads MinValue and MaxValue attributes from the parameter's validation parameters,
        /// parsing them with the invariant culture and NumberStyles.Any. A missing or unparsable
        /// attribute is skipped. Example: MinValue="1,000" parses to 1000 because thousands
        /// separators are allowed.
        /// </summary>
        private static void ApplyEditorBoundsFromValidationParameters(RadMaskedNumericInput editor, ConfigParameter configParam)
        {
            var validationParams = configParam?.ValidationParameters;
            if (validationParams == null)
            {
                return;
            }

            var minValueAttr = validationParams.Attribute("MinValue");
            if (minValueAttr != null &&
                double.TryParse(minValueAttr.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out var min))
            {
                // Because UpdateEditArea clears both bounds first, a skipped attribute leaves that
                // bound unset.
                MaskedInputExtensions.SetMinimum(editor, min);
            }

            var maxValueAttr = validationParams.Attribute("MaxValue");
            if (maxValueAttr != null &&
                double.TryParse(maxValueAttr.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out var max))
            {
                MaskedInputExtensions.SetMaximum(editor, max);
            }
        }
    }
}
