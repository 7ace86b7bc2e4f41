/*
 * Pairs an identity lookup with a dynamic content request and exposes their IDs through explicit
 * interface members: the visitor ID goes through Identity and the device ID through
 * DecisionRequest.
 */
using PelneRex.Resonance.Web.Shared.VisitorProfile;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class DecisionRequestWithIdentityLookup : IDecisionRequestWithIdentity
{
    public IdentityLookup Identity { get; set; }

    public DynamicContentRequest DecisionRequest { get; set; }

    string IVisitorIDContainer.VisitorID
    {
        get => Identity?.VisitorID;
        set
        {
            // A write is dropped with no error when the inner object is null, and a read then
            // returns null.
            if (Identity != null)
            {
                Identity.VisitorID = value;
            }
        }
    }

    string IDeviceIDContainer.DeviceID
    {
        get => DecisionRequest?.DeviceID;
        set
        {
            if (DecisionRequest != null)
            {
                DecisionRequest.DeviceID = value;
            }
        }
    }

    public string SessionID { get; set; }
}
