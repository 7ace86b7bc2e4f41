/*
 * Contract for a notification hub client. A channel's hub name and connection string are passed to
 * Initialize; callers can then test the connection, list registered tags and registrations, and
 * send notifications. Notifications are sent either as platform-native payloads or as template
 * metadata.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using PelneRex.Azure.Shared.AzureNotificationHub;

namespace PelneRex.Azure.Shared.AzureNotificationHub
{
    public interface INotificationHubService
    {
        void Initialize(IChannelWindowsAzure channel);
        Task<string> TestConnection();
        /// <summary>
        /// Get All Registered Tags
        /// </summary>
        /// <returns>All Registered Tags</returns>
        Task<ObservableCollection<RegisteredTag>> GetRegisteredTags();
        /// <summary>
        /// The tags list defaults to null when it is not given.
        /// </summary>
        Task SendAppleNativeNotificationAsync(string appleTemplate, List<string> tags = null);
        Task SendFcmNativeNotificationAsync(string androidTemplate, List<string> tags = null);
        Task SendWindowsNativeNotificationAsync(string windowsTemplate, List<string> tags = null);
        Task SendMpNsNativeNotificationAsync(string mpNsTemplate, List<string> tags = null);
        /// <summary>
        /// Takes a metadata dictionary instead of a single payload string.
        /// </summary>
        Task SendTemplateNotificationAsync(Dictionary<string, string> metadata, List<string> tags = null);
        DeviceRegistrationResult GetAllRegistrations();
    }
}
