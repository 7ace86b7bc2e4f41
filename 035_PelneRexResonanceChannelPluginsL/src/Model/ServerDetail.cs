namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System.ComponentModel;
using Newtonsoft.Json;

/// <summary>
/// ServerDetail
/// </summary>
[JsonObject]
[Localizable(false)]
public class ServerDetail
{
    /// <summary>
    /// ServerId
    /// </summary>
    [JsonProperty("server_id")]
    public string? ServerId { get; set; }

    /// <summary>
    /// Host
    /// </summary>
    [JsonProperty("host")]
    public string? Host { get; set; }

    /// <summary>
    /// Hostname
    /// </summary>
    [JsonProperty("hostname")]
    public string? Hostname { get; set; }

    /// <summary>
    /// WarmupOn
    /// </summary>
    [JsonProperty("mail_queue_warmup_on")]
    public int WarmupOn { get; set; }

    /// <summary>
    /// WarmupRate
    /// </summary>
    [JsonProperty("mail_queue_warmup_rate_hr")]
    public int WarmupRate { get; set; }

    /// <summary>
    /// MailQueueTrying
    /// </summary>
    [JsonProperty("mail_queue_trying")]
    public int MailQueueTrying { get; set; }
}
