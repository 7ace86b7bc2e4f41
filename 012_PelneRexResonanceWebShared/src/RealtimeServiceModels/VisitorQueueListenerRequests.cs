/*
 * Groups any number of queue listener requests under one visitor profile ID.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class VisitorQueueListenerRequests
{
    [Description("Visitor Profile ID")]
    public string? VisitorID { get; set; }

    [Description("Queue Listener Requests")]
    public List<VisitorQueueListenerRequest>? QueueListenerRequests { get; set; }
}
