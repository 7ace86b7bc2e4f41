/*
 * Builds and publishes a notification when a workflow instance completes or fails.
 * NewEventNotifications looks up the workflow summary for the instance, falling back to the parent
 * of its activity summary. It classifies the item as an audience snapshot, interaction workflow or
 * audience, and fills in the subject, description and details according to the event name. It then
 * sends the notification through EventHelper.SendToPubSub and records it in EventsFired.
 * BuildActivityResultsLookup turns activity results into a name-to-result map that feeds the Excel
 * attachment added on completion.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Events;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static class EventNotificationHelper
    {
        /// <summary>
        /// descriptionText becomes the secondary description. A non-blank subjectText replaces
        /// whatever subject is built below.
        /// </summary>
        public static void NewEventNotifications(ConnectionStrings connectionStrings, Dictionary<string, object> args, string subjectText = null, string descriptionText = null)
        {
            // These reads run before the try block, so a missing key or a value of the wrong type
            // throws to the caller instead of being logged.
            Guid instanceID = (Guid)args["instanceID"];
            string eventName = (string)args["eventName"];

            try
            {
                // check for the summary item
                using (InteractionWorkflowDataContext icontext = new InteractionWorkflowDataContext(connectionStrings.OperationDatabase, true))
                {
                    // Wraps icontext.Context, so the interaction lookups below go through the same
                    // underlying context.
                    StorageDataContext context = new StorageDataContext(icontext.Context);

                    // first check for a workflow summary item
                    WorkflowSummaryItem bestSummaryItem = icontext.GetWorkflowSummaryItemWithResults(instanceID);
                    ActivitySummaryItem activitySummaryItem = null;

                    // Notification for errors do not contain summary items by default, Build manually
                    // This would happen when an exception is handled by the workflow engine and notifications
                    // were tasked correctly and no exception were thrown by the usual exception handlers.
                    if (bestSummaryItem == null)
                    {
                        // maybe there's an activity summary
                        activitySummaryItem = icontext.GetActivitySummaryItem(instanceID);
                        // The activity summary is only a fallback. An activity whose InteractionID
                        // equals its ProcessID is treated as an audience and produces no
                        // notification.
                        if (activitySummaryItem != null)
                        {
                            // check for an audience
                            if (activitySummaryItem.InteractionID == activitySummaryItem.ProcessID)
                            {
                                return;
                            }

                            // build the best summary item
                            bestSummaryItem = activitySummaryItem.InteractionWorkflow;
                        }
                    }

                    // unable to determine the workflow summary item so no notifications are available
                    if (bestSummaryItem == null)
                    {
                        return;
                    }

                    // Starts from the summary's sandbox flag; the Audience branch below sets it to
                    // true.
                    bool isTesting = bestSummaryItem.IsSandBox;

                    string type = string.Empty;
                    string name = string.Empty;
                    string nameDetail = string.Empty;
                    WorkflowAssociation workflowAssociation = null;

                    // Audience snapshots notify only on failure: every other event returns here
                    // without sending anything.
                    if (bestSummaryItem.WorkflowType == "Audience Snapshot")
                    {
                        if (eventName != "Interaction Workflow Failure")
                        {
                            return;
                        }

                        type = "Audience Snapshot";
                        name = bestSummaryItem.InteractionName;

                        // Snapshot details get no Test or Production suffix and, further down, no
                        // Mode entry.
                        nameDetail = "Audience Snapshot Failure";
                    }
                    else
                    {

                        // see if the item exists
                        var itemExists = context.GetLatest(bestSummaryItem.InteractionID, false, false, false, false);

                        if (itemExists == null)
                        {
                            return;
                        }

                        // load the interaction
                        var interactionSO = context.GetSerializationObject(bestSummaryItem.InteractionID, true);

                        name = interactionSO.Name;

                        // build the name and detail according to the type of item
                        nameDetail = isTesting ? eventName + " - Test" : eventName + " - Production";

                        // The runtime type of the loaded object chooses the label. An Interaction
                        // gives "Interaction workflow" plus its matching workflow association. A
                        // DataflowTemplate gives "Audience" and forces Mode to Test. Any other
                        // type sends nothing.
                        var interaction = interactionSO as PelneRex.Resonance.Interactions.Interaction;
                        if (interaction != null)
                        {
                            type = "Interaction workflow";
                            workflowAssociation = interaction.GetWorkflowAssociation(bestSummaryItem.WorkflowAssociationID);
                        }
                        else if ((interactionSO as DataflowTemplate) != null)
                        {
                            type = "Audience";
                            isTesting = true;
                        }
                        else
                        {
                            return;
                        }
                    }


                    // build the event notification from the interaction
                    EventNotification en = new EventNotification
                    {
                        EventName = nameDetail,
                        SecondaryDescription = descriptionText,
                    };
                    // Interaction workflows are listed under the key "Interaction"; other types
                    // use their label as the key, such as "Audience" or "Audience Snapshot".
                    if (type == "Interaction workflow")
                    {
                        en.Details.Add("Interaction", name);
                    }
                    else
                    {
                        en.Details.Add(type, name);
                    }

                    if (workflowAssociation != null)
                    {
                        en.Details.Add("Workflow", workflowAssociation.Name);
                    }

                    if (type != "Audience Snapshot")
                    {
                        if (isTesting)
                        {
                            en.Details.Add("Mode", "Test");
                        }
                        else
                        {
                            en.Details.Add("Mode", "Production");
                        }
                    }

                    // ToLocalTime treats a DateTime of Unspecified kind as UTC, so the stored
                    // trigger time is shown converted to server local time.
                    en.Details.Add("Start date", bestSummaryItem.TriggeredTimestamp.ToLocalTime().ToShortDateString());
                    en.Details.Add("Start time", bestSummaryItem.TriggeredTimestamp.ToLocalTime().ToShortTimeString());

                    if (!string.IsNullOrEmpty(bestSummaryItem.UserName))
                    {
                        en.Details.Add("User name", bestSummaryItem.UserName);
                    }

                    // The elapsed time since the trigger is formatted by size. For example, 3,725
                    // seconds is 62 minutes but under 24 hours, so it becomes "1 hour(s) 2
                    // minute(s)" and the 5 seconds are dropped.
                    TimeSpan span = DateTime.Now - bestSummaryItem.TriggeredTimestamp.ToLocalTime();

                    string timeSpan = "";

                    if (span.TotalSeconds < 60)
                    {
                        timeSpan = string.Format("{0} second(s)", span.Seconds);
                    }
                    else if (span.TotalMinutes < 60)
                    {
                        timeSpan = string.Format("{0} minute(s) {1} second(s)", span.Minutes, span.Seconds);
                    }
                    else if (span.TotalHours < 24)
                    {
                        timeSpan = string.Format("{0} hour(s) {1} minute(s)", span.Hours, span.Minutes);
                    }
                    else
                    {
                        timeSpan = string.Format("{0} day(s) {1} hour(s) {2} minute(s)", span.Days, span.Hours, span.Minutes);
                    }

                    // Any other event name adds no subject, description or event details, but the
                    // notification is still published with the common entries.
                    switch (eventName)
                    {
                        case "Interaction Workflow Complete":
                            en.Subject = string.Format("{0} completed - {1}", type, name);
                            en.Description = string.Format("{0} has completed with the following details", type);

                            en.Details.Add("Completion date", DateTime.Now.ToShortDateString());
                            en.Details.Add("Completion time", DateTime.Now.ToShortTimeString());
                            en.Details.Add("Duration", timeSpan);

                            // If this event is for an interaction with workflow results, process them into an attached report.
                            if (type == "Interaction workflow" && bestSummaryItem.ActivityResults != null)
                            {
                                // Only the first result for each activity name is kept. No
                                // attachment is made when no activity has both a name and results.
                                var reportData = BuildActivityResultsLookup(bestSummaryItem.ActivityResults);

                                if (reportData.Count > 0)
                                {
                                    try
                                    {
                                        // The appended GUID gives each attachment a distinct file
                                        // name, even when the same interaction name repeats.
                                        string fileName = $"{name} {Guid.NewGuid()}.xlsx";
                                        var reportWriter = connectionStrings.GetFileOutputWriter();

                                        Interactions.Commands.InteractionExecutionHelper.GetExcelResults(reportWriter, reportData, fileName, en, true);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Report errors are logged and not rethrown, so a failed
                                        // report does not stop the notification from being sent.
                                        LoggerHelper.HandleException(ex, "Business Error");
                                    }
                                }
                            }
                            break;

                        case "Interaction Workflow Failure":
                            en.Subject = string.Format("{0} Failure - {1}", type, name);
                            en.Description = string.Format("{0} has failed with the following details", type);

                            // The audience name is only available when the summary came from the
                            // activity-summary fallback, and it is left out for Audience items.
                            if (activitySummaryItem != null && type != "Audience")
                            {
                                en.Details.Add("Audience name", activitySummaryItem.ProcessName);
                            }

                            en.Details.Add("Failure date", DateTime.Now.ToShortDateString());
                            en.Details.Add("Failure time", DateTime.Now.ToShortTimeString());
                            en.Details.Add("Duration", timeSpan);

                            // Failure events need args["error"]. If the key is missing, this line
                            // throws, the outer handler logs the error, and nothing is sent.
                            en.Details.Add("Message", (string)args["error"]);

                            break;
                    }

                    en.Details.Add("Server", Environment.MachineName);

                    if (!string.IsNullOrWhiteSpace(subjectText))
                    {
                        en.Subject = subjectText;
                    }

                    // Publishing happens before the EventsFired row is saved, so a failed save
                    // leaves the notification sent but unrecorded.
                    EventHelper.SendToPubSub(en, connectionStrings);

                    // Stores the notification's XML as a string, with a UTC timestamp.
                    icontext.Context.EventsFired.Add(new EventFired { EventName = en.EventName, Details = ContextHelper.ConvertXMLtoString(en.InnerXML), EventTimestamp = DateTime.Now.ToUniversalTime() });
                    icontext.Context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Errors raised inside the try block end here; they are logged with the instance
                // ID and not rethrown.
                LoggerHelper.Log(string.Format("Error notifying of interaction workflow complete. WorkflowInstanceID: {0}  Message:  {1}", instanceID.ToString(), ex.Message), TraceEventType.Error, "Business Error");
            }
        }

        /// <summary>
        /// Maps activity name to result text. Null input gives an empty map. Items that are null,
        /// or that have a blank name or blank results, are skipped, and for a repeated name the
        /// first entry wins. For example, [(A,"10"), (B,""), (A,"20")] gives {A:"10"}.
        /// </summary>
        internal static Dictionary<string, string> BuildActivityResultsLookup(IEnumerable<ActivityResult> activityResults)
        {
            var results = new Dictionary<string, string>();

            if (activityResults == null)
            {
                return results;
            }

            foreach (var resultItem in activityResults)
            {
                if (string.IsNullOrWhiteSpace(resultItem?.ActivityName) || string.IsNullOrWhiteSpace(resultItem.Results))
                {
                    continue;
                }

                if (!results.ContainsKey(resultItem.ActivityName))
                {
                    results.Add(resultItem.ActivityName, resultItem.Results);
                }
            }

            return results;
        }
    }
}
