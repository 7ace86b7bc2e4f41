/*
 * Rebuilds one client's ChannelDataImport tasks from its saved channels. Each channel that
 * supports data synchronisation becomes a task run by TaskProcessorDataImport. A schedule ID
 * already used by another client's task is replaced first, and the channels are then saved. The
 * client's tasks with no matching channel are deleted before the new list is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TaskManager;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Helper for managing <see cref="TaskProcessorDataImport"/> tasks when a <see cref="Channels" /> object is saved
    /// </summary>
    public static class ChannelTaskHelper
    {
        /// <summary>
        /// No offer history present in the data sync query.
        /// </summary>
        public const string NoOfferHistoryTableName = "NA";

        /// <summary>
        /// Must receive the client's full channel set, because any existing client task whose ID
        /// this set does not produce is deleted. Exceptions raised outside the per-task delete loop
        /// are logged and rethrown.
        /// </summary>
        public static void UpdateChannelTasks(ConnectionStrings connectionStrings, Channels channels)
        {
            try
            {
                var oldTasks = TaskManagerHelper.GetTasksOfType(connectionStrings.ClientAccess, "ChannelDataImport", connectionStrings.ClientID);
                // Queried with a null client ID, and used below only to spot a schedule ID already
                // held by a task whose ClientID differs from this client's.
                var oldSystemTasks = TaskManagerHelper.GetTasksOfType(connectionStrings.ClientAccess, "ChannelDataImport", null);

                var newTasks = new List<Task>();
                bool saveObjects = false;

                // add or update new tasks
                foreach (var channel in channels)
                {
                    // Only channels with the flag set to true get a task; a channel that stops
                    // supporting synchronisation loses its task in the delete loop.
                    if (channel.SupportsDataSynchronisation == true)
                    {
                        // if no task with this ID exists for this client but another client already uses the ID
                        if (!oldTasks.Any(t => t.TaskID == channel.DataSynchronisationSchedule.ID)
                            && oldSystemTasks.Any(t => t.TaskID == channel.DataSynchronisationSchedule.ID && t.ClientID.HasValue && t.ClientID.Value != connectionStrings.ClientID))
                        {
                            // get a new task ID to avoid conflict against other databases
                            channel.DataSynchronisationSchedule.ID = Guid.NewGuid();
                            // The channel now carries a new schedule ID, so the collection is
                            // saved below to keep the stored channel in step with the task ID.
                            saveObjects = true;
                        }

                        // create XML element for task schedule details
                        var details = new XElement("task");
                        // The details element carries only the channel ID, as a cID attribute on a
                        // task element.
                        details.SetAttributeValue("cID", channel.ID.ToString());

                        var taskName = $"Channel {channel.Name} data synchronization";
                        // The prefix and suffix add 29 characters, so names up to 71 characters
                        // fit. An 80-character name gives 109 characters and is cut to 100, losing
                        // the end of the suffix.
                        if (taskName.Length > 100)
                        {
                            taskName = taskName.Substring(0, 100);
                        }

                        // The task copies the channel's schedule and enabled state and always
                        // starts as not running.
                        newTasks.Add(new Task
                        {
                            TaskID = channel.DataSynchronisationSchedule.ID,
                            IsEnabled = !channel.IsDisabled,
                            IsScheduled = channel.DataSynchronisationSchedule.IsScheduled,
                            PollingIntervalSeconds = channel.DataSynchronisationSchedule.PollingIntervalSeconds,
                            ScheduleHour = channel.DataSynchronisationSchedule.ScheduledHour,
                            ScheduleMinute = channel.DataSynchronisationSchedule.ScheduledMinute,
                            IsRunning = false,
                            NextFireTime = new DateTime(2000, 1, 1),
                            TaskAssemblyName = typeof(PelneRex.Resonance.Process.Dataflow.TaskProcessorDataImport).Assembly.GetName().Name,
                            TaskClassName = typeof(PelneRex.Resonance.Process.Dataflow.TaskProcessorDataImport).FullName,
                            TaskDetails = details.ToString(SaveOptions.None),
                            TaskName = taskName,
                            TaskDescription = PelneRex.Shared.Globalization.Shared.SynchronizesResultsDataBetweenChannelServiceProviderAndPelneRexInteraction,
                            TaskType = "ChannelDataImport",
                            ClientID = connectionStrings.ClientID,
                        });
                    }
                }

                if (saveObjects)
                {
                    CollectionPersistence.UpdateObjects(connectionStrings.OperationDatabase, channels);
                }

                // delete old tasks
                foreach (var dbTask in oldTasks)
                {
                    try
                    {
                        // Each delete has its own catch, so one failed delete is logged and the
                        // remaining stale tasks are still processed.
                        if (!newTasks.Where(t => t.TaskID == dbTask.TaskID).Any())
                        {
                            TaskManagerHelper.DeleteTask(connectionStrings.ClientAccess, dbTask.TaskID);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                // The whole new list is passed, including tasks whose IDs already existed, after
                // the stale ones have been removed.
                TaskManagerHelper.AddTasks(connectionStrings.ClientAccess, newTasks);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
