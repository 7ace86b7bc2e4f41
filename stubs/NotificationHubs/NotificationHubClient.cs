// Stand-in for Microsoft.Azure.NotificationHubs, which no registry serves: the members that part 003's notification hub
// and direct push services call, and the registration a device makes. A small hub in this process: each hub (endpoint
// and name) keeps the registrations it is given, and a notification goes to those of its platform (a template one to
// all) whose tags meet the tags it is sent to (all of them when it is sent to none), which keep what they received.
// The registrations are listed a page of at most 100 at a time, each with the token of the next page.
using System.Collections;
using System.Collections.Concurrent;

namespace Microsoft.Azure.NotificationHubs
{
    /// <summary>A device registration and the tags it was registered with.</summary>
    public class RegistrationDescription
    {
        public string? RegistrationId { get; set; }

        public ISet<string>? Tags { get; set; }

        /// <summary>The payloads the hub delivered to this registration, in the order it sent them.</summary>
        public List<string> ReceivedNotifications { get; } = new();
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

    public class WindowsRegistrationDescription : RegistrationDescription
    {
    }

    /// <summary>One page of a query's results.</summary>
    public interface ICollectionQueryResult<out T> : IEnumerable<T>
    {
        /// <summary>Where the next page starts; null on the last page.</summary>
        string? ContinuationToken { get; }
    }

    internal sealed class CollectionQueryResult<T>(IEnumerable<T> items, string? continuationToken) : ICollectionQueryResult<T>
    {
        public string? ContinuationToken => continuationToken;

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The client of one notification hub.</summary>
    public class NotificationHubClient
    {
        private static readonly ConcurrentDictionary<string, List<RegistrationDescription>> Hubs = new(StringComparer.OrdinalIgnoreCase);

        private readonly List<RegistrationDescription> _registrations;

        private NotificationHubClient(Uri endpoint, string hubName)
        {
            Endpoint = endpoint;
            HubName = hubName;
            _registrations = Hubs.GetOrAdd(endpoint.Host + "/" + hubName, _ => new List<RegistrationDescription>());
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

        /// <summary>Adds a device's registration to the hub, with an ID of its own.</summary>
        public Task<T> CreateRegistrationAsync<T>(T registration) where T : RegistrationDescription
        {
            ArgumentNullException.ThrowIfNull(registration);
            lock (_registrations)
            {
                registration.RegistrationId ??= Guid.NewGuid().ToString("N");
                _registrations.Add(registration);
            }
            return Task.FromResult(registration);
        }

        /// <summary>The first page of the hub's registrations: up to top, and at most PageSize.</summary>
        public Task<ICollectionQueryResult<RegistrationDescription>> GetAllRegistrationsAsync(int top) => GetAllRegistrationsAsync(null, top);

        /// <summary>The page that starts where the continuation token of the page before it says.</summary>
        public Task<ICollectionQueryResult<RegistrationDescription>> GetAllRegistrationsAsync(string? continuationToken, int top)
        {
            int start = int.TryParse(continuationToken, out int from) ? from : 0;
            lock (_registrations)
            {
                var page = _registrations.Skip(start).Take(Math.Clamp(top, 0, PageSize)).ToList();
                int next = start + page.Count;
                string? token = page.Count > 0 && next < _registrations.Count ? next.ToString() : null;
                return Task.FromResult<ICollectionQueryResult<RegistrationDescription>>(new CollectionQueryResult<RegistrationDescription>(page, token));
            }
        }

        /// <summary>The most registrations that the hub returns in one page.</summary>
        public const int PageSize = 100;

        public Task SendAppleNativeNotificationAsync(string jsonPayload) => Send<AppleRegistrationDescription>(jsonPayload, null);

        public Task SendAppleNativeNotificationAsync(string jsonPayload, IEnumerable<string> tags) => Send<AppleRegistrationDescription>(jsonPayload, tags);

        public Task SendFcmNativeNotificationAsync(string jsonPayload) => Send<FcmRegistrationDescription>(jsonPayload, null);

        public Task SendFcmNativeNotificationAsync(string jsonPayload, IEnumerable<string> tags) => Send<FcmRegistrationDescription>(jsonPayload, tags);

        public Task SendWindowsNativeNotificationAsync(string windowsNativePayload) => Send<WindowsRegistrationDescription>(windowsNativePayload, null);

        public Task SendWindowsNativeNotificationAsync(string windowsNativePayload, IEnumerable<string> tags) => Send<WindowsRegistrationDescription>(windowsNativePayload, tags);

        public Task SendMpnsNativeNotificationAsync(string nativePayload) => Send<MpnsRegistrationDescription>(nativePayload, null);

        public Task SendMpnsNativeNotificationAsync(string nativePayload, IEnumerable<string> tags) => Send<MpnsRegistrationDescription>(nativePayload, tags);

        public Task SendTemplateNotificationAsync(IDictionary<string, string> properties) => SendTemplate(properties, null);

        public Task SendTemplateNotificationAsync(IDictionary<string, string> properties, IEnumerable<string> tags) => SendTemplate(properties, tags);

        /// <summary>The template's properties go to every platform, as "name=value" lines in the order given.</summary>
        private Task SendTemplate(IDictionary<string, string> properties, IEnumerable<string>? tags)
        {
            ArgumentNullException.ThrowIfNull(properties);
            return Send<RegistrationDescription>(string.Join("\n", properties.Select(p => p.Key + "=" + p.Value)), tags);
        }

        /// <summary>A send with no payload fails; any other reaches the registrations of the platform that carry one of the tags.</summary>
        private Task Send<TPlatform>(string payload, IEnumerable<string>? tags) where TPlatform : RegistrationDescription
        {
            ArgumentNullException.ThrowIfNull(payload);
            var wanted = tags?.ToList();
            lock (_registrations)
            {
                foreach (var registration in _registrations.OfType<TPlatform>())
                {
                    if (wanted == null || wanted.Count == 0 || wanted.Any(tag => registration.Tags?.Contains(tag) == true))
                    {
                        registration.ReceivedNotifications.Add(payload);
                    }
                }
            }
            return Task.CompletedTask;
        }
    }
}
