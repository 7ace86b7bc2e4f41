/*
 * Selects where state tracking is kept, using the Provider value, and holds settings for two
 * stores: a file system directory and Azure Blob Storage. The constructor creates both settings
 * objects, so either one can be read whatever Provider holds.
 */
namespace PelneRex.Shared.Configuration.QueueService;

public record StateTrackingStoreConfiguration
{
    public StateTrackingStoreConfiguration()
    {
        FileSystem = new FileSystemSettings();
        AzureBlobStorage = new AzureStateCacheSettings();
    }

    public StateTrackingStoreProviders Provider
    {
        get;
        set;
    }


    public FileSystemSettings FileSystem
        {
            get;
            set;
        }

    public AzureStateCacheSettings AzureBlobStorage
     {
         get;
         set;
     }
}

public class FileSystemSettings
{
    /// <summary>
    /// Flag paired with DirectoryPathOverride, which stays null unless configuration sets it.
    /// </summary>
    public bool OverrideDirectoryPath
        {
            get;
            set;
        }

    public string DirectoryPathOverride
        {
            get;
            set;
        }
}

public class AzureStateCacheSettings
{
    public string ConnectionString
        {
            get;
            set;
        }

    public string StorageAccount
        {
            get;
            set;
        }

    public string ContainerName
        {
            get;
            set;
        }

    /// <summary>
    /// Defaults to true, unlike the string members here, which start null.
    /// </summary>
    public bool UseCloudIdentity
        {
            get;
            set;
        } = true;
}
