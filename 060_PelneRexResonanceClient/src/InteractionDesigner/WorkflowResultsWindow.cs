/*
 * Shows workflow results in a separate, non-modal window whose content is drawn by an embedded
 * results view. The constructor hands the session to that view, picks the first view option from
 * the window resources and restores the saved window size. ViewResults then pushes helper texts to
 * the view and sets the header, title and current container ID from the viewer parameters' mode
 * and container before showing the window. Closing saves the size under the same key and drops the
 * owner. Command queries and executions that reach this window are passed on to the owner while
 * one is set.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for WorkflowResultsWindow.xaml
    /// </summary>
    public partial class WorkflowResultsWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// The default is an empty string, so the helper text reads as empty rather than null until
        /// ViewResults sets it.
        /// </summary>
        public static readonly DependencyProperty HelperTextProperty =
            DependencyProperty.Register(
                "HelperText",
                typeof(string),
                typeof(WorkflowResultsWindow),
                    new PropertyMetadata(
                        String.Empty));

        public string HelperText
        {
            get { return (string)GetValue(HelperTextProperty); }
            set { SetValue(HelperTextProperty, value); }
        }

        /// <summary>
        /// There is no metadata here, so this property's default is null until ViewResults sets it.
        /// </summary>
        public static readonly DependencyProperty HelperToolTipTextProperty =
            DependencyProperty.Register(
                "HelperToolTipText",
                typeof(string),
                typeof(WorkflowResultsWindow));

        public string HelperToolTipText
        {
            get { return (string)GetValue(HelperToolTipTextProperty); }
            set { SetValue(HelperToolTipTextProperty, value); }
        }

        /// <summary>
        /// Reads the mode from the embedded view and falls back to InteractionInstanceResults only
        /// when that view is null.
        /// </summary>
        public WorkflowResultsMode CurrentMode
        {
            get
            {
                if (workflowResultsView != null)
                {
                    return workflowResultsView.CurrentMode;
                }

                return WorkflowResultsMode.InteractionInstanceResults;
            }
        }        

        public Guid? CurrentWorkflowContainerID { get; set; }

        private ExtendedListItemViewModel _currentViewOption;

        public ExtendedListItemViewModel CurrentViewOption
        {
            get
            {
                return _currentViewOption;
            }
            set
            {
                // The equality check stops a repeated assignment from raising a second
                // PropertyChanged notification.
                if (_currentViewOption == value)
                    return;

                _currentViewOption = value;
                RaisePropertyChanged("CurrentViewOption");
            }
        }

        public WorkflowResultsWindow(ClientSession currentSession)
        {
            this.InitializeComponent();
            this.workflowResultsView.Initialise(currentSession);

            this.CurrentWorkflowContainerID = null;

            // The "viewOptions" resource must be an ExtendedListItemViewModels with at least one
            // item, or this cast or ElementAt(0) throws during construction.
            this.CurrentViewOption = (Resources["viewOptions"] as ExtendedListItemViewModels).ElementAt(0);

            // Uses the same "WorkflowResults" key that the Closed handler uses to save the size.
            UIHelper.ApplySavedWindowSize("WorkflowResults", this, false);
        }

        public void ViewResults(WorkflowResultsViewerParams viewerParams)
        {
            try
            {
                // SetCurrentValue changes the effective value without replacing any binding set on
                // these properties.
                SetCurrentValue(HelperTextProperty, viewerParams.HelperText);
                SetCurrentValue(HelperToolTipTextProperty, viewerParams.HelperToolTipText);

                this.workflowResultsView.ViewResults(viewerParams);
                // Each Outlook mode and any unlisted mode hides the header; only the interaction,
                // data connector and workflow instance modes show it with their own text.
                switch (viewerParams.Mode)
                {
                    case WorkflowResultsMode.InteractionInstanceResults:
                    case WorkflowResultsMode.InteractionInstanceResultsForViewing:
                    case WorkflowResultsMode.InteractionGridContainerInstanceResults:
                        resultHeaderTextBlock.Text = PelneRex.Client.Globalization.Shared.InteractionResults;        
                        resultHeaderTextBlock.Visibility = Visibility.Visible;		
                        break;
                    case WorkflowResultsMode.DataConnectorResults:
                        resultHeaderTextBlock.Text = "Data Connector Results";
                        resultHeaderTextBlock.Visibility = Visibility.Visible;
                        break;
                    case WorkflowResultsMode.WorkflowInstanceResults:
                        resultHeaderTextBlock.Text = "Workflow Instance Results";
                        resultHeaderTextBlock.Visibility = Visibility.Visible;
                        break;
                    case WorkflowResultsMode.OutlookExtendTrackingSummary:
                    case WorkflowResultsMode.OutlookExtendTracking:
                    case WorkflowResultsMode.OutlookArchiveMessage:
                        resultHeaderTextBlock.Visibility = Visibility.Collapsed;
                        break;
                    default:
                        resultHeaderTextBlock.Visibility = Visibility.Collapsed;
                        break;
                }

                // The container ID is reset to null when no container is given, so a repeated call
                // never keeps the ID from a previous view.
                if (viewerParams.WorkflowContainer != null)
                {
                    this.CurrentWorkflowContainerID = viewerParams.WorkflowContainer.ID;
                }
                else
                {
                    this.CurrentWorkflowContainerID = null;
                }

                // The title is the segment summary text only for OutlookExtendTrackingSummary;
                // every other mode gets the general results title.
                this.Title =
                    (viewerParams.Mode == WorkflowResultsMode.OutlookExtendTrackingSummary)
                        ? PelneRex.Client.Globalization.Shared.SegmentSummary
                        : PelneRex.Client.Globalization.Shared.Results;

                this.Show();
            }
            catch (UserException)
            {
                // User exceptions pass through unchanged, while any other failure is wrapped once
                // into an exception about opening this window.
                throw;
            }
            catch (Exception e)
            {
                throw InteractionDesignerUserException.FailedToCallUpWorkflowResultsWindow(e);
            }
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void thisWindow_Closed(object sender, EventArgs e)
        {
            UIHelper.SaveWindowSize("WorkflowResults", this);
            // With the owner cleared, the command forwarding handlers below have nowhere to
            // forward to.
            this.Owner = null;
        }

        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // forward all can commands to our owner window
                if (this.Owner != null)
                {
                    // The same routed event arguments are raised on the owner, so the owner's
                    // handlers decide whether the command can run; with no owner the arguments are
                    // left untouched.
                    this.Owner.RaiseEvent(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // forward all commands we don't handle to our owner window
                if (this.Owner != null)
                {
                    this.Owner.RaiseEvent(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #region " INotifyPropertyChanged Members "

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CurrentViewOption is a plain property, so it reports changes through this event rather
        /// than through the dependency property system.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
