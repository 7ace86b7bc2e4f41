/*
 * Configures how a workflow association is triggered. When the DataContext becomes an
 * InteractionActivityPanel in trigger mode with an attached association, the panel hands that
 * association's trigger to the embedded trigger editor. It then shows or hides the input-workflow
 * and queue-listener controls according to the trigger's type. For operational triggers it also
 * loads queue-capable web adaptors, listener profiles and NoSQL-sourced cached attribute lists,
 * and keeps SelectedCAL in step with the trigger's stored ID. ApplyChanges copies the editor's
 * control values into the trigger, and routed commands add or remove event metadata on an
 * operational trigger.
 */
namespace PelneRex.Resonance.Client.InteractionDesigner
{
    using PelneRex.Client.Exceptions;
    using PelneRex.Client.Globalization;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Services;
    using PelneRex.Resonance.Decisions;
    using PelneRex.Resonance.Interactions;
    using PelneRex.Resonance.Process.Interactions;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Resonance.Process.Interactions.WebAnalytics;
    using PelneRex.Resonance.Process.Triggers;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for WorkflowAssociationConfigPanel.xaml
    /// </summary>
    public partial class WorkflowAssociationConfigPanel : ConfigPanelBase
    {
        #region Ctor

        public WorkflowAssociationConfigPanel()
            : base()
        {
            this.InitializeComponent();

            // This text is the default and is replaced whenever the DataContext changes, depending
            // on the trigger type.
            this.InformationText = Shared.ControlsHowWorkflowStarts;
        }

        #endregion

        #region Public methods
        
        /// <summary>
        /// Changes are written only in trigger mode with an attached association; in every other
        /// case nothing is written, yet true is still returned.
        /// </summary>
        public override bool ApplyChanges()
        {
            try
            {
                InteractionActivityPanel panel = this.DataContext as InteractionActivityPanel;
                if (panel != null)
                {
                    if (panel.Mode == InteractionActivityPanelMode.TriggerPanel)
                    {
                        if (panel.AttachedAssociation != null)
                        {
                            this.triggerEditor.UpdateCurrentTriggerFromControls(true);
                        }
                    }
                }

                return true;
            }
            catch (UserException)
            {
                // A UserException propagates unchanged, while any other exception is wrapped in
                // the designer exception with the original as its cause.
                throw;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToApplyChangesToWorkflowAssociationConfigurationPanel(ex);
            }
        }

