/*
 * Wraps one workflow association's stored list-sync record (ListDetails) and its live workflow
 * status (CurrentStatus), and derives display and permission values from them on every read. The
 * JSON text in ListDetails is parsed on demand by RecentResults and CumulativeResults, which log
 * parse failures and fall back to empty objects. ResultsCount tries three sources in turn:
 * OutputResults, then the fulfilment activity entry, then RecentResults. Which of these have data
 * decides its answer. The Can* properties map CurrentStatus.Status to permitted actions and return
 * false when no status is loaded. Only the three DataMember properties take part in DataContract
 * serialization; the rest are recomputed on each access.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Process.Interactions.Lists;

[DataContract]
public class ListSynchItem
{
    [DataMember]
    public Guid WorkflowAssociationID { get; set; }

    [DataMember]
    public PelneRex.Shared.DataModels.Client.ListSynch? ListDetails { get; set; }

    [DataMember]
    public PelneRex.Resonance.Process.WorkflowInteraction.WorkflowInfo? CurrentStatus { get; set; }

    /// <summary>
    /// Parses ListDetails.RecentResults as JSON on every access. Null, empty or whitespace text
    /// gives a new empty list, and a parse error is logged and also gives an empty list instead of
    /// throwing.
    /// </summary>
    public List<ListSynchExecution> RecentResults
    {
        get
        {
            if (String.IsNullOrWhiteSpace(ListDetails?.RecentResults))
            {
                return new List<ListSynchExecution>();
            }
            try
            {
                return JsonConvert.DeserializeObject<List<ListSynchExecution>>(ListDetails!.RecentResults!)!;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return new List<ListSynchExecution>();
            }
        }
    }
    
    /// <summary>
    /// Uses the same pattern as RecentResults: missing text or a logged parse error gives a
    /// default-constructed ListSynchCumulativeResults.
    /// </summary>
    public ListSynchCumulativeResults CumulativeResults
    {
        get
        {
            if (String.IsNullOrWhiteSpace(ListDetails?.CumulativeResults))
            {
                return new ListSynchCumulativeResults();
            }
            try
            {
                return JsonConvert.DeserializeObject<ListSynchCumulativeResults>(ListDetails!.CumulativeResults!)!;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return new ListSynchCumulativeResults();
            }
        }
    }

    /// <summary>
    /// Blank connector status gives HasNoResults. A status counts only if its change date is less
    /// than 50 days before now. For example, 49.9 days ago is inside the window, while 50 days or a
    /// missing date gives IsNoLongerActive.
    /// </summary>
    public ListSynchResultStatus ResultStatus
    {
        get
        {
            if (String.IsNullOrWhiteSpace(ListDetails?.ConnectorStatus))
            {
                return ListSynchResultStatus.HasNoResults;
            }

            // The age is measured against UTC, so the 50-day window is computed on UTC time.
            DateTime now = DateTime.UtcNow;
            if (ListDetails.ConnectorStatusChangeDate.HasValue &&
                now.Subtract(ListDetails.ConnectorStatusChangeDate.Value).TotalDays < 50)
            {
                // The stored text is compared to the enum member's name, so any other text inside
                // the window reads as HasNoRecentFailures.
                if (ListDetails!.ConnectorStatus! == ListSynchResultStatus.HasRecentFailures.ToString())
                {
                    return ListSynchResultStatus.HasRecentFailures;
                }
                return ListSynchResultStatus.HasNoRecentFailures;
            }

            return ListSynchResultStatus.IsNoLongerActive;
        }
    }

    /// <summary>
    /// Each access builds a new collection. "Offer" activities win outright, and "Data Transfer"
    /// activities are used only when there are no offers. A null CurrentStatus or ActivitiesStatus,
    /// or no match, gives an empty collection.
    /// </summary>
    public ObservableCollection<ActivityInfoInteraction> OutputResults
    {
        get
        {
            var offerActivity = CurrentStatus?.ActivitiesStatus?.Where(a => a.Value.Type == "Offer").ToList();
            if (offerActivity != null && offerActivity.Any())
            {
                return new ObservableCollection<ActivityInfoInteraction>(offerActivity.Select(o => o.Value as ActivityInfoInteraction).ToList());
            }

            var noFufillmentActivity = CurrentStatus?.ActivitiesStatus?.Where(a => a.Value.Type == "Data Transfer").ToList();
            if (noFufillmentActivity != null && noFufillmentActivity.Any())
            {
                return new ObservableCollection<ActivityInfoInteraction>(noFufillmentActivity.Select(o => o.Value as ActivityInfoInteraction).ToList());
            }

            return new ObservableCollection<ActivityInfoInteraction>();
        }
    }

    public long? ResultsCount
    {
        get
        {
            // Without ListDetails there is nothing to count, and null is returned before any
            // status is inspected.
            if (ListDetails == null)
            {
                return null;
            }

            // if the result contains multiple channels, add up the amounts
            if (OutputResults.Any())
            {
                // OutputResults is rebuilt on each access, so the check above and this loop each
                // build their own copy. For example, two Offer outputs with counts 120 and 30 sum
                // to 150.
                long result = 0;
                foreach (var output in OutputResults)
                {
                    result += output.ResultsCount;
                }

                return result;
            }

            // use first channel from activity status
            var firstChannel = CurrentStatus?.ActivitiesStatus?.Where(a => a.Key == ListDetails.FufillmentActivityID && a.Value is ActivityInfoInteraction && ((ActivityInfoInteraction)a.Value).HasResults).Select(a => a.Value as ActivityInfoInteraction).FirstOrDefault();
            // This fallback uses only the activity whose key equals FufillmentActivityID and whose
            // HasResults is set.
            if (firstChannel != null)
            {
                return firstChannel.ResultsCount;
            }

            // Reaching here with OutputResults empty and no matching first channel still
            // checks CurrentStatus, which may be null.
            if (CurrentStatus?.Status == WorkflowInstanceStatus.WaitingForTrigger ||
                CurrentStatus?.Status == WorkflowInstanceStatus.WaitingNextTrigger ||
                CurrentStatus?.Status == WorkflowInstanceStatus.TriggerDeactivated ||
                CurrentStatus?.Status == WorkflowInstanceStatus.DeactivationRequested)
            {
                // use output of most recent execution if nothing is running
                var recent = this.RecentResults.OrderByDescending(r => r.CompletionTimeUTC)
                    .FirstOrDefault();
                // The newest execution by CompletionTimeUTC supplies the count. An empty history,
                // or a status outside the four listed, falls through to null.
                if (recent != null)
                {
                    return recent.Count;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Takes the first entry in stored order and does not sort by CompletionTimeUTC as ResultsCount
    /// does. Each RecentResults read re-parses the JSON. Returns NotAvailable when there are no
    /// results.
    /// </summary>
    public ListSynchExecutionStatus LastExecutionStatus
    {
        get
        {
            if (this.RecentResults == null || !RecentResults.Any())
            {
                return ListSynchExecutionStatus.NotAvailable;
            }

            return RecentResults.First().Status;
        }
    }

    public string DeliveryMethod
    {
        get
        {
            if (ListDetails != null)
            {
                // An empty ChannelDeliveryMethod gives the plain label "Channel"; otherwise a
                // value such as "Email" becomes "Email Channel".
                string channel = string.IsNullOrEmpty(ListDetails.ChannelDeliveryMethod) ? "Channel" : ListDetails.ChannelDeliveryMethod + " Channel";
                // A type text that does not parse as ActivityType is treated as a channel. Other
                // parsed types, and a null ListDetails, give an empty string.
                if (Enum.TryParse<ActivityType>(ListDetails.ActivityType, out ActivityType type))
                {
                    if (type == ActivityType.Channel)
                    {
                        return channel;
                    }
                    if (type == ActivityType.ExportActivity)
                    {
                        return "Export Template";
                    }
                }
                else
                {
                    return channel;
                }
            }
            return string.Empty;
        }
    }

    public string DeliveryMethodName
    {
        get
        {
            // ChannelName is used for Channel or an unparseable type, and ExportTemplateName for
            // ExportActivity. An empty result, or any other type, shows as "--".
            string result = string.Empty;

            if (ListDetails != null)
            {
                if (Enum.TryParse<ActivityType>(ListDetails.ActivityType, out ActivityType type))
                {
                    if (type == ActivityType.Channel)
                    {
                        result = ListDetails.ChannelName;
                    }
                    else if (type == ActivityType.ExportActivity)
                    {
                        result = ListDetails.ExportTemplateName;
                    }
                }
                else
                {
                    result = ListDetails.ChannelName;
                }
            }

            return !string.IsNullOrEmpty(result) ? result : "--";
        }
    }

    /// <summary>
    /// Activation is allowed from finished, never-started, rolled-back (including failed rollback)
    /// and deactivated states. None of these states appears in CanDeactivate, so the two sets never
    /// overlap.
    /// </summary>
    public bool CanActivate
    {
        get
        {
            if (this.CurrentStatus == null)
            {
                return false;
            }

            switch (this.CurrentStatus.Status)
            {
                case WorkflowInstanceStatus.Completed:
                case WorkflowInstanceStatus.Expired:
                case WorkflowInstanceStatus.NotStarted:
                case WorkflowInstanceStatus.TestCompleted:
                case WorkflowInstanceStatus.RolledBack:
                case WorkflowInstanceStatus.RollBackFailed:
                case WorkflowInstanceStatus.TriggerDeactivated:
                case WorkflowInstanceStatus.Deactivated:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Only the two waiting states permit a manual trigger. These states are a subset of the ones
    /// CanDeactivate accepts.
    /// </summary>
    public bool CanFireTrigger
    {
        get
        {
            if (this.CurrentStatus == null)
            {
                return false;
            }

            switch (this.CurrentStatus.Status)
            {
                case WorkflowInstanceStatus.WaitingForTrigger:
                case WorkflowInstanceStatus.WaitingNextTrigger:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Uses the same states as CanActivate except RolledBack and RollBackFailed, so a rolled-back
    /// workflow can be reactivated but not deleted.
    /// </summary>
    public bool CanDelete
    {
        get
        {
            if (this.CurrentStatus == null)
            {
                return false;
            }

            switch (this.CurrentStatus.Status)
            {
                case WorkflowInstanceStatus.Completed:
                case WorkflowInstanceStatus.Expired:
                case WorkflowInstanceStatus.NotStarted:
                case WorkflowInstanceStatus.TestCompleted:
                case WorkflowInstanceStatus.TriggerDeactivated:
                case WorkflowInstanceStatus.Deactivated:
                    return true;
                default:
                    return false;
            }
        }
    }
    
    /// <summary>
    /// Deactivation is allowed while the workflow is waiting for a trigger or is Activated.
    /// </summary>
    public bool CanDeactivate
    {
        get
        {
            if (this.CurrentStatus == null)
            {
                return false;
            }

            switch (this.CurrentStatus.Status)
            {
                case WorkflowInstanceStatus.WaitingForTrigger:
                case WorkflowInstanceStatus.WaitingNextTrigger:
                case WorkflowInstanceStatus.Activated:
                    return true;
                default:
                    return false;
            }
        }
    }
}
