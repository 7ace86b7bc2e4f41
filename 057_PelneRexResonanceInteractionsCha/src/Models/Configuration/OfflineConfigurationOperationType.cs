namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Configuration
{
    /// <summary>
    /// Operation type constants for offline configuration notifications.
    /// </summary>
    public static class OfflineConfigurationOperationType
    {
        /// <summary>Load the messaging-services configuration.</summary>
        public const string LoadMessagingServices = "load_messaging_services";
    }
}