        /// <summary>
        /// Mirrors the panel's read-only state onto the trigger editor, and failures are reported
        /// through the UI exception handler instead of being thrown.
        /// </summary>
        protected override void OnIsReadOnlyChanged()
        {
            try
            {
                this.triggerEditor.IsReadOnly = this.IsReadOnly;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region Protected members

        private ObservableCollection<IWebAdaptor>? _availableAdaptors;

        public ObservableCollection<IWebAdaptor>? AvailableAdaptors
        {
            get
            {
                return this._availableAdaptors;
            }
            set
            {
                // This is a reference comparison, so reassigning the same collection instance
                // raises no notification and in-place edits to the current list do not refresh
                // bindings.
                if (this._availableAdaptors == value)
                {
                    return;
                }

                this._availableAdaptors = value;
                this.RaisePropertyChanged("AvailableAdaptors");
            }
        }

        private List<string>? _availableListenerProfiles;

        public List<string>? AvailableListenerProfiles
        {
            get
            {
                return this._availableListenerProfiles;
            }
            set
            {
                if (this._availableListenerProfiles == value)
                {
                    return;
                }

                this._availableListenerProfiles = value;
                this.RaisePropertyChanged("AvailableListenerProfiles");
            }
        }

        private List<PelneRex.Resonance.Decisions.DatabaseDecisionCachedAttributes>? _availableCALs;

        public List<PelneRex.Resonance.Decisions.DatabaseDecisionCachedAttributes>? AvailableCALs
        {
            get
            {
                return this._availableCALs;
            }
            set
            {
                if (this._availableCALs == value)
                {
                    return;
                }

                this._availableCALs = value;
                this.RaisePropertyChanged("AvailableCALs");
            }
        }

        private PelneRex.Resonance.Decisions.DatabaseDecisionCachedAttributes? _selectedCAL;

        public PelneRex.Resonance.Decisions.DatabaseDecisionCachedAttributes? SelectedCAL
        {
            get
            {
                return this._selectedCAL;
            }
            set
            {
                if (this._selectedCAL == value)
                {
                    return;
                }

                // The setter writes through to the operational trigger, but only in trigger mode
                // with an attached association and a non-null value; a null value changes only
                // this panel's field.
                this._selectedCAL = value;
                InteractionActivityPanel panel = this.DataContext as InteractionActivityPanel;
                if (panel != null)
                {
                    if (panel.Mode == InteractionActivityPanelMode.TriggerPanel)
                    {
                        if (panel.AttachedAssociation != null)
                        {
                            if (value != null)
                            {
                                // The cast requires the attached trigger to be a
                                // TriggerOperational, and any other trigger type throws here.
                                TriggerOperational opTrigger = (TriggerOperational)panel.AttachedAssociation.Trigger;
                                // The "<Not Set>" placeholder carries Guid.Empty, so choosing it
                                // stores null on the trigger; choosing an entry with a real ID
                                // stores that ID.
                                if (value.ID == Guid.Empty)
                                {
                                    opTrigger.SelectedCAL = null;
                                }
                                else
                                {
                                    opTrigger.SelectedCAL = value.ID;
                                }
                            }
                        }
                    }
                }

                this.RaisePropertyChanged("SelectedCAL");
            }
        }

        /// <summary>
        /// This is true only when at least one CAL is loaded and the panel is editable. Because the
        /// placeholder is added only alongside real entries, the list is either empty or holds two
        /// or more items.
        /// </summary>
        public bool UseCalsEnabled
        {
            get
            {
                return this._availableCALs != null
                        && this._availableCALs.Any()
                        && !this.IsReadOnly;
            }
        }

        /// <summary>
        /// Runs only for operational triggers: it loads the three option lists and then selects the
        /// CAL that matches the trigger, all under a wait cursor.
        /// </summary>
        private void UpdatePanelForOperationalTrigger()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                WebAnalyticsAdaptors wai = (WebAnalyticsAdaptors)PanelHost.CurrentSession.GetObjectCollection(typeof(WebAnalyticsAdaptors), false);
                // Only adaptors that support queue listening are kept, ordered by name.
                this.AvailableAdaptors = new ObservableCollection<IWebAdaptor>(wai
                    .Where(adaptor => adaptor.IsQueueListenerSupported)
                    .OrderBy(adaptor => adaptor.Name));

                this.AvailableListenerProfiles = WorkflowService.GetRealtimeQueueListenerProfiles();

                PelneRex.Resonance.Decisions.DatabaseDecisionCachedAttributesCollection dbs = (PelneRex.Resonance.Decisions.DatabaseDecisionCachedAttributesCollection)PanelHost.CurrentSession.GetObjectCollectionWithNoSessionUpdates(
                    typeof(PelneRex.Resonance.Decisions.DatabaseDecisionCachedAttributesCollection),
                    false);
                CollectionViewHelper.ApplySorting(dbs, "Name", ListSortDirection.Ascending);
                // Only entries whose source is a NoSQL definition are offered.
                var available = dbs.Where(c => c.Source == CALSource.NoSQLDefinition).ToList();
                // The placeholder goes at index 0 only when real entries exist. For example, three
                // NoSQL entries give four items with "<Not Set>" first, while zero entries leave
                // the list empty.
                if (available.Any())
                {
                    available.Insert(0, new PelneRex.Resonance.Decisions.DatabaseDecisionCachedAttributes()
                    {
                        ID = Guid.Empty,
                        Name = "<Not Set>",
                        Source = CALSource.NoSQLDefinition
                    });
                }
                this.AvailableCALs = available;

                InteractionActivityPanel panel = this.DataContext as InteractionActivityPanel;
                if (panel != null)
                {
                    if (panel.Mode == InteractionActivityPanelMode.TriggerPanel)
                    {
                        if (panel.AttachedAssociation != null)
                        {
                            TriggerOperational opTrigger = (TriggerOperational)panel.AttachedAssociation.Trigger;
                            // With entries present, a trigger that has no CAL gets the placeholder
                            // and a trigger that has one gets the matching entry. An ID missing
                            // from the list yields null.
                            if (this._availableCALs!.Any())
                            {
                                if (!opTrigger.SelectedCAL.HasValue)
                                {
                                    // The field is set directly instead of through the property,
                                    // so loading does not write back to the trigger.
                                    this._selectedCAL = this.AvailableCALs!.FirstOrDefault(opt => opt.ID == Guid.Empty);
                                }
                                else
                                {
                                    this._selectedCAL = this.AvailableCALs!.FirstOrDefault(opt => opt.ID == opTrigger.SelectedCAL);
                                }
                            }
                            else
                            {
                                // The list is empty here, so FirstOrDefault always yields null.
                                this._selectedCAL = this.AvailableCALs!.FirstOrDefault(opt => opt.ID == opTrigger.SelectedCAL);
                            }

                            // The notification has to be raised by hand because the field was
                            // assigned directly.
                            this.RaisePropertyChanged("SelectedCAL");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Runs even when loading fails, so the wait cursor is always cleared.
                Mouse.OverrideCursor = null;
            }
        }


        /// <summary>
        /// Rebuilds the panel for each new DataContext: it binds the trigger to the editor, adapts
        /// the labels and visibility to the trigger type, and fills the input association choices.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is InteractionActivityPanel panel
                    && panel.Mode == InteractionActivityPanelMode.TriggerPanel
                    && panel.AttachedAssociation != null)
                {
                    WorkflowAssociation association = panel.AttachedAssociation;
                    if (association.Trigger != null)
                    {
                        this.triggerEditor.Trigger = association.Trigger;

                        // For an activity-state trigger the input workflow is labelled as required
                        // and the "use data from input workflow" checkbox is shown.
                        if (association.Trigger is TriggerActivityState)
                        {
                            this.inputWorkflowLabel.Content = Shared.InputWorkflow;
                            this.useDataFromInputWorkflowCheckBox.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            this.inputWorkflowLabel.Content = Shared.InputWorkflowOptional;
                            this.useDataFromInputWorkflowCheckBox.Visibility = Visibility.Collapsed;
                        }

                        if (association.Trigger is TriggerOperational)
                        {
                            this.InformationText = Shared.MonitorsListenerQueueForArrivalOfData;
                            // The option lists are loaded before the queue listener grid is made
                            // visible.
                            this.UpdatePanelForOperationalTrigger();
                            this.queueListenerOptionsGrid.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            this.InformationText = Shared.ControlsHowWorkflowStarts;
                            this.queueListenerOptionsGrid.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        // With no trigger, every control returns to its default, non-operational
                        // state.
                        this.InformationText = Shared.ControlsHowWorkflowStarts;
                        this.triggerEditor.Trigger = null;
                        this.inputWorkflowLabel.Content = Shared.InputWorkflowOptional;
                        this.useDataFromInputWorkflowCheckBox.Visibility = Visibility.Collapsed;
                        this.queueListenerOptionsGrid.Visibility = Visibility.Collapsed;
                    }

                    if (PanelHost.CurrentItem is IWorkflowContainer ic && ic.WorkflowAssociationsCollection != null)
                    {
                        // Offers the current container's other associations, excluding this one,
                        // sorted by name. The query is assigned unevaluated, so it is enumerated
                        // when the combo box reads it.
                        var options = ic.WorkflowAssociationsCollection.Where(assoc => assoc != association).OrderBy(assoc => assoc.Name);
                        this.inputAssociationComboBox.ItemsSource = options;
                    }
                    else
                    {
                        this.inputAssociationComboBox.ItemsSource = null;
                    }
                }
                else
                {
                    // If the context is not a trigger-mode panel with an association, only the
                    // queue grid is hidden and the other controls keep their previous state.
                    this.queueListenerOptionsGrid.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void clearInputAssociationButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                InteractionActivityPanel panel = this.DataContext as InteractionActivityPanel;
                if (panel != null)
                {
                    if (panel.AttachedAssociation != null)
                    {
                        // Clears only the association's input link, and does nothing when no
                        // association is attached.
                        panel.AttachedAssociation.InputAssociation = null;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// AddNewItem is enabled only for an operational trigger parameter and RemoveItem only for
        /// an event metadata parameter. Any other case leaves CanExecute at its default of false.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    if (e.Parameter is TriggerOperational)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (e.Parameter is EventMetadataTrigger)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    var opTrigger = e.Parameter as TriggerOperational;
                    if (opTrigger != null)
                    {
                        // Create item.
                        String name = CollectionHelper.GetUniqueName("New event metadata", opTrigger.EventMetadata, true, false);
                        EventMetadataTrigger newItem = new EventMetadataTrigger()
                        {
                            Name = name
                        };
                        // The item is added to the trigger before it is selected and scrolled into
                        // view, since both of those steps act on an item that is already in the
                        // collection.
                        opTrigger.EventMetadata.Add(newItem);

                        // Select item.
                        CollectionViewHelper.SelectItem(opTrigger.EventMetadata, newItem);

                        // Scroll into view.
                        this.eventMetadataListView.ScrollIntoView(newItem);
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    var metadata = e.Parameter as EventMetadataTrigger;
                    if (metadata != null)
                    {
                        // Remove item
                        if (metadata.ParentTrigger != null)
                        {
                            if (metadata.ParentTrigger.EventMetadata.Contains(metadata))
                            {
                                // Removal goes through the item's own parent trigger. Items with
                                // no parent, or items not in the parent's list, are left alone.
                                metadata.ParentTrigger.EventMetadata.Remove(metadata);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
    }

    /// <summary>
    /// One-way converter that turns an adaptor into the names of its event metadata items, skipping
    /// null or empty names. A non-adaptor value or missing metadata gives an empty list, never
    /// null.
    /// </summary>
    [ValueConversion(typeof(IWebAdaptor), typeof(List<string>))]
    public class WebAdaptorToMetaItemNameListConverter : IValueConverter
    {
        #region Implemented interfaces

        #region IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var returnValue = new List<string>();
            if (value is IWebAdaptor adaptor)
            {
                if ((adaptor.EventMetadata != null) && adaptor.EventMetadata.Any())
                {
                    returnValue = adaptor.EventMetadata
                        .Where(metaItem => !String.IsNullOrEmpty(metaItem.Name))
                        .Select(metaItem => metaItem.Name)
                        .ToList();
                }
            }

            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion back is not supported, so bindings using this converter must be one-way.
            throw new NotSupportedException();
        }

        #endregion

        #endregion
    }
}
