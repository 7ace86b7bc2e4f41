
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// A signed-in user: the session and the server its calls go to.
    /// </summary>
    public class LoginInfo
    {
        public LoginInfoResult Result { get; set; }
    }
}
