using PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad.Strategies;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// Signs in through the SOAP partner API's login call at the given endpoint.
    /// </summary>
    public class BulkAuthenticator : BulkDataLoadAuthenticatorBase
    {
        public BulkAuthenticator(bool traceEnabled)
            : base(traceEnabled)
        {
        }

        protected override IBulkAuthenticatorStrategy GetStrategy(string serverAddress)
        {
            return new DefaultAuthenticatorStrategy(TraceEnabled, serverAddress);
        }
    }
}
