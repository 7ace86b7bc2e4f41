using Newtonsoft.Json;
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

/// <summary>
/// Record whose JSON keys come from the JsonProperty names, not the C# names, so renaming a
/// property keeps the wire format. Localizable(false) marks its strings as not for translation.
/// Created and last-used times stay raw strings and are never parsed here.
/// </summary>
[Localizable(false)]
[JsonObject]
public record Template
{
    /// <summary>
    /// Always written, even when it is zero, because this property does not set
    /// DefaultValueHandling.Ignore. Null text fields are also written, as JSON null.
    /// </summary>
    [JsonProperty("template_id")]
    public int TemplateId { get; set; }

    /// <summary>
    /// This is the secondary ID, this should be unique for a template within a domain but not across domains
    /// </summary>
    [JsonProperty("code_word")]
    public string? CodeWord { get; set; }

    /// <summary>
    /// This is the template title, aka... the subject for simple text business email.
    /// </summary>
    [JsonProperty("title")]
    public string? Title { get; set; }

    /// <summary>
    /// not used for purposes other than spam reduction and outgoing list management.
    /// </summary>
    [JsonProperty("subject")]
    public string? Subject { get; set; }

    /// <summary>
    /// HTML version of the body of this template
    /// </summary>
    [JsonProperty("body_html")]
    public string? BodyHtml { get; set; }

    /// <summary>
    /// Plain Text version of the body
    /// </summary>
    [JsonProperty("body_text")]
    public string? BodyText { get; set; }

    /// <summary>
    /// The format this template was created with
    /// </summary>
    [JsonProperty("format")]
    public string? Format { get; set; }

    /// <summary>
    /// If this message should be protected with forced TLS usage
    /// </summary>
    [JsonProperty("sl_opt_in")]
    public bool EncyptionOptIn { get; set; }

    /// <summary>
    /// If this message should explicit try to bypass TLS usage
    /// </summary>
    [JsonProperty("sl_opt_out")]
    public bool EncryptionOptOut { get; set; }

    /// <summary>
    /// if this message should be encrypted (as much as is possible) using
    /// stronger ciphers and protocols.
    /// </summary>
    [JsonProperty("sl_no_tls")]
    public bool UseStrongerEncryption { get; set; }

    /// <summary>
    /// The date/time this template was created
    /// </summary>
    [JsonProperty("created", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string? DateCreated { get; set; }

    /// <summary>
    /// comes from the application that created this template (e.g., pronto, email wizard)
    /// </summary>
    [JsonProperty("editor_type")]
    public string? EditorType { get; set; }

    /// <summary>
    /// returns the timestamp for the recent send
    /// </summary>
    [JsonProperty("last_used", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string? LastUsed { get; set; }
}
