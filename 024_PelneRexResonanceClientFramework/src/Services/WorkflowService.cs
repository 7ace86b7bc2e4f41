/*
 * Exposes the remote workflow, trigger and activity operations as static calls. Each call builds a
 * relative route under api/Workflows and hands it, with a verb and an optional body, to the
 * request helpers inherited from ServiceBase. No state is kept between calls, so the methods can
 * be used in any order. Every method that asks for an IEnumerable turns a null response into an
 * empty List. Association and trigger routes are keyed by a Guid, while instance and activity
 * routes take an integer instance ID.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ClientFramework.Services;

/// <summary>
/// All members are static and hold no fields; the class derives from ServiceBase only so it can
/// reach PerformAPIWebRequest and PerformAPIWebRequestAsync unqualified.
/// </summary>
public class WorkflowService : ServiceBase
{
    /// <summary>
    /// Posts the association as the request body and sends the six other arguments as name/value
    /// pairs beside it. Booleans go through bool.ToString, so true arrives as "True", and the Guid
    /// is sent in its default hyphenated form.
    /// </summary>
    public static WorkflowInfo ActivateWorkflowAssociation(Guid interactionID, string interactionName, WorkflowAssociation workflowAssociation, bool triggerImmediately, bool isSandBox, string workflowType, bool useTestResults)
    {
        return PerformAPIWebRequest<WorkflowInfo>("api/Workflows", APIRequestVerb.Post, workflowAssociation, new() {
            { "interactionID", interactionID.ToString() },
            { "interactionName", interactionName },
            { "triggerImmediately", triggerImmediately.ToString() },
            { "isSandBox", isSandBox.ToString() },
            { "workflowType", workflowType },
            { "useTestResults", useTestResults.ToString() }
        });
    }

    /// <summary>
    /// Sends only the association body, with none of the interaction, trigger, sandbox or
    /// test-result values that ActivateWorkflowAssociation passes alongside it.
    /// </summary>
    public static WorkflowInfo ReactivateWorkflowAssociation(WorkflowAssociation workflowAssociation)
    {
        return PerformAPIWebRequest<WorkflowInfo>("api/Workflows/Reactivate", APIRequestVerb.Post, workflowAssociation);
    }

    public static List<WorkflowInfo> ActivateAllTriggers(Guid interactionID, bool isSandBox)
    {
        // The sandbox flag is written straight into the URL query as "True" or "False", so an
        // interaction Guid with isSandBox false ends in /Triggers?isSandBox=False.
        var result = PerformAPIWebRequest<IEnumerable<WorkflowInfo>>($"api/Workflows/Interactions/{interactionID.ToString()}/Triggers?isSandBox={isSandBox.ToString()}", APIRequestVerb.Post);
        // A null response yields an empty list instead of null, so callers can enumerate the
        // result without a check; the same pattern repeats in every IEnumerable-based method
        // below.
        if (result != null)
        {
            return result.ToList();
        }

        return new List<WorkflowInfo>();
    }

    /// <summary>
    /// Uses the same Triggers route as ActivateAllTriggers plus a Deactivate segment, and unlike it
    /// sends no sandbox flag.
    /// </summary>
    public static List<WorkflowInfo> DeactivateAllTriggers(Guid interactionID)
    {
        var result = PerformAPIWebRequest<IEnumerable<WorkflowInfo>>($"api/Workflows/Interactions/{interactionID.ToString()}/Triggers/Deactivate", APIRequestVerb.Post);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<WorkflowInfo>();
    }

    /// <summary>
    /// Acts on the whole interaction; stopping a single running instance goes through
    /// RequestStopWorkflow instead.
    /// </summary>
    public static List<WorkflowInfo> StopAll(Guid interactionID)
    {
        var result = PerformAPIWebRequest<IEnumerable<WorkflowInfo>>($"api/Workflows/Interactions/{interactionID.ToString()}/StopAll", APIRequestVerb.Post);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<WorkflowInfo>();
    }

    /// <summary>
    /// FireTrigger and DeactivateWorkflowAssociation post to the same association Trigger route and
    /// differ only in the action value, which is the enum member name from TriggerAction.ToString,
    /// giving action=Fire here.
    /// </summary>
    public static WorkflowInfo FireTrigger(Guid workflowAssociationID)
    {
        return PerformAPIWebRequest<WorkflowInfo>($"api/Workflows/{workflowAssociationID.ToString()}/Trigger?action={TriggerAction.Fire.ToString()}", APIRequestVerb.Post);
    }

    public static WorkflowInfo DeactivateWorkflowAssociation(Guid workflowAssociationID)
    {
        return PerformAPIWebRequest<WorkflowInfo>($"api/Workflows/{workflowAssociationID.ToString()}/Trigger?action={TriggerAction.Deactivate.ToString()}", APIRequestVerb.Post);
    }

    /// <summary>
    /// The four instance actions share one route and differ only in the WorkflowAction name in the
    /// query. For example, rolling back instance 42 posts to
    /// api/Workflows/Instances/42?action=Rollback with no body.
    /// </summary>
    public static WorkflowInfo RollbackWorkflowAssociationInstance(int workflowAssociationInstanceID)
    {
        return PerformAPIWebRequest<WorkflowInfo>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}?action={WorkflowAction.Rollback.ToString()}", APIRequestVerb.Post);
    }

    public static WorkflowInfo RequestPlayWorkflow(int workflowAssociationInstanceID)
    {
        return PerformAPIWebRequest<WorkflowInfo>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}?action={WorkflowAction.Play.ToString()}", APIRequestVerb.Post);
    }

    public static WorkflowInfo RequestPauseWorkflow(int workflowAssociationInstanceID)
    {
        return PerformAPIWebRequest<WorkflowInfo>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}?action={WorkflowAction.Pause.ToString()}", APIRequestVerb.Post);
    }

    public static WorkflowInfo RequestStopWorkflow(int workflowAssociationInstanceID)
    {
        return PerformAPIWebRequest<WorkflowInfo>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}?action={WorkflowAction.Stop.ToString()}", APIRequestVerb.Post);
    }

    /// <summary>
    /// Activity-level controls add the activity Guid to the instance route and return a
    /// DataflowStatusSummary instead of WorkflowInfo. The action name comes from
    /// WorkflowActivityAction, here action=Play.
    /// </summary>
    public static DataflowStatusSummary RequestPlayActivity(int workflowAssociationInstanceID, Guid activityID)
    {
        return PerformAPIWebRequest<DataflowStatusSummary>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}?action={WorkflowActivityAction.Play.ToString()}", APIRequestVerb.Post);
    }

    public static DataflowStatusSummary RequestPauseActivity(int workflowAssociationInstanceID, Guid activityID)
    {
        return PerformAPIWebRequest<DataflowStatusSummary>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}?action={WorkflowActivityAction.Pause.ToString()}", APIRequestVerb.Post);
    }

    public static DataflowStatusSummary RequestStopActivity(int workflowAssociationInstanceID, Guid activityID)
    {
        return PerformAPIWebRequest<DataflowStatusSummary>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}?action={WorkflowActivityAction.Stop.ToString()}", APIRequestVerb.Post);
    }

    /// <summary>
    /// Same activity route as play, pause and stop, but with action=Skip.
    /// </summary>
    public static DataflowStatusSummary RequestSkipForwardInteractiveActivity(int workflowAssociationInstanceID, Guid activityID)
    {
        return PerformAPIWebRequest<DataflowStatusSummary>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}?action={WorkflowActivityAction.Skip.ToString()}", APIRequestVerb.Post);
    }

    /// <summary>
    /// Posts to a Triggers segment under the instance with no action parameter, using the activity
    /// Guid to pick the trigger activity. It returns ActivityInfo rather than a status summary.
    /// </summary>
    public static ActivityInfo RequestFireTriggerActivity(int workflowAssociationInstanceID, Guid activityID)
    {
        return PerformAPIWebRequest<ActivityInfo>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Triggers/{activityID.ToString()}", APIRequestVerb.Post);
    }

    /// <summary>
    /// A Get on the same route the activity actions post to, so it reads the current summary
    /// without changing anything.
    /// </summary>
    public static DataflowStatusSummary GetActivityStatusSummary(int workflowAssociationInstanceID, Guid activityID)
    {
        return PerformAPIWebRequest<DataflowStatusSummary>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}", APIRequestVerb.Get);
    }

    /// <summary>
    /// Adds a Breakdown segment to the activity route and returns per-instance summaries, falling
    /// back to an empty list on a null response.
    /// </summary>
    public static List<InstanceSummary> GetActivityStatusSummaryBreakdown(int workflowAssociationInstanceID, Guid activityID)
    {
        var result = PerformAPIWebRequest<IEnumerable<InstanceSummary>>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}/Breakdown", APIRequestVerb.Get);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<InstanceSummary>();
    }

    /// <summary>
    /// The association IDs travel in the Post body, so a long ID list does not lengthen the URL.
    /// The code does not check that the number of returned items matches the number of IDs sent.
    /// </summary>
    public static List<WorkflowInfo> GetLatestInteractionStatus(List<Guid> workflowAssociationIDs)
    {
        var result = PerformAPIWebRequest<IEnumerable<WorkflowInfo>>("api/Workflows/Interactions/Interaction", APIRequestVerb.Post, workflowAssociationIDs);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<WorkflowInfo>();
    }

    /// <summary>
    /// Awaitable twin of GetLatestInteractionStatus, with the same route, body and null-to-empty
    /// handling.
    /// </summary>
    public static async Task<List<WorkflowInfo>> GetLatestInteractionStatusAsync(List<Guid> workflowAssociationIDs)
    {
        var result = await PerformAPIWebRequestAsync<IEnumerable<WorkflowInfo>>("api/Workflows/Interactions/Interaction", APIRequestVerb.Post, workflowAssociationIDs);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<WorkflowInfo>();
    }

    /// <summary>
    /// A Get on the bare instance route that the instance action methods post to.
    /// </summary>
    public static WorkflowInfo GetWorkflowAssociationInstanceSummary(int workflowAssociationInstanceID)
    {
        return PerformAPIWebRequest<WorkflowInfo>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}", APIRequestVerb.Get);
    }

    /// <summary>
    /// Returns the paged result object exactly as received, which may be null; the synchronous
    /// overload below unpacks it instead.
    /// </summary>
    public static async Task<WorflowSummarySearchResults> GetWorkflowFileSummariesAsync(WorkflowSummarySearchDetails details)
    {
        var result = await PerformAPIWebRequestAsync<WorflowSummarySearchResults>("api/Workflows/Search/Files", APIRequestVerb.Post, details);
        return result;
    }

    /// <summary>
    /// Splits the paged response into its result list and two page counters. Both out values must
    /// be assigned on every path, so a null response sets them to 0 and returns null rather than an
    /// empty list. Unlike the IEnumerable-based methods, callers here must check for null.
    /// </summary>
    public static List<WorkflowFileSummary> GetWorkflowFileSummaries(WorkflowSummarySearchDetails details, out int totalNoPages, out int currentPage)
    {
        var results = PerformAPIWebRequest<WorflowSummarySearchResults>("api/Workflows/Search/Files", APIRequestVerb.Post, details);
        if (results != null)
        {
            totalNoPages = results!.TotalNumberOfPages;
            currentPage = results!.CurrentPage;
            return results!.Results;
        }

        totalNoPages = 0;
        currentPage = 0;
        return null;
    }

    /// <summary>
    /// Takes a version-control ID and places it in the same Interactions/{id} segment that other
    /// methods fill with an interaction ID.
    /// </summary>
    public static InteractionWorkflowInstances GetWorkflowInstancesForInteraction(Guid versionControlID)
    {
        return PerformAPIWebRequest<InteractionWorkflowInstances>($"api/Workflows/Interactions/{versionControlID.ToString()}", APIRequestVerb.Get);
    }

    public static List<InteractionWorkflowInfo> GetWorkflowInfoForInteraction(Guid interactionID)
    {
        // Adds a WorkflowAssociations segment to the interaction route, and returns an empty list
        // when the response is null.
        var result = PerformAPIWebRequest<IEnumerable<InteractionWorkflowInfo>>($"api/Workflows/Interactions/{interactionID.ToString()}/WorkflowAssociations", APIRequestVerb.Get);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<InteractionWorkflowInfo>();
    }

    /// <summary>
    /// Returns a single InstanceResults object for the activity with no null fallback, unlike the
    /// broadcast results and assets methods below.
    /// </summary>
    public static InstanceResults GetActivityResults(int workflowAssociationInstanceID, Guid activityID)
    {
        return PerformAPIWebRequest<InstanceResults>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}/Results", APIRequestVerb.Get);
    }

    public static List<BroadcastActivityResults> GetBroadcastActivityResults(int workflowAssociationInstanceID, Guid activityID)
    {
        var result = PerformAPIWebRequest<IEnumerable<BroadcastActivityResults>>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}/BroadcastResults", APIRequestVerb.Get);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<BroadcastActivityResults>();
    }

    public static List<InstanceAsset> GetActivityAssets(int workflowAssociationInstanceID, Guid activityID)
    {
        var result = PerformAPIWebRequest<IEnumerable<InstanceAsset>>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}/Assets", APIRequestVerb.Get);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<InstanceAsset>();
    }

    /// <summary>
    /// The three log methods deserialize the response as a plain string. The activity log, the
    /// whole instance log and the broadcast log each have a separate route.
    /// </summary>
    public static string GetActivityLog(int workflowAssociationInstanceID, Guid activityID)
    {
        return PerformAPIWebRequest<string>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}/Log", APIRequestVerb.Get);
    }

    public static string GetWorkflowInstanceLog(int workflowAssociationInstanceID)
    {
        return PerformAPIWebRequest<string>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Log", APIRequestVerb.Get);
    }

    public static string GetBroadcastActivityLog(int workflowAssociationInstanceID, Guid activityID)
    {
        return PerformAPIWebRequest<string>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}/BroadcastLog", APIRequestVerb.Get);
    }

    /// <summary>
    /// Adds a SQLTrace segment to the activity route, and a null response becomes an empty list.
    /// </summary>
    public static List<SQLTraceItem> GetActivitySQLTrace(int workflowAssociationInstanceID, Guid activityID)
    {
        var result = PerformAPIWebRequest<IEnumerable<SQLTraceItem>>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Activities/{activityID.ToString()}/SQLTrace", APIRequestVerb.Get);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<SQLTraceItem>();
    }

    /// <summary>
    /// The criteria list goes in the Post body. No page argument is sent, unlike SearchTriggers.
    /// </summary>
    public static List<WorkflowInfo> SearchWorkflowInstances(List<PelneRex.Shared.SearchCriteria> searchCriteria)
    {
        var result = PerformAPIWebRequest<IEnumerable<WorkflowInfo>>("api/Workflows/Search", APIRequestVerb.Post, searchCriteria);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<WorkflowInfo>();
    }

    /// <summary>
    /// pageNumber is interpolated as given, with no range check, so 0 or a negative value reaches
    /// the server unchanged.
    /// </summary>
    public static TriggerSearchResults SearchTriggers(TriggerSeachArgs args, int pageNumber)
    {
        return PerformAPIWebRequest<TriggerSearchResults>($"api/Workflows/Triggers/Search?pageNumber={pageNumber}", APIRequestVerb.Post, args);
    }

    /// <summary>
    /// Returns the deserialized list directly with no null-to-empty fallback, so a null response
    /// reaches the caller as null. numberOfSchedules is sent as given; for example, 5 becomes
    /// numberOfSchedules=5.
    /// </summary>
    public static List<Process.Triggers.TriggerPlannedSchedule> GetListOfTriggerFireTimes(Guid workflowAssociationID, int numberOfSchedules)
    {
        return PerformAPIWebRequest<List<Process.Triggers.TriggerPlannedSchedule>>($"api/Workflows/{workflowAssociationID.ToString()}/Trigger/Schedule?numberOfSchedules={numberOfSchedules.ToString()}", APIRequestVerb.Get);
    }

    public static async Task<List<Process.Triggers.TriggerPlannedSchedule>> GetListOfTriggerFireTimesAsync(Guid workflowAssociationID, int numberOfSchedules)
    {
        // Passes an explicit null body, because this Get carries everything in the route and
        // query.
        var result = await PerformAPIWebRequestAsync<List<Process.Triggers.TriggerPlannedSchedule>>($"api/Workflows/{workflowAssociationID.ToString()}/Trigger/Schedule?numberOfSchedules={numberOfSchedules.ToString()}", APIRequestVerb.Get, null);
        return result;
    }

    /// <summary>
    /// Awaitable twin of SearchTriggers, with the same route, page query and body.
    /// </summary>
    public static async Task<TriggerSearchResults> SearchTriggersAsync(TriggerSeachArgs args, int pageNumber)
    {
        var result = await PerformAPIWebRequestAsync<TriggerSearchResults>($"api/Workflows/Triggers/Search?pageNumber={pageNumber}", APIRequestVerb.Post, args);
        return result;
    }

    /// <summary>
    /// The only Put in this class. It sends the target status as its WorkflowInstanceStatus member
    /// name in the query, with no body, and sets the status directly instead of going through the
    /// Play, Pause or Stop actions.
    /// </summary>
    public static WorkflowInfo ForceWorkflowStatusChange(int workflowAssociationInstanceID, WorkflowInstanceStatus status)
    {
        return PerformAPIWebRequest<WorkflowInfo>($"api/Workflows/Instances/{workflowAssociationInstanceID.ToString()}/Status?status={status.ToString()}", APIRequestVerb.Put);
    }

    public static List<FulfillmentStateResults> GetFulfillmentStateCounts(FulfillmentResultsSearchArgs searchArgs)
    {
        // The search arguments go in the Post body, and a null response becomes an empty list.
        var result = PerformAPIWebRequest<IEnumerable<FulfillmentStateResults>>("api/Workflows/StateResults", APIRequestVerb.Post, searchArgs);
        if (result != null)
        {
            return result.ToList();
        }

        return new List<FulfillmentStateResults>();
    }

    public static List<string> GetRealtimeQueueListenerProfiles()
    {
        // Called without a verb, so the helper's default verb applies. The list is returned as
        // deserialized, with no null fallback.
        return PerformAPIWebRequest<List<string>>("api/Workflows/RealtimeListenerProfiles");
    }

    /// <summary>
    /// Get all interactions that have been triggered using a specific audience
    /// </summary>
    public static List<FileStorageItem> GetExecutedInteractionsWithAudience(Guid audienceID)
    {
        // Like the method below, this relies on the helper's default verb and returns the list as
        // deserialized, possibly null.
        return PerformAPIWebRequest<List<FileStorageItem>>($"api/Workflows/Interactions/Audiences/{audienceID.ToString()}");
    }

    /// <summary>
    /// Get all interactions that have been fired with this clustered audience rule
    /// </summary>
    public static List<FileStorageItem> GetExecutedInteractionsForClusteredAudienceRule(Guid ruleVersionControlID)
    {
        // Keyed by the rule's version-control ID under a ClusteredAudience segment, next to the
        // Audiences route used above.
        return PerformAPIWebRequest<List<FileStorageItem>>($"api/Workflows/Interactions/ClusteredAudience/{ruleVersionControlID.ToString()}");
    }
}
