/*
 * A usage report window with two lists. On load, the summary list is filled from
 * ConfigurationService. Choosing a summary then fetches, by its ListID, the files that use that
 * list. Both fetches run under a wait cursor, pass any exception to the shared UI handler under
 * the "UI Policy" name, and restore the cursor in finally whether or not the call failed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    /// <summary>
    /// The metadata lists admin page's usage report: every metadata list with the number of files
    /// that use it, and the files that use the list chosen. MetadataListsAdminPage opens it.
    /// </summary>
    public partial class AttributeListUsageWindow : Window
    {
        public AttributeListUsageWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The cursor is set inside the try so the finally clears it even when the service
                // call throws.
                Mouse.OverrideCursor = Cursors.Wait;
                this.summaryListView.ItemsSource = ConfigurationService.GetAttributeListUsageSummary();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Null hands cursor control back to the elements under the mouse.
                Mouse.OverrideCursor = null;
            }
        }

        private void SummaryListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                var summary = this.summaryListView.SelectedItem as AttributeListUsageSummary;
                // A cleared selection empties the lower list without calling the service.
                this.usageListView.ItemsSource = summary == null ? null : ConfigurationService.GetAttributeListUsage(summary.ListID);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
