/*
 * Configures a data management activity in the interaction designer. When the panel's data context
 * becomes an InteractionActivityPanel holding a DataManagementActivity, the panel loads the
 * session's DataManagementProjects collection and sorts it by Name for display. Changing the
 * selection in the projects combo box then asks the activity panel to refresh its image.
 * ApplyChanges does no work of its own and reports success.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for DataManagementConfigPanel.xaml
    /// </summary>
    public partial class DataManagementConfigPanel : ConfigPanelBase
    {
        /// <summary>
        /// Projects collection taken from the current session; it is assigned through the
        /// DataManagementProjects property so that bindings are notified.
        /// </summary>
        private DataManagementProjects _DataManagementProjects;

        public DataManagementConfigPanel()
        {
            this.InitializeComponent();
        }

        public override bool SupportsInputTab => true;

        public override bool ApplyChanges()
        {
            try
            {
                return true;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToApplyChangesToDataProjectConfigurationPanel(ex);
            }
        }

        public DataManagementProjects DataManagementProjects
        {
            get
            {
                return _DataManagementProjects;
            }
            set
            {
                // Assigning the same reference again raises no PropertyChanged.
                if (_DataManagementProjects == value)
                    return;

                _DataManagementProjects = value;
                RaisePropertyChanged(nameof(DataManagementProjects));
            }
        }

        /// <summary>
        /// Yields the attached activity only when the data context is an InteractionActivityPanel
        /// whose activity is a DataManagementActivity; any other context, including null, gives
        /// null.
        /// </summary>
        private DataManagementActivity? CurrentActivity
        {
            get
            {
                if (this.DataContext is InteractionActivityPanel &&
                    (this.DataContext as InteractionActivityPanel)!.AttachedActivity is DataManagementActivity)
                {
                    return (this.DataContext as InteractionActivityPanel)!.AttachedActivity as DataManagementActivity;
                }

                return null;
            }
        }

        private void ConfigPanelBase_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is InteractionActivityPanel &&
                    (e.NewValue as InteractionActivityPanel)!.AttachedActivity is DataManagementActivity)
                {
                    // Only data management contexts reload the collection, and other contexts keep
                    // the previous one. A null PanelHost.CurrentSession throws here, and the error
                    // is handled by the catch below.
                    DataManagementProjects = (DataManagementProjects)PanelHost.CurrentSession!.GetObjectCollection(typeof(DataManagementProjects), false)!;
                    // Sorts the collection's view by Name ascending, so projects Beta and Alpha
                    // are listed as Alpha, Beta.
                    CollectionViewHelper.ApplySorting(DataManagementProjects, "Name", ListSortDirection.Ascending);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Clears any cursor override whether the load succeeded or failed.
                Mouse.OverrideCursor = null;
            }
        }

        private void dataProjectsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Only a DataManagementActivity context refreshes the panel image; the selection
                // is ignored for any other context.
                if (this.CurrentActivity != null)
                {
                    (this.DataContext as InteractionActivityPanel)!.UpdatePanelImageSource();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
