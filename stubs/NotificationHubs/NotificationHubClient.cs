// Stand-in for Microsoft.Azure.NotificationHubs, which no registry serves: only the members that part 003's
// NotificationHubService calls. The hub is a remote push service that this stand-in does not rebuild: the client
// checks its connection string and hub name, holds no registrations, and a notification sent through it reaches
// no device.
using System.Collections;

namespace Microsoft.Azure.NotificationHubs
{
    /// <summary>A device registration and the tags it was registered with.</summary>
    public class RegistrationDescription
    {
        public ISet<string>? Tags { get; set; }
    }

    public class AppleRegistrationDescription : RegistrationDescription
    {
    }

    public class FcmRegistrationDescription : RegistrationDescription
    {
    }

    public class MpnsRegistrationDescription : RegistrationDescription
    {
    }

    /// <summary>One page of a query's results.</summary>
    public interface ICollectionQueryResult<out T> : IEnumerable<T>
    {
    }

    internal sealed class CollectionQueryResult<T>(IEnumerable<T> items) : ICollectionQueryResult<T>
    {
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The client of one notification hub.</summary>
    public class NotificationHubClient
    {
        private readonly List<RegistrationDescription> _registrations = new();

        private NotificationHubClient(Uri endpoint, string hubName)
        {
            Endpoint = endpoint;
            HubName = hubName;
        }

        public Uri Endpoint { get; }

        public string HubName { get; }

        /// <summary>
        /// A client for the hub named in a connection string of the form
        /// "Endpoint=sb://...;SharedAccessKeyName=...;SharedAccessKey=...".
        /// </summary>
        public static NotificationHubClient CreateClientFromConnectionString(string connectionString, string notificationHubPath)
        {
            if (string.IsNullOrWhiteSpace(notificationHubPath))
            {
                throw new ArgumentException("The notification hub name is missing.", nameof(notificationHubPath));
            }

            var parts = (connectionString ?? string.Empty).Split(';', StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split('=', 2))
                .Where(p => p.Length == 2)
                .ToDictionary(p => p[0].Trim(), p => p[1].Trim(), StringComparer.OrdinalIgnoreCase);
            if (!parts.TryGetValue("Endpoint", out string? endpoint) || !Uri.TryCreate(endpoint, UriKind.Absolute, out Uri? uri)
                || !parts.ContainsKey("SharedAccessKeyName") || !parts.ContainsKey("SharedAccessKey"))
            {
                throw new ArgumentException("The connection string needs Endpoint, SharedAccessKeyName and SharedAccessKey.", nameof(connectionString));
            }

            return new NotificationHubClient(uri, notificationHubPath);
        }

        /// <summary>Up to top of the hub's registrations.</summary>
        public Task<ICollectionQueryResult<RegistrationDescription>> GetAllRegistrationsAsync(int top)
        {
            return Task.FromResult<ICollectionQueryResult<RegistrationDescription>>(new CollectionQueryResult<RegistrationDescription>(_registrations.Take(Math.Max(top, 0)).ToList()));
        }

        public Task SendAppleNativeNotificationAsync(string jsonPayload) => Send(jsonPayload, null);

        public Task SendAppleNativeNotificationAsync(string jsonPayload, IEnumerable<string> tags) => Send(jsonPayload, tags);

        public Task SendFcmNativeNotificationAsync(string jsonPayload) => Send(jsonPayload, null);

        public Task SendFcmNativeNotificationAsync(string jsonPayload, IEnumerable<string> tags) => Send(jsonPayload, tags);

        public Task SendWindowsNativeNotificationAsync(string windowsNativePayload) => Send(windowsNativePayload, null);

        public Task SendWindowsNativeNotificationAsync(string windowsNativePayload, IEnumerable<string> tags) => Send(windowsNativePayload, tags);

        public Task SendMpnsNativeNotificationAsync(string nativePayload) => Send(nativePayload, null);

        public Task SendMpnsNativeNotificationAsync(string nativePayload, IEnumerable<string> tags) => Send(nativePayload, tags);

        public Task SendTemplateNotificationAsync(IDictionary<string, string> properties) => Send(properties, null);

        public Task SendTemplateNotificationAsync(IDictionary<string, string> properties, IEnumerable<string> tags) => Send(properties, tags);

        /// <summary>A send with no payload fails; any other reaches the registrations this client holds, none.</summary>
        private static Task Send(object payload, IEnumerable<string>? tags)
        {
            ArgumentNullException.ThrowIfNull(payload);
            return Task.CompletedTask;
        }
    }
}
