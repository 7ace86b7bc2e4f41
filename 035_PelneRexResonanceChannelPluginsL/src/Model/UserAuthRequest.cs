/*
 * Carries a user name and password as JSON fields "user" and "pass", on top of whatever
 * AuthRequest serializes.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

[Localizable(false)]
[JsonObject]
public record UserAuthRequest : AuthRequest
{
    [JsonProperty("user")]
    public string? User { get; set; }

    /// <summary>
    /// Serialized under the JSON key "pass", not "Password".
    /// </summary>
    [JsonProperty("pass")]
    public string? Password { get; set; }
}
