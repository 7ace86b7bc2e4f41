using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework.Wiki;
using System.Windows.Controls.Primitives;
using PelneRex.Client.Exceptions;
using PelneRex.Shared;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.General;
using System.Xml.Serialization;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared.Storage;
using PelneRex.Client.Globalization;
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.ClientFramework.Wiki
{
    /// <summary>
    /// Interaction logic for ChooseLinkedPageWindow.xaml
    /// </summary>
    public partial class ChooseLinkedPageWindow : Window
    {
        /// <summary>
        /// Backs CurrentFile. Every action below reads CurrentFile without a null check, so it must
        /// be set before any button is used.
        /// </summary>
        public static readonly DependencyProperty CurrentFileProperty = DependencyProperty.Register("CurrentFile", typeof(FileStorageItem), typeof(ChooseLinkedPageWindow), new PropertyMetadata(null));

        public ChooseLinkedPageWindow(FileStorageItem fileStorageItem)
        {
            InitializeComponent();

            // SetCurrentValue sets the value without changing its value source, so a later binding
            // or style on CurrentFile is not displaced.
            SetCurrentValue(ChooseLinkedPageWindow.CurrentFileProperty, fileStorageItem);
        }

        /// <summary>
        /// Gets or sets the current file to link a page to
        /// </summary>
        public FileStorageItem CurrentFile
        {
            get { return (FileStorageItem)GetValue(CurrentFileProperty); }
            set { SetValue(CurrentFileProperty, value); }
        }

        /// <summary>
        /// Links the selected file to the selected already existing wiki page
        /// </summary>
        private void Control_LinkToExistingWikiPage()
        {
            // Any failure is rethrown wrapped in a ClientPelneRexException for the click handler
            // to report. The finally clears the wait cursor on every path, including those that
            // never set it.
            try
            {
                // Now load the web page to link to from the server
                var selectedWikiPage = StorageItemHelper.LoadSerializorObjectUsingDialog(ClientSessionHelper.CurrentSession, string.Format(PelneRex.Client.Globalization.Shared.ChooseAWikiPageToLinkToWithFormat, CurrentFile.Name), PelneRex.Client.Globalization.Shared.WikiPage, false, false, false, null, false) as WikiWebPage;
                // If no page is chosen, or the page has no version control ID, nothing changes and
                // the dialog stays open. The save below needs VersionControlID to have a value.
                if (selectedWikiPage != null && selectedWikiPage.VersionControlID != null)
                {
                    // Update the CurrentFile value
                    // Check to see if the file target is for the operations page since that has no physical document associated with it
                    if (CurrentFile.ID == ClientPlugins.OperationsFakeFileID)
                    {
                        // The operations page has no stored file, so its link lives in the session
                        // configuration and CurrentFile itself is left untouched.
                        ClientSessionHelper.CurrentSession.UpdateConfigValue("OperationsWikiPageID", selectedWikiPage.StorageItem);
                        UIHelper.SetStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.SelectedWikiPageHasBeenLinkedToWithFormat, PelneRex.Client.Globalization.Shared.TheOperationsPage));
                    }
                    else
                    {
                        // When choosing to link a wiki page to itself, this will cause a problem that surrounds the checkin process, therefore lets not advise that this is possible
                        if (CurrentFile.VersionControlID == selectedWikiPage.VersionControlID)
                        {
                            // No save happens here, yet DialogResult is still set to true below,
                            // so the dialog closes after the warning.
                            UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.YouCannotLinkWikiPageToItself);
                        }
                        else
                        {
                            // Update the items that need it
                            CurrentFile.WikiPageID = selectedWikiPage.ID;
                            // A wiki link and an external URL are kept mutually exclusive, so
                            // linking one clears the other. These in-memory fields change before
                            // the save, so they stay changed if the save throws.
                            CurrentFile.ExternalURL = null;

                            Mouse.OverrideCursor = Cursors.Wait;
                            // The server save takes the page's version control ID, while the local
                            // WikiPageID holds the page's ID.
                            StorageItemHelper.SaveWikiPageID(ClientSessionHelper.CurrentSession, CurrentFile.ID, selectedWikiPage.VersionControlID.Value, null);

                            UIHelper.SetStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.SelectedWikiPageHasBeenLinkedToWithFormat, CurrentFile.Name));
                        }
                    }

                    // Set our successful result
                    DialogResult = true;
                }
            }
            catch (Exception exp)
            {
                throw ClientPelneRexException.FailedToLinkSelectedFileToSelectedWikiPage(exp);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }

        }

        /// <summary>
        /// Creates a new wiki page based on the file currently selected
        /// </summary>
        private void Control_CreateAndLinkNewWikiPage()
        {
            // Nothing is saved here; the designer page receives the file and does the creation.
            // Without the WikiDesign permission the dialog stays open.
            try
            {
                // Check to see if the user has permission
                if (ClientSessionHelper.CurrentSession.CurrentUser.HasPermission(PulsePermissions.WikiDesign))
                {
                    // Navigate to the new wiki page window where we can create a new wiki page based on this file
                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    // The designer page reads the file from the "createNewItem" key, so the key
                    // must match what that page expects.
                    parameters.Add("createNewItem", CurrentFile);
                    ClientSessionHelper.ClientPageHost.NavigateToPage("pack://application:,,,/PelneRex.Client;component/Pages/WikiDesignerPage.xaml", parameters, PageNavigationMode.OpenInNewTab);

                    // Set our successful result
                    DialogResult = true;
                }
                else
                {
                    UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.YouDoNotHavePermissionToCreateWikiPages);
                }
            }
            catch (Exception exp)
            {
                throw ClientPelneRexException.FailedToCreateNewWikiPageBasedOnFileStorageItemProvided(exp);
            }
        }

        /// <summary>
        /// Allows for the user to specify a URL to an external web page to link to
        /// </summary>
        private void Control_LinkToExternalPage()
        {
            try
            {
                // Update our webpage box
                if (string.IsNullOrEmpty(CurrentFile.ExternalURL))
                {
                    // With no existing link, the box is prefilled with the scheme so only the rest
                    // of the address needs typing. Otherwise the current URL is shown for editing.
                    externalUrlTextBox.Text = "http://";
                }
                else
                {
                    externalUrlTextBox.Text = CurrentFile.ExternalURL;
                }


                // Now setup the UI so and make our pop up visible
                chooseExternalWebPageGrid.Visibility = Visibility.Visible;
            }
            catch (Exception exp)
            {
                throw ClientPelneRexException.FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile(exp);
            }
        }

        /// <summary>
        /// Accepts the address as a link to the external page
        /// </summary>
        private void Control_AcceptLinkToExternalPage()
        {
            try
            {
                // Empty text, or text that StringHelper.IsValidURL rejects, leaves the panel open
                // with a warning and saves nothing.
                string url = externalUrlTextBox.Text;

                // Verify this is a valid external URI
                if (!string.IsNullOrEmpty(url) && StringHelper.IsValidURL(url))
                {
                    // Update the items that need it
                    CurrentFile.WikiPageID = null;
                    CurrentFile.ExternalURL = url;

                    Mouse.OverrideCursor = Cursors.Wait;
                    // Passing a null wiki page ID along with the URL also clears any wiki link on
                    // the server.
                    StorageItemHelper.SaveWikiPageID(ClientSessionHelper.CurrentSession, CurrentFile.ID, null, url);

                    UIHelper.SetStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.ExternalWebPageHasBeenLinkedToWithFormat, CurrentFile.Name));

                    // Set our successful result
                    DialogResult = true;
                }
                else
                {
                    UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.PleaseEnterAValidWebPageURL);
                }
            }
            catch (Exception exp)
            {
                throw ClientPelneRexException.FailedToCallUpThePopupToChooseAnExternalURLToLinkToTheCurrentFile(exp);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Simply clears out the existing linked wiki page, if any existed
        /// </summary>
        private void Control_RemoveLinkedPage()
        {
            // DialogResult becomes true in both branches, so the dialog closes even when no link
            // existed.
            try
            {
                // Check to see if the file target is for the operations page since that has no physical document associated with it
                if (CurrentFile.ID == ClientPlugins.OperationsFakeFileID)
                {
                    // Writing null to the configuration value clears the operations page link.
                    ClientSessionHelper.CurrentSession.UpdateConfigValue("OperationsWikiPageID", null);
                    UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.LinkedPageHasBeenClearedForTheOperationsPage);
                }
                else
                {
                    // Update the items that need it
                    CurrentFile.ExternalURL = null;
                    CurrentFile.WikiPageID = null;

                    Mouse.OverrideCursor = Cursors.Wait;
                    // Two null values clear both the wiki link and the external URL on the server.
                    StorageItemHelper.SaveWikiPageID(ClientSessionHelper.CurrentSession, CurrentFile.ID, null, null);

                    UIHelper.SetStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.LinkedPageHasBeenClearedFoWithFormat, CurrentFile.Name));
                }

                // Set our successful result
                DialogResult = true;
            }
            catch (Exception exp)
            {
                throw ClientPelneRexException.FailedToClearTheLinkedPageFromTheCurrentFile(exp);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Executed when the user clicks the Cancel button
        /// </summary>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window. WPF throws if the window was not opened with
            // ShowDialog, and the catch reports that.
            try
            {
                // Take no action
                DialogResult = false;
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }



        /// <summary>
        /// Executed when the user clicks the Link to Existing Wiki page button
        /// </summary>
        private void linkToExistingWikiPageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The Control_ methods throw wrapped exceptions, and each click handler reports
                // them through HandleUIException so none escapes the event.
                Control_LinkToExistingWikiPage();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Executed when the user clicks the Link to new Wiki page button
        /// </summary>
        private void linkToNewWikiPageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_CreateAndLinkNewWikiPage();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Executed when the user clicks the link to external page button
        /// </summary>
        private void linkToExternalPageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_LinkToExternalPage();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Executed when the user clicks the remove link button
        /// </summary>
        private void removeLinkedPageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_RemoveLinkedPage();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }



        /// <summary>
        /// Executed when the user clicks the cancel button on the external URL panel
        /// </summary>
        private void cancelExternalURLButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The URL panel overlays the button list with a white background, so collapsing it
                // brings the buttons back.
                chooseExternalWebPageGrid.Visibility = Visibility.Collapsed;
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Executed when the user clicks the accept button on the external URL panel
        /// </summary>
        private void acceptExternalURLButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_AcceptLinkToExternalPage();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Executed when the external URL text box is shown to give focus back to the text box for input
        /// </summary>
        private void externalUrlTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // NewValue is a boxed bool. Focus is given only when the text box becomes visible,
                // not when it hides.
                if (e.NewValue is bool && (bool)e.NewValue)
                {
                    UIHelper.GiveTextBoxFocus(Dispatcher, (TextBox)sender);
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Executed when the user hits the enter key when editing the external URL
        /// </summary>
        private void externalUrlTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    // Marking the key handled stops it routing further, so Enter is not also
                    // processed by other elements.
                    e.Handled = true;

                    // Accept the change
                    Control_AcceptLinkToExternalPage();
                }
                else if (e.Key == Key.Escape)
                {
                    // Escape acts like the panel's Cancel button and leaves CurrentFile unchanged.
                    e.Handled = true;

                    // Cancel the change
                    chooseExternalWebPageGrid.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }



        /// <summary>
        /// Executed when the window needs to unambiguously route some events to the owner element
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Commands raised in this dialog are re-raised on the owner so its command
                // bindings still apply while the dialog has focus. With no owner they go unhandled
                // here.
                Owner?.RaiseEvent(e);
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Executed when the window needs to unambiguously route some events to the owner element
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Executed is forwarded to the owner the same way as CanExecute.
                Owner?.RaiseEvent(e);
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }
    }
}
