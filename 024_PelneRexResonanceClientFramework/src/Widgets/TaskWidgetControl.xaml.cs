/*
 * Shows a widget's list of quick-access tasks, each of which opens either a stored file or a page
 * option supplied by a client plugin. The constructor loads the plugin task control items, sorts
 * them by name and hands that same list to three value converters declared in the control's
 * resources. OnWidgetChanged migrates tasks loaded with a widget to the current names and titles.
 * Routed command handlers open the add panel, accept or remove tasks, and the add panel's state
 * lives in the bindable properties. A click on a task outside edit and preview mode resolves it
 * again against the session's plugins and launches it.
 */
using PelneRex.Client;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Behaviors;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    using Globalization = global::PelneRex.Client.Globalization;
    /// <summary>
    /// This control provides a way for a user to list items that they can quickly access. Tasks can either activate pages or
    /// they can be used to quickly access files. If you use a Task in a page (or a Dashboard) - when your users click the
    /// Task they will be taken straight to that page - however much further you went in. Meaning if you click on a task
    /// that takes you to a configured table in a page, you will go straight to the Details page for that table. If a Task
    /// is configured to point to a file, then when you click the Task, Resonance will try to open that file.
    /// </summary>
    [ResonancePlugin(
        "391d581e-5ed1-4b90-a12f-b6a1103bd3f8", 
        Type = "Widget",
        TitleKey = "PelneRex.Client.Globalization.Shared.Tasks",
        DescriptionKey = "PelneRex.Client.Globalization.Shared.DisplayAListOfFilesAndOrTasksForQuickAccess",
        XAMLFileName = "/PelneRex.Client;component/Widgets/TaskWidgetControl.xaml",
        Icon = "/PelneRex.Client;component/images/widgets/tasks.png",
        IsAdministrationRequired = false,
        IsDocumentDatabaseEnabled = true)]
    public partial class TaskWidgetControl
    {
        #region Member Variables

        /// <summary>
        /// Backs AvailableTaskControlItems; it stays null until the constructor calls
        /// UpdateAvailableTaskControlItems, and the same list instance is also handed to the three
        /// converters.
        /// </summary>
        private List<TaskControlItem> _availableTaskControlItems = null;

        /// <summary>
        /// Plugin item chosen in the add panel's page tab; Control_AcceptAddNewTask and
        /// CommandBinding_CanExecute both need it and the option below to be non-null for a page
        /// task.
        /// </summary>
        private TaskControlItem _selectedAddNewTaskControlItem = null;

        /// <summary>
        /// Option of the chosen plugin item; its Key, IconSource, Title and Description are copied
        /// onto the new task when it is accepted.
        /// </summary>
        private TaskControlOption _selectedAddNewTaskControlOption = null;

        /// <summary>
        /// Task being built in the add panel: Control_AddNewTask creates it,
        /// Control_AcceptAddNewTask fills and appends it, and accept or cancel sets it back to
        /// null.
        /// </summary>
        private TaskWidgetTask _addNewTask = null;

        /// <summary>
        /// Backs IsAddNewTaskVisible; only Control_AddNewTask sets it true, while accept, cancel
        /// and leaving edit mode set it false.
        /// </summary>
        private bool _isAddNewTaskVisible = false;

        /// <summary>
        /// Backs SelectedEditTask; its setter raises the change notification with a literal
        /// property name, so that string must be renamed along with the property.
        /// </summary>
        private TaskWidgetTask _selectedEditTask = null;
        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent has to run first, because UpdateAvailableTaskControlItems reads the
        /// converters from this.Resources, and those come from the XAML this call loads.
        /// </summary>
        public TaskWidgetControl()
        {
            this.InitializeComponent();
            // If the plugin lookup or a converter lookup fails, the wrapped exception escapes the
            // constructor and the control is not created.
            this.UpdateAvailableTaskControlItems();
        }

        #endregion


        #region WidgetControl Implementation

        /// <summary>
        /// Localized name shown for this widget type.
        /// </summary>
        public override string DisplayName
        {
            get { return Globalization.Shared.Tasks; }
        }

        /// <summary>
        /// Tells the host which serializable widget type this control edits.
        /// </summary>
        public override Type ObjectType
        {
            get { return typeof(TaskWidget); }
        }

        /// <summary>
        /// Default widget for a new instance: localized "Tasks" title, wide size, and task buttons
        /// shown as icons.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            return new TaskWidget
            {
                Title = Globalization.Shared.Tasks,
                WidgetSize = WidgetSize.Wide,
                TaskButtonDisplayMode = TaskButtonDisplayMode.Icon
            };
        }

        /// <summary>
        /// Runs after each widget assignment and upgrades its tasks in place before the parent
        /// panel is asked to resize.
        /// </summary>
        protected override void OnWidgetChanged()
        {
            base.OnWidgetChanged();

            // Only a TaskWidget is migrated; any other widget skips the migration and the parent
            // panel update alike.
            if (this.Widget is TaskWidget thisWidget)
            {
                if (thisWidget.Tasks != null)
                {
                    // Handle the rename of selection rule control name to "Rule"
                    { 
                        // Where is lazy, so each task is tested as the loop reaches it; changing
                        // TaskControlName inside the loop alters only the element, not the
                        // collection, so the enumeration stays valid.
                        var selectionRuleTasks = thisWidget.Tasks.Where(task => task.TaskControlName == "Selection Rule");
                        foreach (var selectionRuleTask in selectionRuleTasks)
                        {
                            // A migrated task gets the name "Rule" and the rule designer icon;
                            // option "CreateItem" becomes "CreateSelectionRuleItem", and
                            // "DesignItem" gets the designer title only if it still uses its
                            // default title.
                            selectionRuleTask.TaskControlName = "Rule";
                            selectionRuleTask.ImageSource = "pack://application:,,,/PelneRex.Client;component/images/rule_designer_64.png";
                            if (selectionRuleTask.TaskOptionName == "CreateItem")
                            {
                                selectionRuleTask.TaskOptionName = "CreateSelectionRuleItem";
                            }
                            else if (selectionRuleTask.TaskOptionName == "DesignItem" &&
                                selectionRuleTask.UseDefaultTitle)
                            {
                                // This block must run before the default-title block: a
                                // "DesignItem" task with UseDefaultTitle gets its DefaultTitle
                                // here, and the next block then copies it into Title.
                                selectionRuleTask.DefaultTitle = Globalization.Shared.OpenSelectionDesigner;
                                selectionRuleTask.Title = Globalization.Shared.OpenSelectionDesigner;
                            }
                        }
                    }
                    
                    // Handle disabling default-able titles.
                    {
                        // Every task still flagged UseDefaultTitle is frozen to its current
                        // DefaultTitle and unflagged, so after a load no task keeps the flag,
                        // which matches the add path that always sets it false.
                        var defaultTasks = thisWidget.Tasks.Where(task => task.UseDefaultTitle);
                        foreach (var task in defaultTasks)
                        {
                            task.UseDefaultTitle = false;
                            task.Title = task.DefaultTitle;
                        }
                    }
                }

                // Ensure we get a page size update operation.
                this.ForceParentPanelUpdate(true);
            }
        }

        /// <summary>
        /// Handles only changes raised by this control's own widget; changes from other senders go
        /// no further than the base handler.
        /// </summary>
        protected override void OnWidgetPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnWidgetPropertyChanged(sender, e);

            if (sender == this.Widget)
            {
                // Entering edit mode selects the first task, when the list exists and has items,
                // so the editor opens on a task instead of an empty selection.
                if (e.PropertyName == nameof(IWidget.IsInEditMode) && this.Widget.IsInEditMode &&
                    this.tasksItemsControl != null && this.tasksItemsControl.Items.Count > 0)
                {
                    this.tasksItemsControl.SelectedIndex = 0;
                }
                else if (e.PropertyName == nameof(IWidget.IsInEditMode) && !this.Widget.IsInEditMode)
                {
                    // Leaving edit mode closes the add panel and raises the widget updated event;
                    // AddNewTask is left as it is, since the next Control_AddNewTask replaces it
                    // anyway.
                    this.IsAddNewTaskVisible = false;
                    this.FireWidgetUpdatedEvent();
                }

                // Called for every property change raised by this widget, after any edit-mode
                // handling above.
                HandleWidgetPropertyChanged(e);
            }
        }

        #endregion General

        #region Properties

        /// <summary>
        /// Gets the the task widget instance
        /// </summary>
        private TaskWidget ThisWidget
        {
            // Hard cast: an InvalidCastException follows if Widget is not a TaskWidget, and null
            // is returned when Widget is null.
            get { return (TaskWidget)this.Widget; }
        }

        /// <summary>
        /// Gets or sets the list of available task controls.
        /// </summary>
        /// <value>The list of available task controls.</value>
        public List<TaskControlItem> AvailableTaskControlItems
        {
            get { return _availableTaskControlItems; }
            // Like the setters below, this one returns early when the value is unchanged under ==,
            // so bindings are notified only on a real change.
            set
            {
                if (_availableTaskControlItems == value)
                    return;
                _availableTaskControlItems = value;
                RaisePropertyChanged(nameof(AvailableTaskControlItems));
            }
        }

        /// <summary>
        /// Gets or sets the selected add new task control item.
        /// </summary>
        /// <value>The selected add new task control item.</value>
        public TaskControlItem SelectedAddNewTaskControlItem
        {
            // Bound to the add panel's page tab choice of plugin item.
            get { return _selectedAddNewTaskControlItem; }
            set
            {
                if (_selectedAddNewTaskControlItem == value)
                    return;
                _selectedAddNewTaskControlItem = value;
                RaisePropertyChanged(nameof(SelectedAddNewTaskControlItem));
            }
        }

        /// <summary>
        /// Gets or sets the selected add new task control option.
        /// </summary>
        /// <value>The selected add new task control option.</value>
        public TaskControlOption SelectedAddNewTaskControlOption
        {
            // Bound to the option picked within the chosen plugin item.
            get { return _selectedAddNewTaskControlOption; }
            set
            {
                if (_selectedAddNewTaskControlOption == value)
                    return;
                _selectedAddNewTaskControlOption = value;
                RaisePropertyChanged(nameof(SelectedAddNewTaskControlOption));
            }
        }

        /// <summary>
        /// Gets or sets the 'is add new task visible'
        /// </summary>
        public bool IsAddNewTaskVisible
        {
            // Drives whether the add-new panel is shown.
            get { return _isAddNewTaskVisible; }
            set
            {
                if (_isAddNewTaskVisible == value)
                    return;
                _isAddNewTaskVisible = value;
                RaisePropertyChanged(nameof(IsAddNewTaskVisible));
            }
        }

        /// <summary>
        /// Gets or sets the add new task
        /// </summary>
        public TaskWidgetTask AddNewTask
        {
            // Holds the task being configured; null whenever the panel is closed by accept or
            // cancel.
            get { return _addNewTask; }
            set
            {
                if (_addNewTask == value)
                    return;
                _addNewTask = value;
                RaisePropertyChanged(nameof(AddNewTask));
            }
        }

        /// <summary>
        /// Gets or sets the selected edit task
        /// </summary>
        public TaskWidgetTask SelectedEditTask
        {
            // Raises its change notification by a literal name rather than nameof.
            get { return _selectedEditTask; }
            set
            {
                if (_selectedEditTask == value)
                    return;
                _selectedEditTask = value;
                RaisePropertyChanged("SelectedEditTask");
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Updates the Available Task Control Items
        /// </summary>
        private void UpdateAvailableTaskControlItems()
        {
            // Every plugin failure, as well as a missing or differently typed converter resource
            // (its "as" cast gives null and the property set throws), ends in the wrapped
            // exception below.
            try
            {
                // Plugin task items come from the current client session at the moment of the
                // call.
                var taskControlItems = ClientSessionHelper.CurrentSession.ClientPlugins.GetTaskControlItems();
                // Sorting by Name fixes the order shown in the picker, and ToList makes a new
                // list, so the setter always raises; the converters receive this same instance, so
                // they match against exactly what the picker shows.
                AvailableTaskControlItems = taskControlItems.OrderBy(item => item.Name).ToList();

                (this.Resources["navigationOptionConverter"] as NavigationOptionConverter).AvailableTaskControlItems = AvailableTaskControlItems;
                (this.Resources["taskControlItemDetailsConverter"] as TaskControlItemDetailsConverter).AvailableTaskControlItems = AvailableTaskControlItems;
                (this.Resources["taskWidgetTaskOptionDetailsConverter"] as TaskWidgetTaskOptionDetailsConverter).AvailableTaskControlItems = AvailableTaskControlItems;
            }
            catch (Exception ex)
            {
                // Rethrows as a widget exception with the original as inner exception.
                throw Client.Exceptions.WidgetPelneRexException.FailedToUpdateListOfAvailableTaskControlItems(ex);
            }
        }
        #endregion

        #region Public Event Handlers

        /// <summary>
        /// For AddNewItem with the "addtask" parameter, the file tab needs a chosen FileStorageItem
        /// and the page tab needs both an item and an option; any other AddNewItem parameter, such
        /// as "file", can always execute.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    if (e.Parameter is string param && param == "addtask")
                    {
                        // The tab selected here decides which rule applies, the same test
                        // Control_AcceptAddNewTask uses.
                        if (this.addNewTaskFileTabItem.IsSelected)
                        {
                            if (this.taskStorageItemChooser.ChosenStorageItem is FileStorageItem chosenFile)
                            {
                                e.CanExecute = true;
                            }
                            else
                            {
                                e.CanExecute = false;
                            }
                        }
                        else
                        {
                            if (this.SelectedAddNewTaskControlItem != null && this.SelectedAddNewTaskControlOption != null)
                            {
                                e.CanExecute = true;
                            }
                            else
                            {
                                e.CanExecute = false;
                            }
                        }
                    }
                    else
                    {
                        // A parameter other than "addtask" only opens the panel, so nothing needs
                        // checking.
                        e.CanExecute = true;
                    }
                }
                // A separate if rather than an else: RemoveItem is enabled only for a
                // TaskWidgetTask parameter, and otherwise CanExecute is left untouched.
                if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (e.Parameter is TaskWidgetTask)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception e_)
            {
                // Errors are reported through the UI handler instead of escaping the routed event.
                AppMessageExceptionHandler.HandleUIException(e_, "UI Policy");
            }
        }

        /// <summary>
        /// "addtask" accepts the configured task; any other AddNewItem parameter opens the panel,
        /// with "file" selecting the file tab and everything else the page tab.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    if (e.Parameter is string param && param == "addtask")
                    {
                        // Control_AcceptAddNewTask relies on AddNewTask having been created by a
                        // prior Control_AddNewTask.
                        Control_AcceptAddNewTask();
                    }
                    else
                    {
                        // Example: a parameter of "file" passes true, while null or "page" passes
                        // false.
                        Control_AddNewTask(e.Parameter is string param_2 && param_2 == "file");
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // Order is read before removal and the task is then taken out of the widget's
                    // Tasks.
                    if (e.Parameter is TaskWidgetTask parameter)
                    {
                        // Remember the order of this object before we remove it.
                        var order = parameter.Order;

                        (this.Widget as TaskWidget).Tasks.Remove(parameter);

                        // Update the selected item, so that if someone presses save, it means we're keeping
                        // changes to "adjacent" tasks the same.
                        if (order > 1)
                        {
                            // With Order 3 the index 1 is selected, the task just before the
                            // removed one when Order counts from 1; an Order of 1 or less leaves
                            // the selection alone.
                            this.tasksItemsControl.SelectedIndex = order - 2;
                        }
                    }
                }
            }
            catch (Exception e_)
            {
                // Reported through the UI handler rather than thrown.
                AppMessageExceptionHandler.HandleUIException(e_, "UI Policy");
            }
        }

        /// <summary>
        /// Controls the AddNewTask
        /// </summary>
        private void Control_AddNewTask(bool isFileTask)
        {
            try
            {
                // A fresh task every time, so any half-configured earlier task is discarded.
                this.AddNewTask = new TaskWidgetTask();

                if (isFileTask)
                {
                    // The selected tab is what later decides whether accept builds a file task or
                    // a page task.
                    this.addNewTaskFileTabItem.IsSelected = true;
                }
                else
                {
                    this.addNewTaskPageTabItem.IsSelected = true;
                }

                // Clears the chooser so a file picked earlier does not carry over; the chooser's
                // before-change handler lets a null value through.
                this.taskStorageItemChooser.ChosenStorageItem = null;

                this.IsAddNewTaskVisible = true;
            }
            catch (Exception ex)
            {
                // Failures are wrapped as a user-facing widget exception.
                throw Client.Exceptions.WidgetUserException.FailedToAddANewTask(ex);
            }
        }

        /// <summary>
        /// Controls the AcceptAddNewTask event
        /// </summary>
        private void Control_AcceptAddNewTask()
        {
            // Fills AddNewTask from the active tab; if the needed selection is missing, a status
            // bar warning is shown and the panel stays open with nothing added.
            try
            {
                if (this.addNewTaskFileTabItem.IsSelected)
                {
                    if (this.taskStorageItemChooser.ChosenStorageItem is FileStorageItem selectedFile)
                    {
                        // IsStorageItemOnly is the flag optionButton_Click uses to open a file
                        // instead of resolving a plugin option.
                        this.AddNewTask.IsStorageItemOnly = true;
                        this.AddNewTask.TaskStorageItemID = selectedFile.ID;
                        this.AddNewTask.TaskStorageItemTypeName = selectedFile.TypeName;
                        this.AddNewTask.TaskStorageItemSubTypeName = selectedFile.SubTypeName;
                        this.AddNewTask.UseDefaultTitle = false;
                        // For files both the default and the shown title and description come from
                        // the file's Name and Description.
                        this.AddNewTask.DefaultTitle = selectedFile.Name;
                        this.AddNewTask.DefaultDescription = selectedFile.Description;
                        this.AddNewTask.Title = selectedFile.Name;
                        this.AddNewTask.Description = selectedFile.Description;
                    }
                    else
                    {
                        UIHelper.SetWarningStatusBarText(Globalization.Shared.PleaseChooseAFileToAddANewTask);
                        return;
                    }
                }
                else if (this.SelectedAddNewTaskControlItem != null && this.SelectedAddNewTaskControlOption != null)
                {
                    // The plugin's KeyTypeName and the option's Key are stored as the task's
                    // identity; later lookups match them without regard to case.
                    this.AddNewTask.IsStorageItemOnly = false;
                    this.AddNewTask.TaskControlName = this.SelectedAddNewTaskControlItem.KeyTypeName;
                    this.AddNewTask.TaskOptionName = this.SelectedAddNewTaskControlOption.Key;
                    this.AddNewTask.ImageSource = this.SelectedAddNewTaskControlOption.IconSource;
                    // UseDefaultTitle is false here too, in line with the migration that clears it
                    // on load.
                    this.AddNewTask.UseDefaultTitle = false;
                    this.AddNewTask.DefaultTitle = this.SelectedAddNewTaskControlOption.Title;
                    this.AddNewTask.DefaultDescription = this.SelectedAddNewTaskControlOption.Description;
                    this.AddNewTask.Title = this.SelectedAddNewTaskControlOption.Title;
                    this.AddNewTask.Description = this.SelectedAddNewTaskControlOption.Description;
                }
                else
                {
                    // Reached on the page tab when the item or the option is still null.
                    UIHelper.SetWarningStatusBarText(Globalization.Shared.PleaseChooseAPageToAddANewTask);
                    return;
                }

                // The configuration for the new task has been set we should add it to the tasks list.
                this.ThisWidget.Tasks.Add(AddNewTask);

                // Finds the just-added task by ID; if IDs repeat the first match wins, and null
                // comes back if none matches.
                TaskWidgetTask newTask = this.ThisWidget.Tasks.Where(task => task.ID == this.AddNewTask.ID).FirstOrDefault();

                // Reset the add new task page
                this.AddNewTask = null;

                // Update the selected item.
                this.tasksItemsControl.SelectedItem = newTask;
                // Brings the new task's position into view; IndexOf gives -1 when newTask is null.
                this.tasksItemsControl.ScrollIntoView(this.ThisWidget.Tasks.IndexOf(newTask));

                // Hide the add new task accordion & update the tasks
                this.IsAddNewTaskVisible = false;
                // Raised after the panel is hidden so listeners see the finished task list.
                this.FireWidgetUpdatedEvent();
            }
            catch (Exception ex)
            {
                // Any failure while applying the task is wrapped with its cause.
                throw new Client.Exceptions.WidgetUserException("Failed to add the configured task", ex);
            }
        }

        /// <summary>
        /// Clicks are ignored in preview and edit mode, so tasks can be selected and rearranged
        /// without launching them.
        /// </summary>
        private void optionButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.Widget.IsInPreviewMode || this.Widget.IsInEditMode)
                {
                    return;
                }

                if (sender is FrameworkElement fe)
                {
                    // The clicked element's DataContext is the task it represents; any other
                    // DataContext is ignored.
                    var dataContext = fe.DataContext;
                    if (dataContext is TaskWidgetTask task)
                    {
                        if (task.IsStorageItemOnly)
                        {
                            // A file task opens the latest version of its storage item by ID; a
                            // file task without an ID raises a user exception that the handler
                            // below reports.
                            if (task.TaskStorageItemID.HasValue)
                            {
                                ResonanceCommands.OpenLatestFileVersion.Execute(new StorageItemParam
                                {
                                    StorageItemID = task.TaskStorageItemID.Value
                                }, this);
                            }
                            else
                            {
                                throw Client.Exceptions.WidgetUserException.NoFileHasBeenAssignedToThisTask();
                            }
                        }
                        else
                        {
                            // Plugins are fetched again from the session at click time instead of
                            // using the cached sorted list, so a plugin that is now unavailable is
                            // detected.
                            var taskPlugins = ClientSessionHelper.CurrentSession.ClientPlugins.GetTaskControlItems();

                            // Case-insensitive match, so a stored "rule" still finds KeyTypeName
                            // "Rule".
                            var taskPlugin = taskPlugins.Where(taskControl => taskControl.KeyTypeName.Equals(task.TaskControlName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                            if (taskPlugin != null)
                            {
                                var taskOption = taskPlugin.Options.Where(taskOption => taskOption.Key.Equals(task.TaskOptionName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                if (taskOption != null)
                                {
                                    // Opens the resolved option in the session's page host.
                                    ClientPluginHelper.OpenTask(ClientSessionHelper.ClientPageHost, taskOption);
                                }
                                else
                                {
                                    // The plugin exists but the stored option key no longer does.
                                    throw Client.Exceptions.WidgetUserException.ThisActionCannotBeExecutedAsItNoLongerExists();
                                }
                            }
                            else
                            {
                                // No plugin matches the stored control name, reported as a lack of
                                // permission.
                                throw Client.Exceptions.WidgetUserException.YouDoNotHavePermissionToExecuteTask();
                            }
                        }
                    }
                }
            }
            catch (Exception e_)
            {
                // All click errors, including the deliberate user exceptions above, are shown
                // through the UI handler.
                AppMessageExceptionHandler.HandleUIException(e_, "UI Policy");
            }
        }

        /// <summary>
        /// Occurs when the bound storage item is about to be changed in someway.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ResonanceEvents.CancelStorageItemRoutedEventArgs"/> instance containing the event data.</param>
        private void taskStorageItemChooser_BeforeChosenStorageItemChanged(object sender, ResonanceEvents.CancelStorageItemRoutedEventArgs e)
        {
            // Vetoes chooser changes: an internal file passes only if its TypeName is among the
            // file types that can be opened from the file system dialog, an external file passes
            // unchecked, null passes, and any non-file item is cancelled without a message.
            try
            {
                if (e.StorageItem is FileStorageItem selectedFile && !selectedFile.IsExternal)
                {
                    // Enumerable.Contains on strings uses default equality, so this type name
                    // match is case-sensitive, unlike the plugin lookups in this control.
                    var validFileTypes = ClientPlugins.FileTypeUIInfoList
                        .Where(info => info.CanOpenFromFileSystemDialog)
                        .Select(info => info.FileTypeName);
                    if (!validFileTypes.Contains(selectedFile.TypeName))
                    {
                        UIHelper.SetWarningStatusBarText(Globalization.Shared.SelectedFileCannotBeUsedAsTask);
                        e.Cancel = true;
                        return;
                    }
                }
                else if (e.StorageItem != null && !(e.StorageItem is FileStorageItem))
                {
                    // Folders and any other non-file storage items can never back a task.
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception e_)
            {
                // Errors are reported rather than thrown, and in that case the change is not
                // cancelled.
                AppMessageExceptionHandler.HandleUIException(e_, "UI Policy");
            }
        }

        /// <summary>
        /// Controls the CancelAddNewTask event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void addNewTaskCancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Discards the unfinished task and hides the panel; the task list and the widget
            // updated event are left alone.
            try
            {
                this.AddNewTask = null;
                this.IsAddNewTaskVisible = false;
            }
            catch (Exception e_)
            {
                AppMessageExceptionHandler.HandleUIException(e_, "UI Policy");
            }
        }

        /// <summary>
        /// Controls the tasksListBox reorder complete event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The args.</param>
        private void tasksListBox_ReorderComplete(object sender, ReorderedEventArgs e)
        {
            // Keeps the dragged task selected, then raises the widget updated event so listeners
            // see the new order.
            try
            {
                if (e.MovedObject is TaskWidgetTask newTask)
                {
                    this.tasksItemsControl.SelectedItem = newTask;
                }

                this.FireWidgetUpdatedEvent();
            }
            catch (Exception e_)
            {
                // Reported through the UI handler.
                AppMessageExceptionHandler.HandleUIException(e_, "UI Policy");
            }
        }

        #endregion
    }

    /// <summary>
    /// Convert a Task Item to a <see cref="TaskControlItem"/>
    /// </summary>
    [ValueConversion(typeof(string), typeof(TaskControlItem))]
    public class TaskControlItemDetailsConverter : IValueConverter
    {
        /// <summary>
        /// Set by UpdateAvailableTaskControlItems; until then Convert returns null.
        /// </summary>
        public List<TaskControlItem> AvailableTaskControlItems { get; set; }

        /// <summary>
        /// Maps a stored control name to the first plugin item whose KeyTypeName matches it
        /// ignoring case; non-string input or no match gives null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is string taskTypeName && AvailableTaskControlItems != null)
            {
                var taskControlItem = AvailableTaskControlItems.Where(taskControl => taskControl.KeyTypeName.Equals(taskTypeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                return taskControlItem;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            // One-way only: any attempt to convert back throws.
            throw Shared.Exceptions.PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }

    /// <summary>
    /// Convert a Task Item with an associated Task to a <see cref="TaskControlOption"/>
    /// </summary>
    [ValueConversion(typeof(TaskWidgetTask), typeof(TaskControlItem))]
    public class TaskWidgetTaskOptionDetailsConverter : IValueConverter
    {
        /// <summary>
        /// Same shared list as the other converters, assigned by the control.
        /// </summary>
        public List<TaskControlItem> AvailableTaskControlItems { get; set; }

        /// <summary>
        /// Needs a task with non-empty control and option names; it matches the plugin item, then
        /// its option, both ignoring case, and returns the option or null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is TaskWidgetTask task && !string.IsNullOrEmpty(task.TaskControlName) && !string.IsNullOrEmpty(task.TaskOptionName) && AvailableTaskControlItems != null)
            {
                // Match the Task Control Item
                var taskControlItem = AvailableTaskControlItems.Where(taskControl => taskControl.KeyTypeName.Equals(task.TaskControlName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (taskControlItem != null)
                {
                    // Match the Task Control Item Option
                    var taskControItemOption = taskControlItem.Options.Where(taskOption => taskOption.Key.Equals(task.TaskOptionName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    // Null when the item exists but has no option with that key.
                    return taskControItemOption;
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            // One-way only: ConvertBack throws.
            throw Shared.Exceptions.PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }

    /// <summary>
    /// Convert Task Control Options
    /// </summary>
    [ValueConversion(typeof(string), typeof(List<TaskControlOption>))]
    public class NavigationOptionConverter : IValueConverter
    {
        /// <summary>
        /// Assigned the sorted plugin list when the control is constructed.
        /// </summary>
        public List<TaskControlItem> AvailableTaskControlItems { get; set; }

        /// <summary>
        /// Maps a control name to the matching plugin item's Options, for filling the option list
        /// in the add panel; an unknown name or non-string input yields null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is string taskTypeName && AvailableTaskControlItems != null)
            {
                var taskControlItem = AvailableTaskControlItems.Where(taskControl => taskControl.KeyTypeName.Equals(taskTypeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (taskControlItem != null)
                {
                    return taskControlItem.Options;
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            // One-way only: ConvertBack throws.
            throw Shared.Exceptions.PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }
}
