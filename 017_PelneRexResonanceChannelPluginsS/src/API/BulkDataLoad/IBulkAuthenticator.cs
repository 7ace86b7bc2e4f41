
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// Signs a user in to Salesforce for the Bulk API.
    /// </summary>
    public interface IBulkAuthenticator
    {
        LoginInfo Authenticate(UserCredentials user, string serverAddress);
    }
}
