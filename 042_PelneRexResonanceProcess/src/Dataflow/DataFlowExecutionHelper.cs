/*
 * Builds and stores a failure notification for a running process. The caller passes the process
 * manager, process ID, event name, error message, user name and audience in an argument
 * dictionary. The process is looked up to get its start time, and its start, failure time, elapsed
 * time, error message and machine name are added as labelled details. The notification is then
 * saved through an operations-database context, and any exception after the lookups is logged
 * rather than rethrown.
 */
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Events;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class DataflowExecutionHelper
    {
        public static void NewEventNotifications(ConnectionStrings connectionStrings, Dictionary<string, object> args, string subjectText = null, string descriptionText = null)
        {
            // These lookups and casts run before the try block, so a missing key or a value of the
            // wrong type reaches the caller instead of being logged.
            ProcessManager.ProcessManager processManager = (ProcessManager.ProcessManager)args["processManager"];
            int processId = (int)args["processID"];
            string eventName = (string)args["eventName"];
            string processError = (string)args["exceptionMessage"];
            string processUsername = (string)args["username"];
            string processAudience = (string)args["audiencename"];

            try
            {
                var process = processManager.GetProcessInstance(processId);

                // An unknown process ID ends the method quietly, without creating a notification
                // or logging anything.
                if (process == null)
                {
                    return;
                }
                var eventNotification = new EventNotification
                {
                    EventName = eventName,
                    SecondaryDescription = descriptionText
                };

                eventNotification.Details.Add("Audience", processAudience);
                eventNotification.Details.Add("User name", processUsername);

                // A null event name gives an empty subject, but the description would then begin
                // with " has failed".
                eventNotification.Subject = eventName ?? "";
                eventNotification.Description = eventName + " has failed with the following details";
                eventNotification.Details.Add("Start date", process.InitialisedTimeStamp.ToLocalTime().ToShortDateString());
                eventNotification.Details.Add("Start time", process.InitialisedTimeStamp.ToLocalTime().ToShortTimeString());
                eventNotification.Details.Add("Failure date", DateTime.Now.ToLocalTime().ToShortDateString());
                eventNotification.Details.Add("Failure time", DateTime.Now.ToLocalTime().ToShortTimeString());

                // The elapsed time runs from the process start, converted to local time, up to
                // now.
                var duration = DateTime.Now - process.InitialisedTimeStamp.ToLocalTime();
                string timeTaken;

                // The largest fitting unit sets the format: 45 s gives "45 second(s)", 90 s gives
                // "1 minute(s) 30 second(s)", and 3 h 5 min gives "3 hour(s) 5 minute(s)".
                if (duration.TotalSeconds < 60)
                {
                    timeTaken = $"{duration.Seconds} second(s)";
                }
                else if (duration.TotalMinutes < 60)
                {
                    timeTaken = $"{duration.Minutes} minute(s) {duration.Seconds} second(s)";
                }
                else if (duration.TotalHours < 24)
                {
                    timeTaken = $"{duration.Hours} hour(s) {duration.Minutes} minute(s)";
                }
                else
                {
                    timeTaken = $"{duration.Days} day(s) {duration.Hours} hour(s) {duration.Minutes} minute(s)";
                }
                eventNotification.Details.Add("Duration", timeTaken);

                eventNotification.Details.Add("Message", processError);
                eventNotification.Details.Add("Server", Environment.MachineName);

                // The context is disposed once the notification has been added.
                using (var opsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase, false, false))
                {
                    EventHelper.AddNewEventNotification(opsContext, eventNotification, connectionStrings);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the process ID and are not rethrown.
                LoggerHelper.Log($"Error notifying of process complete." +
                                                               $"ProcessID: {processId}  Message:  {ex.Message}", TraceEventType.Error,
                                              "Business Error");
            }
        }
    }
}
