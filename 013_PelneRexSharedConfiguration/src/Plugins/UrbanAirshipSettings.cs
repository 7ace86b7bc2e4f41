namespace PelneRex.Shared.Configuration.Plugins
{
    /// <summary>
    /// The record for the Urban Airship settings.
    /// </summary>
    public record UrbanAirshipSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UrbanAirshipSettings"/> class.
        /// </summary>
        public UrbanAirshipSettings()
        {
            // The constructor defaults apply only when configuration omits a value, because the
            // init setters run after the constructor and replace them.
            this.ApiUrl = "go.urbanairship.com";
            // This value is a media type with a version parameter, not a bare version number, so
            // replacements should keep the same form.
            this.ApiVersion = "application/vnd.urbanairship+json; version=3;";
            this.NotificationLength = 4000;
        }

        /// <summary>
        /// Gets the API url.
        /// </summary>
        public string ApiUrl { get; init; }

        /// <summary>
        /// Gets the API version
        /// </summary>
        public string ApiVersion { get; init; }

        /// <summary>
        /// Gets the notification length
        /// </summary>
        public int NotificationLength { get; init; }
    }
}
