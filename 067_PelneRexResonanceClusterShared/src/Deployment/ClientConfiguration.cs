using System.Collections.Generic;

namespace PelneRex.Resonance.ClusterShared.Deployment
{
    /// <summary>
    /// Settings applied when a client first starts. Users is never null on a new instance, but
    /// FileOutput, Realtime and DataManagement are null until set, so readers must treat a missing
    /// section as "not configured" rather than as defaults.
    /// </summary>
    public class ClientConfiguration
    {
        /// <summary>
        /// The user management groups this user is a part of, if any.
        /// </summary>
        public List<string> Users { get; set; } = new List<string>();

        /// <summary>
        /// Configuration related to the file folder output (client utility).
        /// </summary>
        public ClientFileSettings? FileOutput { get; set; }

        /// <summary>
        /// Configuration related to realtime services communication.
        /// </summary>
        public RealtimeSettings? Realtime { get; set; }

        /// <summary>
        /// Configuration related to the data management calls.
        /// </summary>
        public EVBEBEXSettings? DataManagement { get; set; }
    }

    /// <summary>
    /// UseGlobalSettings is a nullable bool, so it has three states: true, false, and null for
    /// unspecified. Code reading it must decide what null means instead of treating it as false.
    /// </summary>
    public class ClientFileSettings
    {
        /// <summary>
        /// When true, global settings should be used.
        /// </summary>
        public bool? UseGlobalSettings { get; set; }

        /// <summary>
        /// The directory (local to the server) to output download files.
        /// </summary>
        public string? FileOutputDirectory { get; set; }
    }

    /// <summary>
    /// Every member is nullable, so a partially filled section is valid data. Credentials and
    /// RealtimeAPIKey are independent properties and both may be set regardless of UseCredentials.
    /// </summary>
    public class RealtimeSettings
    {
        /// <summary>
        /// Whether or not to enable realtime push notifications.
        /// </summary>
        public bool? EnableNORTALIARealtimeServices { get; set; }

        /// <summary>
        /// The realtime API Address.
        /// </summary>
        public string? RealtimeAPIAddress { get; set; }

        /// <summary>
        /// Whether to use credentials for the realtime service.
        /// </summary>
        public bool? UseCredentials { get; set; }

        /// <summary>
        /// The realtime API credentials.
        /// </summary>
        public ConfigCrententials? Credentials { get; set; }

        /// <summary>
        /// The realtime API Key.
        /// </summary>
        public string? RealtimeAPIKey { get; set; }
    }

    /// <summary>
    /// Port is nullable, so null means no port was given, unlike 0. Credentials uses the same
    /// ConfigCrententials type as the realtime section.
    /// </summary>
    public class EVBEBEXSettings
    {
        /// <summary>
        /// The OAPI web service address.
        /// </summary>
        public string? OAPIWebServiceAddress { get; set; }

        /// <summary>
        /// The Port to use for the OAPI Service
        /// </summary>
        public int? Port { get; set; }

        /// <summary>
        /// The OAPI Credentials
        /// </summary>
        public ConfigCrententials? Credentials { get; set; }

        /// <summary>
        /// The data connection identifier.
        /// </summary>
        public string? DataConnection { get; set; }

        /// <summary>
        /// When true, override the network root directory.
        /// </summary>
        public bool? OverrideNetworkRootDirectory { get; set; }
    }

    /// <summary>
    /// Holds the username and password as plain strings. Neither has a default, so both are null
    /// until assigned.
    /// </summary>
    public class ConfigCrententials
    {
        /// <summary>
        /// The configuration username
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// The configuration password
        /// </summary>
        public string Password { get; set; }
    }
}
