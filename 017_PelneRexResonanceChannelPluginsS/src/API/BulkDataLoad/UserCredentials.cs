
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    public class UserCredentials
    {
        public string Username { get; set; }

        /// <summary>
        /// The password with the user's security token appended.
        /// </summary>
        public string Password { get; set; }
    }
}
