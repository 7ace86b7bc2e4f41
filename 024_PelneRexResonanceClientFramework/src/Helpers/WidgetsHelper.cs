/*
 * Builds TaskWidgetTask entries from the task control options known to the client plugins. The
 * short overload reads the task control items from the current session's client plugins and passes
 * them to the full overload. That overload creates the task with the given file type and option
 * name, looks up the matching option, and copies its icon and title. When no option matches, the
 * partly built task is dropped and null is returned.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Widgets;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public static class WidgetsHelper
    {
        public static TaskWidgetTask CreateTaskWidgetTask(string fileType, string optionName, string titleOverride = null)
        {
            var allTaskControlItems = ClientSessionHelper.CurrentSession.ClientPlugins.GetTaskControlItems(false, null);

            return CreateTaskWidgetTask(allTaskControlItems, fileType, optionName, titleOverride);
        }

        public static TaskWidgetTask CreateTaskWidgetTask(ObservableCollection<TaskControlItem> allTaskControlItems, string fileType, string optionName, string titleOverride = null)
        {
            var taskWidgetTask = new TaskWidgetTask() { TaskControlName = fileType, TaskOptionName = optionName, IsStorageItemOnly = false };

            var taskControlOption = ClientPlugins.GetTaskControlOption(allTaskControlItems, fileType, optionName);
            if (taskControlOption != null)
            {
                taskWidgetTask.ImageSource = taskControlOption.IconSource;
                // A non-empty titleOverride sets both Title and DefaultTitle; null or empty falls
                // back to the option's own title.
                if (!string.IsNullOrEmpty(titleOverride))
                {
                    taskWidgetTask.Title = titleOverride;
                    taskWidgetTask.DefaultTitle = titleOverride;
                }
                else
                {
                    taskWidgetTask.Title = taskControlOption.Title;
                    taskWidgetTask.DefaultTitle = taskControlOption.Title;
                }
                return taskWidgetTask;
            }

            return null;
        }
    }
}
