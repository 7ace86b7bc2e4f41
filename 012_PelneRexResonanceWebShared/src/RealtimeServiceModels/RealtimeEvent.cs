/*
 * Data for one realtime visitor event, built either empty or from a batch event plus the visitor,
 * device and session IDs and an audit update. GetMetadataValue reads a typed value out of the
 * Metadata name/value list and falls back to a caller-supplied default instead of throwing.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class RealtimeEvent: IVisitor
{
    /// <summary>
    /// Starts with an empty Metadata list so items can be added straight away.
    /// </summary>
    public RealtimeEvent()
    {
        Metadata = new List<EventMetaItem>();
    }

    /// <summary>
    /// Copies each batch field one by one; a null batchEvent leaves all of them null, including
    /// Metadata, unlike the parameterless constructor. DecisionHistoryID is not set here.
    /// </summary>
    public RealtimeEvent(string visitorID, string deviceID, string sessionID, RequestAuditUpdate auditUpdate, RealtimeBatchEvent batchEvent) 
    {
        VisitorID = visitorID;
        DeviceID = deviceID;
        EventName = batchEvent?.EventName;
        EventDetail = batchEvent?.EventDetail;
        MetricValue = batchEvent?.MetricValue;
        ChannelExecutionID = batchEvent?.ChannelExecutionID;
        RPContactID = batchEvent?.RPContactID;
        PagePublishedID = batchEvent?.PagePublishedID;
        ContentID = batchEvent?.ContentID;
        GoalDetails = batchEvent?.GoalDetails;
        PageReferral = batchEvent?.PageReferral;
        RequestURL = batchEvent?.RequestURL;
        ImpressionID = batchEvent?.ImpressionID;
        MergeDetails = batchEvent?.MergeDetails;
        Metadata = batchEvent?.Metadata;
        EventTime = batchEvent?.EventTime;
        MessageListID = batchEvent?.MessageListID;
        MessageID = batchEvent?.MessageID;
        MessageName = batchEvent?.MessageName;
        AuditUpdate = auditUpdate;
        SessionID = sessionID;
    }

    public string VisitorID { get; set; }

    public string DeviceID { get; set; }
    public string SessionID { get; set; }

    public string EventName { get; set; }

    public string EventDetail { get; set; }
    public double? MetricValue { get; set; }
    public int? ChannelExecutionID { get; set; }
    public string RPContactID { get; set; }
    public int? PagePublishedID { get; set; }
    public int? DecisionHistoryID { get; set; }
    public string ContentID { get; set; }
    public GoalEvent GoalDetails { get; set; }
    public string PageReferral { get; set; }
    public string RequestURL { get; set; }
    public string ImpressionID { get; set; }
    public MergeHistory MergeDetails { get; set; }

    public List<EventMetaItem> Metadata { get; set; }
    public string EventTime { get; set; }
    public int? MessageListID { get; set; }
    public int? MessageID { get; set; }
    public string MessageName { get; set; }
    
    public RequestAuditUpdate AuditUpdate { get; set; }

    /// <summary>
    /// Matches names without regard to case and takes the first match. With an item named "Score"
    /// whose value is "42", GetMetadataValue&lt;int&gt;("score", 0) returns 42; a value of "abc"
    /// fails to convert and returns 0. A null list, key or value also returns the default.
    /// </summary>
    public T GetMetadataValue<T>(string key, T defaultValue)
    {
        try
        {
            if (Metadata == null)
            {
                return defaultValue;
            }

            if (key == null)
            {
                return defaultValue;
            }

            var metaItem = Metadata.FirstOrDefault(i => i.Name != null && string.Equals(i.Name, key, StringComparison.InvariantCultureIgnoreCase));
            if (metaItem == null || metaItem.Value == null)
            {
                return defaultValue;
            }
            
            // Uses the invariant culture, so "1.5" converts to a double 1.5 whatever the server's
            // locale is.
            return ((T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(metaItem.Value));
        }
        catch (Exception)
        {
            return defaultValue;
        }
    }
}
