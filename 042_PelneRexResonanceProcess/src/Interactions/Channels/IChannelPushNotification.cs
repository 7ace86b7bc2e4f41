using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Unit for TimeToLiveValue; the numbers are explicit, so reordering members keeps stored
    /// values intact but renumbering them does not.
    /// </summary>
    public enum PushNotificationTimeFormat
    {
        /// <summary>
        /// Zero is the default, so an unset format reads as hours.
        /// </summary>
        Hours = 0,
        Days = 1,
        Weeks = 2
    }

    /// <summary>
    /// Push notification settings; this interface stands alone and does not extend IChannel.
    /// </summary>
    public interface IChannelPushNotification
    {
        /// <summary>
        /// Whether or not we send the message as a JSON payload.
        /// </summary>
        bool SendMessageAsJsonPayload { get; set; }

        /// <summary>
        /// The time-to-live parameter converted from assigned value and override value.  Use this
        /// in the actual send queries.
        /// </summary>
        int TimeToLiveValue { get; set; }

        /// <summary>
        /// The time-to-live format.
        /// </summary>
        PushNotificationTimeFormat TimeToLiveFormat { get; set; }

        /// <summary>
        /// Wether or not to override message type format for Android messages.
        /// </summary>
        bool IsAndroidMessagingOverrideSupported { get; }

        /// <summary>
        /// Wether or not to override message type format for iOS messages.
        /// </summary>
        bool IsIosMessagingOverrideSupported { get; }

        /// <summary>
        /// Wether or not to override message type format for SMS messages.
        /// </summary>
        bool IsSmsMessagingOverrideSupported { get; }

        /// <summary>
        /// Wether or not to override message type format for Facebook messages.
        /// </summary>
        bool IsFacebookMessagingOverrideSupported { get; }
    }
}
