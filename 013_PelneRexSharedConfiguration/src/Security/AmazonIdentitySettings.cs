/*
 * Holds the Amazon region endpoint as a string, null until set.
 */
namespace PelneRex.Shared.Configuration.Security;

public record AmazonIdentitySettings
{
    public string RegionEndpoint
        {
            get;
            set;
        }
}
