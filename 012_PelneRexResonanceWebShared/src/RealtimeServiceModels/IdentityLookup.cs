/*
 * Record equality compares IdentityKeys by reference, so two lookups are equal only when they
 * share the same dictionary instance.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public record IdentityLookup
{
    [Description("Visitor Id (if known)")]
    public string VisitorID { get; set; }
    [Description("Identity Keys")]
    public Dictionary<string, string> IdentityKeys { get; set; }
}
