namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using Newtonsoft.Json;
using System.ComponentModel;

/// <summary>
/// Represents the response from the LuxSci API.
/// </summary>
[JsonObject]
[Localizable(false)]
public class LuxSciResponse
{
    /// <summary>
    /// returns 1 if an API request is successful and 0 otherwise.
    /// </summary>
    [JsonProperty("success")]
    public int Success { get; set; }

    /// <summary>
    /// "Error message" returned to the API caller. If success is 0, this should tell you what process failed.
    /// </summary>
    [JsonProperty("error_message")]
    public string? ErrorMessage { get; set; }

    /// <summary>
    /// Authentication token.
    /// </summary>
    [JsonProperty("auth")]
    public string? Auth { get; set; }

    /// <summary>
    /// Data from the response messages.
    /// </summary>
    [JsonProperty("data")]
    public object? Data { get; set; }
}
