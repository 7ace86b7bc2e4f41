/*
 * Describes one Google Ads audience list by numeric ID, display name and resource name. Newtonsoft
 * JSON and the SerializorBase attributes both serialize them under the short keys lId, dN and rN.
 * Each setter returns early when the new value equals the current one, so RaisePropertyChanged
 * fires only on a real change. Strings compare by content, so assigning an equal but separate
 * string raises nothing.
 */
namespace PelneRex.Google.Shared.GoogleAds;

using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System;

/// <summary>
/// Represents Google Ads audience for CustomerMatch Segments.
/// </summary>
[Serializable]
public class UserList : SerializorBase
{
    private long _listId;

    private string _displayName;

    private string _resourceName;

    [JsonProperty("lId")]
    [SerializorProperty("lId")]
    public long ListId
    {
        get
        {
            return this._listId;
        }

        set
        {
            if (this._listId == value)
            {
                return;
            }

            this._listId = value;
            this.RaisePropertyChanged(nameof(ListId));
        }
    }

    [JsonProperty("dN")]
    [SerializorProperty("dN")]
    public string DisplayName
    {
        get
        {
            return this._displayName;
        }

        set
        {
            if (this._displayName == value)
            {
                return;
            }

            this._displayName = value;
            this.RaisePropertyChanged(nameof(DisplayName));
        }
    }

    [JsonProperty("rN")]
    [SerializorProperty("rN")]
    public string ResourceName
    {
        get
        {
            return this._resourceName;
        }

        set
        {
            if (this._resourceName == value)
            {
                return;
            }

            this._resourceName = value;
            this.RaisePropertyChanged(nameof(ResourceName));
        }
    }
}
