/*
 * Sends the current interaction's prompt text to a client job that builds a workflow with AI, and
 * polls that job until it leaves the waiting and executing states. Each returned item becomes a
 * designer note or an activity block, placed left to right on the canvas. The whole placement is
 * recorded as one undo step that replaces the earlier diagram. Error messages from the job are
 * raised as a user exception, which the catch block passes to the UI exception handler. Two plain
 * classes carry status-update parameters and results for one interaction.
 */
#pragma warning disable CA1416
using Microsoft.Win32;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Client.InteractionDesigner;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Security;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Designer;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.NaturalLanguageProcessing;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using RDU = PelneRex.Resonance.ClientFramework.Utility;

namespace PelneRex.Resonance.Client;

public partial class InteractionDesignerPage : ClientPage, INotifyPropertyChanged, IConfigPanelHost
{
    /// <summary>
    /// Because the handler is async void, its caller cannot observe exceptions, so every failure,
    /// including those after an await, must be handled by the catch block below.
    /// </summary>
    private async void Build_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // Returning here still runs the finally block, which clears the overlay and sets the
            // cursor back to null.
            if (CurrentInteraction == null || string.IsNullOrEmpty(CurrentInteraction.PromptText))
                return;

            Mouse.OverrideCursor = Cursors.Wait;
            HasWorkflowUsingAIFailed = false;
            HasFailedToBuildAllWorkflow = false;
            // The diagram is captured before any block is added and becomes the "before" state of
            // the undo action.
            DesignerDiagram oldDiagram = CurrentInteraction.Diagram;

            var session = PelneRex.Resonance.ClientFramework.Helpers.ClientSessionHelper.CurrentSession;
            // The index name is the session's interaction model name plus a suffix, so a model
            // named "Sales" gives "Sales-index".
            string modelIndexName = this.CurrentSession.InteractionModelName + "-index";
            aiWaitOverlay.Text = $"Building Interaction Workflow using AI...{Environment.NewLine}{Environment.NewLine}Please be sure to validate the workflow after generation";
            aiWaitOverlay.IsWaiting = true;
            if (!String.IsNullOrEmpty(modelIndexName))
            {
                InteractionWorkflowAIJobDefinition jobDefinition = new()
                {
                    Name = "Build Interaction Workflow using AI",
                    Description = $"Builds Interaction Workflow using prompt [{CurrentInteraction.PromptText}]",
                    Query = CurrentInteraction.PromptText,
                    ModelIndexName = modelIndexName
                };

                // Only JobSummary.JobID from the returned info is used afterwards, both for
                // polling and for fetching results.
                var jobInfo = session.ClientJobService.SubmitJob(jobDefinition.ID, jobDefinition, false, true, null, false, true);

                // The loop checks every 200 ms and continues only while the job is waiting or
                // executing. Any other status is handled once, and then the break ends the loop.
                while (true)
                {
                    await Task.Delay(200);

                    var jobSummary = await ClientJobService.GetClientJobStatusAsync(jobInfo.JobSummary.JobID);

                    if (jobSummary.Status == ClientJobStatus.WaitingExecution || jobSummary.Status == ClientJobStatus.Executing)
                    {
                        continue;
                    }

                    // A job that completes without results, or ends in any status other than
                    // Failed, falls through to the break and adds nothing to the canvas.
                    if (jobSummary.Status == ClientJobStatus.Completed && jobSummary.HasResults)
                    {
                        var results = await ClientJobService.GetClientJobResultsAsync(jobInfo.JobSummary.JobID, 1, false);
                        if (results != null)
                        {
                            // If the deserialized object is not an IClientJobResults, the cast
                            // throws and the catch block handles the exception.
                            var deserializedResult = (IClientJobResults)Deserializor.Deserialize(results);
                            if (deserializedResult is InteractionWorkflowAIJobResults result)
                            {
                                if (result.WorkflowItems != null && result.WorkflowItems.Any())
                                {
                                    // The offset grows by 150 for each placed block, so the third
                                    // placed block sits 300 to the right of the starting point.
                                    int xOffSet = 0;
                                    IDesignerElement prevBlock = null;
                                    int numberOfAssociations = CurrentInteraction.WorkflowAssociations?.Count ?? 0;
                                    // The starting point depends on how many workflow associations
                                    // the interaction already has.
                                    Point defaultWorkflowLocation = designerCanvas.GetStartingPosition(numberOfAssociations);
                                    foreach (var item in result.WorkflowItems)
                                    {
                                        // An item whose type string does not parse is skipped, and
                                        // the offset and previous block stay unchanged.
                                        if (Enum.TryParse(item.InteractionActivityType, out InteractionActivityType activityType))
                                        {
                                            IDesignerElement block = null;
                                            if (activityType == InteractionActivityType.DesignerNote)
                                            {
                                                // A PromptNote gets a larger 200x80 note shifted 70
                                                // to the left. Other notes are 120x50 and sit at the
                                                // current offset.
                                                if (item.Name == "PromptNote")
                                                {
                                                    block = this.AddDesignerNote(item.Value, TextAlignment.Left, new Size(200, 80),
                                                        new Point(defaultWorkflowLocation.X + xOffSet - 70, defaultWorkflowLocation.Y));
                                                }
                                                else
                                                {
                                                    block = this.AddDesignerNote(item.Value, TextAlignment.Left, new Size(120, 50),
                                                        new Point(defaultWorkflowLocation.X + xOffSet, defaultWorkflowLocation.Y));
                                                }
                                            }
                                            else
                                            {
                                                FileStorageItem customIcon = null;
                                                // A custom icon is loaded only for a non-empty
                                                // storage ID. If the stored object cannot be loaded,
                                                // the icon stays null.
                                                if (item.FileStorageItemID != Guid.Empty)
                                                {
                                                    var serialized = StorageItemHelper.LoadSerializorObject(session, item.FileStorageItemID);
                                                    if (serialized != null)
                                                    {
                                                        customIcon = serialized.StorageItem;
                                                    }
                                                }
                                                block = this.AddActivityBlock(new InteractionToolboxItemInfo(activityType, customIcon), prevBlock, new Point(defaultWorkflowLocation.X + xOffSet, defaultWorkflowLocation.Y));

                                                if (block != null)
                                                {
                                                    var delayActivity = block.AttachedObject as DelayActivity;
                                                    if (delayActivity != null && !String.IsNullOrEmpty(item.Value))
                                                    {
                                                        // The value must have exactly four colon-separated
                                                        // integers, which the TimeSpan constructor reads as
                                                        // days, hours, minutes and seconds. For example,
                                                        // "0:1:30:0" gives 1 hour 30 minutes. Values with
                                                        // any other number of parts are ignored, and a part
                                                        // that is not an integer throws a FormatException.
                                                        var split = item.Value.Split(':');
                                                        if (split.Length == 4)
                                                        {
                                                            delayActivity.DelayDuration = new TimeSpan(Int32.Parse(split[0]), Int32.Parse(split[1]), Int32.Parse(split[2]), Int32.Parse(split[3]));
                                                        }
                                                    }
                                                }
                                            }
                                            // Notes also move the offset and become the previous
                                            // block, so an activity placed after a note receives
                                            // that note as its previous block.
                                            if (block != null)
                                            {
                                                xOffSet = xOffSet + 150;
                                                prevBlock = block;
                                            }
                                        }
                                    }

                                    // The undo action is recorded whenever the result has at least
                                    // one item, even if none of the items could be placed.
                                    CurrentInteraction.UndoRedoManager.AddAction(new InteractionUndoRedoAction(
                                        CurrentInteraction,
                                        InterationActionType.ReplaceDiagram,
                                        oldDiagram,
                                        CurrentInteraction.Diagram));
                                }

                                // Errors are handled after the blocks are placed, so a partial
                                // workflow stays on the canvas. Each message appears on its own
                                // line, prefixed with " - ".
                                if (result.ErrorMessages != null && result.ErrorMessages.Any())
                                {
                                    var errorMessage = "Unable to build entire workflow using AI:";
                                    foreach (var message in result.ErrorMessages)
                                    {
                                        errorMessage += Environment.NewLine;
                                        errorMessage += $" - {message}";
                                    }
                                    errorMessage += Environment.NewLine;
                                    errorMessage += Environment.NewLine;
                                    errorMessage += "Please try again by clicking 'Build'";
                                    aiWaitOverlay.IsWaiting = false;
                                    // Throwing here skips the line that hides the generate popup,
                                    // so the popup stays open after an error.
                                    throw new PageUserException(errorMessage);
                                }

                                ShowGenerateWorkflowPopup = false;
                            }
                        }
                    }
                    else if (jobSummary.Status == ClientJobStatus.Failed)
                    {
                        // A failed job sets the failure flag and one generic prompt error instead
                        // of throwing, then leaves through the break.
                        HasWorkflowUsingAIFailed = true;
                        PromptErrorMessages = new List<string>()
                        {
                            "Failed to build the workflow. Please see error logs for details."
                        };
                    }
                    // The overlay is also cleared in the finally block, so it is reset on the
                    // early-return and exception paths as well.
                    aiWaitOverlay.IsWaiting = false;
                    break;
                }
            }
        }
        catch (Exception ex)
        {
            // Every exception ends here, including the PageUserException carrying the job's error
            // messages, and is passed on with the "UI Policy" label.
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            aiWaitOverlay.IsWaiting = false;
            Mouse.OverrideCursor = null;
        }
    }
}

