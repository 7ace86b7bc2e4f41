/*
 * Maps stored task rows to SystemTask objects for display, and applies edited SystemTask values
 * back to those rows. It also adds, deletes and looks up tasks and checks the task manager's
 * health. Reads go through GetAllSystemTasks, which first computes the task manager's health and
 * passes it to GetSystemTask, so every task shows NotRunning when health is not Healthy. Writes go
 * through UpdateTasks or UpdateSystemTask, which call UpdateTask to change a tracked row in memory
 * and then save the context themselves. Most public methods open their own context from a
 * connection string and dispose it before returning, and most log any exception as a business
 * error and rethrow it.
 */
using System.Collections.Generic;
using System;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.HealthCheck;
using System.Text.RegularExpressions;
using System.Linq;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using System.Xml.Linq;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Shared.TaskManager
{
    public static class TaskManagerHelper
    {
        #region Private Methods
        /// <summary>
        /// Strips the characters matched by the pattern below. Null or empty input returns an empty
        /// string rather than null, so callers always get a non-null value.
        /// </summary>
        private static string RemoveInvalidXMLChars(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return(String.Empty);
            }
            else
            {
                return(_invalidXMLChars.Replace(text,String.Empty));
            }
        }

        /// <summary>
        /// Matches a low surrogate with no high surrogate before it and a high surrogate with no
        /// low surrogate after it. It also matches C0 controls other than tab, line feed and
        /// carriage return, DEL and the C1 range, the byte-order mark, and U+FFFE and U+FFFF.
        /// Paired surrogates are left intact, so characters outside the Basic Multilingual Plane
        /// are kept. The pattern is compiled once and shared by every call.
        /// </summary>
        private static Regex _invalidXMLChars = new Regex(
            @"(?<![\uD800-\uDBFF])[\uDC00-\uDFFF]" +
            @"|[\uD800-\uDBFF](?![\uDC00-\uDFFF])" +
            @"|[\x00-\x08\x0B\x0C\x0E-\x1F\x7F-\x9F\uFEFF\uFFFE\uFFFF]",
            RegexOptions.Compiled);

        /// <summary>
        /// Builds a SystemTask from a stored Task. Run-now is always reported as not requested, the
        /// error message is cleaned of XML-invalid characters, and every stored date is converted
        /// to UTC. The taskManagerHealth argument decides whether status comes from the row's flags
        /// at all.
        /// </summary>
        private static SystemTask GetSystemTask(Task task,
                                                eSystemHealth taskManagerHealth)
        {
            try
            {
                SystemTask systemTask = new SystemTask()
                {
                    ID                        = task.TaskID,
                    Name                      = task.TaskName,
                    Description               = task.TaskDescription,
                    IsEnabled                 = task.IsEnabled,
                    IsRunNowRequested         = false,
                    IsScheduled               = task.IsScheduled,
                    LastErrorMessage          = TaskManagerHelper.RemoveInvalidXMLChars(task.LastErrorMessage),
                    PollingInterval           = task.PollingIntervalSeconds
                };

                // Any health other than Healthy overrides the row's own flags and reports
                // NotRunning.
                if (taskManagerHealth != eSystemHealth.Healthy)
                {
                    systemTask.CurrentStatus = TaskStatus.NotRunning;
                }
                else
                {
                    // The checks run in priority order and the first match wins. For example, a
                    // row with IsRunning false, RequestRunNow true and LastExecutionStatus "Error"
                    // reports RunRequested, not LastRunFailed. A status string other than
                    // "Successful" or "Error" falls through to NotRunning. An empty one gives
                    // WaitingExecution only for enabled tasks.
                    if (task.IsRunning == true)
                    {
                        systemTask.CurrentStatus = TaskStatus.Running;
                    }
                    else if (task.RequestRunNow == true)
                    {
                        systemTask.CurrentStatus = TaskStatus.RunRequested;
                    }
                    else if (task.LastExecutionStatus == "Successful")
                    {
                        systemTask.CurrentStatus = TaskStatus.LastRunSuccessful;
                    }
                    else if (task.LastExecutionStatus == "Error")
                    {
                        systemTask.CurrentStatus = TaskStatus.LastRunFailed;
                    }
                    else if (String.IsNullOrEmpty(task.LastExecutionStatus) &&
                                task.IsEnabled == true)
                    {
                        systemTask.CurrentStatus = TaskStatus.WaitingExecution;
                    }
                    else
                    {
                        systemTask.CurrentStatus = TaskStatus.NotRunning;
                    }
                }

                // The next fire time is reported only for enabled tasks; for disabled ones
                // SystemFireTime is left unset here.
                if (task.IsEnabled == true)
                {
                    systemTask.SystemFireTime            = task.NextFireTime.ToUniversalTime();
                }
                if (task.LastExecutionDate.HasValue == true)
                {
                    systemTask.SystemExecutionDate       = task.LastExecutionDate.Value.ToUniversalTime();
                }
                // A running task reports its current start. Otherwise, or when a running row has
                // no CurrentStartDate, the last start is used. SystemLastStartDate carries the
                // last start separately.
                if (systemTask.CurrentStatus == TaskStatus.Running &&
                    task.CurrentStartDate.HasValue == true)
                {
                    systemTask.SystemStartDate           = task.CurrentStartDate.Value.ToUniversalTime();
                }
                else if (task.LastStartDate.HasValue == true)
                {
                    systemTask.SystemStartDate           = task.LastStartDate.Value.ToUniversalTime();
                }
                if (task.LastStartDate.HasValue == true)
                {
                    systemTask.SystemLastStartDate       = task.LastStartDate.Value.ToUniversalTime();
                }

                // The range check keeps the DateTime constructor from throwing on out-of-range
                // values. For example, an hour of 24 or a minute of 60 leaves SystemScheduleTime
                // unset.
                if (task.ScheduleHour.HasValue == true &&
                    task.ScheduleMinute.HasValue == true &&
                    task.ScheduleHour >= 0 &&
                    task.ScheduleHour <= 23 &&
                    task.ScheduleMinute >= 0 && 
                    task.ScheduleMinute <= 59)
                {
                    // The schedule time uses today's local date even when that time has already
                    // passed. With hour 2 and minute 30 it is today at 02:30, unlike UpdateTask,
                    // which moves a past time to tomorrow.
                    DateTime now = DateTime.Now;
                    systemTask.SystemScheduleTime        = new DateTime(now.Year,
                                                                        now.Month,
                                                                        now.Day,
                                                                        task.ScheduleHour.Value,
                                                                        task.ScheduleMinute.Value,
                                                                        0,
                                                                        DateTimeKind.Local);
                }

                return(systemTask);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                // throw; rethrows the same exception with its original stack after logging, so
                // callers still see the failure.
                throw;
            }
        }


        /// <summary>
        /// Applies the edited fields of a SystemTask to its tracked row and returns that row, or
        /// null when no row has that ID. Nothing is saved here; the caller must call SaveChanges on
        /// the same context. The now argument is both written to NextFireTime and later compared
        /// with it by exact value, so it must be one captured instant.
        /// </summary>
        private static Task UpdateTask(PulseContext dataContext,
                                       SystemTask systemTask,
                                       DateTime now)
        {
            try
            {
                Task task         = dataContext.NortaliaTasks.Where(task => task.TaskID == systemTask.ID)
                                                        .FirstOrDefault();

                if (task != null)
                {

                    // Are we going to update the task?
                    //
                    // We only update on a delta of things.

                    if (systemTask.IsRunNowRequested == true)
                    {
                        // A run-now request sets NextFireTime to now, which the schedule branch
                        // below recognises and keeps.
                        task.RequestRunNow       = true;
                        task.NextFireTime        = now;
                    }
                    // Only a change of the enabled flag is acted on here. Enabling an unscheduled
                    // task sets its next fire time to now.
                    if (task.IsEnabled != systemTask.IsEnabled)
                    {
                        task.IsEnabled           = systemTask.IsEnabled;
                        if (systemTask.IsEnabled == true && systemTask.IsScheduled == false)
                        {
                            task.NextFireTime    = now;
                        }
                    }

                    task.IsEnabled               = systemTask.IsEnabled;
                    // The schedule branch needs both the scheduled flag and a SystemScheduleTime;
                    // otherwise the polling branch is tried. If neither branch applies, the
                    // scheduling fields keep their stored values.
                    if (systemTask.IsScheduled == true && systemTask.SystemScheduleTime != null)
                    {
                        task.IsScheduled         = true;
                        task.ScheduleHour        = systemTask.ScheduledHour;
                        task.ScheduleMinute      = systemTask.ScheduledMinute;

                        // Builds today's date at the requested hour and minute and moves it to
                        // tomorrow if that moment is already past. With now at 14:00, 09:30
                        // becomes tomorrow at 09:30, while 16:00 stays today.
                        DateTime scheduleDate    = new DateTime(now.Year,
                                                                 now.Month,
                                                                 now.Day,
                                                                 task.ScheduleHour.Value,
                                                                 task.ScheduleMinute.Value,
                                                                 0);
                        if (scheduleDate < now)
                        {
                            scheduleDate         = scheduleDate.AddDays(1);
                        }

                        // A NextFireTime equal to now means a run-now request or an enable earlier
                        // in this call already asked for an immediate run, so the scheduled time
                        // does not replace it.
                        if (task.IsEnabled == true && task.NextFireTime != now)
                        {
                            task.NextFireTime    = scheduleDate;
                        }
                    }
                    else if (systemTask.IsScheduled == false && systemTask.PollingInterval != null)
                    {
                        // Switches the row to polling and stores the new interval in seconds.
                        task.IsScheduled         = false;
                        task.PollingIntervalSeconds = systemTask.PollingInterval;
                        if (task.IsEnabled == true)
                        {
                            // If the next fire time is in the future and the task has executed before
                            // then make the next fire time forward based on the new polling rate,
                            // otherwise execute now.

                            if (task.NextFireTime > now && task.LastStartDate.HasValue == true)
                            {
                                // Example: with a last start at 10:00 and a new interval of 300
                                // seconds, the next fire time becomes 10:05. The result is not
                                // compared with now again, so it can lie in the past.
                                task.NextFireTime = task.LastStartDate.Value.AddSeconds(systemTask.PollingInterval.Value);
                            }
                            else
                            {
                                task.NextFireTime = now;
                            }
                        }
                    }

                    return(task);
                }

                // An unknown ID returns null rather than throwing; UpdateTasks skips such entries.
                return(null);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens a context for the connection string, delegates to the context overload, and
        /// disposes the context afterwards.
        /// </summary>
        public static void AddTasks(string opsConnectionString,
                                    List<Task> tasks)
        {
            try
            {
                using (PulseContext dataContext = ContextHelper.GetPulseContext(opsConnectionString,false))
                {
                    AddTasks(dataContext,
                             tasks);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Each incoming task matches a stored row by the same TaskID, or by the same name within
        /// the same client. Unmatched tasks are added. A row matched by ID under a different name
        /// takes the new name, and no other field of an existing row is changed. One SaveChanges at
        /// the end writes all the additions together, so if it fails none of them reach the
        /// database.
        /// </summary>
        public static void AddTasks(PulseContext dataContext,
                                    List<Task> tasks)
        {
            try
            {
                foreach (Task task in tasks)
                {
                    Task existingTask = dataContext.NortaliaTasks.Where(t => t.TaskID   == task.TaskID ||
                                                                       (t.TaskName == task.TaskName && t.ClientID == task.ClientID))
                                                            .FirstOrDefault();

                    if (existingTask == null)
                    {
                        dataContext.NortaliaTasks.Add(task);
                    }
                    else
                    {
                        if (existingTask.TaskName != task.TaskName)
                        {
                            existingTask.TaskName = task.TaskName;
                        }
                    }
                }

                dataContext.SaveChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        public static void DeleteTask(string opsConnectionString,
                                      Guid taskID)
        {
            try
            {
                using (PulseContext dataContext = ContextHelper.GetPulseContext(opsConnectionString,false))
                {
                    // Removes every row with the ID. An unknown ID removes nothing, and the save
                    // then has nothing to write.
                    dataContext.NortaliaTasks.RemoveRange(dataContext.NortaliaTasks.Where(t => t.TaskID == taskID));
                    dataContext.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the tasks one client may see, with statuses resolved against the current task
        /// manager health. That health is also handed back through the out parameter.
        /// </summary>
        public static SystemTaskCollection GetAllSystemTasks(string clusterDatabaseConnection,
                                                             Guid clientID,
                                                             bool isClusterAdmin,
                                                             out eSystemHealth taskManagerHealth
                                                             )
        {
            try
            {
                // Health is read before the tasks so that one value applies to every task in the
                // result.
                taskManagerHealth     = GetTaskManagerHealth(clusterDatabaseConnection);
                SystemTaskCollection systemTasks = new SystemTaskCollection();
                using (PulseContext dataContext = ContextHelper.GetPulseContext(clusterDatabaseConnection,false))
                {
                    // The client count is only needed for non-admins. For admins it stays 0, and
                    // the query below does not use it.
                    int numberOfClients = 0;
                    if (isClusterAdmin == false)
                    {
                        numberOfClients = dataContext.NortaliaClients.Count(client => client.Status != ClientStatus.NotInstalled.ToString() &&
                                                                                 client.Status != ClientStatus.Offline.ToString());
                    }
                    // Rows whose ClientID equals clientID are always included. Rows with no
                    // ClientID are included for cluster admins, and for others only while at most
                    // one client is neither NotInstalled nor Offline. A non-admin in a cluster
                    // with three such clients sees only their own client's tasks.
                    IQueryable<Task> tasks = 
                        dataContext.NortaliaTasks.Where(task => (task.ClientID == null 
                                                            && (isClusterAdmin == true
                                                                || (isClusterAdmin == false
                                                                && numberOfClients <= 1))) 
                                                            || task.ClientID == clientID);

                    // Enumerating the query runs it against the open context, so the conversion
                    // has to happen inside the using block.
                    foreach (Task task in tasks)
                    {
                        systemTasks.Add(GetSystemTask(task,
                                                      taskManagerHealth));
                    }
                }
                // Called once on the finished collection, after the context has been disposed.
                systemTasks.PropogateSaveStatus();

                return(systemTasks);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Applies every SystemTask marked Edited, saving and auditing each one separately, then
        /// returns the full task list read again from the database. Items in any other persistence
        /// state are ignored.
        /// </summary>
        public static SystemTaskCollection UpdateTasks(ConnectionStrings connectionStrings,
                                                       SystemTaskCollection systemTasks,
                                                       Guid clientID,
                                                       bool isClusterAdmin,
                                                       String userName)
        {
            try
            {
                IEnumerable<SystemTask> editedTasks = systemTasks.Where(tsk => tsk.PersistanceState == Serialization.ePersistanceState.Edited);
                using (PulseContext dataContext = ContextHelper.GetPulseContext(connectionStrings.ClientAccess,false))
                {
                    // One server time is taken for the whole batch, so every UpdateTask call
                    // compares NextFireTime against the same value.
                    DateTime now = ClientAccessHelper.GetSystemTime(ClientAccessHelper.GetServerDateTimeSource());

                    foreach (SystemTask systemTask in editedTasks)
                    {
                        // Rows that are not found come back null and are skipped without saving or
                        // auditing.
                        Task updatedTask = UpdateTask(dataContext,systemTask,now);
                        if (updatedTask != null)
                        {
                            try
                            {
                                // An audit entry is written only after a successful save.
                                dataContext.SaveChanges();
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex,"Business Error");
                                try
                                {
                                    // Reloading replaces the failed row's pending values with the
                                    // database values, so the next iteration's SaveChanges does
                                    // not try to write them again. A reload error is logged and
                                    // ignored.
                                    dataContext.Entry(updatedTask).Reload();
                                }
                                catch (Exception reloadEx)
                                {
                                    LoggerHelper.HandleException(reloadEx,"Business Error");
                                }
                                // Skips the audit for a task whose save failed.
                                continue;
                            }

                            try
                            {
                                AuditItemGeneral auditItem      = new AuditItemGeneral("Operations",
                                                                                       "Update System Task",
                                                                                       "",
                                                                                        systemTask.ID,
                                                                                        systemTask.Name);
                                auditItem.UserName              = userName;
                                auditItem.ServerName            = Environment.MachineName;
                                auditItem.AdditionalDetails     = systemTask.GetXML();
                                // Audit failures are swallowed, so they never undo or block the
                                // task update that has already been saved.
                                AuditItemHelper.AddAuditItem(connectionStrings,
                                                             auditItem);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

                // The health value from the refresh is discarded; callers get only the list.
                eSystemHealth taskHealth;
                return(GetAllSystemTasks(connectionStrings.ClientAccess,
                                         clientID,
                                         isClusterAdmin,
                                         out taskHealth));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Writes the audit entry first, with failures ignored, then applies the edit and saves it.
        /// The result is converted with Healthy, so its status comes from the row's flags alone,
        /// not from the task manager's actual health.
        /// </summary>
        public static SystemTask UpdateSystemTask(ConnectionStrings connectionStrings,
                                                  SystemTask systemTask,
                                                  String userName)
        {
            try
            {
                try
                {
                    AuditItemGeneral auditItem      = new AuditItemGeneral("Operations",
                                                                           "Update System Task",
                                                                           "",
                                                                            systemTask.ID,
                                                                            systemTask.Name);
                    auditItem.UserName              = userName;
                    auditItem.ServerName            = Environment.MachineName;
                    auditItem.AdditionalDetails     = systemTask.GetXML();
                    AuditItemHelper.AddAuditItem(connectionStrings,
                                                 auditItem);
                }
                catch (Exception)
                {
                }

                using (PulseContext dataContext = ContextHelper.GetPulseContext(connectionStrings.ClientAccess,false))
                {
                    Task updatedTask = UpdateTask(dataContext,systemTask,ClientAccessHelper.GetSystemTime(ClientAccessHelper.GetServerDateTimeSource()));

                    // The tracked row already holds the edited values in memory, so the converted
                    // result matches what SaveChanges writes next.
                    systemTask       = GetSystemTask(updatedTask,eSystemHealth.Healthy);

                    dataContext.SaveChanges();

                    return(systemTask);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// With no client ID, every task of the type is returned regardless of client; with one,
        /// only that client's rows are returned. Errors are not logged here and reach the caller
        /// directly.
        /// </summary>
        public static List<Task> GetTasksOfType(string                       opsConnectionString,
                                                String                       taskType,
                                                Guid?                        clientID)
        {
            using (PulseContext dataContext = ContextHelper.GetPulseContext(opsConnectionString,false))
            {
                if (clientID == null)
                {
                    return(dataContext.NortaliaTasks.Where(t => t.TaskType == taskType)
                                               .ToList());
                }
                else
                {
                    return(dataContext.NortaliaTasks.Where(t => t.TaskType == taskType &&
                                                           t.ClientID != null     &&
                                                           t.ClientID == clientID.Value)
                                               .ToList());
                }
            }
        }

        /// <summary>
        /// Returns the row with the ID, or null. The entity comes from a context that is disposed
        /// before this method returns.
        /// </summary>
        public static Task GetTask(String opsConnectionString,
                                   Guid taskID)
        {
            using (PulseContext dataContext = ContextHelper.GetPulseContext(opsConnectionString,false))
            {
                return(dataContext.NortaliaTasks.Where(t => t.TaskID == taskID)
                                         .FirstOrDefault());
            }
        }

        /// <summary>
        /// Matches name and client together and returns the first match, or null.
        /// </summary>
        public static Task GetTask(String    opsConnectionString,
                                   String    taskName,
                                   Guid?     clientID)
        {
            using (PulseContext dataContext = ContextHelper.GetPulseContext(opsConnectionString,false))
            {
                return(dataContext.NortaliaTasks.Where(t => t.TaskName == taskName &&
                                                       t.ClientID == clientID)
                                           .FirstOrDefault());
            }
        }

        /// <summary>
        /// Same lookup as GetTask by name, converted with Healthy so the status reflects only the
        /// row. Returns null when nothing matches.
        /// </summary>
        public static SystemTask GetSystemTask(String    opsConnectionString,
                                               String    taskName,
                                               Guid?     clientID)
        {
            using (PulseContext dataContext = ContextHelper.GetPulseContext(opsConnectionString,false))
            {
                Task task = dataContext.NortaliaTasks.Where(t => t.TaskName == taskName &&
                                                            t.ClientID == clientID)
                                                .FirstOrDefault();
                if (task == null)
                {
                    return(null);
                }
                else
                {
                    return(GetSystemTask(task,eSystemHealth.Healthy));
                }
            }
        }


        #endregion

        #region The Task Manager

        /// <summary>
        /// Reports Healthy only when the lead node has checked packages within the last 10 minutes
        /// and a checked-in execution node checked in less than 3 minutes ago. Every other case is
        /// AttentionRequired. Example: a lead node 4 minutes old with one node 2 minutes old gives
        /// Healthy, while the same lead node with all nodes 5 minutes old gives AttentionRequired.
        /// </summary>
        public static eSystemHealth GetTaskManagerHealth(string clusterDatabaseConnection)
        {
            try
            {
                using (PulseContext dataContext = ContextHelper.GetPulseContext(clusterDatabaseConnection,false))
                {
                    // Requests read-uncommitted isolation, which lets the status reads proceed
                    // past writers' locks at the cost of possibly seeing uncommitted data.
                    ContextHelper.ExecuteCommand(dataContext,
                                                 "SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                    // Only a LeadNode row with an instance assigned counts; its LastPackageCheck
                    // is the time compared below.
                    DateTime? managerNodeStatus = dataContext.NortaliaActiveNodeManager.Where(aNM => aNM.ServiceController == "LeadNode" &&
                                                                                                aNM.InstanceID       != null)
                                                                                  .Select(aNM => aNM.LastPackageCheck)
                                                                                  .FirstOrDefault();

                    // No such row, or a null timestamp, ends the check as AttentionRequired.
                    if (managerNodeStatus == null)
                    {
                        return(eSystemHealth.AttentionRequired);
                    }

                    var currentTime = ClientAccessHelper.GetSystemTime(ClientAccessHelper.GetServerDateTimeSource());
                    // The stored time is subtracted from server time without any kind conversion,
                    // so both have to be kept in the same zone.
                    if (currentTime.Subtract(managerNodeStatus.Value).TotalMinutes > 10)
                    {
                        return(eSystemHealth.AttentionRequired);
                    }

                    List<NortaliaExecutionServices> executionNodeStatus;
                    executionNodeStatus = dataContext.NortaliaExecutionServices.Where(tm => tm.IsCheckedIn == true).ToList();                    

                    if (executionNodeStatus.Count == 0)
                    {
                        return(eSystemHealth.AttentionRequired);
                    }

                    // One recent node is enough. The list is filtered in memory with the same
                    // currentTime used for the lead-node test.
                    if (executionNodeStatus.Where(tm => currentTime.Subtract(tm.LastCheckIn).TotalMinutes < 3).Any())
                    {
                        return(eSystemHealth.Healthy);
                    }

                    return(eSystemHealth.AttentionRequired);
                }                
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Stores the XML as a string on the task's row. An unknown ID is silently ignored and
        /// nothing is saved, and errors propagate without logging.
        /// </summary>
        public static void SaveDetails(String      opsConnectionString,
                                       Guid        taskID,
                                       XElement    taskDetails)
        {
            using (PulseContext dataContext = ContextHelper.GetPulseContext(opsConnectionString,false))
            {
                Task task = dataContext.NortaliaTasks.Where(t => t.TaskID == taskID)
                                                .FirstOrDefault();
                if (task != null)
                {
                    task.TaskDetails = ContextHelper.ConvertXMLtoString(taskDetails);
                    dataContext.SaveChanges();
                }
            }
        }
        #endregion
    }
}
