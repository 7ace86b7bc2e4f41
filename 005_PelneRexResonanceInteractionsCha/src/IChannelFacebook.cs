/*
 * Declares the contract for authenticating a Facebook channel: building an authentication URL,
 * turning a returned code or a supplied token into credentials, fetching an access token, and
 * resetting authorization, plus flags and a verification URL.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    #region Interfaces
    
    public interface IChannelFacebook
    {
        #region Login
       
        /// <summary>
        /// Has no return value; its only output is the out string named error, which every
        /// implementation must assign before returning.
        /// </summary>
        void GetAccessToken(out string error);

        void ExchangeAuthenticationCodeToAccessToken(string code);
        
        void SetAuthenticationToken(string token);
        
        string GetAuthenticationUrl();

        void ResetAuthorization();

        #endregion

        #region Properties
        
        string VerificationURL
        {
            get;
            set;
        }

        bool IsRequestingAccessToken
        {
            get;
            set;
        }

        bool IsOfflineAuthentication
        {
            get;
            set;
        }

        #endregion
    }
    
    #endregion
}
