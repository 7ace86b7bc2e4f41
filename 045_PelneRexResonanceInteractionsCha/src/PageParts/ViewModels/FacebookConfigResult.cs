/*
 * Labels a background load result: IsChannel true means Result holds channels, and false means it
 * holds the selected channel's Facebook pages.
 */
using System;
using System.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    /// <summary>
    /// Represents config data loaded from the session.
    /// </summary>
    internal class FacebookConfigResult
    {
        #region Constructors

        public FacebookConfigResult(bool isChannel, Object result)
        {
            IsChannel = isChannel;
            Result = result;
        }
        #endregion

        #region Properties

        public bool IsChannel { get; set; }

        public object Result { get; set; }

        #endregion
    }
}
