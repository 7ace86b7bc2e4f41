/*
 * A push notification's title, body, action and URL, each serialized under a JSON name equal to
 * its property name.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class DefaultPushNotificationMessage
{
    [JsonProperty("Title")]
    public string? Title { get; set; }

    [JsonProperty("Body")]
    public string? Body { get; set; }

    /// <summary>OPEN_APP, DEEP_LINK or URL.</summary>
    [JsonProperty("Action")]
    public string? Action { get; set; }

    [JsonProperty("Url")]
    public string? Url { get; set; }
}
