namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// The <see cref="ClientConfig"/> holds the configuration for the Client framework that is shared between the
    /// Windows and web versions of the application.
    /// </summary>
    public record ClientConfig
    {
        /// <summary>
        /// The title to be displayed for the application.
        /// </summary>
        public string ApplicationTitle { get; set; } = string.Empty;

        /// <summary>
        /// The file name of an image that will be used as the icon for the application.
        /// </summary>
        public string ApplicationIcon { get; set; } = string.Empty;

        /// <summary>
        /// The file name of the image displayed by the application.
        /// </summary>
        public string ApplicationImage { get; set; } = string.Empty;

        /// <summary>
        /// The file name of the image displayed in the title background of the application.
        /// </summary>
        public string ApplicationTitleImage { get; set; } = string.Empty;

        /// <summary>
        /// The copyright text displayed by the application.
        /// </summary>
        public string ApplicationCopyright { get; set; } = string.Empty;

        /// <summary>
        /// Whether the EULA (End User License Agreement) button is shown.
        /// </summary>
        public bool ShowEULAButton { get; set; } = true;

        /// <summary>
        /// Whether the product logo is shown.
        /// </summary>
        public bool ShowRGOneLogo { get; set; } = true;

        /// <summary>
        /// This controls whether the client will allow for the use of an insecure HTTP connection to the server.
        /// </summary>
        public bool AllowInsecureHttp { get; set; } = false;

        /// <summary>
        /// This controls whether the client will check for new client updates and prompt the user to update.
        /// </summary>
        public bool IsClientUpdateAllowed { get; set; } = true;

        /// <summary>
        /// This allows you to override the default message that explains why users cannot update their client.
        /// </summary>
        public string ClientUpdateDisallowedMessageOverride { get; set; } = string.Empty;

        /// <summary>
        /// When true, users must log in.
        /// </summary>
        public bool ForceLogin { get; set; }
    }
}
