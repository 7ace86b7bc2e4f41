/*
 * Azure key vault URIs and an optional configuration reload interval.
 */
namespace PelneRex.Shared.Configuration.Security;

public record AzureKeyVaultConfiguration
{
    public string VaultURI
        {
            get;
            set;
        }

    public string AppSettingsVaultURI
        {
            get;
            set;
        }

    /// <summary>
    /// Nullable, so an unset value stays distinct from zero.
    /// </summary>
    public int? ConfigurationReloadIntervalSeconds
        {
            get;
            set;
        }
}
