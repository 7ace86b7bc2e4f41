/*
 * Wraps the server's api/Dataflows routes covering dataflow test instances, per-activity
 * templates, block results and logs, snapshot workflows, audience and offer execution results, and
 * paged instance searches. Each method passes a route, verb and optional body to the inherited
 * PerformAPIWebRequest. Replies typed as IEnumerable are copied with ToList. The nested routes
 * take an integer instance id, then an activity Guid and, for block calls, a block instance Guid,
 * in that order.
 */
using PelneRex.Resonance.Web.Shared;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class DataflowService : ServiceBase
    {
        public static List<DataflowTestInstance> GetDataflowTestInstances(Guid workflowAssociationID)
        {
            // ToList throws ArgumentNullException when the reply is null, as do the other ToList
            // calls in this class.
            return PerformAPIWebRequest<IEnumerable<DataflowTestInstance>>(string.Format("api/Dataflows/{0}/Instances", workflowAssociationID.ToString()), APIRequestVerb.Get).ToList();
        }

        public static IAudience GetDataflowTemplate(int workflowAssociationInstanceID, Guid activityID)
        {
            // The reply is requested as the IAudience interface, so the inherited request code
            // decides which concrete type it becomes.
            return PerformAPIWebRequest<IAudience>(string.Format("api/Dataflows/Instances/{0}/Activities/{1}", workflowAssociationInstanceID.ToString(), activityID.ToString()), APIRequestVerb.Get);
        }

        public static InstanceResults GetActivityBlockResults(int workflowAssociationInstanceID, Guid activityID, Guid BlockInstanceID)
        {
            // The path order is instance id, activity id, block id, so instance 7 gives
            // api/Dataflows/Instances/7/Activities/{activity}/Blocks/{block}/Results.
            return PerformAPIWebRequest<InstanceResults>(string.Format("api/Dataflows/Instances/{0}/Activities/{1}/Blocks/{2}/Results", workflowAssociationInstanceID.ToString(), activityID.ToString(), BlockInstanceID.ToString()), APIRequestVerb.Get);
        }

        public static List<BlockInstanceResults> GetAllActivityBlockResults(int workflowAssociationInstanceID, Guid activityID)
        {
            // Uses the same route as above without the block segment and returns a list of block
            // results for the activity.
            return PerformAPIWebRequest<IEnumerable<BlockInstanceResults>>(string.Format("api/Dataflows/Instances/{0}/Activities/{1}/Results", workflowAssociationInstanceID.ToString(), activityID.ToString()), APIRequestVerb.Get).ToList();
        }

        public static string GetActivityBlockLog(int workflowAssociationInstanceID, Guid activityID, Guid BlockInstanceID)
        {
            return PerformAPIWebRequest<string>(string.Format("api/Dataflows/Instances/{0}/Activities/{1}/Blocks/{2}/Log", workflowAssociationInstanceID.ToString(), activityID.ToString(), BlockInstanceID.ToString()), APIRequestVerb.Get);
        }

        public static List<WorkflowInfo> GetDataflowSnapshotWorkflowsStatus()
        {
            return PerformAPIWebRequest<IEnumerable<WorkflowInfo>>("api/Dataflows/Snapshots/Status", APIRequestVerb.Get).ToList();
        }

        public static List<WorkflowInfo> UpdateDataflowSnapshotWorkflows(List<Guid> addedSnapshots, List<Guid> deletedSnapshots, List<Guid> editedSnapshots)
        {
            // The three lists are packed into one SnapshotUpdateArguments body, and the reply is a
            // list of workflow info.
            return PerformAPIWebRequest<IEnumerable<WorkflowInfo>>("api/Dataflows/Snapshots", APIRequestVerb.Put, new SnapshotUpdateArguments()
            {
                 AddedSnapshots= addedSnapshots,
                 DeletedSnapshots= deletedSnapshots,
                 EditedSnapshots= editedSnapshots
            }).ToList();
        }

        public static WorkflowInfo TriggerDataflowSnapshot(Guid snapshotID)
        {
            // Sends a POST with only the snapshot id in the path and no body.
            return PerformAPIWebRequest<WorkflowInfo>(string.Format("api/Dataflows/Snapshots/{0}", snapshotID.ToString()), APIRequestVerb.Post);
        }

        public static DataflowResultRequest GetDataflowResultRequest(DataflowResultRequestParameters parameters)
        {
            return PerformAPIWebRequest<DataflowResultRequest>("api/Dataflows/Results", APIRequestVerb.Post, parameters);
        }

        public static List<AudienceResults> GetAudienceExecutionResults(Guid audienceID, AudienceResultsSearchArgs args)
        {
            return PerformAPIWebRequest<List<AudienceResults>>($"api/Dataflows/{audienceID}/Results", APIRequestVerb.Post, args);
        }

        public static OfferExecutionResults GetOfferExecutionResults(Guid offerID, OfferResultsSearchArgs args)
        {
            return PerformAPIWebRequest<OfferExecutionResults>($"api/Dataflows/Offers/{offerID}/Results", APIRequestVerb.Post, args);
        }

        public static List<DataflowStatusSummary> SearchDataflowInstances(List<PelneRex.Shared.SearchCriteria> searchCriteria, int pageNumber, out int numberOfPages)
        {
            // Only the page number goes in the query, and the criteria list is the POST body.
            NameValueCollection param = new NameValueCollection();
            param.Add("pageNumber", pageNumber.ToString());
            var results = PerformAPIWebRequest<DataflowInstanceSearchResults>("api/Dataflows/Search", APIRequestVerb.Post, searchCriteria, queryParameters: param);
            // numberOfPages is assigned on both branches, as an out parameter requires. A null
            // reply gives null results and 0 pages. A reply with NumberOfPages 5 gives the caller
            // 5 along with that page's Results.
            if (results != null)
            {
                numberOfPages = results.NumberOfPages;
                return results.Results;
            }
            numberOfPages = 0;
            return null;
        }
    }
}
