
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// Sends the sign-in request to one server address.
    /// </summary>
    public interface IBulkAuthenticatorStrategy
    {
        LoginInfo Authenticate(UserCredentials user);
    }
}
