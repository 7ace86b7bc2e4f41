/*
 * Asks for a queue listener on a trigger key, with an optional lock timeout in hours and the name
 * of a configuration profile.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class VisitorQueueListenerRequest
{
    [Description("Trigger Key")]
    public string? TriggerKey { get; set; }

    [Description("Lock Timeout in hours to prevent the same trigger message being used for a visitor")]
    public double? LockTimeout { get; set; }

    [Description("Queue Listener Configuration Profile to use")]
    public string? PackageProfile { get; set; }
}
