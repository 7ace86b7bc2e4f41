/*
 * Holds an ordered, serializable list of task buttons and how they are displayed. The widget owns
 * its tasks: whenever the collection is assigned or gains items, each task's ParentWidget is
 * pointed back here, so a task can report title edits to it. Collection and title changes call
 * PropogateEditStatus and ValidationStateChanged. ValidationIssues then checks that every task has
 * a title and gathers each task's own issues. Clone copies each task, so the copy and the original
 * do not share tasks.
 */
using PelneRex.Client.Validation;
using PelneRex.Client.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class TaskWidget : Widget
    {
        private OrderedCollection<TaskWidgetTask> _tasks;
        private TaskButtonDisplayMode _taskButtonDisplayMode;

        public TaskWidget()
        {
            this.TaskButtonDisplayMode = TaskButtonDisplayMode.Icon;
            // The collection is assigned through the setter so the change handler is attached from
            // the start.
            this.Tasks = new OrderedCollection<TaskWidgetTask>();
            this.WidgetSize = WidgetSize.Normal;
            this.IsEditModeSupported = true;
            this.IsNameHeaderVisible = false;
        }

        public override string SubTypeName
        {
            get
            {
                return "Tasks";
            }
        }

        public override bool SupportsValidation
        {
            get
            {
                return true;
            }
        }

        [SerializorProperty("tskS")]
        public OrderedCollection<TaskWidgetTask> Tasks
        {
            get
            {
                return _tasks;
            }
            set
            {
                if (_tasks == value)
                {
                    return;
                }

                // The handler is detached from the old collection before the swap, so edits to a
                // replaced collection no longer reach this widget.
                if (_tasks != null)
                {
                    _tasks.CollectionChanged -= Tasks_CollectionChanged;
                }
                _tasks = value;
                if (_tasks != null)
                {
                    // Existing items get their parent here because the collection handler only
                    // sees items added later.
                    foreach (TaskWidgetTask task in _tasks)
                    {
                        task.ParentWidget = this;
                    }
                    _tasks.CollectionChanged += Tasks_CollectionChanged;
                }
                this.RaisePropertyChanged(nameof(Tasks));

                // Validation is run again because the title check depends on which tasks are
                // present.
                this.ValidationStateChanged();
            }
        }

        private void Tasks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // Only added or replacing items need a parent; removals and moves still fall
                // through to the status updates below.
                if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item is TaskWidgetTask filteringWidgetFilter)
                        {
                            filteringWidgetFilter.ParentWidget = this;
                        }
                    }
                }

                this.PropogateEditStatus();
                this.ValidationStateChanged();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // The exception is logged and then rethrown unchanged to whatever raised the
                // collection change.
                throw;
            }
        }

        [SerializorProperty("tskDM")]
        public TaskButtonDisplayMode TaskButtonDisplayMode
        {
            get
            {
                return _taskButtonDisplayMode;
            }
            set
            {
                if (_taskButtonDisplayMode == value)
                {
                    return;
                }

                _taskButtonDisplayMode = value;
                this.RaisePropertyChanged(nameof(TaskButtonDisplayMode));
            }
        }

        protected override string GetCurrentDefaultTitle()
        {
            return PelneRex.Client.Globalization.Shared.Tasks;
        }

        public override object Clone()
        {
            var clone = (TaskWidget)this.MemberwiseClone();
            // MemberwiseClone leaves the clone holding the original list, so a new collection
            // replaces it through the setter, which gives the clone its own change handler. Each
            // task is cloned separately before it is added.
            clone.Tasks = new OrderedCollection<TaskWidgetTask>();
            foreach (var task in Tasks)
            {
                clone.Tasks.Add((TaskWidgetTask)task.Clone());
            }
            return clone;
        }

        public override void ApplyConfiguration(IWidget widget)
        {
            if (widget is TaskWidget filteringWidget)
            {
                Title = filteringWidget.Title;
                UseDefaultTitle = filteringWidget.UseDefaultTitle;
                WidgetSize = filteringWidget.WidgetSize;
                IsTitleVisible = filteringWidget.IsTitleVisible;
                // The source's collection instance is shared, not copied, and the setter points
                // each of its tasks' ParentWidget at this widget.
                Tasks = filteringWidget.Tasks;
                TaskButtonDisplayMode = filteringWidget.TaskButtonDisplayMode;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                // One message covers all unnamed tasks, however many there are. Because Title
                // returns the default title when a task uses it, an empty default also counts as a
                // missing name.
                if (_tasks.Where(task => string.IsNullOrEmpty(task.Title)).Any())
                {
                    issues.Add(ClientValidationIssue.PleaseMakeSureEveryTaskHasAName());
                }
                foreach (var task in _tasks)
                {
                    issues.AddRange(task.ValidationIssues);
                }
                return issues;
            }
        }
    }
}
