/*
 * Declares the option enums for Facebook social plugins: action type, color scheme, comment
 * ordering and the layouts of the follow, like and share buttons. Each member carries a readable
 * label in a Description attribute, which SocialPluginBase.GetEnumDescription returns in place of
 * the member name.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook.SocialPlugins
{
    #region Enums
    public enum ActionType
    {
        [System.ComponentModel.Description("Like")]
        Like,

        [System.ComponentModel.Description("Recommend")]
        Recommend
    }
    public enum ColorScheme
    {
        [System.ComponentModel.Description("Light")]
        Light,

        [System.ComponentModel.Description("Dark")]
        Dark,
    }
    public enum CommentsOrderBy
    {
        [System.ComponentModel.Description("Social")]
        Social,

        /// <summary>
        /// The label Reverse Time differs from the member name ReverseTime, and GetEnumDescription
        /// returns the label.
        /// </summary>
        [System.ComponentModel.Description("Reverse Time")]
        ReverseTime,

        [System.ComponentModel.Description("Time")]
        Time
    }
    public enum FollowButtonLayout
    {
        [System.ComponentModel.Description("Standard")]
        Standard,

        [System.ComponentModel.Description("Button")]
        Button,

        [System.ComponentModel.Description("Button Count")]
        ButtonCount,

        [System.ComponentModel.Description("Box Count")]
        BoxCount
    }
    /// <summary>
    /// Same members and labels as FollowButtonLayout but a separate type, so values cannot pass
    /// between the two without a cast.
    /// </summary>
    public enum LikeButtonLayout
    {
        [System.ComponentModel.Description("Standard")]
        Standard,

        [System.ComponentModel.Description("Button")]
        Button,

        [System.ComponentModel.Description("Button Count")]
        ButtonCount,

        [System.ComponentModel.Description("Box Count")]
        BoxCount
    }
    public enum ShareButtonLayout
    {
        /// <summary>
        /// button_count is 0, so an unset ShareButtonLayout reads as button_count; its label is
        /// Button Count.
        /// </summary>
        [System.ComponentModel.Description("Button Count")]
        button_count,
        
        [System.ComponentModel.Description("Button")]
        Button,
        
        [System.ComponentModel.Description("Icon Link")]
        IconLink,
        
        [System.ComponentModel.Description("Icon")]
        Icon,
        
        [System.ComponentModel.Description("Link")]
        Link
    }
    #endregion
}
