namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

/// <summary>
/// The database attributes to cache on one visitor's profile (sent by the realtime cache
/// dataflow action; VisitorRegistrationHelper.AddDatabaseCacheItemsAsync stores them).
/// </summary>
public class VisitorCacheAttributes
{
    public string? VisitorID { get; set; }

    public List<CacheAttribute> Attributes { get; set; } = [];
}
