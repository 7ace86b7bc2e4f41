/*
 * Hub name and connection string that a notification hub channel supplies.
 */
namespace PelneRex.Azure.Shared.AzureNotificationHub
{
    public interface IChannelWindowsAzure
    {
        string NotificationHubName { get; set; }

        string ConnectionString { get; set; }

    }
}
