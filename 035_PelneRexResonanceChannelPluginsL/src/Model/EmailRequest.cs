/*
 * Describes the JSON body of an outgoing email request, serialized with Newtonsoft.Json under the
 * snake_case names given in each attribute. It holds only data: a caller fills the properties and
 * hands the object to a serializer. The constructor presets template_data_raw to 1; every other
 * numeric field starts at 0 and every reference field at null.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

[JsonObject]
public class EmailRequest
{
    [Newtonsoft.Json.JsonPropertyAttribute("from_address")]
    public string FromAddress { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("subject")]
    public string Subject { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("no_tls_only")]
    public long NoTlsOnly { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("body")]
    public string Body { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("body_text")]
    public string BodyText { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("to")]
    public string[] To { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("from_name")]
    public string FromName { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("receipt")]
    public long Receipt { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("body_type")]
    public string BodyType { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("bcc")]
    public string[] Bcc { get; set; }

    /// <summary>
    /// Each inner array is one header entry, so the JSON is an array of arrays.
    /// </summary>
    [Newtonsoft.Json.JsonPropertyAttribute("headers")]
    public string[][] Headers { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("reply_address")]
    public string ReplyAddress { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("template")]
    public string Template { get; set; }

    /// <summary>
    /// A JToken lets template_data carry any JSON shape, whether object, array or scalar,
    /// unchanged.
    /// </summary>
    [Newtonsoft.Json.JsonPropertyAttribute("template_data")]
    public Newtonsoft.Json.Linq.JToken TemplateData { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("template_data_raw")]
    public int TemplateDataRaw { get; set; }

    [Newtonsoft.Json.JsonPropertyAttribute("unsubscribe")]
    public int Unsubscribe { get; set; }

    [Localizable(false)]
    public EmailRequest()
    {
        TemplateDataRaw = 1;
    }
}
