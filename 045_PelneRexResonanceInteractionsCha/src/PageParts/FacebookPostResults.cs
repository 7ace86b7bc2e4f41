namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts;

/// <summary>
/// The result of one background fetch of the feed page part, with the kind of fetch that made it:
/// ForceRefresh carries object[2] (the posts, the page insights or null), LoadMore and FromTimer an
/// ObservableCollection of FacebookPost.
/// </summary>
internal class FacebookPostResults
{
    public FacebookPostResults(object result, PostUpdateType fromSourceType)
    {
        Result = result;
        FromSourceType = fromSourceType;
    }

    public object Result { get; }

    public PostUpdateType FromSourceType { get; }
}
