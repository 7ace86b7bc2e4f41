/*
 * Carries the username, password, target host and an optional target port as one JSON object keyed
 * by the attribute names.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class LoginParams
    {
        #region Constructors

        public LoginParams()
        {
        }

        /// <summary>
        /// Leaves TargetPort null, unlike the four-argument overload, which always sets a port
        /// value.
        /// </summary>
        public LoginParams(string username, string password, string targetHost)
        {
            Username = username;
            Password = password;
            TargetHost = targetHost;
        }

        /// <summary>
        /// Sets all four properties, so TargetPort always has a value when this constructor is
        /// used.
        /// </summary>
        public LoginParams(string username, string password, string targetHost, int targetPort)
        {
            Username = username;
            Password = password;
            TargetHost = targetHost;
            TargetPort = targetPort;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "targetHost")]
        public string TargetHost { get; set; }

        [JsonProperty(PropertyName = "targetPort")]
        public int? TargetPort { get; set; }

        #endregion
    }
}
