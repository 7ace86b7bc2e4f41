
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// What the sign-in answers: the session id and the server URL (the SOAP endpoint of the user's instance).
    /// </summary>
    public class LoginInfoResult
    {
        public string SessionId { get; set; }

        public string ServerUrl { get; set; }

        public string UserId { get; set; }
    }
}
