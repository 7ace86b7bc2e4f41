/*
 * Edits the trigger of a wait-for-trigger workflow activity. The constructor fills a combo box
 * with a Manual and a Scheduled entry, each tagged with a sample trigger object. When the data
 * context becomes an activity panel holding such an activity, the combo box is set to match the
 * activity's trigger and the trigger editor is pointed at it, with a manual trigger created if
 * none exists. Picking a different type in the combo box gives the activity a new trigger of that
 * type. ApplyChanges then copies the editor's controls into the current trigger.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for WorkflowWaitForTriggerConfigPanel.xaml
    /// </summary>
    public partial class WorkflowWaitForTriggerConfigPanel : ConfigPanelBase
    {
        public WorkflowWaitForTriggerConfigPanel()
        {
            this.InitializeComponent();

            this.InitialiseTriggerComboBox();

            InformationText = PelneRex.Client.Globalization.Shared.ForcesWorkflowToWaitForSpecifiedTriggerToFireBeforeContinuing;            
        }

        public override bool ApplyChanges()
        {
            try
            {

                // This guard matches the one in the data context handler, so values are only
                // committed when the panel is editing a wait-for-trigger activity.
                if (this.DataContext is InteractionActivityPanel &&
                    (this.DataContext as InteractionActivityPanel).Mode == InteractionActivityPanelMode.ActivityPanel &&
                    (this.DataContext as InteractionActivityPanel).AttachedActivity != null &&
                    (this.DataContext as InteractionActivityPanel).AttachedActivity is WaitForTriggerActivity)
                {
                    this.triggerEditor.UpdateCurrentTriggerFromControls(true);
                }

                // True is also returned when the guard fails, so a panel without a suitable
                // activity counts as applied with nothing to do.
                return true;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw InteractionDesignerPelneRexException.FailedToApplyChangesToWorkflowAssociationConfigurationPanel(e);
            }
        }

        private void InitialiseTriggerComboBox()
        {
            try
            {
                ExtendedListItemViewModels leafNodeTypes = new ExtendedListItemViewModels();
                // Manual is marked selected, so it is the starting choice before any activity is
                // loaded.
                leafNodeTypes.Add(new ExtendedListItemViewModel
                {
                    IsSelected = true,
                    Name = PelneRex.Client.Globalization.Shared.Manual,
                    Title = PelneRex.Client.Globalization.Shared.Manual,
                    Description = PelneRex.Client.Globalization.Shared.UseAManualTrigger,
                    Icon = "/PelneRex.Client;component/images/play_64.png",
                    Tag = new TriggerManual()
                });
                // The execution time is taken once, when the list is built; this tagged trigger
                // only serves for type comparison and is never assigned to an activity.
                leafNodeTypes.Add(new ExtendedListItemViewModel
                {
                    Name = PelneRex.Client.Globalization.Shared.Scheduled,
                    Title = PelneRex.Client.Globalization.Shared.Scheduled,
                    Description = PelneRex.Client.Globalization.Shared.UseAScheduledTrigger,
                    Icon = "/PelneRex.Client;component/images/clock_64.png",
                    Tag = new TriggerScheduleOnce() { ExecutionTime = DateTime.Now }
                });
                // Items are later looked up by their localized Name values.
                this.triggerTypeComboBox.ItemsSource = leafNodeTypes;             
            }
            catch (Exception e)
            {
                throw InteractionDesignerPelneRexException.FailedToInitializeTriggerCombobox(e);
            }
        }

        private void triggerTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Clearing the selection adds no item and is ignored, so the activity keeps its
                // trigger.
                if (e.AddedItems.Count == 1)
                {
                    var added = (ExtendedListItemViewModel)e.AddedItems[0];
                    // If the data context is not a panel holding a wait-for-trigger activity, this
                    // yields null and the failure goes to the UI exception handler below.
                    var activity = (this.DataContext as InteractionActivityPanel).AttachedActivity as WaitForTriggerActivity;
                    // For example, with a TriggerManual on the activity, picking Scheduled
                    // compares TriggerScheduleOnce with TriggerManual and installs a new scheduled
                    // trigger; picking the current type again keeps the existing trigger and its
                    // settings.
                    if (activity.Trigger == null || added.Tag.GetType() != activity.Trigger.GetType())
                    {
                        // A new trigger of the chosen type is assigned, so the activity does
                        // not share the object built for this combo box.
                        activity.Trigger = added.Tag is TriggerScheduleOnce
                            ? new TriggerScheduleOnce() { ExecutionTime = DateTime.Now }
                            : new TriggerManual();
                        this.triggerEditor.Trigger = activity.Trigger;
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
                // For any other data context, nothing is changed and the combo box keeps its
                // previous selection.
                if (e.NewValue is InteractionActivityPanel &&
                    (e.NewValue as InteractionActivityPanel).Mode == InteractionActivityPanelMode.ActivityPanel &&
                    (e.NewValue as InteractionActivityPanel).AttachedActivity != null &&
                    (e.NewValue as InteractionActivityPanel).AttachedActivity is WaitForTriggerActivity)
                {
                    var activity = (e.NewValue as InteractionActivityPanel).AttachedActivity as WaitForTriggerActivity;
                    var items = (ExtendedListItemViewModels)this.triggerTypeComboBox.ItemsSource;

                    if (activity.Trigger != null)
                    {
                        if (activity.Trigger is TriggerManual)
                        {
                            // Setting the selection raises the selection handler, which finds the
                            // same type as the activity's trigger and leaves it in place.
                            this.triggerTypeComboBox.SelectedItem = items[PelneRex.Client.Globalization.Shared.Manual];
                        }
                        else if (activity.Trigger is TriggerScheduleOnce)
                        {
                            this.triggerTypeComboBox.SelectedItem = items[PelneRex.Client.Globalization.Shared.Scheduled];
                        }
                        else
                        {
                            // For any other trigger type, Manual is shown; if this changes the
                            // selection, the selection handler replaces the activity's trigger
                            // with a new manual one, so the next line hands the editor that new
                            // trigger.
                            this.triggerTypeComboBox.SelectedItem = items[PelneRex.Client.Globalization.Shared.Manual];
                        }
                        this.triggerEditor.Trigger = activity.Trigger;
                    }
                    else
                    {
                        // A missing trigger is given a new manual trigger, and Manual is selected.
                        activity.Trigger = new TriggerManual();
                        this.triggerEditor.Trigger = activity.Trigger;
                        // The trigger is set before Manual is selected, so the selection handler
                        // sees a matching TriggerManual and does not replace it.
                        this.triggerTypeComboBox.SelectedItem = items[PelneRex.Client.Globalization.Shared.Manual];
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
