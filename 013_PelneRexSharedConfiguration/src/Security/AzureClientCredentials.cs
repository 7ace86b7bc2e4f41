/*
 * Holds three Azure AD strings, a certificate thumbprint, directory ID and application ID, all
 * null until configured.
 */
namespace PelneRex.Shared.Configuration.Security;

public record AzureClientCredentials
{
    public string AzureADCertificateThumbprint
        {
            get;
            set;
        }

    public string AzureADDirectoryId
        {
            get;
            set;
        }

    public string AzureADApplicationId
        {
            get;
            set;
        }
}
