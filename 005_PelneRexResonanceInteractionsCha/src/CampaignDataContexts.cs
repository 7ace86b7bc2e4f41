namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// The context keys a custom audience's name can take its text from (compared by name,
    /// ignoring case, with the key of a TextPartContextValue).
    /// </summary>
    public enum CampaignDataContexts
    {
        AGERANGE
    }
}
