namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System.ComponentModel;
using Newtonsoft.Json;

/// <summary>
/// NonSecureEmail
/// </summary>
[JsonObject]
[Localizable(false)]
public class NonSecureEmail
{
    /// <summary>
    /// Message
    /// </summary>
    [JsonProperty("message")]
    public EmailRequest? Message { get; set; }

    /// <summary>
    /// Messages
    /// </summary>
    [JsonProperty("messages")]
    public EmailRequest[]? Messages { get; set; }

    /// <summary>
    /// SandBox
    /// </summary>
    [JsonProperty("sandbox")]
    public int SandBox { get; set; }
}
