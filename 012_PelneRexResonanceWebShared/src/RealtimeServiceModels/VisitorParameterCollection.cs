/*
 * Request model for adding parameters to a visitor profile that turns itself into a
 * VisitorPageRegistration. Like RealtimeVisit, it keeps the visitor ID inside Identity and merges
 * identity keys into the parameter list. It has no page, geolocation or tracking data, so those
 * registration fields get fixed defaults.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public record VisitorParameterCollection : IVisitor
{
    [Description("Identity lookup for the visitor")]
    public IdentityLookup? Identity { get; set; }

    [Description("Parameters to be add to the visitor profile")]
    public List<VisitorAttribute>? Parameters { get; set; }

    [Description("Device ID")]
    public string? DeviceID { get; set; }

    /// <summary>
    /// Reads and writes go through Identity; with no Identity the getter returns null and the
    /// setter does nothing.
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

    /// <summary>
    /// Sets IsNewVisitor to false, PagePublishedID to 0, an empty referrer and Standard tracking
    /// mode; RequestURL and ViewName are not assigned, so they stay null.
    /// </summary>
    public VisitorPageRegistration GetVisitorRegistration()
    {
        return new VisitorPageRegistration
        {
            DeviceID = this.DeviceID,
            Geolocation = null,
            VisitorAttributes = this.VisitorAttributes,
            InteractionTracking = null,
            IsNewVisitor = false,
            PagePublishedID = 0,
            PageReferrer = String.Empty,
            TrackingMode = TrackingMode.Standard,
            VisitorID = this.Identity?.VisitorID,
            SessionID = this.SessionID
        };
    }

    private List<VisitorAttribute> VisitorAttributes
    {
        get
        {
            List<VisitorAttribute> visitorAttributes = new List<VisitorAttribute>();
            if (this.Parameters?.Any() == true)
                visitorAttributes.AddRange(this.Parameters);
            if (this.Identity?.IdentityKeys?.Any() == true)
                foreach (KeyValuePair<string, string> key in this.Identity.IdentityKeys)
                {
                    // Comparing with != true treats a null Name as no match, so a key is added
                    // only when no existing name equals it ignoring case; on an empty list All is
                    // true and the key is added.
                    if (visitorAttributes.All(a => a.Name?.Equals(key.Key, StringComparison.InvariantCultureIgnoreCase) != true))
                    {
                        visitorAttributes.Add(new VisitorAttribute
                        {
                            Name = key.Key,
                            Value = key.Value,
                            UpdateOperator = ParameterOperator.Set
                        });
                    }
                }
            return visitorAttributes;
        }
    }

    [Description("Session ID")]
    public string? SessionID { get; set; }
}
