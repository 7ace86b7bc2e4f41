/*
 * Amazon key vault settings. The constructor gives AppSettingsTag a fixed default value.
 */
namespace PelneRex.Shared.Configuration.Security;

public record AmazonKeyVaultConfiguration
{
    public AmazonKeyVaultConfiguration()
    {
        AppSettingsTag = "nortalia-app";
    }

    public string AppSettingsTag
        {
            get;
            set;
        }
}
