namespace PelneRex.Shared.Configuration.Core
{
    /// <summary>
    /// Keys missing from configuration keep these defaults: OAuth off, the zero value of
    /// OAuthDBProvider, redirect flag false, access tokens 3600 s (1 hour), refresh tokens 36000 s
    /// (10 hours), mutual TLS off. The lifetimes are plain ints, and nothing here rejects zero or
    /// negative values. As a record, two instances with equal settings compare equal.
    /// </summary>
    public record AuthenticationConfig
    {
        /// <summary>
        /// Whether or not OAuth (client ID-based) logins through are allowed for API key acquisition.
        /// Note that client ID-based login is necessary to enforce CORS settings for the application
        /// regardless of whether you turn it on or off; some clients (such as browsers) disallow the
        /// use of API tokens unless scoped to a particular origin.
        /// </summary>
        public bool EnableOAuth { get; set; }

        /// <summary>
        /// The datastore provider to use for the built-in API key management. This defaults to using the
        /// Data.Sqlite provider, and it's only necessary to change it to use the Data.Pvc provider.
        /// </summary>
        public OAuthDBProvider OAuthDBProvider { get; set; }

        /// <summary>
        /// By default, OAuth callback endpoints will ask the client to use HTTPS. Set this to true if
        /// you need to disable the redirect, such as if you're using HTTP while testing.
        /// </summary>
        public bool DisableHttpRedirect { get; set; } = false;

        /// <summary>
        /// The number of seconds that an access token is valid for from the time it's issued. The default
        /// is 1 hour (3600 seconds).
        /// </summary>
        public int AccessTokenLifetimeSeconds { get; set; } = 3600;

        /// <summary>
        /// The number of seconds that a refresh token is valid from from the time it's issued. New access
        /// tokens can only be acquired for a set of scopes while the refresh token is still alive. The
        /// default is to be valid for 10 hours (36000 seconds).
        /// </summary>
        public int RefreshTokenLifetimeSeconds { get; set; } = 36000;

        /// <summary>
        /// Whether to require a certificate for mutual TLS with clients using client credentials authentication.
        /// </summary>
        public bool EnableTransportSecurityRequirement { get; set; } = false;
    }
}
