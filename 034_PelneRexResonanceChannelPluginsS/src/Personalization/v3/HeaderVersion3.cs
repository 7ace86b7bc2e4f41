/*
 * Builds the JSON body of a mail-send request. Each property maps to a snake_case JSON key in a
 * fixed order, and each Add method creates its list or dictionary on first use. Callers fill the
 * record through setters or Add methods, then call JsonString, which serializes with
 * DataContractJsonSerializer and returns the text. Every member sets EmitDefaultValue to false, so
 * a collection or value that stays null is left out of the output.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;

[System.Runtime.Serialization.DataContract]
public record HeaderVersion3
{
    /// <summary>
    /// Order values fix the sequence of keys in the JSON: from is written first and reply_to last,
    /// at Order 11.
    /// </summary>
    [DataMember(Name = "from", EmitDefaultValue = false, IsRequired = false, Order = 0)]
    public EmailAddress? From { get; set; }

    [DataMember(Name = "subject", EmitDefaultValue = false, IsRequired = false, Order = 1)]
    public string? Subject { get; set; }

    [DataMember(Name = "personalizations", EmitDefaultValue = false, IsRequired = false, Order = 2)]
    public List<PersonalizeContent>? Personalization { get; set; }

    [DataMember(Name = "content", EmitDefaultValue = false, IsRequired = false, Order = 3)]
    public List<EmailContent>? Contents { get; set; }

    [DataMember(Name = "headers", EmitDefaultValue = false, IsRequired = false, Order = 4)]
    public Dictionary<string, string>? Headers { get; set; }

    [DataMember(Name = "sections", EmitDefaultValue = false, IsRequired = false, Order = 5)]
    public Dictionary<string, string>? Sections { get; set; }

    [DataMember(Name = "custom_args", EmitDefaultValue = false, IsRequired = false, Order = 6)]
    public Dictionary<string, string>? CustomArgs { get; set; }

    /// <summary>
    /// A null value omits send_at, but an explicit 0 is still written because the default of a
    /// nullable long is null, not 0.
    /// </summary>
    [DataMember(Name = "send_at", EmitDefaultValue = false, IsRequired = false, Order = 7)]
    public long? SendAt { get; set; }

    [DataMember(Name = "tracking_settings", EmitDefaultValue = false, IsRequired = false, Order = 8)]
    public TrackingSettings? MailTrackingSettings { get; set; }

    [DataMember(Name = "mail_settings", EmitDefaultValue = false, IsRequired = false, Order = 9)]
    public MailSettings? Settings { get; set; }

    [DataMember(Name = "categories", EmitDefaultValue = false, IsRequired = false, Order = 10)]
    public List<string>? Categories { get; set; }

    [DataMember(Name = "reply_to", EmitDefaultValue = false, IsRequired = false, Order = 11)]
    public EmailAddress? ReplyTo { get; set; }

    /// <summary>
    /// add Personalization object
    /// </summary>
    /// <param name="personalization"></param>
    public void AddPersonalization(PersonalizeContent personalization)
    {
        // The list stays null until the first add, so a collection that is never used is omitted
        // from the JSON instead of being written as an empty array.
        if (Personalization is null)
        {
            Personalization = new List<PersonalizeContent>();
        }
        Personalization.Add(personalization);
    }
    /// <summary>
    /// add content
    /// </summary>
    /// <param name="content"></param>
    public void AddContent(EmailContent content)
    {
        if (Contents is null)
        {
            Contents = new List<EmailContent>();
        }
        Contents.Add(content);
    }

    /// <summary>
    /// add headers
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public void AddHeader(string key, string value)
    {
        if (Headers is null)
        {
            Headers = new Dictionary<string, string>();
        }
        // Dictionary.Add throws ArgumentException for a key that was already added and
        // ArgumentNullException for a null key, so each header name can be added only once.
        Headers.Add(key, value);
    }

    /// <summary>
    /// add Mustache sections to the email 
    /// as described: [link:email/sections.html|email/sections.html].
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public void AddSection(string key, string value)
    {
        if (Sections is null)
        {
            Sections = new Dictionary<string, string>();
        }
        // The same duplicate-key rule applies here: adding a section key twice throws.
        Sections.Add(key, value);
    }

    /// <summary>
    /// add custom argument where values specified here will persist
    /// with the email, e.g. through event notification via the Event Web Hook. 
    /// </summary>
    /// <param name="key">custom parameter key</param>
    /// <param name="value">custom parameter value</param>
    public void AddCustomArgs(string key, string value)
    {
        if (CustomArgs is null)
        {
            CustomArgs = new Dictionary<string, string>();
        }
        // Repeating a custom argument key throws here too.
        CustomArgs.Add(key, value);
    }
    /// <summary>
    /// An array of category names for this email
    /// </summary>
    /// <param name="categories"></param>
    public void AddCategories(IEnumerable<string> categories)
    {
        if (Categories is null)
        {
            Categories = new List<string>();
        }
        // The list is created before AddRange runs. An empty sequence therefore leaves an empty
        // list that serializes as [] instead of being omitted, and a null sequence throws
        // ArgumentNullException after the list already exists.
        Categories.AddRange(categories);
    }
    /// <summary>
    /// parse current object to json string
    /// </summary>
    /// <returns>json string</returns>
    public string JsonString()
    {
        // With UseSimpleDictionaryFormat, each dictionary is written as a JSON object such as
        // {"X-Id":"42"} rather than as an array of Key/Value entries.
        DataContractJsonSerializerSettings settings = new DataContractJsonSerializerSettings
        {
            UseSimpleDictionaryFormat = true
        };
        // A new serializer is built on every call, and it writes members under their DataMember
        // names in Order sequence.
        DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(HeaderVersion3), settings);
        using var stream = new MemoryStream();
        ser.WriteObject(stream, this);
        if (stream.CanSeek)
        {
            stream.Position = 0;
        }
        // The bytes are decoded as UTF-8, the encoding that DataContractJsonSerializer writes by
        // default.
        return Encoding.UTF8.GetString(stream.ToArray());
    }

}
