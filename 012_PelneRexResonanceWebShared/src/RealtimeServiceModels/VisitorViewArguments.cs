/*
 * Arguments for fetching a visitor view: an identity lookup, attributes to add to the profile,
 * device ID, tracking mode and session ID.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class VisitorViewArguments : IVisitor
{
    [Description("Visitor identity lookup details")]
    public IdentityLookup? Identity { get; set; }

    /// <summary>
    /// The interface's VisitorID maps onto Identity; when Identity is null the getter yields null
    /// and a set is silently dropped.
    /// </summary>
    string? IVisitorIDContainer.VisitorID
    {
        get
        {
            return Identity?.VisitorID;
        }
        set
        {
            if (Identity != null)
                Identity.VisitorID = value;
        }
    }

    [Description("Parameters to add to the visitor profile")]
    public List<VisitorAttribute>? Attributes { get; set; }

    [Description("Device ID")]
    public string? DeviceID { get; set; }

    [Description("Request tracking mode")]
    public TrackingMode TrackingMode { get; set; }

    [Description("Session ID")]
    public string? SessionID { get; set; }
}
