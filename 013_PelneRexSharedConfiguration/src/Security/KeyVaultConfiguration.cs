/*
 * Top-level key vault settings: a Provider choice plus separate sub-settings for Azure and Amazon.
 * The constructor creates both sub-settings and turns on both usage flags.
 */
namespace PelneRex.Shared.Configuration.Security;

public record KeyVaultConfiguration
{
    public KeyVaultConfiguration()
    {
        AzureSettings = new AzureKeyVaultConfiguration();
        AmazonSettings = new AmazonKeyVaultConfiguration();
        UseForAppSettings = true;
        UseForConfigPasswords = true;
    }

    /// <summary>
    /// Not set in the constructor, so it holds the enum's default value until configured.
    /// </summary>
    public CloudProvider Provider
    {
        get;
        set;
    }

    public AzureKeyVaultConfiguration AzureSettings
    {
        get;
        set;
    }

    public AmazonKeyVaultConfiguration AmazonSettings
    {
        get;
        set;
    }

    public bool UseForAppSettings
    {
        get;
        set;
    }

    public bool UseForConfigPasswords
    {
        get;
        set;
    }
}
