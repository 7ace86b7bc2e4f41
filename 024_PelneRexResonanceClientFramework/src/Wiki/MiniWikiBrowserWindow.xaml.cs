using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Shared;
using PelneRex.Resonance.Process.General;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Wiki;

namespace PelneRex.Resonance.ClientFramework.Wiki
{
    /// <summary>
    /// Interaction logic for MiniWikiBrowserWindow.xaml
    /// </summary>
    public partial class MiniWikiBrowserWindow : Window
    {
        public MiniWikiBrowserWindow(ClientSession currentSession)
        {
            // The size is saved under the "MiniWikiBrowser" key on close, so the same key must be
            // used when it is applied here.
            InitializeComponent();

            // Setup the current Session
            this.wikiBrowser.CurrentSession = currentSession;
            
            // Apply our saved window size
            UIHelper.ApplySavedWindowSize("MiniWikiBrowser", this, false);
        }

        /// <summary>
        /// Navigates to a Wiki page
        /// </summary>
        public void NavigateToPage(WikiWebPage page)
        {
            try
            {
                // A null page throws here and is rethrown wrapped. Show is called after
                // navigation; once this window has been closed WPF will not show it again, so a
                // closed instance cannot be reused.
                wikiBrowser.NavigateToWikiPage(page.ID);
                this.Show();
            }
            catch (Exception exp)
            {
                throw WikiPelneRexException.FailedToNavigateToPageProvided(exp);
            }            
        }

        /// <summary>
        /// Navigates to a Wiki page
        /// </summary>
        public void NavigateToPageID(Guid pageID)
        {
            try
            {
                wikiBrowser.NavigateToWikiPage(pageID);
                this.Show();
            }
            catch (Exception exp)
            {
                throw WikiPelneRexException.FailedToNavigateToPageProvided(exp);
            }
        }

        /// <summary>
        /// Navigates to an external URL
        /// </summary>
        public void NavigateToExternalURL(string externalURL)
        {
            try
            {
                wikiBrowser.NavigateToExternalURL(externalURL);
                this.Show();
            }
            catch (Exception exp)
            {
                throw WikiPelneRexException.FailedToNavigateToPageProvided(exp);
            }
        }



        /// <summary>
        /// Executed when the user clicks the Close button
        /// </summary>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Close the window
                this.Close();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Executed when the window is closed
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Persist the size of this window
            UIHelper.SaveWindowSize("MiniWikiBrowser", this);

            // Restore the owner
            if (Owner != null)
            {
                // Give our main window back focus
                Owner.Focus();
                // Focus goes back to the owner before the reference to it is cleared.
                Owner = null;
            }
        }

        /// <summary>
        /// Executed when the window needs to unambiguously route some events to the owner element
        /// </summary>
        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Commands raised here are re-raised on the owner so its bindings keep working
                // while this window is active. With no owner they are not handled here.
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
        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Owner?.RaiseEvent(e);
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }



        /// <summary>
        /// Upon a link double click, open the associated item
        /// </summary>
        private void wikiBrowser_LinkDoubleClick(object sender, ResonanceEvents.SerializorObjectRoutedEventArgs e)
        {
            try
            {
                // The owner is the command target for opening the item. With no owner, or a link
                // with no storage item, the double click does nothing.
                if (Owner != null && e.StorageItem != null)
                {
                    // Launch the item that they requested
                    ResonanceCommands.OpenStorageItem.Execute(e.StorageItem, Owner);
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }
    }
}
