/*
 * Declares enums for picture sources, Facebook audience and broadcast actions, custom audience
 * update modes and customer file sources.
 */
using PelneRex.Shared.Serialization;
using System.ComponentModel;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    #region Enums
    
    public enum PictureSource
    {
        NoPicture,
        URL,
        ImageContentFile        
    }   

    public enum FacebookAudienceActionType
    {
        CustomAudience,
        OfflineEvent
    }

    public enum FacebookBroadcastActionType
    {
        Post,
        Marketing,
        LookalikeAudience
    }

    public enum CustomAudienceMode
    {
        New,
        Append,
        Delete
    }

    /// <summary>
    /// Each member carries its upper snake-case form in a Description attribute, and
    /// SocialPluginBase.GetEnumDescription returns that text, for example USER_PROVIDED_ONLY for
    /// UserProvidedOnly.
    /// </summary>
    public enum CustomerFileSource
    {
        [Description("PARTNER_PROVIDED_ONLY")]
        PartnerProvidedOnly,
        [Description("USER_PROVIDED_ONLY")]
        UserProvidedOnly,
        [Description("BOTH_USER_AND_PARTNER_PROVIDED")]
        BothUserandPartnerProvided
    }
    #endregion
}
