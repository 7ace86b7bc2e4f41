/*
 * Holds authentication settings, with defaults of OAuth off, a token timespan of 1209600 and an
 * empty root service URL instead of null.
 */
using System;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class AuthenticationConfig
    {
        public AuthenticationConfig()
        {
            EnableOAuth = false;
            OAuthTokenTimespan = 1209600;
            RootServiceURL = String.Empty;
        }

        public bool EnableOAuth { get; set; }

        public int OAuthTokenTimespan { get; set; }

        public string RootServiceURL { get; set; }
    }
}
