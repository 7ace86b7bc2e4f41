/*
 * Flat registration of a visitor page request that holds the visitor ID directly rather than
 * inside an identity, with the merged attribute list in VisitorAttributes. RealtimeVisit and
 * VisitorParameterCollection both build it through GetVisitorRegistration.
 */
namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class VisitorPageRegistration : IVisitor
{
    public bool IsNewVisitor { get; set; }

    public string? VisitorID { get; set; }

    public string? DeviceID { get; set; }

    public int? PagePublishedID { get; set; }

    public List<VisitorAttribute>? VisitorAttributes { get; set; }

    public string? PageReferrer { get; set; }

    public string? RequestURL { get; set; }

    public GeolocationCoords? Geolocation { get; set; }

    public OutboundOfferTrackingDetails? InteractionTracking { get; set; }

    public string? ViewName { get; set; }

    public TrackingMode TrackingMode { get; set; }

    public string? SessionID { get; set; }
}
