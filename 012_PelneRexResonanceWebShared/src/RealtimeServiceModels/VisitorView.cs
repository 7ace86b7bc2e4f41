/*
 * Carries a named view for a visitor and device, with the view's values as a list of ViewValue
 * entries and the session ID.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class VisitorView : IVisitor
{
    [Description("Visitor ID")]
    public string? VisitorID { get; set; }

    [Description("Device ID")]
    public string? DeviceID { get; set; }

    [Description("View Name")]
    public string? ViewName { get; set; }

    [Description("Parameter Values")]
    public List<ViewValue>? Values { get; set; }

    [Description("Session ID")]
    public string? SessionID { get; set; }
}
