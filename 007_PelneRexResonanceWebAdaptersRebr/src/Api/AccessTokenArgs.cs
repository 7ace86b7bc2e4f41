/*
 * Holds the HTTP client, adaptor settings, connection string and authorization code that token
 * generation reads alongside the inherited token fields.
 */
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api
{
    internal class AccessTokenArgs : BasicTokenArgs
    {
        public RebrandlyRetryableHttpClient ClientService { get; set; }
        public RebrandlyAdaptor WebAdaptor { get; set; }
        public string OperationalConnectionString { get; set; }
        public string AuthorizationCode { get; set; }
    }
}
