/*
 * Shows an About dialog for the running client, with its version, the server it is connected to,
 * the current license, and the loaded plug-ins. The constructor fills most of the window at once
 * from the passed ClientSession and static settings. The Loaded handler then fetches realtime
 * version details asynchronously and clears the loading flag. The copy command turns what is on
 * screen into a plain-text diagnostics report on the clipboard. For this it reads back the lists
 * the constructor stored in the list boxes, so it depends on their ItemsSource types.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Behaviors;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework
{
    using Client = global::PelneRex.Client;
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    [Guid("04E1AA2F-09ED-4677-9B63-A5FA63AEAC23")]
    public partial class AboutWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Guards AboutWindow_Loaded so the realtime fetch runs once even if WPF raises Loaded more
        /// than once for this window.
        /// </summary>
        private bool _isLoaded;
        private ClientSession _currentSession;
        private string _clientVersion;
        private string _serverVersion;
        private string _serverName;
        private bool _isLoadingRealtimeVersionInfo;
        private RealtimeVersionInfo _realtimeVersionInfo;

        public AboutWindow(ClientSession currentSession)
        {
            // Must run first, because the named controls used below only exist once the XAML has
            // been loaded.
            this.InitializeComponent();

            this.CurrentSession = currentSession;
            // Starts as true so the UI can show a loading state until AboutWindow_Loaded finishes
            // the fetch, whether it succeeds or fails.
            this.IsLoadingRealtimeVersionInfo = true;
            this.Title = Shared.About + " " + UserSettingsHelper.ApplicationTitle;
            this.clientTextBlock.Content = UserSettingsHelper.ApplicationTitle + " " + Client.Globalization.Shared.Client;
            this.serverTextBlock.Content = string.IsNullOrEmpty(this.ServerName) ? UserSettingsHelper.ApplicationTitle + " " + Client.Globalization.Shared.ServerNotConnected : $"{UserSettingsHelper.ApplicationTitle} {Client.Globalization.Shared.Server} - {this.ServerName}";

            this.copyrightTextBlock.Text = string.Format(Client.Globalization.Shared.CopyrightConfidentialAndProprietaryAllRightsReserved, UserSettingsHelper.ApplicationCopyright);

            // Read from the static ClientSession.ServerName, not from the session instance. The
            // setter also rewrites serverTextBlock.
            this.ServerName = ClientSession.ServerName;
            this.ServerVersion = this.CurrentSession.ServerVersion;
            this.ClientVersion = this.CurrentSession.ClientVersionString;

            try
            {
                // Build time is read from assembly metadata under the key "VSTS.Build.Date",
                // matched without regard to case.
                var customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyMetadataAttribute), false);
                var buildDateAttribute = customAttributes.Cast<AssemblyMetadataAttribute>().FirstOrDefault(x => string.Equals(x.Key, "VSTS.Build.Date", StringComparison.InvariantCultureIgnoreCase));
                // The tooltip is added only when the attribute exists, is non-empty and parses as
                // a date. Any exception while reading it is swallowed, so the tooltip is simply
                // left unset.
                if (buildDateAttribute != null && !string.IsNullOrEmpty(buildDateAttribute.Value) && System.DateTime.TryParse(buildDateAttribute.Value, out var buildDate))
                {
                    this.clientVersionTextBlock.ToolTip = $"{Shared.BuildDatetime}: {buildDate.ToLongDateString()} - {buildDate.ToLongTimeString()}";
                }
            }
            catch
            {
            }

            // Stored as a List so that Control_CopyInfoToClipboard can recognise it with its type
            // check and copy the same rows.
            this.licenseDetailsListBox.ItemsSource = this.GetLicenseInformation();

            // Plug-ins are sorted by Type, then by Name within each type. ToList matters because
            // the copy routine only writes module rows when ItemsSource is a List of PluginInfo.
            var pluginsList = currentSession.SessionObjects.PlugIns.OrderBy(plugin => plugin.Type).ThenBy(plugin => plugin.Name).ToList();
            this.pluginsListBox.ItemsSource = pluginsList;
        }

        /// <summary>
        /// Like the other properties below, the setter ignores an equal value. It raises
        /// PropertyChanged only on a real change, so bindings are not refreshed without need.
        /// </summary>
        public ClientSession CurrentSession
        {
            get
            {
                return this._currentSession;
            }
            set
            {
                if (this._currentSession == value)
                {
                    return;
                }

                this._currentSession = value;
                this.RaisePropertyChanged(nameof(CurrentSession));
            }
        }

        public string ClientVersion
        {
            get
            {
                return this._clientVersion;
            }
            set
            {
                if (this._clientVersion == value)
                {
                    return;
                }

                this._clientVersion = value;
                this.RaisePropertyChanged(nameof(ClientVersion));
            }
        }

        public string ServerVersion
        {
            get
            {
                return this._serverVersion;
            }
            set
            {
                if (this._serverVersion == value)
                {
                    return;
                }

                this._serverVersion = value;
                this.RaisePropertyChanged(nameof(ServerVersion));
            }
        }

        public string ServerName
        {
            get
            {
                return this._serverName;
            }
            set
            {
                if (this._serverName == value)
                {
                    return;
                }

                this._serverName = value;
                // Checked because the setter could be called before InitializeComponent has
                // created the control. The text uses the same rule as the constructor: empty or
                // null gives the not-connected form, otherwise the title, the server label and the
                // name.
                if (this.serverTextBlock != null)
                {
                    this.serverTextBlock.Content = string.IsNullOrEmpty(this._serverName) ? UserSettingsHelper.ApplicationTitle + " " + Client.Globalization.Shared.ServerNotConnected : $"{UserSettingsHelper.ApplicationTitle} {Client.Globalization.Shared.Server} - {this._serverName}";
                }

                this.RaisePropertyChanged(nameof(ServerName));
            }
        }

        public bool IsLoadingRealtimeVersionInfo
        {
            get
            {
                return this._isLoadingRealtimeVersionInfo;
            }
            set
            {
                if (this._isLoadingRealtimeVersionInfo == value)
                {
                    return;
                }

                this._isLoadingRealtimeVersionInfo = value;
                this.RaisePropertyChanged(nameof(IsLoadingRealtimeVersionInfo));
            }
        }

        /// <summary>
        /// Stays null until AboutWindow_Loaded completes. The copy routine treats null the same as
        /// a disabled realtime service.
        /// </summary>
        public RealtimeVersionInfo RealtimeVersionInfo
        {
            get
            {
                return this._realtimeVersionInfo;
            }
            set
            {
                if (this._realtimeVersionInfo == value)
                {
                    return;
                }

                this._realtimeVersionInfo = value;
                this.RaisePropertyChanged(nameof(RealtimeVersionInfo));
            }
        }

        /// <summary>
        /// Hides the minimize and maximize buttons.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            WindowBehavior.HideMinimizeAndMaximizeButtons(this);
        }

        /// <summary>
        /// Gets the license and permission details which will be displayed on the dialog in an list box.
        /// </summary>
        private List<ExtendedListItemViewModel> GetLicenseInformation()
        {
            // Each row is a name/description pair shown in licenseDetailsListBox. The rows added
            // here are also the lines written under the License heading of the clipboard report.
            List<ExtendedListItemViewModel> licenseInformation = new List<ExtendedListItemViewModel>();
            try
            {
                // With no license at all, the list has a single row stating that none was found.
                if (this.CurrentSession.CurrentLicense != null)
                {
                    PelneRex.Shared.Security.LicenseDetail license = this.CurrentSession.CurrentLicense;

                    licenseInformation.Add(new ExtendedListItemViewModel(Shared.Status, license.Licensed ? Shared.Licensed : Shared.Unlicensed));
                    licenseInformation.Add(new ExtendedListItemViewModel(Shared.Type, license.IsTrial ? Shared.LimitedTrialLicense : Shared.ProductionLicense));
                    // int.MaxValue stands for no limit. For example, MaximumUsers of 25 shows
                    // "25", while int.MaxValue shows the localized Unlimited text. The same rule
                    // applies to tenants and execution services.
                    licenseInformation.Add(new ExtendedListItemViewModel(Shared.MaximumNumberOfUsers, license.MaximumUsers != int.MaxValue ? license.MaximumUsers.ToString() : Shared.Unlimited));
                    licenseInformation.Add(new ExtendedListItemViewModel(Shared.MaximumNumberOfTenants, license.MaximumTenants != int.MaxValue ? license.MaximumTenants.ToString() : Shared.Unlimited));
                    licenseInformation.Add(new ExtendedListItemViewModel(Shared.MaximumNumberOfExecutionServices, license.MaximumExecutionServices != int.MaxValue ? license.MaximumExecutionServices.ToString() : Shared.Unlimited));
                    licenseInformation.Add(new ExtendedListItemViewModel(Shared.Issued, license.DateIssued.ToLongDateString()));

                    if (license.IsPerpetual)
                    {
                        licenseInformation.Add(new ExtendedListItemViewModel(Shared.LicenseType, Shared.Perpetual));
                    }
                    else
                    {
                        licenseInformation.Add(new ExtendedListItemViewModel(Shared.LicenseType, Shared.Expires));
                    }

                    // A null ExpiryDate, or one not later than DateTime.MinValue, is shown as
                    // "Never" instead of a date.
                    if (license.ExpiryDate != null && license.ExpiryDate > DateTime.MinValue)
                    {
                        licenseInformation.Add(new ExtendedListItemViewModel(Shared.Expires, license.ExpiryDate.Value.ToLongDateString()));
                    }
                    else
                    {
                        licenseInformation.Add(new ExtendedListItemViewModel(Shared.Expires, "Never"));
                    }

                    // Only positive counts are shown, so zero, negative or null days add no row.
                    // The format puts group separators in, e.g. 1234 becomes "1,234" under an
                    // English culture.
                    if (license.DaysToExpiry is not null and > 0)
                    {
                        licenseInformation.Add(new ExtendedListItemViewModel(Shared.DaysUntilExpiry, license.DaysToExpiry.Value.ToString("#,#0")));
                    }

                    // With MajorVersion 5 and MinorVersion 2 the row reads "5.2". With only
                    // MajorVersion 5 it reads "5.*". With no major version, no row is added even
                    // though the license is version limited.
                    if (license.IsVersionLimited)
                    {
                        if (license.MajorVersion != null && license.MinorVersion != null)
                        {
                            licenseInformation.Add(new ExtendedListItemViewModel(Shared.ConstrainedToVersion, $"{license.MajorVersion}.{license.MinorVersion}"));
                        }
                        else if (license.MajorVersion != null)
                        {
                            licenseInformation.Add(new ExtendedListItemViewModel(Shared.ConstrainedToVersion, $"{license.MajorVersion}.*"));
                        }
                    }

                    // A heading row with an empty description comes first. Each allowed feature
                    // then gets its own row, using the feature text as both name and description.
                    if (license.PermissionsAllowed?.Any() == true)
                    {
                        licenseInformation.Add(new ExtendedListItemViewModel(Shared.Permissions, string.Empty));
                        foreach (var feature in license.PermissionsAllowed)
                        {
                            licenseInformation.Add(new ExtendedListItemViewModel(feature, feature));
                        }
                    }
                    else
                    {
                        licenseInformation.Add(new ExtendedListItemViewModel(Shared.Permissions, Shared.NoneSpecified));
                    }
                }
                else
                {
                    licenseInformation.Add(new ExtendedListItemViewModel(Shared.Status, Shared.NoLicenseFound));
                }

                return licenseInformation;
            }
            catch (Exception ex)
            {
                licenseInformation.Add(new ExtendedListItemViewModel(Shared.Error, Shared.FailedToRetrieveAllLicenseInformation));
                licenseInformation.Add(new ExtendedListItemViewModel(Shared.ErrorMessageLowerCase, ex.Message));

                return licenseInformation;
            }
        }

        /// <summary>
        /// Copies the list of diagnostics to the clipboard.
        /// </summary>
        private void Control_CopyInfoToClipboard()
        {
            // Any failure is wrapped in a ClientUserException and rethrown.
            // copyToClipboardButton_Click catches it and passes it to the UI exception handler.
            try
            {
                StringBuilder info = new StringBuilder(128);

                info.AppendLine($"{UserSettingsHelper.ApplicationTitle} - {Shared.DiagnosticsInformation}");
                // The timestamp is always UTC, in 24-hour form with an abbreviated month name, so
                // reports from different machines can be compared.
                info.AppendLine($"{Shared.CurrentTime}: {DateTime.UtcNow:yyyy-MMM-dd HH:mm:ss} UTC");
                info.AppendLine();

                info.AppendLine($"{Shared.ClientVersion}: {this.ClientVersion}");
                info.AppendLine($"{Shared.ServerVersion}: {this.ServerVersion}");
                // When realtime info has not loaded yet, or the fetch failed, RealtimeVersionInfo
                // is null or has IsRealtimeEnabled false. In both cases the report says "Not
                // enabled".
                if (this.RealtimeVersionInfo != null && this.RealtimeVersionInfo.IsRealtimeEnabled)
                {
                    info.AppendLine($"Realtime version: {this.RealtimeVersionInfo.RealtimeVersion}");
                    info.AppendLine($"Realtime agent version: {this.RealtimeVersionInfo.RealtimeAgentVersion}");
                }
                else
                {
                    info.AppendLine($"Realtime version: Not enabled");
                    info.AppendLine($"Realtime agent version: Not enabled");
                }
                info.AppendLine($"{Shared.ConnectedTo}: {this.ServerName}");

                info.AppendLine();

                // The tenant block is skipped entirely when there is no ClientSummary. The
                // username line below is written either way.
                if (this.CurrentSession.ClientSummary != null)
                {
                    info.AppendLine($"{Shared.LoggedInToWithColon}");
                    info.AppendLine($"  Tenant name:            {this.CurrentSession.ClientSummary.Name}");
                    info.AppendLine($"  Tenant description:     {this.CurrentSession.ClientSummary.Description}");
                    info.AppendLine($"  Tenant ID:              {this.CurrentSession.ClientSummary.ID}");
                    info.AppendLine($"  Tenant database suffix: {this.CurrentSession.ClientSummary.DatabaseSuffix}");
                }
                info.AppendLine($"{Shared.Username}: {ClientSession.CurrentUsername}");
                if (this.CurrentSession.CurrentUserFolder != null)
                {
                    info.AppendLine($"{Shared.UserFolderID}: {this.CurrentSession.CurrentUserFolder.ID}");
                }

                info.AppendLine();
                info.AppendLine($"Citrix mode: {ClientSessionHelper.CitrixMode}");
                info.AppendLine($"Disable custom automation peer: {ClientSessionHelper.DisableCustomAutomationPeer}");

                info.AppendLine();
                info.AppendLine($"{Shared.License}:");
                info.AppendLine();

                // The check fails if ItemsSource is anything other than the List built by
                // GetLicenseInformation, and a "no license information" line is written instead.
                if (this.licenseDetailsListBox.ItemsSource is List<ExtendedListItemViewModel> licenses)
                {
                    foreach (var license in licenses)
                    {
                        info.AppendLine($"{license.Name}: {license.Description}");
                    }
                }
                else
                {
                    info.AppendLine(Shared.NoLicenseInformationFound);
                }

                info.AppendLine();
                info.AppendLine($"{Shared.InstalledModulesTitle}:");
                info.AppendLine();

                // Plug-ins are written as a tab-separated table with a header row, so each field
                // lands in its own column when pasted into a spreadsheet. An empty list and a
                // missing list give different messages.
                if (this.pluginsListBox.ItemsSource is List<PelneRex.Shared.Plugins.PluginInfo> plugins)
                {
                    if (plugins.Any())
                    {
                        info.AppendLine($"{Client.Globalization.Shared.Id}\t{Client.Globalization.Shared.Name}\t{Client.Globalization.Shared.Title}\t{Client.Globalization.Shared.Version}\t{Client.Globalization.Shared.Type}\t{Client.Globalization.Shared.Description}\t{Client.Globalization.Shared.AssemblyFilename}\t{Client.Globalization.Shared.AssemblyName}\t{Client.Globalization.Shared.QualifiedName}\t{Client.Globalization.Shared.XAMLFilename}");
                        foreach (var plugin in plugins)
                        {
                            info.AppendLine($"{plugin.ID}\t{plugin.Name}\t{plugin.Title}\t{plugin.Version}\t{plugin.Type}\t{plugin.Description}\t{plugin.AssemblyFileName}\t{plugin.AssemblyName}\t{plugin.QualifiedName}\t{plugin.XAMLFileName}");
                        }
                    }
                    else
                    {
                        info.AppendLine(Client.Globalization.Shared.NoModulesHaveBeenLoaded);
                    }
                }
                else
                {
                    info.AppendLine(Client.Globalization.Shared.NoModuleInformationIsAvailable);
                }

                // The status bar message is set only after the clipboard write succeeds. If
                // SetText throws, control goes to the catch below instead.
                Clipboard.SetText(info.ToString());
                UIHelper.SetStatusBarText(Shared.AboutDialogInformationHasBeenCopiedToClipboard);
            }
            catch (Exception ex)
            {
                throw ClientUserException.FailedToCopyInformationFromAboutDialogToClipboard(ex);
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it and returns true
            // to the caller.
            this.DialogResult = true;
        }

        /// <summary>
        /// Handles the Click event of the copyToClipboardButton control.
        /// </summary>
        private void copyToClipboardButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_CopyInfoToClipboard();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Handles the PreviewMouseRightButtonDown event of the licenseDetailsListBox control.
        /// </summary>
        private void licenseDetailsListBox_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The row's view model is found through the DataContext of the element clicked.
                // Clicks on an element that is not inside a license row do nothing.
                if ((e.OriginalSource as FrameworkElement)?.DataContext is ExtendedListItemViewModel item)
                {
                    ContextMenu contextMenu = (ContextMenu)this.Resources["LicenseContextMenu"];
                    // Only the Description string is handed to the menu. copyValueMenuItem_Click
                    // reads it back from the DataContext of the menu item that was clicked.
                    contextMenu.DataContext = item.Description;
                    contextMenu.IsOpen = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void copyValueMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement element)
                {
                    // A string context is copied as is. A ClientSummary context copies its ID
                    // instead. Any other context copies nothing.
                    if (element.DataContext is string valueContext)
                    {
                        Clipboard.SetText(valueContext);
                    }
                    else if (element.DataContext is ClientSummary clientSummary)
                    {
                        Clipboard.SetText(clientSummary.ID.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void viewLicenseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                LicenseWindow licenseWindow = new LicenseWindow();
                // Setting the owner ties the license window to this dialog, and ShowDialog blocks
                // until that window is closed.
                licenseWindow.Owner = this;
                licenseWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// This is async void because it is an event handler. Exceptions from the fetch are caught
        /// inside, since nothing awaits this method.
        /// </summary>
        private async void AboutWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_isLoaded)
            {
                _isLoaded = true;

                try
                {
                    this.RealtimeVersionInfo = await OperationsAPIService.GetRealtimeVersionInfoAsync();
                }
                catch (Exception ex)
                {
                    // On failure a placeholder with realtime disabled is stored, so the UI and the
                    // copy report show it as not enabled rather than staying null.
                    this.RealtimeVersionInfo = new RealtimeVersionInfo()
                    {
                        IsRealtimeEnabled = false
                    };
                    AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                }

                // Runs after both success and failure, so the loading state always ends once the
                // first Loaded event has been handled.
                this.IsLoadingRealtimeVersionInfo = false;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property. The property setters pass nameof values
        /// so the names stay in step with the property names.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
