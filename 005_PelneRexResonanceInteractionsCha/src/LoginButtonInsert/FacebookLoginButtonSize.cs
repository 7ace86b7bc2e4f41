/*
 * Declares the four sizes a Facebook login button can take, Small (0) through XLarge (3).
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert
{
    #region Enums

    public enum FacebookLoginButtonSize
    {
        Small,
        Medium,
        Large,
        XLarge
    }

    #endregion
}
