using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v3;

[DataContract]
public record PersonalizeContent
{
    [DataMember(Name = "to", EmitDefaultValue = false, IsRequired = false, Order = 0)]
    public List<EmailAddress>? Tos { get; set; }

    [DataMember(Name = "subject", EmitDefaultValue = false, IsRequired = false, Order = 1)]
    public string? Subject { get; set; }

    [DataMember(Name = "headers", EmitDefaultValue = false, IsRequired = false, Order = 2)]
    public Dictionary<string, string>? Headers { get; set; }

    [DataMember(Name = "substitutions", EmitDefaultValue = false, IsRequired = false, Order = 3)]
    public Dictionary<string, string>? Substitutions { get; set; }

    [DataMember(Name = "custom_args", EmitDefaultValue = false, IsRequired = false, Order = 4)]
    public Dictionary<string, string>? CustomArgs { get; set; }

    /// <summary>
    /// A value of 0 is written here too, and only null is omitted.
    /// </summary>
    [DataMember(Name = "send_at", EmitDefaultValue = false, IsRequired = false, Order = 5)]
    public long? SendAt { get; set; }

    [DataMember(Name = "bcc", EmitDefaultValue = false, IsRequired = false, Order = 6)]
    public List<EmailAddress>? Bcc { get; set; }

    /// <summary>
    /// Substitutions starts empty, not null. EmitDefaultValue false omits only null, so every
    /// personalization writes "substitutions": {} unless the property is later set to null.
    /// </summary>
    public PersonalizeContent()
    {
        Substitutions = new Dictionary<string, string>();
    }

    /// <summary>
    /// add to email address
    /// </summary>
    /// <param name="email"></param>
    public void AddTo(EmailAddress email)
    {
        // The list is created on first use, so a personalization without recipients omits "to".
        if (Tos is null)
        {
            Tos = new List<EmailAddress>();
        }
        Tos.Add(email);
    }
    /// <summary>
    /// add bcc email address
    /// </summary>
    /// <param name="email"></param>
    public void AddBcc(EmailAddress email)
    {
        if (Bcc is null)
        {
            Bcc = new List<EmailAddress>();
        }
        Bcc.Add(email);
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
        // Add throws ArgumentException on a repeated key, so this method cannot replace an
        // existing header.
        Headers.Add(key, value);
    }

    /// <summary>
    /// add custom substitution tags that will be replaced with the values you provide in the email message Content. 
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public void AddSubstitution(string key, string value)
    {
        // This branch is reached only if the property was set to null after construction.
        if (Substitutions is null)
        {
            Substitutions = new Dictionary<string, string>();
        }
        Substitutions.Add(key, value);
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
        CustomArgs.Add(key, value);
    }
}
