using System;
using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Security
{
    /// <summary>
    /// Root of the Authentication section bound by AuthenticationConfigSection.
    /// </summary>
    public class AuthenticationConfiguration
    {
        /// <summary>
        /// Boolean to enable NORTALIA Authentication
        /// If disabled override proper implimentation changes are needed to replace autentication implimentation
        /// </summary>
        public bool EnableNORTALIAAuthentication { get; set; } = true;

        /// <summary>
        /// Settings that determine the NORTALIA local authentication
        /// </summary>
        public NORTALIAAuthenticationConfiguration NORTALIAAuthentication { get; set; } = new()
        {
            AuthorizationHost = "https://local.interaction-host.example/Interaction",
            PasswordPolicy = new PasswordPolicy()
        };

        /// <summary>
        /// Settings that determine Microsoft authentication via office 365
        /// </summary>
        public MicrosoftAuthenticationConfiguration Microsoft { get; set; } = new();

        /// <summary>
        /// Open ID provider configurations
        /// </summary>
        public List<OIDCConfiguration> OpenIdProviders { get; set; } = new();
    }

    /// <summary>
    /// Local sign-in settings; the string hosts have no defaults and stay null unless configured or
    /// set by the owner.
    /// </summary>
    public class NORTALIAAuthenticationConfiguration
    {
        /// <summary>
        /// The authority that serves ID Tokens and handles grant authorization
        /// </summary>
        public string AuthorizationHost { get; set; }

        /// <summary>
        /// The httphost to place in the OpenID configuration redirection
        /// </summary>
        public string AuthMetaHttpHost { get; set; }

        /// <summary>
        /// Is encryption required to get access
        /// </summary>
        public bool EnableTransportSecurityRequirement { get; set; }

        /// <summary>
        /// Access token lifetime in seconds
        /// </summary>
        public int AccessTokenLifetimeSeconds { get; set; } = 3600;

        /// <summary>
        /// Refresh token lifetime in seconds
        /// </summary>
        public int RefreshTokenLifetimeSeconds { get; set; } = 36000;

        /// <summary>
        /// Max failed attempts at authenticating before lockout
        /// </summary>
        public int MaxFailedAccessAttempts { get; set; } = 5;

        /// <summary>
        /// Time to pass untill user can try authentication again
        /// </summary>
        public TimeSpan LockoutTimeSpan { get; set; } = TimeSpan.FromMinutes(5d);

        /// <summary>
        /// Policy set defining requirements for the password
        /// </summary>
        public PasswordPolicy PasswordPolicy { get; set; } = new PasswordPolicy();

    }

    /// <summary>
    /// Disabled by default because Enable defaults to false.
    /// </summary>
    public class MicrosoftAuthenticationConfiguration
    {
        public bool Enable { get; set; }

        /// <summary>
        /// The AD application id representing the API service to which ID tokes will be issued
        /// </summary>
        public string APIApplicationID { get; set; }

        /// <summary>
        /// The AD application id representing the client application for which ID tokens will be issued
        /// </summary>
        public string ClientApplicationID { get; set; }

        public string TenantID { get; set; }

        /// <summary>
        /// True to force customers to enter credentials before logging in via office 365
        /// </summary>
        public bool ForceLogin { get; set; }
    }

    /// <summary>
    /// One entry per external OpenID provider in OpenIdProviders; Name tells entries apart.
    /// </summary>
    public class OIDCConfiguration
    {
        public string Name { get; set; }
        public string AuthorizationHost { get; set; }
        public string MetadataHost { get; set; }
        public string ClientID { get; set; }

        /// <summary>
        /// The name of the eventual recipient of the grant, typically an API
        /// </summary>
        public string Audience { get; set; }

        /// <summary>
        /// Should the audience be validated
        /// </summary>
        public bool ValidateAudience { get; set; } = true;

        /// <summary>
        /// The name of the recipient of the token when no audience exists
        /// </summary>
        public string RedirectURL { get; set; }

        /// <summary>
        /// Scopes required for the authenticating process
        /// </summary>
        public List<string> CustomScopes { get; set; } = new List<string>();

        /// <summary> 
        /// https://datatracker.ietf.org/doc/html/draft-ietf-oauth-rfc7009bis-06#name-request
        /// </summary>
        public string LogoutIdTokenParameter { get; set; } = "id_token_hint";

        /// <summary>
        /// Should we validate the issuer of the incoming openid token
        /// </summary>
        public bool ValidateIssuer { get; set; } = true;

        /// <summary>
        /// Does the provider support refresh tokens
        /// </summary>
        public bool EnableRefreshTokens { get; set; }

        /// <summary>
        /// Does the provider support user manipulation in the user management gui
        /// </summary>
        public bool SupportsUserManagement { get; set; }


        /// <summary>
        /// User details pulled from the provider will persist on the next log in
        /// </summary>
        public bool MatchNativeUsers { get; set; }

        /// <summary>
        /// Configuration for setting up a provider to be used as an openiddict user source
        /// </summary>
        public UserManagementProvider UserProvider { get; set; }

    }

    /// <summary>
    /// Settings for password policy
    /// </summary>
    public class PasswordPolicy
    {
        /// <summary>
        /// Minimum required length of a password
        /// </summary>
        public int RequiredLength { get; set; } = 6;

        /// <summary>
        /// A password must contain one digit 0-9
        /// </summary>
        public bool RequireDigit { get; set; } = true;

        /// <summary>
        /// A password must contain one character such as '_' or '-'
        /// </summary>
        public bool RequireNonAlphanumeric { get;set;} = true;

        /// <summary>
        /// A password must contain one uppercase Latin character
        /// </summary>
        public bool RequireUppercase { get;set;} = true;

        /// <summary>
        /// A password must contain one lowercase latin character
        /// </summary>
        public bool RequireLowercase { get;set;} = true;

        /// <summary>
        /// How many different chars a password must contain
        /// </summary>
        public int RequiredUniqueChars { get;set;} = 1;
    }
}
