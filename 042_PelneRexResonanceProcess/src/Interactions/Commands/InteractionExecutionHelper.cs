/*
 * Builds alert notifications for interaction workflow events and passes each one to
 * EventHelper.AddNewEventNotification to be stored. The main path reads a workflow summary from
 * the operations database, and an activity summary where one exists. It then chooses an object
 * type, subject and mode, and fills a Details map whose rows depend on the event name, ending with
 * the server name. Failure and activity-completion events can attach files: a diagnostics zip
 * copied into a Diagnostics folder, or an Excel workbook built from serialized result sets and
 * written to AlertAttachments. Separate entry points build long-running, targeted-threshold and
 * trigger-constraint notifications, and each wraps its main work in a try block that logs failures
 * instead of rethrowing.
 */
namespace PelneRex.Resonance.Process.Interactions.Commands
{
    using PelneRex.Shared;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.Configuration;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Events;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    using PelneRex.Resonance.Execution;
    using PelneRex.Resonance.Interactions;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Triggers;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Resonance.Shared.ExcelReporting;
    using global::Microsoft.EntityFrameworkCore;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using DocumentFormat.OpenXml.Spreadsheet;
    using PelneRex.Shared.Audit;
    /// <summary>
    /// Has only static members and no fields, so nothing is shared between calls; each method opens
    /// its own data context and builds a new EventNotification.
    /// </summary>
    public class InteractionExecutionHelper
    {
        /// <summary>
        /// Create a notification for an interaction workflow execution with a specified connection string.
        /// </summary>
        /// <param name="connectionStrings">the connection strings</param>
        /// <param name="args">the event dictionary</param>
        /// <param name="subjectText">the subject text</param>
        /// <param name="descriptionText">the description text</param>
        public static void NewEventNotifications(ConnectionStrings connectionStrings, Dictionary<string, object> args, string subjectText = null, string descriptionText = null)
        {
            // Defaults for keys that are absent from args; a Guid.Empty instanceID makes the code
            // below look the activity up by association instead of by instance.
            Guid instanceID = Guid.Empty;
            int workflowAssociationInstanceID = Int32.MinValue;
            Guid processAssociationID = Guid.Empty;
            // The optional keys are read with direct casts before the try block starts, so a value
            // of another type (for example a boxed long under workflowAssociationInstanceID)
            // throws InvalidCastException to the caller instead of being logged.
            if (args.TryGetValue("instanceID", out object instanceVal))
            {
                instanceID = (Guid)instanceVal;
            }
            if (args.TryGetValue("workflowAssociationInstanceID", out object workflowVal))
            {
                workflowAssociationInstanceID = (int)workflowVal;
            }
            if (args.TryGetValue("processAssociationID", out object processVal))
            {
                processAssociationID = (Guid)processVal;
            }
            // eventName is required: a missing key throws KeyNotFoundException here, outside the
            // try, so the caller sees it.
            string eventName = (string)args["eventName"];
            try
            {
                // sDC is built on interactionContext.Context, so the storage lookups and the final
                // AddNewEventNotification call share this context until the using block disposes
                // it.
                using (var interactionContext = new InteractionWorkflowDataContext(connectionStrings.OperationDatabase, true))
                {
                    StorageDataContext sDC = new StorageDataContext(interactionContext.Context);
                    WorkflowSummaryItem workflowItem = null;
                    ActivitySummaryItem activityItem = null;

                    // An instance ID is tried first as a workflow and then as an activity. Only
                    // when there is no instance ID is the activity looked up by association
                    // instance and process association IDs. A found activity supplies its parent
                    // InteractionWorkflow as workflowItem, and activityItem stays set for the
                    // activity rows added further down.
                    if (instanceID != Guid.Empty)
                    {
                        workflowItem = interactionContext.GetWorkflowSummaryItem(instanceID);
                        if (workflowItem == null)
                        {
                            activityItem = interactionContext.GetActivitySummaryItem(instanceID);
                            if (activityItem != null)
                            {
                                // Activities whose InteractionID equals their ProcessID are
                                // skipped unless the parent workflow is Data Synch. When
                                // InteractionWorkflow is null, the null-conditional yields null,
                                // which is not equal to Data Synch, so those activities also
                                // return without a notification.
                                if (activityItem.InteractionID == activityItem.ProcessID && activityItem.InteractionWorkflow?.WorkflowType != "Data Synch")
                                {
                                    return;
                                }
                                workflowItem = activityItem.InteractionWorkflow;
                            }
                        }
                    }
                    else if (workflowAssociationInstanceID != 0)
                    {
                        activityItem = interactionContext.GetActivitySummaryItem(workflowAssociationInstanceID, processAssociationID);
                        if (activityItem != null)
                        {
                            // The same skip rule as in the instance-ID branch, applied to the
                            // activity found by association.
                            if (activityItem.InteractionID == activityItem.ProcessID && activityItem.InteractionWorkflow?.WorkflowType != "Data Synch")
                            {
                                return;
                            }
                            workflowItem = activityItem.InteractionWorkflow;
                        }
                    }
                    // Nothing is stored when no workflow could be resolved, for example when the
                    // lookups found neither a workflow nor an activity.
                    if (workflowItem == null)
                    {
                        return;
                    }
                    // Mode starts from the workflow's sandbox flag; the audience branch below
                    // forces it to test.
                    bool isTest = workflowItem.IsSandBox;
                    string objectType;
                    string primaryDescription;
                    string subjectName;
                    WorkflowAssociation workflow = null;
                    string workflowType = workflowItem.WorkflowType;
                    // Chooses objectType, primaryDescription and subjectName from the workflow
                    // type. Audience Snapshot and Data Synch workflows notify only on Interaction
                    // Workflow Failure and return on any other event. Other types either take the
                    // audit-failure path or load the stored object to decide between an
                    // interaction and an audience.
                    if (workflowType != "Audience Snapshot")
                    {
                        if (workflowType != "Data Synch")
                        {
                            // For an audit-file failure the subject has no Test or Production
                            // suffix, unlike the general branch below.
                            if (workflowType == "Interaction" && eventName == "Audit File Generation Failure")
                            {
                                objectType = "Interaction";
                                primaryDescription = workflowItem.InteractionName;
                                subjectName = "Audit File Generation Failure";
                                // The as cast yields null when the stored object is not an
                                // Interaction; workflow then stays null and no Workflow row is
                                // added.
                                var interaction = sDC.GetSerializationObject(workflowItem.InteractionID, true, null) as Interaction;
                                if (interaction != null)
                                {
                                    workflow = interaction.GetWorkflowAssociation(workflowItem.WorkflowAssociationID);
                                }
                            }
                            else
                            {
                                // get instance details
                                var serializable = sDC.GetLatest(workflowItem.InteractionID, false, false, false, false);
                                // Returns without notifying when no stored version of the
                                // interaction exists; serializable is used only for this check.
                                if (serializable == null)
                                {
                                    return;
                                }
                                // The runtime type of the stored object decides the object type;
                                // any type other than Interaction or DataflowTemplate ends the
                                // method without a notification.
                                ISerializor serializer = sDC.GetSerializationObject(workflowItem.InteractionID, true);
                                primaryDescription = serializer.Name;
                                // subjectName becomes the notification's EventName. For example,
                                // Interaction Workflow Complete on a sandbox workflow is stored as
                                // Interaction Workflow Complete - Test.
                                subjectName = isTest ? eventName + " - Test" : eventName + " - Production";
                                if (serializer is Interaction)
                                {
                                    objectType = "Interaction workflow";
                                    workflow = ((Interaction)serializer).GetWorkflowAssociation(workflowItem.WorkflowAssociationID);
                                }
                                else if (serializer is DataflowTemplate)
                                {
                                    objectType = "Audience";
                                    isTest = true; // audience testing only
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            if (eventName != "Interaction Workflow Failure")
                            {
                                return;
                            }
                            // Data Synch workflows are reported under the data connector file type
                            // label, with a fixed subject name, since only the failure event
                            // reaches here.
                            objectType = StorageDataContext.FileType_DataConnector;
                            primaryDescription = workflowItem.InteractionName;
                            subjectName = "Data Connector Failure";
                        }
                    }
                    else
                    {
                        if (eventName != "Interaction Workflow Failure")
                        {
                            return;
                        }
                        objectType = "Audience Snapshot";
                        primaryDescription = workflowItem.InteractionName;
                        subjectName = "Audience Snapshot Failure";
                    }

                    // EventName is the resolved subjectName. Subject and Description are set later
                    // for each event, and descriptionText, which may be null, becomes
                    // SecondaryDescription.
                    EventNotification eventNotification = new EventNotification
                    {
                        EventName = subjectName,
                        SecondaryDescription = descriptionText
                    };
                    // The first Details row is keyed by the object type, with Interaction workflow
                    // shortened to Interaction; its value is the interaction or workflow name.
                    eventNotification.Details.Add(objectType == "Interaction workflow" ? "Interaction" : objectType, primaryDescription);
                    // workflow is set only on interaction paths; the data-connector check also
                    // keeps the Workflow row off data connector notifications.
                    if (workflow != null && objectType != StorageDataContext.FileType_DataConnector)
                    {
                        eventNotification.Details.Add("Workflow", workflow.Name);
                    }
                    // Mode is omitted for snapshots and data connectors. Audiences had isTest
                    // forced to true above, so they always show Test.
                    if (objectType != "Audience Snapshot" && objectType != StorageDataContext.FileType_DataConnector)
                    {
                        eventNotification.Details.Add("Mode", isTest ? "Test" : "Production");
                    }

                    // Each of the three timing branches below fills this in, each measuring from a
                    // different start time.
                    string duration = "";

                    // Activity completion events time the activity itself, from its trigger time
                    // to now. Recurrence completion uses the stored execution plan, and every
                    // other event times the whole workflow from its trigger time.
                    if (activityItem != null && (eventName == "Interaction Audience Complete" || eventName == "Interaction Fulfilment Complete"))
                    {
                        if (!string.IsNullOrEmpty(workflowItem.UserName))
                        {
                            eventNotification.Details.Add("User name", workflowItem.UserName);
                        }
                        eventNotification.Details.Add("Start date", activityItem.TriggeredTimestamp.ToLocalTime().ToShortDateString());
                        eventNotification.Details.Add("Start time", activityItem.TriggeredTimestamp.ToLocalTime().ToShortTimeString());
                        // GetDuration applies ToLocalTime to start again; for a DateTime that is
                        // already local, that conversion leaves the value unchanged.
                        duration = GetDuration(activityItem.TriggeredTimestamp.ToLocalTime(), DateTime.Now);
                    }
                    else if (workflowItem != null && eventName == "Interaction Recurrence Complete")
                    {
                        if (!string.IsNullOrEmpty(workflowItem.UserName))
                        {
                            eventNotification.Details.Add("User name", workflowItem.UserName);
                        }

                        // Parses ExecutionState into a PlanState; when that yields null, no
                        // recurrence rows or duration are added here.
                        var executionPlan = GetExecutionPlanDetail(workflowItem);
                        if (executionPlan != null)
                        {
                            // The recurrence runs from the first schedule state's StartDate to the
                            // last state's EndDate, and falls back to now while EndDate has no
                            // value. For example, a 45-minute span is formatted as 45 minute(s) 0
                            // second(s).
                            var recurrencedate = executionPlan.ScheduleStates.FirstOrDefault().StartDate;
                            var end = executionPlan.ScheduleStates.LastOrDefault().EndDate;
                            var enddate = end.HasValue ? end.Value : DateTime.Now;

                            eventNotification.Details.Add("Recurrence date", recurrencedate.ToLocalTime().ToShortDateString());
                            // The long time format includes seconds, unlike the short-format start
                            // times used in the other branches.
                            eventNotification.Details.Add("Recurrence time", recurrencedate.ToLocalTime().ToLongTimeString());
                            // Passes the raw StartDate, which GetDuration converts with
                            // ToLocalTime; enddate is passed unconverted.
                            duration = GetDuration(executionPlan.ScheduleStates.FirstOrDefault().StartDate, enddate);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(workflowItem.UserName))
                        {
                            eventNotification.Details.Add("User name", workflowItem.UserName);
                        }
                        eventNotification.Details.Add("Start date", workflowItem.TriggeredTimestamp.ToLocalTime().ToShortDateString());
                        eventNotification.Details.Add("Start time", workflowItem.TriggeredTimestamp.ToLocalTime().ToShortTimeString());
                        duration = GetDuration(workflowItem.TriggeredTimestamp.ToLocalTime(), DateTime.Now);
                    }

                    // Sets the Subject, Description and rows for each event. An event name that
                    // matches none of these branches is still stored with the common rows, but its
                    // Subject stays at the EventNotification default unless subjectText is
                    // supplied.
                    if (eventName == "Interaction Workflow Complete")
                    {
                        eventNotification.Subject = objectType + " completed - " + primaryDescription;
                        eventNotification.Description = objectType + " has completed with the following details";

                        // Completion is stamped with the current local time at the moment the
                        // notification is built.
                        eventNotification.Details.Add("Completion date", DateTime.Now.ToShortDateString());
                        eventNotification.Details.Add("Completion time", DateTime.Now.ToShortTimeString());
                        eventNotification.Details.Add("Duration", duration);
                    }
                    else if (eventName == "Interaction Recurrence Complete")
                    {
                        // The workflow name goes into the subject only when a WorkflowAssociation
                        // was resolved, which happens only for interaction workflows.
                        eventNotification.Subject = workflow != null ?
                            $"{objectType} recurrence completed - {primaryDescription} - {workflow.Name}" : objectType + " recurrence completed - " + primaryDescription;
                        eventNotification.Description = objectType + " recurrence has completed with the following details";

                        // Parses the execution plan a second time, this time to read the last
                        // schedule state's end date for the completion rows.
                        var end = GetExecutionPlanDetail(workflowItem).ScheduleStates.LastOrDefault().EndDate;
                        var enddate = end.HasValue ? end.Value : DateTime.Now;
                        eventNotification.Details.Add("Recurrence completion date", enddate.ToShortDateString());
                        eventNotification.Details.Add("Recurrence completion time", enddate.ToLongTimeString());
                        eventNotification.Details.Add("Duration", duration);
                    }
                    else if (eventName == "Interaction Workflow Failure")
                    {
                        eventNotification.Subject = objectType + " Failure - " + primaryDescription;
                        eventNotification.Description = objectType + " has failed with the following details";

                        // Activity rows are added only when the event resolved to an activity,
                        // whether through an activity instance ID or through the association lookup.
                        if (activityItem?.ActivityType != null)
                        {
                            eventNotification.Details.Add("Activity type", activityItem.ActivityType);
                            eventNotification.Details.Add("Activity name", activityItem.ActivityName);
                            if (activityItem.ActivityType.Contains("audience"))
                            {
                                eventNotification.Details.Add("Audience name", activityItem.ProcessName);
                            }
                        }
                        else if (activityItem != null)
                        {
                            eventNotification.Details.Add("Audience name", activityItem.ProcessName);
                        }

                        // Failure date and time are the current local time when this code runs.
                        eventNotification.Details.Add("Failure date", DateTime.Now.ToShortDateString());
                        eventNotification.Details.Add("Failure time", DateTime.Now.ToShortTimeString());
                        eventNotification.Details.Add("Duration", duration);
                        // The failure message comes from args. Without an error key this throws
                        // KeyNotFoundException, the outer catch logs it, and no notification is
                        // stored.
                        eventNotification.Details.Add("Message", (string)args["error"]);

                        // A separate try keeps attachment problems from losing the notification:
                        // any exception while building or copying the zip is logged, and execution
                        // continues to the common Server row and the store.
                        try
                        {
                            // An attachment is produced only when the
                            // InteractionFailureAlertsAttachZip setting in the operations database
                            // is true.
                            if (ConfigurationHelper.GetValue<bool>(connectionStrings.OperationDatabase, "InteractionFailureAlertsAttachZip"))
                            {
                                var fileOutputWriter = connectionStrings.GetFileOutputWriter();
                                InteractionAuditor diagnosticsGenerator = new InteractionAuditor();
                                // The auditor is scoped to the failing activity's association
                                // instance and user, both taken from activityItem.
                                diagnosticsGenerator.WorkflowAssociationInstanceID = activityItem.WorkflowAssociationInstanceID;
                                diagnosticsGenerator.User = activityItem.UserName;
                                // Working folder for the zip: by default under the user's
                                // ApplicationData folder, replaced by a new GUID-named folder
                                // under the writer's base when the file manager is a
                                // FileSystemFileManager.
                                var directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PelnerexInteraction", "Diagnostics");

                                // zip creation only works on local drives so store in a temporary folder on local drive first
                                if (fileOutputWriter.FileManager is FileSystemFileManager)
                                {
                                    directory = fileOutputWriter.CombineWithBase(Guid.NewGuid().ToString());
                                }
                                if (!Directory.Exists(directory))
                                {
                                    Directory.CreateDirectory(directory);
                                }
                                // Execute writes the diagnostics zip into directory and returns
                                // its file name, which is also used as the name of the copy.
                                var fileName = diagnosticsGenerator.Execute(connectionStrings, directory, null);
                                var zipFilePath = Path.Combine(directory, fileName);
                                // Copy file to Diagnostics directory
                                var filePath = fileOutputWriter.CombineWithBase("Diagnostics", fileName);
                                // Some writers need the Diagnostics folder created before a stream
                                // can be opened inside it.
                                if (fileOutputWriter.IsDirectoryCreationRequired)
                                {
                                    fileOutputWriter.CreateRelativeDirectory("Diagnostics");
                                }
                                // Streams the zip from the working folder into the writer's
                                // Diagnostics folder, so the attachment sits under the writer's
                                // base.
                                using (var fs = new FileStream(zipFilePath, FileMode.Open, FileAccess.Read))
                                {
                                    using (var outFile = fileOutputWriter.OpenWriteStream(filePath))
                                    {
                                        fs.CopyTo(outFile);
                                        outFile.Close();
                                    }
                                }
                                // Removes the working folder and everything in it; failures are
                                // ignored because the copy has already been written.
                                try { Directory.Delete(directory, true); } catch (Exception) { }
                                // The attachment is the copied file, because the working copy was
                                // just deleted.
                                eventNotification.FileAttachments.Add(filePath);
                            }
                        }
                        catch (Exception exception)
                        {
                            LoggerHelper.HandleException(exception, "Business Error");
                        }
                    }
                    else if (eventName == "Interaction Audience Complete" || eventName == "Interaction Fulfilment Complete")
                    {
                        // Subject and description come from the activity. For example, activity
                        // Email 1 in interaction Spring gives Email 1 from Interaction Spring has
                        // completed.
                        eventNotification.Subject = activityItem.ActivityName + " from Interaction " + primaryDescription + " has completed";
                        eventNotification.Description = $"The {activityItem.ActivityType} activity named {activityItem.ActivityName} has completed with the following details";

                        if (activityItem != null)
                        {
                            // The third row depends on the activity type. Audience types, matched
                            // by a case-sensitive substring check on audience, show the process as
                            // Audience name; Export shows it as Export template and Offer as Offer
                            // name. Other types get no process row.
                            eventNotification.Details.Add("Activity type", activityItem.ActivityType);
                            eventNotification.Details.Add("Activity name", activityItem.ActivityName);
                            if (activityItem.ActivityType.Contains("audience"))
                            {
                                eventNotification.Details.Add("Audience name", activityItem.ProcessName);
                            }
                            else if (activityItem.ActivityType == "Export")
                            {
                                eventNotification.Details.Add("Export template", activityItem.ProcessName);
                            }
                            else if (activityItem.ActivityType == "Offer")
                            {
                                eventNotification.Details.Add("Offer name", activityItem.ProcessName);
                            }
                            if (!string.IsNullOrWhiteSpace(activityItem.LogMessages))
                            {
                                // Log messages go into the email footer after a fixed heading and
                                // a blank line, not into Details.
                                eventNotification.EmailFooter = "Log Messages: \r\n \r\n" + activityItem.LogMessages;
                            }
                        }
                        eventNotification.Details.Add("Completion date", DateTime.Now.ToShortDateString());
                        eventNotification.Details.Add("Completion time", DateTime.Now.ToShortTimeString());
                        eventNotification.Details.Add("Duration", duration);

                        // Results holds serialized result sets. When present, they are turned into
                        // an Excel attachment, and any error is logged without stopping the
                        // notification.
                        if (!string.IsNullOrWhiteSpace(activityItem?.Results))
                        {
                            try
                            {
                                var fileOutputWriter = connectionStrings.GetFileOutputWriter();
                                // The GUID keeps file names unique across runs. Characters not
                                // allowed in file names, such as a slash in an interaction name,
                                // are removed later in GetExcelResults.
                                string resultsFileName = $"{primaryDescription} - {activityItem.ActivityName} " + Guid.NewGuid() + ".xlsx";
                                // A one-entry map keyed by activity name; showActivityTitle is
                                // false, so no title row is written above the activity's block.
                                GetExcelResults(fileOutputWriter, new Dictionary<string, string>() { { activityItem.ActivityName, activityItem.Results } }, resultsFileName, eventNotification, false);
                            }
                            catch (Exception exception)
                            {
                                LoggerHelper.HandleException(exception, "Business Error");
                            }
                        }
                    }
                    else if (eventName == "Interaction Workflow Pause")
                    {
                        eventNotification.Subject = objectType + " paused - " + primaryDescription;
                        eventNotification.Description = objectType + " has paused with the following details";

                        // Activity rows are skipped for audiences; an activity with no type adds
                        // only its process name, as Audience name.
                        if (activityItem != null && objectType != "Audience")
                        {
                            if (activityItem.ActivityType != null)
                            {
                                eventNotification.Details.Add("Activity type", activityItem.ActivityType);
                                eventNotification.Details.Add("Activity name", activityItem.ActivityName);
                                if (activityItem.ActivityType.Contains("audience"))
                                {
                                    eventNotification.Details.Add("Audience name", activityItem.ProcessName);
                                }
                            }
                            else
                            {
                                eventNotification.Details.Add("Audience name", activityItem.ProcessName);
                            }
                        }
                        eventNotification.Details.Add("Pause date", DateTime.Now.ToShortDateString());
                        eventNotification.Details.Add("Pause time", DateTime.Now.ToShortTimeString());
                        eventNotification.Details.Add("Duration", duration);

                        // The footer is set from the log messages whenever an activity is present,
                        // even for audiences, whose activity rows were skipped above.
                        if (!string.IsNullOrWhiteSpace(activityItem?.LogMessages))
                        {
                            eventNotification.EmailFooter = "Log Messages: \r\n \r\n" + activityItem.LogMessages;
                        }
                    }
                    else if (eventName == "Audit File Generation Failure")
                    {
                        // Subject and description are fixed text plus the activity name; the rows
                        // below follow the activity completion branch.
                        eventNotification.Subject = "Failed to generate audit file for audience activity - " + activityItem.ActivityName;
                        eventNotification.Description = "Failed to generate audit file for activity " + activityItem.ActivityName;

                        if (activityItem != null)
                        {
                            eventNotification.Details.Add("Activity type", activityItem.ActivityType);
                            eventNotification.Details.Add("Activity name", activityItem.ActivityName);
                            if (activityItem.ActivityType.Contains("audience"))
                            {
                                eventNotification.Details.Add("Audience name", activityItem.ProcessName);
                            }
                            else if (activityItem.ActivityType == "Export")
                            {
                                eventNotification.Details.Add("Export template", activityItem.ProcessName);
                            }
                            else if (activityItem.ActivityType == "Offer")
                            {
                                eventNotification.Details.Add("Offer name", activityItem.ProcessName);
                            }
                            if (!string.IsNullOrWhiteSpace(activityItem.LogMessages))
                            {
                                eventNotification.EmailFooter = "Log Messages: \r\n \r\n" + activityItem.LogMessages;
                            }
                        }
                        // Even for this failure event, the timestamps are labelled Completion date
                        // and Completion time.
                        eventNotification.Details.Add("Completion date", DateTime.Now.ToShortDateString());
                        eventNotification.Details.Add("Completion time", DateTime.Now.ToShortTimeString());
                        eventNotification.Details.Add("Duration", duration);
                    }

                    // Every notification that reaches this point records the machine that produced
                    // it.
                    eventNotification.Details.Add("Server", Environment.MachineName);
                    // A non-blank subjectText replaces whatever subject the event branch set, and
                    // also supplies one when no branch set it.
                    if (!string.IsNullOrWhiteSpace(subjectText))
                    {
                        eventNotification.Subject = subjectText;
                    }
                    // Stores the notification through the same context used for the lookups above.
                    EventHelper.AddNewEventNotification(interactionContext.Context, eventNotification, connectionStrings);
                }
            }
            catch (Exception e)
            {
                // Any failure inside the try, whether in lookups, attachments or the store, is
                // logged with the instance ID and swallowed. instanceID is Guid.Empty when the
                // event was resolved by association.
                LoggerHelper.Log("Error notifying of interaction workflow complete. WorkflowInstanceID: " + instanceID.ToString() + "  Message:  " + e.Message, TraceEventType.Error, "Business Error");
            }
        }

        /// <summary>
        /// Formats end minus start as a readable span of at most three units, chosen by total
        /// length, and drops the smaller units. Under 60 s it shows only seconds, under an hour
        /// minutes and seconds, under a day hours and minutes, and otherwise days, hours and
        /// minutes. Example: 3,725 s is 62 minutes in total, so it falls into the hour case and
        /// gives 1 hour(s) 2 minute(s). Because start is converted with ToLocalTime, end is
        /// expected in local time.
        /// </summary>
        internal static string GetDuration(DateTime start, DateTime end)
        {
            TimeSpan ts = end - start.ToLocalTime();
            string duration = "";
            // A negative span also lands here and prints only the seconds component, which is then
            // zero or negative.
            if (ts.TotalSeconds < 60)
            {
                duration = $"{ts.Seconds} second(s)";
            }
            else if (ts.TotalMinutes < 60)
            {
                duration = $"{ts.Minutes} minute(s) {ts.Seconds} second(s)";
            }
            else if (ts.TotalHours < 24)
            {
                duration = $"{ts.Hours} hour(s) {ts.Minutes} minute(s)";
            }
            else
            {
                // Example: 25 hours 30 minutes gives 1 day(s) 1 hour(s) 30 minute(s).
                duration = $"{ts.Days} day(s) {ts.Hours} hour(s) {ts.Minutes} minute(s)";
            }
            return duration;
        }

        /// <summary>
        /// Parses the workflow's ExecutionState string as XML and deserializes it into a PlanState;
        /// returns null when the conversion yields no XML.
        /// </summary>
        internal static Execution.PlanState GetExecutionPlanDetail(WorkflowSummaryItem wflow)
        {
            var state = wflow.ExecutionState;
            var xml = ContextHelper.ConvertStringtoXML(state);
            if (xml != null)
            {
                return Deserializor.Deserialize<Execution.PlanState>(xml);
            }
            return null;
        }

        /// <summary>
        /// Builds an Excel attachment from serialized activity results. Each map entry pairs an
        /// activity name with its results XML. Metadata Summary sets feed an Audience sheet, with a
        /// Count column merged in from the Output counts set, and Offer counts sets feed a
        /// Fulfilment counts sheet. The workbook is written under AlertAttachments and its path
        /// added to the notification; any error is logged and leaves the notification without this
        /// attachment.
        /// </summary>
        internal static void GetExcelResults(FileOutputWriter outputWriter, Dictionary<string, string> dflows, string fileName, EventNotification notification, bool showActivityTitle)
        {
            try
            {
                var results = new Dictionary<string, ResultSet>();
                var audienceSummary = new Dictionary<string, ResultSet>();
                foreach (var dataflow in dflows)
                {
                    // get audience summary from stored results
                    var resultElement = ContextHelper.ConvertStringtoXML(dataflow.Value);
                    // Entries whose value does not convert to XML are skipped.
                    if (resultElement != null)
                    {
                        var audienceResults = InstanceResults.Deserialize(resultElement);
                        foreach (ResultSet rs in audienceResults.Results)
                        {
                            switch (rs.Name)
                            {
                                case "Metadata Summary":
                                    // Only the first Metadata Summary per key is kept. The set
                                    // itself is stored, so the Count column and values added below
                                    // change the deserialized ResultSet.
                                    if (!results.ContainsKey(dataflow.Key))
                                    {
                                        results.Add(dataflow.Key, rs);

                                        // SingleOrDefault throws when there is more than one
                                        // Output counts set, and the outer catch then abandons the
                                        // whole workbook.
                                        var outputsResults = audienceResults.Results.SingleOrDefault(rst => rst.Name == "Output counts");
                                        if (outputsResults == null)
                                        {
                                            // continue applies to the enclosing foreach over
                                            // result sets, so the Metadata Summary set is kept
                                            // without a Count column.
                                            continue;
                                        }

                                        results[dataflow.Key].AdditionalColumns.Add("Count");
                                        foreach (var row in results[dataflow.Key].Rows)
                                        {
                                            // Rows are matched by label. For example, a summary
                                            // row Email and an output row Email with value 1200
                                            // give that row 1200 under Count. A row with no match
                                            // ends up with fewer values than columns. Duplicate
                                            // labels in Output counts make SingleOrDefault throw.
                                            var outputRow = outputsResults.Rows.SingleOrDefault(output => output.Label == row.Label);
                                            if (outputRow != null)
                                            {
                                                row.AdditionalRowValues.Add(outputRow.Value.ToString());
                                            }
                                        }
                                    }
                                    break;
                                case "Offer counts":
                                    // Offer counts sets go into the fulfilment summary unchanged;
                                    // only the first per key is kept.
                                    if (!audienceSummary.ContainsKey(dataflow.Key))
                                    {
                                        audienceSummary.Add(dataflow.Key, rs);
                                    }
                                    break;
                            }
                        }
                    }
                }
                // generate excel attachment
                ExcelDocComponents excelDoc = new ExcelDocComponents();
                // The Cast does not change the elements, so this is a non-empty check. The
                // Audience sheet shows the additional columns but no value column.
                if (results.Cast<KeyValuePair<string, ResultSet>>().Any())
                {
                    GetExcelResultWorksheet(excelDoc, results, "Audience", true, false, showActivityTitle);
                }
                // The fulfilment sheet shows the value column and no additional columns.
                if (audienceSummary.Cast<KeyValuePair<string, ResultSet>>().Any())
                {
                    GetExcelResultWorksheet(excelDoc, audienceSummary, "Fulfilment counts", false, true, showActivityTitle);
                }
                // When neither kind of result set was found, nothing is written and the
                // notification gets no attachment.
                if (excelDoc.WorkSheets.Any())
                {
                    excelDoc.FinalizeWorksheets();

                    if (outputWriter.IsDirectoryCreationRequired && !outputWriter.DirectoryExists(outputWriter.CombineWithBase("AlertAttachments")))
                    {
                        outputWriter.CreateDirectory(outputWriter.CombineWithBase("AlertAttachments"));
                    }

                    // Removes characters not allowed in Windows file names (backslash, slash,
                    // colon, asterisk, question mark, double quote, angle brackets and pipe); for
                    // example, A/B: C.xlsx becomes AB C.xlsx.
                    Regex removeInvalidChars = new Regex("[\\\\/:*?\"<>|]");
                    fileName = removeInvalidChars.Replace(fileName, "");
                    // Writing excel file to path
                    string path = outputWriter.CombineWithBase("AlertAttachments", fileName);

                    // The workbook is rendered into memory and the stream is rewound to position 0
                    // before copying; without the rewind, CopyTo would start at the end and write
                    // an empty file.
                    var reportGen = new Resonance.Shared.ExcelPackage();
                    using (MemoryStream msTemp = new MemoryStream())
                    {
                        reportGen.CreateExcelReportStream(msTemp, excelDoc.WorkSheets, excelDoc.StylesheetBuilder);
                        msTemp.Position = 0;
                        using (var fileStream = outputWriter.OpenWriteStream(path))
                        {
                            msTemp.CopyTo(fileStream);
                            fileStream.Close();
                        }
                    }

                    // The attached path is the file just written under AlertAttachments.
                    notification.FileAttachments.Add(path);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
            }
        }

        /// <summary>
        /// Get Excel detail at the results name
        /// <param name="results">the dictionary of result sets</param>
        /// <param name="worksheetName">the name of work sheet</param>
        /// <param name="showAdditionalColumns">if to show additional result columns</param>
        /// <param name="showCount">if to show the result counts columns</param>
        /// <param name="showTitle">if to show the task title row</param>
        /// </summary>
        static void GetExcelResultWorksheet(ExcelDocComponents excelDoc, Dictionary<string, ResultSet> results, string worksheetName, bool showAdditionalColumns, bool showCount, bool showTitle)
        {
            // Adds one worksheet named worksheetName and writes each result set into it in turn:
            // an optional title row with the map key, a header row, one row per result row, and an
            // optional blank closing row. Each set has one label column, plus one value column
            // when showCount, plus its additional columns when showAdditionalColumns. For example,
            // the Audience sheet with one Count column has 2 columns, and the fulfilment sheet has
            // 2 (label and value).
            try
            {
                var excelSheet = excelDoc.AddNewWorkSheet(worksheetName);

                foreach (var processResult in results)
                {
                    var result = processResult.Value;

                    int numberOfColumns = 1;
                    // Add 1 for value column if showing counts
                    if (showCount)
                        numberOfColumns++;
                    // Add number of additional columns to existing column count
                    if (showAdditionalColumns)
                        numberOfColumns += result.AdditionalColumns.Count;

                    if (showTitle)
                    {
                        // Add the header row for the results
                        var excelTitleColumn = excelSheet.BuildExcelWorksheet_AddRow(numberOfColumns);
                        // The title cell holds the map key, which is the activity name.
                        excelSheet.BuildExcelWorksheet_AddInlineStr(excelTitleColumn, 0, processResult.Key, ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, false);
                        // fill out the rest of the row with empty cells so width is calculated appropriately
                        for (int i = 1; i < numberOfColumns; i++) excelSheet.BuildExcelWorksheet_AddInlineStr(excelTitleColumn, i, string.Empty, ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, false);
                    }

                    int curColumnIndex = 0;
                    var excelHeaderColumn = excelSheet.BuildExcelWorksheet_AddRow(numberOfColumns);
                    // The Audience sheet always heads its first column Output; other sheets use
                    // the set's own LabelTitle.
                    excelSheet.BuildExcelWorksheet_AddInlineStr(excelHeaderColumn, curColumnIndex, worksheetName == "Audience" ? "Output" : result.LabelTitle, ExcelHelper.StyleMidBackgroundWhiteBorderTop, true);
                    if (showCount)
                    {
                        curColumnIndex++;
                        excelSheet.BuildExcelWorksheet_AddInlineStr(excelHeaderColumn, curColumnIndex, result.ValueTitle, ExcelHelper.StyleMidBackgroundWhiteBorderTop, true);
                    }
                    // Headers for the additional columns follow the label column and the optional
                    // value column, in the set's column order.
                    if (showAdditionalColumns && result.AdditionalColumns?.Any() == true)
                    {
                        foreach (var extraCol in result.AdditionalColumns)
                        {
                            curColumnIndex++;
                            excelSheet.BuildExcelWorksheet_AddInlineStr(excelHeaderColumn, curColumnIndex, extraCol, ExcelHelper.StyleMidBackgroundWhiteBorderTop, true);
                        }
                    }

                    foreach (var resultValue in result.Rows)
                    {
                        var excelResultColumn = excelSheet.BuildExcelWorksheet_AddRow(numberOfColumns);
                        curColumnIndex = 0;
                        excelSheet.BuildExcelWorksheet_AddInlineStr(excelResultColumn, curColumnIndex, resultValue.Label, ExcelHelper.StyleOffWhiteBackground);
                        if (showCount)
                        {
                            curColumnIndex++;
                            // Values are written with AddCellValue, while labels and additional
                            // values are written as inline strings.
                            excelSheet.BuildExcelWorksheet_AddCellValue(excelResultColumn, curColumnIndex, resultValue.Value.ToString(), ExcelHelper.StyleOffWhiteBackground);
                        }
                        if (showAdditionalColumns && result.AdditionalColumns?.Any() == true)
                        {
                            for (int i = 0; i < result.AdditionalColumns.Count; i++)
                            {
                                // Rows that carry fewer values than there are additional columns
                                // leave the trailing cells unwritten.
                                if (i < resultValue.AdditionalRowValues.Count)
                                {
                                    curColumnIndex++;
                                    excelSheet.BuildExcelWorksheet_AddInlineStr(excelResultColumn, curColumnIndex, resultValue.AdditionalRowValues[i], ExcelHelper.StyleOffWhiteBackground);
                                }
                            }
                        }
                    }

                    if (showTitle)
                    {
                        // Add the "end title box" - full line with empty cells
                        var excelEmptyColumn = excelSheet.BuildExcelWorksheet_AddRow(numberOfColumns);
                        // A row of empty off-white cells closes each titled block.
                        for (int i = 0; i < numberOfColumns; i++) excelSheet.BuildExcelWorksheet_AddInlineStr(excelEmptyColumn, i, string.Empty, ExcelHelper.StyleOffWhiteBackground, false);
                    }
                }
            }
            catch (Exception e)
            {
                // An error here is logged and control returns to GetExcelResults, which still
                // finalizes and writes any worksheets already added, including one only partly
                // filled.
                LoggerHelper.HandleException(e, "Business Error");
            }
        }

        /// <summary>
        /// Create a notification for a long running interaction activity execution 
        /// </summary>
        /// <param name="connectionStrings">the connection strings</param>
        /// <param name="executionInstanceID">the workflow execution ID</param>
        /// <param name="startTime">the start time of the activity</param>
        public static void AddLongRunningEventNotification(ConnectionStrings connectionStrings, Guid executionInstanceID, DateTime startTime)
        {
            // Finds the data workflow row for the execution instance, together with its
            // interaction workflow, under read-committed isolation. Unlike NewEventNotification,
            // it takes the object type from the stored object's Type string, records an audit item
            // for interactions, and computes both the workflow and the activity durations inline.
            try
            {
                using (var clientOpsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase, false, false))
                {
                    clientOpsContext.SetIsolationLevelReadCommitted();
                    op_DataWorkflow workflow = null;
                    op_InteractionWorkflow interactionItem = null;

                    using (var interactionContext = new InteractionWorkflowDataContext(clientOpsContext, false))
                    {
                        workflow = interactionContext.op_DataWorkflows
                                                .Include(df => df.InteractionWorkflow)
                                                .FirstOrDefault(df => df.WorkflowInstanceID == executionInstanceID);

                        if (workflow != null)
                        {
                            // The same skip rule as in NewEventNotification, but without the Data
                            // Synch exception.
                            if (workflow.InteractionID == workflow.ProcessID)
                            {
                                return;
                            }

                            interactionItem = workflow.InteractionWorkflow;
                        }
                    }

                    // Returns when no data workflow matched or when it had no interaction
                    // workflow.
                    if (interactionItem == null)
                    {
                        return;
                    }

                    var sDC = new StorageDataContext(clientOpsContext);
                    bool isTest = interactionItem.IsSandBox;
                    string objectType = interactionItem.WorkflowType;
                    string subjectName = string.Empty;
                    // Starts as the production event name; only the non-snapshot path can switch
                    // it to Test, so snapshots always use the production name.
                    string eventName = "Long Running Interaction Activity - Production";

                    // Fetched before the type check, but used only for workflows that are not
                    // snapshots.
                    var serialized = sDC.GetLatest(interactionItem.InteractionID, false, false, false, false);
                    if (interactionItem.WorkflowType == "Audience Snapshot")
                    {
                        objectType = "Audience Snapshot";
                        subjectName = interactionItem.InteractionName;
                    }
                    else
                    {
                        if (serialized == null)
                        {
                            return;
                        }

                        subjectName = serialized.Name;
                        if (serialized.Type == "Interaction")
                        {
                            objectType = "Interaction workflow";

                            // Interaction workflows also get an audit record of the long-running
                            // activity, written before the notification is built.
                            var auditEvent = new AuditItemInteractionEvent(interactionItem.WorkflowAssociationID, serialized.ID, serialized.VersionControlID, workflow?.ActivityName, interactionItem.AssociationName, interactionItem.WorkflowAssociationInstanceID, AuditItemInteractionEventSubType.LongRunningActivity, interactionItem.IsSandBox)
                            {
                                UserName = interactionItem.UserName,
                                ServerName = Environment.MachineName,
                                InteractionName = serialized.Name,
                                WorkflowType = "Interaction"
                            };
                            AuditItemHelper.AddAuditItem(connectionStrings, auditEvent);
                        }
                        else if (serialized.Type == "Audience")
                        {
                            objectType = "Audience";
                            isTest = true;  // audience testing only
                        }
                        else
                        {
                            return;
                        }

                        if (isTest)
                        {
                            // For example, Long Running Interaction Activity - Production becomes
                            // Long Running Interaction Activity - Test.
                            eventName = eventName.Replace("Production", "Test");
                        }
                    }

                    EventNotification eventNotification = new EventNotification
                    {
                        EventName = eventName
                    };
                    // Interaction workflows get separate Interaction and Workflow rows; other
                    // types get a single row keyed by the object type.
                    if (objectType == "Interaction workflow")
                    {
                        eventNotification.Details.Add("Interaction", subjectName);
                        eventNotification.Details.Add("Workflow", interactionItem.AssociationName);
                    }
                    else
                    {
                        eventNotification.Details.Add(objectType, subjectName);
                    }
                    if (objectType != "Audience Snapshot")
                    {
                        if (isTest)
                        {
                            eventNotification.Details.Add("Mode", "Test");
                        }
                        else
                        {
                            eventNotification.Details.Add("Mode", "Production");
                        }
                    }

                    // For example, an audience named Spring list gives the subject Long running
                    // Audience - Spring list.
                    eventNotification.Subject = string.Format("Long running {0} - {1}", objectType, subjectName);
                    eventNotification.Description = string.Format("{0} has triggered the long running activity alert", objectType);
                    if (!string.IsNullOrEmpty(interactionItem.UserName))
                    {
                        eventNotification.Details.Add("User name", interactionItem.UserName);
                    }
                    eventNotification.Details.Add("Workflow start date", interactionItem.TriggeredTimestamp.ToLocalTime().ToShortDateString());
                    eventNotification.Details.Add("Workflow start time", interactionItem.TriggeredTimestamp.ToLocalTime().ToShortTimeString());

                    // Same thresholds and formats as GetDuration, measured in local time from the
                    // workflow's trigger time to now.
                    TimeSpan ts = DateTime.Now - interactionItem.TriggeredTimestamp.ToLocalTime();
                    string duration = "";
                    if (ts.TotalSeconds < 60)
                    {
                        duration = string.Format("{0} second(s)", ts.Seconds);
                    }
                    else if (ts.TotalMinutes < 60)
                    {
                        duration = string.Format("{0} minute(s) {1} second(s)", ts.Minutes, ts.Seconds);
                    }
                    else if (ts.TotalHours < 24)
                    {
                        duration = string.Format("{0} hour(s) {1} minute(s)", ts.Hours, ts.Minutes);
                    }
                    else
                    {
                        duration = string.Format("{0} day(s) {1} hour(s) {2} minute(s)", ts.Days, ts.Hours, ts.Minutes);
                    }
                    eventNotification.Details.Add("Workflow duration", duration);

                    eventNotification.Details.Add("Activity start date", startTime.ToLocalTime().ToShortDateString());
                    eventNotification.Details.Add("Activity start time", startTime.ToLocalTime().ToShortTimeString());

                    // The activity duration is measured in UTC, so startTime is expected as a UTC
                    // value; it is converted to local time only for the displayed date and time
                    // above.
                    ts = DateTime.UtcNow - startTime;
                    duration = "";
                    if (ts.TotalSeconds < 60)
                    {
                        duration = string.Format("{0} second(s)", ts.Seconds);
                    }
                    else if (ts.TotalMinutes < 60)
                    {
                        duration = string.Format("{0} minute(s) {1} second(s)", ts.Minutes, ts.Seconds);
                    }
                    else if (ts.TotalHours < 24)
                    {
                        duration = string.Format("{0} hour(s) {1} minute(s)", ts.Hours, ts.Minutes);
                    }
                    else
                    {
                        duration = string.Format("{0} day(s) {1} hour(s) {2} minute(s)", ts.Days, ts.Hours, ts.Minutes);
                    }
                    eventNotification.Details.Add("Activity duration", duration);

                    // workflow is non-null here, because interactionItem is set only from a
                    // workflow that was found. Activities without a type add only the process
                    // name.
                    if (workflow.ActivityType != null)
                    {
                        eventNotification.Details.Add("Activity type", workflow.ActivityType);
                        eventNotification.Details.Add("Activity name", workflow.ActivityName);
                        if (workflow.ActivityType.Contains("audience"))
                        {
                            eventNotification.Details.Add("Audience name", workflow.ProcessName);
                        }
                    }
                    else
                    {
                        eventNotification.Details.Add("Audience name", workflow.ProcessName);
                    }

                    eventNotification.Details.Add("Server", Environment.MachineName);
                    EventHelper.AddNewEventNotification(clientOpsContext, eventNotification, connectionStrings);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Log(string.Format("Error notifying of long running worklow. WorkflowInstanceID: {0}  Message:  {1}", executionInstanceID.ToString(), e.Message), TraceEventType.Error, "Business Error");
            }
        }

        /// <summary>
        /// Create a notification which checks if a specific activity has exceeded the target warning limit threshold
        /// </summary>
        /// <param name="actionInstance">the action instance</param>
        /// <param name="selectedCount">the selected target population count</param>
        /// <param name="isTest">if the workflow is in test mode</param>
        /// <param name="connectionStrings">the connection strings</param>
        public static void AddTargetedWarningExceededEventNotification(IActionInstanceChannelExecution actionInstance, long selectedCount, bool isTest, ConnectionStrings connectionStrings)
        {
            // Builds a threshold-exceeded notification from the running action and its process
            // instance. The context opened here is disposed when the try block ends, and the
            // notification is stored through it together with the connectionStrings argument.
            try
            {
                using var clientOpsContext = ContextHelper.GetClientOpsContext(actionInstance.ProcessInstance.ConnectionStrings.OperationDatabase, false, false);
                var activityItem = actionInstance.ProcessAction as ActionChannelExecution;
                var instance = actionInstance.ProcessInstance as IProcessInstanceDataflow;
                EventNotification eventNotification = new EventNotification
                {
                    EventName = "Interaction Activity - Targeted Threshold Exceeded",
                    Subject = "Activity targeted threshold limit exceeded",
                    Description = $"The activity '{activityItem.ActivityName}' in interaction '{instance.InteractionName}' has exceeded the warning threshold limit set at channel '{activityItem.Channel?.Name}'"
                };
                eventNotification.Details.Add("Interaction", instance.InteractionName);
                eventNotification.Details.Add("Workflow", instance.AssociationName);
                eventNotification.Details.Add("Activity", activityItem.ActivityName);
                eventNotification.Details.Add("Channel", activityItem.Channel?.Name);
                eventNotification.Details.Add("Mode", isTest ? "Test" : "Production");
                // The limit row appears only when the channel has a limit. Both numbers use the
                // #,#0 format: 25000 becomes 25,000 with a comma group separator, and 0 stays 0.
                if (activityItem.Channel.TargetedWarningLimit != null)
                {
                    eventNotification.Details.Add("Threshold limit", activityItem.Channel.TargetedWarningLimit.Value.ToString("#,#0"));
                }
                eventNotification.Details.Add("Selected count", selectedCount.ToString("#,#0"));

                if (!string.IsNullOrEmpty(instance.UserName))
                {
                    eventNotification.Details.Add("User name", instance.UserName);
                }

                EventHelper.AddNewEventNotification(clientOpsContext, eventNotification, connectionStrings);
            }
            catch (Exception e)
            {
                // Failures are logged with the channel execution ID and not rethrown.
                LoggerHelper.Log(string.Format("Error notifying of activity threshold warning: {0}  Message:  {1}", actionInstance.ChannelExecutionID.ToString(), e.Message), TraceEventType.Error, "Business Error");
            }
        }

        /// <summary>
        /// Create a notification a database trigger constraint failure
        /// </summary>
        /// <param name="connectionStrings">the connection strings</param>
        /// <param name="trigger">the database trigger</param>
        /// <param name="constraintRuleName">the constraint rule name</param>
        /// <param name="error">the exception</param>
        public static void AddTriggerConstraintFailureNotification(ConnectionStrings connectionStrings, ITrigger trigger, string constraintRuleName, Exception error)
        {
            try
            {
                // Builds the notification directly from the trigger and the exception, with no
                // lookups; the context is used only to store it.
                using (var clientOpsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase, false, false))
                {
                    // The event name carries a Test or Production suffix from the trigger's
                    // sandbox flag, matching the Mode row below.
                    string eventname = trigger.IsSandBox ? $"Database Trigger Constraint Failure - Test" : $"Database Trigger Constraint Failure - Production";
                    EventNotification eventNotification = new EventNotification
                    {
                        EventName = eventname
                    };
                    eventNotification.Details.Add("Interaction", trigger.InteractionName);
                    eventNotification.Details.Add("Workflow", trigger.Name);
                    eventNotification.Details.Add("Constraint rule name", constraintRuleName);
                    eventNotification.Details.Add("Mode", trigger.IsSandBox ? "Test" : "Production");

                    eventNotification.Subject = "Interaction database trigger constraint failure - " + trigger.InteractionName + " - " + trigger.Name;
                    eventNotification.Description = $"Interaction database trigger constraint has failed with the following details:";

                    // DateTime.Now is already local, so ToLocalTime leaves it unchanged.
                    eventNotification.Details.Add("Date", DateTime.Now.ToLocalTime().ToShortDateString());
                    eventNotification.Details.Add("Time", DateTime.Now.ToLocalTime().ToShortTimeString());
                    if (!string.IsNullOrEmpty(trigger.UserName))
                    {
                        eventNotification.Details.Add("User name", trigger.UserName);
                    }
                    eventNotification.Details.Add("Server", Environment.MachineName);

                    // Only the exception's message is recorded, not its stack trace or inner
                    // exceptions.
                    eventNotification.Details.Add("Error details", error.Message);

                    EventHelper.AddNewEventNotification(clientOpsContext, eventNotification, connectionStrings);
                }
            }
            catch (Exception e)
            {
                // Errors are logged with the trigger execution ID and swallowed.
                LoggerHelper.Log("Error notifying of Interaction database trigger constraint failure. TriggerExecutionID: " + trigger.TriggerExecutionID.ToString() + "  Message:  " + e.Message, TraceEventType.Error, "Business Error");
            }
        }
    }
}
