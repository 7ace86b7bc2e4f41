/*
 * Abstract Json.NET body with optional token, secret, debug, date and signature strings written
 * under lowercase keys; subtypes such as AccountAuthRequest inherit all five.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

[Localizable(false)]
[JsonObject]
public abstract record AuthRequest
{
    [JsonProperty("token")]
    public string? Token { get; set; }

    [JsonProperty("secret")]
    public string? Secret { get; set; }

    [JsonProperty("debug")]
    public string? Debug { get; set; }

    [JsonProperty("date")]
    public string? Date { get; set; }

    [JsonProperty("signature")]
    public string? Signature { get; set; }
}
