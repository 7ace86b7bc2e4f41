namespace PelneRex.Shared.Configuration.Core
{
    /// <summary>
    /// Defines settings that the client can learn from the cluster's configuration, so that
    /// users don't need to install configuration on the client themselves.
    /// </summary>
    public record ClientClusterSettings
    {
        /// <summary>
        /// The WeatherAPI credentials, if set.
        /// </summary>
        public WeatherAPICredentials WeatherAPICredentials { get; set; }

        /// <summary>
        /// The URL to use for support for the application. If null, the default
        /// URL will be configured in the client.
        /// </summary>
        public string ApplicationSupportURL { get; set; }

        /// <summary>
        /// The Help Start Page URL.
        /// </summary>
        public string HelpStartPageURL { get; set; }

        /// <summary>
        /// If true, the user will always see the client picker even if they are only logged into one client.
        /// </summary>
        public bool AlwaysShowClientsAtLogin { get; set; }

        /// <summary>
        /// If true (the default), the user will always be asked on the login screen whether to save
        /// the login and/or cluster connection details.
        /// </summary>
        public bool AllowSavingLoginDetails { get; set; }

        public MapControlSettings MapControl { get; set; }

        /// <summary>
        /// Nested settings start as empty instances, so a new object never has null
        /// WeatherAPICredentials or MapControl; both URLs start null, leaving the client's own
        /// defaults.
        /// </summary>
        public ClientClusterSettings()
        {
            WeatherAPICredentials = new WeatherAPICredentials();
            // Set explicitly because a bool would otherwise start false, contrary to the
            // documented default.
            AllowSavingLoginDetails = true;
            MapControl = new MapControlSettings();
        }
    }
}
