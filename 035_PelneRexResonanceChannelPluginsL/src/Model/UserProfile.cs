namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

/// <summary>
/// The user's profile as the user API returns it (the "data" of GET user/{name}/profile); the
/// connectivity test reads the services the user may use ("smtp" to send e-mail).
/// </summary>
[JsonObject]
[Localizable(false)]
public class UserProfile
{
    /// <summary>
    /// The services enabled for the user.
    /// </summary>
    [JsonProperty("services")]
    public List<string>? Services { get; set; }
}
