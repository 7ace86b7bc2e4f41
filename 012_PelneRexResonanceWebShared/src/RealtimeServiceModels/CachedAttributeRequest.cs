/*
 * Request shape for looking up a value in a cached attribute list, chosen by ID or by name and
 * keyed by LookupValue, plus the members it inherits from IdentityObject.
 */
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class CachedAttributeRequest : IdentityObject
{
    [Description("Cached attribute list ID")]
    public Guid? CachedAttributeListID { get; set; }

    [Description("Cached attribute list name. Use if ID is not available")]
    public string CachedAttributeName { get; set; }

    [Description("Lookup key value")]
    public string LookupValue { get; set; }
}
