namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

/// <summary>
/// One database attribute for a visitor's profile: its name and its values.
/// </summary>
public class CacheAttribute
{
    public string? Name { get; set; }

    public List<string> Value { get; set; } = [];
}
