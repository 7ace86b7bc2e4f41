using System;

namespace PelneRex.Resonance.WebAdapters.RebrandlyClient
{
    /// <summary>
    ///     Contain parameter to generate access token.
    /// </summary>
    internal class AccessTokenParam
    {
        /// <summary>
        ///     Gets or sets url for verification.      
        /// </summary>
        public string VerificationUrl { get; set; }

        /// <summary>
        /// Identifies the connector the access token is requested for; nothing here checks it
        /// against Guid.Empty.
        /// </summary>
        public Guid AdapterId { get; set; }

        /// <summary>
        /// Display name of that connector, kept alongside its identifier.
        /// </summary>
        public string AdapterName { get; set; }
    }
}
