/*
 * Holds Azure storage upload settings and checks whether they are complete enough to use.
 */
namespace PelneRex.Shared.Configuration.Core;

public record AzureUploadSettings
{
    public string? StorageAccount { get; set; }
    public string? AccessKey { get; set; }
    public string? ContainerName { get; set; }
    public string? BlobServiceEndpoint { get; set; }
    public bool EnableCdn { get; set; }
    public bool UseAzureIdentityAuthentication { get; set; }
    public bool UseDataLakeStorageGen2 { get; set; }
    
    public bool IsEnabled { get; set; }

    /// <summary>
    /// True when account, key and container are all non-empty, or when identity authentication is
    /// set even if they are empty; IsEnabled is not consulted here.
    /// </summary>
    public bool IsDefined()
    {
        return (
            (
                !string.IsNullOrEmpty(StorageAccount) && 
                !string.IsNullOrEmpty(AccessKey) && 
                !string.IsNullOrEmpty(ContainerName)
            ) || 
            UseAzureIdentityAuthentication);
    }
}
