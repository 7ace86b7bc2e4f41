using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

/// <summary>
/// Holds one named view value as text, an optional list of strings with an IsCollection flag, and a
/// parsed JSON token.
/// </summary>
public class ViewValue
{
    [Description("Parameter Name")]
    public string? Name { get; set; }

    [Description("Parameter Value")]
    public string? Value { get; set; }

    /// <summary>
    /// ValueJSON is left out when System.Text.Json serializes this type.
    /// </summary>
    [Description("Parameter Value (if JSON)")]
    [JsonIgnore]
    public JToken? ValueJSON { get; set; }

    [Description("Parameter Values (if a collection)")]
    public List<string>? ValueCollection { get; set; }

    public bool IsCollection { get; set; }
}
