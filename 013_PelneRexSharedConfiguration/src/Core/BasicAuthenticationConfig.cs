namespace PelneRex.Shared.Configuration.Core
{
    /// <summary>
    /// Standard and Forms default to false, while ListenerQueue, Recommendations and Views default
    /// to true. Configuration therefore only needs to name the flags it changes, and an omitted
    /// section keeps those three features on.
    /// </summary>
    public record BasicAuthenticationConfig
    {
        /// <summary>
        /// Whether or not to use Basic authentication. This also toggles Forms Cookie authentication, since it can still be used
        /// with Basic authentication to allow authentication with a username and password in place of a bearer token.
        /// </summary>
        public bool Standard { get; set; }

        /// <summary>
        /// Whether or not to use Forms Cookie authentication.
        /// </summary>
        public bool Forms { get; set; }

        /// <summary>
        /// Whether or not to include a listener that exposes statistics on the number of currently authenticated clients.
        /// </summary>
        public bool ListenerQueue { get; set; } = true;

        /// <summary>
        /// Whether or not to include support for fetching recommendations. This is primarily used by the CLI when the user
        /// runs a command but has not specified sufficient arguments.
        /// </summary>
        public bool Recommendations { get; set; } = true;

        /// <summary>
        /// Whether or not to include support for loading dynamic views.
        /// </summary>
        public bool Views { get; set; } = true;
    }
}
