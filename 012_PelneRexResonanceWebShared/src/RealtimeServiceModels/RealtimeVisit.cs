/*
 * Models a visitor's page visit request and turns it into a VisitorPageRegistration. The visitor
 * ID lives inside Identity and is reached through the explicit IVisitorIDContainer.VisitorID
 * member. The registration copies each scalar field and builds its attribute list by merging the
 * supplied Parameters with identity keys not already named there.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public record RealtimeVisit : IVisitor
{
    [Description("Visitor identity")]
    public IdentityLookup? Identity { get; set; }

    [Description("Indicates if this is a new visitor")]
    public bool IsNewVisitor { get; set; }

    [Description("Device ID, if not supplied, the visitor ID is used")]
    public string? DeviceID { get; set; }

    [Description("For NORTALIA landing pages, the page published ID")]
    public int? PagePublishedID { get; set; }

    [Description("Visitor parameters")]
    public List<VisitorAttribute>? Parameters { get; set; }

    [Description("If applicable, the referrer to the calling page")]
    public string? PageReferrer { get; set; }

    [Description("URL of the requesting page")]
    public string? RequestURL { get; set; }

    [Description("Geolocation coordinates of the visitor")]
    public GeolocationCoords? Geolocation { get; set; }

    [Description("Outbound interaction tracking details")]
    public OutboundOfferTrackingDetails? InteractionTracking { get; set; }

    [Description("Optional view name to fetch as part of registration")]
    public string? ViewName { get; set; }

    /// <summary>
    /// Reads return null when Identity is null, and writes are dropped in that case rather than
    /// creating an identity, so setting the ID on a visit without Identity has no effect.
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

    [Description("Session ID")]
    public string? SessionID { get; set; }

    [Description("Request tracking mode")]
    public TrackingMode TrackingMode { get; set; }

    /// <summary>
    /// Builds a new registration on each call with a freshly merged attribute list; that list is
    /// new, but its items are the same VisitorAttribute objects held in Parameters.
    /// </summary>
    public VisitorPageRegistration GetVisitorRegistration()
    {
        return new VisitorPageRegistration
        {
            DeviceID = this.DeviceID,
            Geolocation = this.Geolocation,
            VisitorAttributes = this.VisitorAttributes,
            InteractionTracking = this.InteractionTracking,
            ViewName = this.ViewName,
            IsNewVisitor = this.IsNewVisitor,
            PagePublishedID = this.PagePublishedID,
            PageReferrer = this.PageReferrer,
            RequestURL = this.RequestURL,
            TrackingMode = this.TrackingMode,
            VisitorID = this.Identity?.VisitorID,
            SessionID = this.SessionID,
        };
    }

    /// <summary>
    /// Merges Parameters first, then adds one Set attribute for each identity key whose name is not
    /// already in the list, compared ignoring case. Example: Parameters [email=a] with IdentityKeys
    /// {Email: b, phone: c} gives [email=a, phone=c].
    /// </summary>
    private List<VisitorAttribute> VisitorAttributes
    {
        get
        {
            List<VisitorAttribute> visitorAttributes = new();
            if (this.Parameters?.Any() == true)
                visitorAttributes.AddRange(this.Parameters);
            if (this.Identity?.IdentityKeys?.Any() == true)
                foreach (KeyValuePair<string, string> key in this.Identity.IdentityKeys)
                {
                    // An attribute with a null Name never matches, so it never blocks an identity
                    // key.
                    if (!visitorAttributes.Where(a => a.Name?.Equals(key.Key, StringComparison.InvariantCultureIgnoreCase) ?? false).Any())
                    {
                        visitorAttributes.Add(new VisitorAttribute
                        {
                            Name = key.Key,
                            Value = key.Value,
                            UpdateOperator = ParameterOperator.Set
                        });
                    }
                }
            // Returns an empty list, not null, when there are no parameters and no identity keys.
            return visitorAttributes;
        }
    }
}
