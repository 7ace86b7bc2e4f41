namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System.ComponentModel;
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;

/// <summary>
/// Dynamic data for a single recipient.
/// </summary>
[Localizable(false)]
[JsonObject]
public class RecipientDynamicData : PersistanceObjectBase
{
    private string? _contentId;
    private string? _content;
    /// <summary>
    /// Newtonsoft.Json writes a byte[] as a base64 string, which matches the content_bytes wire
    /// format.
    /// </summary>
    private byte[]? _contentBytes;

    /// <summary>
    /// Content ID
    /// </summary>
    [JsonProperty("id")]
    [SerializorProperty("cTi")]
    public string? ContentId
    {
        get
        {
            return _contentId;
        }
        set
        {
            // String == compares values, so assigning an equal string raises no change
            // notification.
            if (_contentId == value)
            {
                return;
            }

            _contentId = value;
            RaisePropertyChanged("ContentId");
        }
    }

    /// <summary>
    /// Content text. Not used for file base content, in which case supply a content_bytes instead.
    /// </summary>
    [JsonProperty("content")]
    [SerializorProperty("cTn")]
    public string? Content
    {
        get
        {
            return _content;
        }
        set
        {
            if (_content == value)
            {
                return;
            }

            _content = value;
            RaisePropertyChanged("Content");
        }
    }

    /// <summary>
    /// Content file bytes (base64 encoded). Not used for inline/external content, in which case supply a content string instead.
    /// </summary>
    [JsonProperty("content_bytes")]
    [SerializorProperty("cTd")]
    public byte[]? ContentBytes
    {
        get
        {
            return _contentBytes;
        }
        set
        {
            // Array == compares references. A new array with identical bytes still counts as a
            // change and raises the notification.
            if (_contentBytes == value)
            {
                return;
            }

            _contentBytes = value;
            RaisePropertyChanged("Content");
        }
    }

    /// <summary>
    /// CustomHeaders
    /// </summary>
    public CustomHeader[]? CustomHeaders { get; set; }

    /// <summary>
    /// RpContactId
    /// </summary>
    public string? RpContactId { get; set; }
}
