/*
 * Shows the current session's license as name and value rows, copies those rows or a single value
 * to the clipboard, and uploads a replacement license file chosen from disk. The constructor
 * builds the rows once from CurrentSession.CurrentLicense through GetLicenseInformation and binds
 * them to licenseDetailsListBox. The copy button later reads that same ItemsSource back, so the
 * clipboard text mirrors the list on screen. A right-click on a row passes that row's value to a
 * context menu whose item copies it. An upload is accepted only when the file's root element is
 * named quicklicensemanager, and is then passed to ClusterService.UpdateLicense; the click
 * handlers send their failures to AppMessageExceptionHandler.
 */
#pragma warning disable CA1416,CS0067

using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Behaviors;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Diagnostics;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework
{
    using Client = global::PelneRex.Client;
    using Shared = PelneRex.Client.Globalization.Shared;

    [Guid("04E1AA2F-09ED-4677-9B63-A5FA63AEAC23")]
    public partial class ApplyLicenseWindow : Window, System.ComponentModel.INotifyPropertyChanged
    {
        private bool _isLoaded = false;
        private ClientSession _currentSession;
        /// <summary>
        /// Compared against the lower-cased root element name of an uploaded file, so it must
        /// itself stay lower case.
        /// </summary>
        const string LicenseNodeText = "quicklicensemanager";
        /// <summary>
        /// Shown by HandleException above the exception text when an uploaded file's root element
        /// name does not match.
        /// </summary>
        const string LicenseErrorMessage = "The license file has an incorrect format.";

        /// <summary>
        /// The session is assigned before the rows are built because GetLicenseInformation reads
        /// CurrentSession. The list is bound only here and the setter does not rebuild it, so
        /// replacing CurrentSession later leaves the displayed rows unchanged.
        /// </summary>
        public ApplyLicenseWindow(ClientSession currentSession)
        {
            InitializeComponent();
            CurrentSession = currentSession;
            Title = $"{Client.Globalization.Shared.About} {UserSettingsHelper.ApplicationTitle}";
            licenseDetailsListBox.ItemsSource = GetLicenseInformation();
        }

        #region Properties

        public ClientSession CurrentSession
        {
            get
            {
                return _currentSession;
            }
            set
            {
                // Assigning the same session again skips the change notification.
                if (_currentSession == value)
                {
                    return;
                }
                _currentSession = value;
                RaisePropertyChanged("CurrentSession");
            }
        }

        #endregion

        protected override void OnSourceInitialized(EventArgs e)
        {
            // The helper runs after the base call, once the native window handle exists, so
            // WindowBehavior can act on the real window.
            base.OnSourceInitialized(e);
            WindowBehavior.HideMinimizeAndMaximizeButtons(this);
        }

        /// <summary>
        /// Returns the list items for the information tab.
        /// </summary>
        private List<ExtendedListItemViewModel> GetLicenseInformation()
        {
            // Give us a list to store the license information.
            var licenseDetailsList = new List<ExtendedListItemViewModel>();
            // Any exception, including one from a null CurrentSession, lands in the catch below.
            // The catch keeps the rows already added and appends two error rows, so the caller
            // gets a partial list rather than an exception.
            try
            {
                // Ensure the license is not null, if it is add a message saying we did not find one.
                if (CurrentSession.CurrentLicense != null)
                {
                    var detail = CurrentSession.CurrentLicense;

                    licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.Status,
                        detail.Licensed ? Shared.Licensed : Shared.Unlicensed));
                    licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.Type,
                        detail.IsTrial ? Shared.LimitedTrialLicense : Shared.ProductionLicense));
                    // int.MaxValue means no limit: a MaximumUsers of 2147483647 shows Unlimited,
                    // while 25 shows 25. Tenants and execution services follow the same rule.
                    licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.MaximumNumberOfUsers,
                        detail.MaximumUsers == int.MaxValue ? Shared.Unlimited : detail.MaximumUsers.ToString()));
                    licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.MaximumNumberOfTenants,
                        detail.MaximumTenants == int.MaxValue ? Shared.Unlimited : detail.MaximumTenants.ToString()));
                    licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.MaximumNumberOfExecutionServices,
                        detail.MaximumExecutionServices == int.MaxValue ? Shared.Unlimited : detail.MaximumExecutionServices.ToString()));
                    licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.Issued, detail.DateIssued.ToLongDateString()));
                    // A perpetual license gets a single type row. Otherwise the type row is
                    // followed by the expiry date and the day count, each added only when its
                    // value is present.
                    if (detail.IsPerpetual)
                    {
                        licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.LicenseType, Shared.Perpetual));
                    }
                    else
                    {
                        licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.LicenseType, Shared.Expires));
                        if (detail.ExpiryDate.HasValue)
                        {
                            licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.Expires, detail.ExpiryDate.Value.ToLongDateString()));
                        }
                        if (detail.DaysToExpiry.HasValue)
                        {
                            // The #,#0 format groups thousands with the current culture's
                            // separator and keeps at least one digit: 1234 becomes 1,234 and 0
                            // stays 0.
                            licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.DaysUntilExpiry, detail.DaysToExpiry.Value.ToString("#,#0")));
                        }
                    }
                    if (detail.IsVersionLimited)
                    {
                        // Major 3 with minor 2 gives 3.2, and major 3 alone gives 3.*. With no
                        // major version no version row is added, even though the license is
                        // version limited.
                        if (detail.MajorVersion.HasValue && detail.MinorVersion.HasValue)
                        {
                            licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.ConstrainedToVersion,
                                $"{detail.MajorVersion}.{detail.MinorVersion}"));
                        }
                        else if (detail.MajorVersion.HasValue)
                        {
                            licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.ConstrainedToVersion,
                                $"{detail.MajorVersion}.*"));
                        }
                    }
                    // A null or empty permission list yields one row reading none specified.
                    // Otherwise a header row with an empty value comes first, followed by one row
                    // per permission whose name and value are both the permission text.
                    if (detail.PermissionsAllowed?.Any() == true)
                    {
                        licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.Permissions, string.Empty));
                        foreach (var permission in detail.PermissionsAllowed)
                        {
                            licenseDetailsList.Add(new ExtendedListItemViewModel(permission, permission));
                        }
                    }
                    else
                    {
                        licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.Permissions, Shared.NoneSpecified));
                    }
                }
                else
                {
                    // Without a license the list holds only this status row.
                    licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.Status, Shared.NoLicenseFound));
                }
                return licenseDetailsList;
            }
            catch (Exception ex)
            {
                licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.Error, Shared.FailedToRetrieveAllLicenseInformation));
                licenseDetailsList.Add(new ExtendedListItemViewModel(Shared.ErrorMessageLowerCase, ex.Message));
                return licenseDetailsList;
            }
        }

        private void Control_CopyInfoToClipboard()
        {
            /* Build a summary of the tenant, user and license information.
             * Send it to the clipboard.
             */
            try
            {
                // 128 is only the starting capacity; the builder grows as lines are added.
                var infoString = new StringBuilder(128);
                infoString.AppendLine($"{UserSettingsHelper.ApplicationTitle} - {Shared.DiagnosticsInformation}");
                // The time is taken in UTC with a fixed pattern, so the copied text does not shift
                // with the local time zone.
                infoString.AppendLine($"{Shared.CurrentTime}: {DateTime.UtcNow:yyyy-MMM-dd HH:mm:ss} UTC");
                infoString.AppendLine();
                infoString.AppendLine();

                // Tenant lines appear only when a client summary exists. The username comes from
                // the static ClientSession.CurrentUsername and is always written.
                if (CurrentSession.ClientSummary != null)
                {
                    infoString.AppendLine($"{Shared.LoggedInToWithColon}");
                    infoString.AppendLine($"  Tenant name:            {CurrentSession.ClientSummary.Name}");
                    infoString.AppendLine($"  Tenant description:     {CurrentSession.ClientSummary.Description}");
                    infoString.AppendLine($"  Tenant ID:              {CurrentSession.ClientSummary.ID}");
                    infoString.AppendLine($"  Tenant database suffix: {CurrentSession.ClientSummary.DatabaseSuffix}");
                }
                infoString.AppendLine($"{Shared.Username}: {ClientSession.CurrentUsername}");
                if (CurrentSession.CurrentUserFolder != null)
                {
                    infoString.AppendLine($"{Shared.UserFolderID}: {CurrentSession.CurrentUserFolder.ID}");
                }
                infoString.AppendLine();

                infoString.AppendLine($"{Shared.License}:");
                infoString.AppendLine();
                // Reads back the rows bound in the constructor, error rows included, so the copied
                // license text matches the list. The fallback line is written only when
                // ItemsSource is not a list of these view models.
                if (licenseDetailsListBox.ItemsSource is List<ExtendedListItemViewModel> licenseDetailsList)
                {
                    foreach (var item in licenseDetailsList)
                    {
                        infoString.AppendLine($"{item.Name}: {item.Description}");
                    }
                }
                else
                {
                    infoString.AppendLine(Shared.NoLicenseInformationFound);
                }

                // Any failure here or above is wrapped by ClientUserException and rethrown to
                // copyToClipboardButton_Click, which reports it.
                System.Windows.Forms.Clipboard.SetText(infoString.ToString());
                UIHelper.SetStatusBarText(Shared.LicenseInformationHasBeenCopiedToClipboard);
            }
            catch (Exception ex)
            {
                throw ClientUserException.FailedToCopyInformationFromLicenseToClipboard(ex);
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and returns true to the
            // caller.
            DialogResult = true;
        }

        private void showFileDialog_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var dlg = new System.Windows.Forms.OpenFileDialog
                {
                    DefaultExt = ".xml",
                    Filter = "License xml file (.xml)|*.xml"
                };
                // Cancelling the file dialog does nothing. Read, parse and upload errors, such as
                // malformed XML, go to the catch below rather than to HandleException.
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var fileName = dlg.FileName;
                    var xmlFileContents = File.ReadAllText(fileName);
                    var xmlRootNode = XElement.Parse(xmlFileContents);

                    // The name is lower-cased before an ordinal comparison, so QuickLicenseManager
                    // and QUICKLICENSEMANAGER both pass. A root in an XML namespace prints as
                    // {namespace}name and does not match.
                    if (string.Equals(xmlRootNode.Name.ToString().ToLower(), LicenseNodeText))
                    {
                        // The rows in this window are not rebuilt after the upload, and the
                        // message tells the user to restart to see the new details.
                        ClusterService.UpdateLicense(xmlRootNode);
                        RPDialog.Show("License Uploaded", "The license file has been validated and uploaded successfully. Please restart the client application to pick up the new license details", icon: MessageBoxImage.Information);
                    }
                    else
                    {
                        // The new InvalidDataException carries only its default message, shown
                        // under LicenseErrorMessage. HandleException then sets DialogResult to
                        // false.
                        HandleException(LicenseErrorMessage, new InvalidDataException());
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void copyToClipboardButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_CopyInfoToClipboard();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void licenseDetailsListBox_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only rows backed by an ExtendedListItemViewModel open the menu. Clicks on other
                // elements, or where the original source is not a FrameworkElement, are ignored.
                if ((e.OriginalSource as FrameworkElement)?.DataContext is ExtendedListItemViewModel)
                {
                    var itemSelected = (ExtendedListItemViewModel)((FrameworkElement)e.OriginalSource).DataContext;
                    var menu = (ContextMenu)Resources["LicenseContextMenu"];
                    // The menu's data context becomes the row's value string, so a menu item that
                    // inherits it copies exactly that row's Description.
                    menu.DataContext = itemSelected.Description;
                    menu.IsOpen = true;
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
                if (e.OriginalSource is FrameworkElement source)
                {
                    // A string is copied as is, a ClientSummary is copied as its ID, and any other
                    // DataContext copies nothing.
                    if (source.DataContext is string dataContextAsString)
                    {
                        System.Windows.Forms.Clipboard.SetText(dataContextAsString);
                    }
                    else if (source.DataContext is ClientSummary dataContextAsSummary)
                    {
                        System.Windows.Forms.Clipboard.SetText(dataContextAsSummary.ID.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ApplyLicenseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_isLoaded)
            {
                _isLoaded = true;
            }
        }

        #region INotifyPropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // take a copy to prevent thread issues
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion 

        private void HandleException(string message, Exception ex)
        {
            try
            {
                // The message and the exception text are separated by a blank line.
                RPDialog.Show(this, Client.Globalization.Shared.ClientUpdateError,
                    $"{message}{Environment.NewLine}{Environment.NewLine}{ex.Message}", icon: MessageBoxImage.Information);
                // Setting DialogResult closes the window when it was opened with ShowDialog. If it
                // was not, WPF throws, and the catch below sends that error to the UI handler.
                DialogResult = false;
            }
            catch (Exception caught)
            {
                AppMessageExceptionHandler.HandleUIException(caught, "UI Policy");
            }
        }
    }
}
