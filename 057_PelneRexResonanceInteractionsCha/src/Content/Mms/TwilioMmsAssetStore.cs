namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content.Mms;

/// <summary>
/// Maps embedded image IDs to the uploaded asset URLs produced for a single realtime send.
/// </summary>
internal sealed class TwilioMmsAssetStore : ITwilioMmsAssetStore
{
    /// <summary>
    /// Keys are content IDs in "N" form (no hyphens), matching the keys the uploader adds.
    /// </summary>
    private Dictionary<string, string> Uploaded { get; } = new();

    public int Count => this.Uploaded.Count;

    public string? GetUrl(Guid imageId)
    {
        var key = imageId.ToString().Replace("-", string.Empty);

        return this.Uploaded.TryGetValue(key, out var url)
            ? url
            : null;
    }

    public void Clear()
    {
        this.Uploaded.Clear();
    }

    public void Add(string key, string url)
    {
        // Throws on a duplicate key, so callers must clear the store between uploads of the same
        // images.
        this.Uploaded.Add(key, url);
    }
}
