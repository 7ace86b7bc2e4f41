using PelneRex.Shared.Configuration;
using System;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// How a client's real-time API is reached: whether it is enabled, its address (and an
    /// override address used by the servers themselves), and the key and credentials it takes.
    /// </summary>
    public class APIServiceDetails
    {
        public Guid ClientID { get; set; }

        public bool IsRealtimeEnabled { get; set; }

        /// <summary>
        /// The public address of the real-time API.
        /// </summary>
        public string ServiceAddress { get; set; }

        /// <summary>
        /// An address the servers use instead of the public one; empty when there is none.
        /// </summary>
        public string ServiceAddressOverride { get; set; }

        /// <summary>
        /// The override address when one is set, else the public address.
        /// </summary>
        public string ServiceAddressWithOverride =>
            string.IsNullOrWhiteSpace(ServiceAddressOverride) ? ServiceAddress : ServiceAddressOverride;

        public string AuthKey { get; set; }

        /// <summary>
        /// Whether calls log on with the API credentials instead of the key.
        /// </summary>
        public bool UseCredentials { get; set; }

        /// <summary>
        /// The log-on used when UseCredentials is set.
        /// </summary>
        public CredentialsConfigurationItem APICredentials { get; set; }
    }
}
