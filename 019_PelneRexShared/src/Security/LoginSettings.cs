/*
 * Login provider configuration that defaults to OpenID, with audience and issuer validation on and
 * refresh tokens, PKCE and user management off, plus a Validate check of the fields the chosen
 * provider needs.
 */
namespace PelneRex.Shared.Security
{
    /// <summary>
    /// Contains settings retrieved for login authentication.
    /// </summary>
    public class LoginSettings
    {
        public LoginSettings()
        {
        }

        /// <summary>
        /// New instances are OpenID, so Validate applies the OpenID checks unless this is changed.
        /// </summary>
        public LoginSettingsType AuthenticationType { get; set; } = LoginSettingsType.OpenID;

        public string? Name { get; set; }

        public string? Description { get; set; }

        public bool IsExternal { get; set; } = false;

        public string? Audience { get; set; }

        public string? ClientID { get; set; }

        public string? ClientSideClientID { get; set; }

        public string? TenantID { get; set; }

        public string? RedirectUri { get; set; }

        public string? AuthorizationHost { get; set; }

        public string? InteractionResourceID { get; set; }

        public bool ValidateAuthority { get; set; }

        public bool EnableRefreshTokens { get; set; } = false;

        public bool OpenIDValidateAudience { get; set; } = true;
        public bool OpenIDValidateIssuer { get; set; } = true;
        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        public List<string> OpenIDCustomScopes { get; set; } = new List<string>();

        public string? AuthorizationEndpoint { get; set; }

        public string? TokenEndpoint { get; set; }

        public string? LogoutEndpoint { get; set; }

        public bool OpenIDUsePKCE { get; set; } = false;

        public string? OpenIDIssuer { get; set; }

        public string? OpenIDLogOutIdTokenParameter { get; set; }

        public bool ForceLogin { get; set; }

        public bool SupportsUserManagement { get; set; } = false;

        /// <summary>
        /// Reports the first missing setting and returns false, or returns true with a null
        /// message. OpenID needs ClientID, Audience and RedirectUri, then both the authorization
        /// and token endpoints. Microsoft needs ClientID, ClientSideClientID and TenantID in that
        /// order, so a Microsoft setup missing the last two reports only the client application ID.
        /// Whitespace-only values count as missing, and any other type passes unchecked.
        /// </summary>
        public bool Validate(out string? message)
        {
            if (AuthenticationType == LoginSettingsType.OpenID)
            {
                if (string.IsNullOrWhiteSpace(ClientID) ||
                    string.IsNullOrWhiteSpace(Audience) ||
                    string.IsNullOrWhiteSpace(RedirectUri))
                {
                    message = "One or more login settings are empty";
                    return false;
                }

                if (string.IsNullOrWhiteSpace(AuthorizationEndpoint) ||
                    string.IsNullOrWhiteSpace(TokenEndpoint))
                {
                    message = "Unknown to determine OpenID endpoints";
                    return false;
                }
            }
            else if (AuthenticationType == LoginSettingsType.Microsoft)
            {
                if (string.IsNullOrWhiteSpace(ClientID))
                {
                    message = "API Application ID has not been configured";
                    return false;
                }

                if (string.IsNullOrWhiteSpace(ClientSideClientID))
                {
                    message = "Client Application ID has not been configured";
                    return false;
                }

                if (string.IsNullOrWhiteSpace(TenantID))
                {
                    message = "Tenant ID has not been configured";
                    return false;
                }
            }

            message = null;
            return true;
        }
    }
}
