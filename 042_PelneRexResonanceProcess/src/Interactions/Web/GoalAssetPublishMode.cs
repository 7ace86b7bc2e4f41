namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Where a goal asset is published.
    /// </summary>
    public enum GoalAssetPublishMode
    {
        LinkedLandingPageGoal,
        LinkedExternalPageGoal,
        GlobalGoal,
        /// <summary>
        /// No goal is tracked for the asset.
        /// </summary>
        Disabled
    }
}