/// <summary>
/// The constructor sets InteractionID, which cannot be reassigned from outside the class, starts
/// with an empty association list, and leaves StartImmediately false. SearchCriteria and
/// StateFilters stay null, and both dates stay DateTime.MinValue, until they are assigned.
/// </summary>
internal class StatusUpdateParameter
{
    public StatusUpdateParameter(Guid interactionID)
    {
        this.InteractionID = interactionID;
        this.WorkflowAssociations = new List<WorkflowAssociation>();
        this.StartImmediately = false;
    }

    public Guid InteractionID { get; private set; }

    public List<WorkflowAssociation> WorkflowAssociations { get; set; }

    public bool StartImmediately { get; set; }

    public List<SearchCriteria> SearchCriteria { get; set; }

    public DateTime MinimumDate { get; set; }

    public DateTime MaximumDate { get; set; }

    public List<Guid> StateFilters { get; set; }

    public bool MergeStatesOnName { get; set; } = false;
}

/// <summary>
/// Every property can be set, and WorkflowStatusSummaries and SearchResults are null until
/// assigned. The dates and MergeStatesOnName mirror the fields of the parameter class.
/// </summary>
internal class StatusUpdateResult
{
    public Guid InteractionID { get; set; }

    public Dictionary<Guid, WorkflowInfo> WorkflowStatusSummaries { get; set; }

    public bool WasStartedImmediately { get; set; }

    public PublishedObjectSearchResults SearchResults { get; set; }

    public DateTime MinimumDate { get; set; }

    public DateTime MaximumDate { get; set; }

    public bool MergeStatesOnName { get; set; }
}
