/*
 * Identifies which administration collection is meant: channels, adapters, FTP locations or
 * connectors.
 */
namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public enum CollectionType
{
    Channels,
    WebAdapters,
    FTPLocations,
    ContentManagementConnectors,
    QueueConnectors,
    ClusterQueueConnectors
}
