/*
 * Configures a dataflow activity in the interaction designer: the template picked in a storage
 * chooser, plus either schedule settings for an interactive activity or a pause option for a batch
 * one. When the DataContext becomes a panel holding an IDataFlowActivity,
 * UserControl_DataContextChanged loads the chooser, rebinds the editors to that activity and shows
 * the matching group of controls. While it does so, SuppressEvents is set so the end-mode combo
 * box handler does not rewrite the activity. Choosing another template updates the activity and
 * refreshes the container's outputs and seeds tabs. ApplyChanges copies the recurrence editor's
 * control values into the activity.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for DataFlowConfigPanel.xaml
    /// </summary>
    public partial class DataFlowConfigPanel : ConfigPanelBase
    {
        /// <summary>
        /// Set only while UserControl_DataContextChanged loads an activity.
        /// durationEndDataComboBox_SelectionChanged ignores selections while it is true, and the
        /// finally block there clears it.
        /// </summary>
        private bool SuppressEvents;

        public DataFlowConfigPanel()
        {
            InitializeComponent();
            // The system time zones are exposed to the view through the AvailableTimeZones
            // binding.
            this.AvailableTimeZones = TimeZoneInfo.GetSystemTimeZones();
        }

        public override bool SupportsInputTab
        {
            get
            {
                return true;
            }
        }

        // Returns an indication of whether the changes have been applied to the object model
        public override bool ApplyChanges()
        {
            // Only an interactive activity has recurrence controls to copy back; a batch activity
            // needs nothing here.
            try
            {
                if (DataContext is InteractionActivityPanel &&
                   (DataContext as InteractionActivityPanel).AttachedActivity is InteractiveDataflowActivity)
                {
                    recurrenceEditor.UpdatePropertiesFromControls();
                }

                return true;
            }
            catch (UserException)
            {
                // User-facing errors pass through unchanged. Any other failure is wrapped in the
                // designer's configuration exception.
                throw;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToApplyChangesToWorkflowAssociationConfigurationPanel(ex);
            }
        }

        #region Public Properties

        private IReadOnlyCollection<TimeZoneInfo> _AvailableTimeZones;
        public IReadOnlyCollection<TimeZoneInfo> AvailableTimeZones
        {
            get
            {
                return _AvailableTimeZones;
            }
            set
            {
                if (_AvailableTimeZones == value)
                {
                    return;
                }
                _AvailableTimeZones = value;
                this.RaisePropertyChanged("AvailableTimeZones");
            }
        }

        #endregion Public Properties

        #region Private Properties

        /// <summary>
        /// Null unless the DataContext is an InteractionActivityPanel whose activity implements
        /// IDataFlowActivity. CurrentInteractiveActivity narrows this further to
        /// InteractiveDataflowActivity.
        /// </summary>
        internal IDataFlowActivity CurrentActivity
        {
            get
            {
                if (DataContext is InteractionActivityPanel &&
                    (DataContext as InteractionActivityPanel).AttachedActivity is IDataFlowActivity)
                {
                    return (DataContext as InteractionActivityPanel).AttachedActivity as IDataFlowActivity;
                }
                else
                {
                    return null;
                }
            }
        }
        private InteractiveDataflowActivity CurrentInteractiveActivity
        {
            get
            {
                if (DataContext is InteractionActivityPanel &&
                    (DataContext as InteractionActivityPanel).AttachedActivity is InteractiveDataflowActivity)
                {
                    return (DataContext as InteractionActivityPanel).AttachedActivity as InteractiveDataflowActivity;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion Private Properties

        /// <summary>
        /// Runs whenever the chooser's item changes, and does nothing when no dataflow activity is
        /// attached.
        /// </summary>
        private void dataflowTemplateChooser_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<IStorageItem> e)
        {
            try
            {
                if (this.CurrentActivity != null)
                {
                    // Keeps the previous template ID, or Guid.Empty when no template was set, to
                    // decide after the change whether to warn.
                    Guid oldAudienceID = this.CurrentActivity.DataflowTemplate?.ID ?? Guid.Empty;

                    if (this.dataflowTemplateChooser.ChosenStorageItem != null)
                    {
                        // The chosen item's serializor is stored only if it is an IAudience; any
                        // other type leaves the template null.
                        ISerializor serializor = this.dataflowTemplateChooser.GetChosenSerializorObject();
                        this.CurrentActivity.DataflowTemplate = serializor as IAudience;
                    }
                    else
                    {
                        this.CurrentActivity.DataflowTemplate = null;
                    }

                    // Update the outputs tab
                    var configPanel = GetConfigPanelContainer();
                    if (this.DataContext is InteractionActivityPanel &&
                        configPanel != null)
                    {
                        // Both tabs read from the panel's activity, so they are refreshed after
                        // the template has been replaced.
                        configPanel.UpdateOutputsTab(this.DataContext as InteractionActivityPanel);
                        configPanel.UpdateSeedsTab(this.DataContext as InteractionActivityPanel);
                    }

                    Guid newAudienceID = this.CurrentActivity.DataflowTemplate?.ID ?? Guid.Empty;
                    // Warns only when an existing template was replaced or cleared and the
                    // activity is now invalid. Old ID A and new ID B with IsValid false shows the
                    // dialog. A first choice made when there was no template (old ID Guid.Empty)
                    // never does.
                    if ((oldAudienceID != Guid.Empty) && (newAudienceID != oldAudienceID) && (!CurrentActivity.IsValid))
                    {
                        RPDialog.Show(
                            PelneRex.Client.Globalization.Shared.AudienceChanged,
                            PelneRex.Client.Globalization.Shared.AudienceChangeInputsMayHaveResetPleaseValidate,
                            System.Windows.MessageBoxButton.OK,
                            false,
                            null,
                            MessageBoxImage.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is InteractionActivityPanel && (e.NewValue as InteractionActivityPanel).AttachedActivity is IDataFlowActivity)
                {
                    // Keeps the combo box handler from applying its defaults while the controls
                    // below are set from this activity.
                    this.SuppressEvents = true;
                    var activity = (e.NewValue as InteractionActivityPanel).AttachedActivity as IDataFlowActivity;
                    if (activity.DataflowTemplate != null)
                    {
                        // The chooser is positioned from the template's storage item when it has
                        // one; otherwise the item is looked up by the template's ID.
                        if (activity.DataflowTemplate.StorageItem != null)
                        {
                            dataflowTemplateChooser.SetChosenItem(activity.DataflowTemplate.StorageItem, false);
                        }
                        else
                        {
                            dataflowTemplateChooser.SetStorageItemUsingID(activity.DataflowTemplate.ID, false);
                        }
                    }
                    else
                    {
                        dataflowTemplateChooser.ChosenStorageItem = null;
                    }

                    if (activity is InteractiveDataflowActivity)
                    {
                        this.InformationText = PelneRex.Client.Globalization.Shared.RegularlyChecksForDataOrInitiatesDownstreamActivity;

                        // The pause check box serves only batch activities, so its binding to a
                        // previous activity is removed.
                        BindingOperations.ClearBinding(pauseBeforeCompletionCheckBox, ToggleButton.IsCheckedProperty);
                        var interActivity = (activity as InteractiveDataflowActivity);


                        // Recurrence type and pattern are bound two-way with the default update
                        // trigger. Duration and end date below update the activity on every
                        // property change.
                        var recurrenceTypeBinding = new Binding("RecurrenceType")
                        {
                            Source = activity,
                            Mode = BindingMode.TwoWay
                        };
                        recurrenceEditor.SetBinding(RecurrenceEditor.RecurrenceTypeProperty, recurrenceTypeBinding);
                        var recurrencePatternBinding = new Binding("RecurrencePattern")
                        {
                            Source = activity,
                            Mode = BindingMode.TwoWay
                        };
                        recurrenceEditor.SetBinding(RecurrenceEditor.RecurrencePatternProperty, recurrencePatternBinding);
                        var durationBinding = new Binding("Duration")
                        {
                            Source = activity,
                            Mode = BindingMode.TwoWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        };
                        durationEditor.SetBinding(TimeSpanEditor.ValueProperty, durationBinding);
                        var endDateBinding = new Binding("CompletionDate")
                        {
                            Source = activity,
                            Mode = BindingMode.TwoWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        };
                        dataFlowEndDate.SetBinding(Telerik.Windows.Controls.RadDateTimePicker.SelectedValueProperty, endDateBinding);

                        // Picks the end mode by precedence: Forever (index 2) over a set
                        // CompletionDate (index 1) over a set Duration (index 0). With none set,
                        // index 0 is shown and Duration defaults to one day; this is written while
                        // SuppressEvents is still true.
                        if (interActivity.Forever)
                        {
                            durationEndDataComboBox.SelectedIndex = 2;
                        }
                        else if (interActivity.CompletionDate.HasValue)
                        {
                            durationEndDataComboBox.SelectedIndex = 1;
                        }
                        else if (interActivity.Duration.HasValue)
                        {
                            durationEndDataComboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            durationEndDataComboBox.SelectedIndex = 0;
                            interActivity.Duration = TimeSpan.FromDays(1);
                        }


                        // Only the group of controls for the activity's kind is visible.
                        batchControls.Visibility = Visibility.Collapsed;
                        interactiveControls.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.InformationText = PelneRex.Client.Globalization.Shared.ExecutesAnAudience;

                        // Bindings left from a previous interactive activity are removed so that
                        // its editors stop writing into it.
                        BindingOperations.ClearBinding(durationEditor, TimeSpanEditor.ValueProperty);
                        BindingOperations.ClearBinding(dataFlowEndDate, Telerik.Windows.Controls.RadDateTimePicker.SelectedValueProperty);
                        BindingOperations.ClearBinding(recurrenceEditor, RecurrenceEditor.RecurrenceTypeProperty);
                        BindingOperations.ClearBinding(recurrenceEditor, RecurrenceEditor.RecurrencePatternProperty);

                        var pauseBeforeCompletionBinding = new Binding("PauseBeforeCompletion")
                        {
                            Source = activity,
                            Mode = BindingMode.TwoWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        };
                        pauseBeforeCompletionCheckBox.SetBinding(ToggleButton.IsCheckedProperty, pauseBeforeCompletionBinding);

                        batchControls.Visibility = Visibility.Visible;
                        interactiveControls.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Cleared on every path, including when the new DataContext is not a dataflow
                // activity or when loading threw.
                SuppressEvents = false;
            }
        }
        private void durationEndDataComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Acts only on a selection of exactly one item for an interactive activity. The
                // three end modes exclude each other, so each branch clears the other two.
                if (SuppressEvents == false && CurrentInteractiveActivity != null && e.AddedItems.Count == 1)
                {
                    ExtendedListItemViewModel newItem = e.AddedItems[0] as ExtendedListItemViewModel;
                    if (newItem != null)
                    {
                        if (newItem.Value == "Duration")
                        {
                            CurrentInteractiveActivity.CompletionDate = null;
                            CurrentInteractiveActivity.Forever = false;
                            // Switching to a duration starts at one hour, unlike the one-day
                            // default used when an activity with no end set is loaded.
                            CurrentInteractiveActivity.Duration = TimeSpan.FromHours(1);
                        }
                        else if (newItem.Value == "EndDate")
                        {
                            CurrentInteractiveActivity.Duration = null;
                            CurrentInteractiveActivity.Forever = false;
                            // An existing end date is kept; only a missing one is set to the
                            // current local time.
                            if (!CurrentInteractiveActivity.CompletionDate.HasValue)
                            {
                                CurrentInteractiveActivity.CompletionDate = DateTime.Now;
                            }
                        }
                        else if (newItem.Value == "Forever")
                        {
                            CurrentInteractiveActivity.Duration = null;
                            CurrentInteractiveActivity.CompletionDate = null;
                            CurrentInteractiveActivity.Forever = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void minBatchLimit_ValueChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
        }
    }
}
