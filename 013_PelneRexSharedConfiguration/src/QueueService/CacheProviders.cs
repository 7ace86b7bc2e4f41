/*
 * Storage choices for the queue service; Redis is the only cache provider.
 */
namespace PelneRex.Shared.Configuration.QueueService;

public enum StateTrackingStoreProviders
{
    FileSystem,
    AzureBlobStorage,
}

public enum CacheProviders
{
    Redis
}
