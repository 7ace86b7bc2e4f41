/*
 * Runs around each outgoing call: before sending it obtains a token from the shared cache,
 * optionally traces the message and adds the fueloauth header; after a reply it only traces.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.OAuth
{
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Shared;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;

    internal sealed class FuelOAuthInspector : IClientMessageInspector, IPluginTrace
    {
        private readonly IExactTargetChannel _channel;

        public FuelOAuthInspector(IExactTargetChannel channel)
        {
            this._channel = channel;
            this.TraceEnabled = channel.IsSoapTracingEnabled;
        }

        #region Log

        public bool TraceEnabled
        {
            get; set;
        }

        #endregion
        #region IClientMessageInspector Members

        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            if (this.TraceEnabled)
            {
                this.TraceVerboseInformation($"ExactTarget Trace Reply: {reply}");
            }
        }

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
        {
            // Called once per outgoing message, so every call goes through the cache and may
            // trigger a token request when the cached one is unusable.
            var token = OauthAccessTokenInfo.Request(this._channel);
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new ExactTargetPelneRexException("Access token was not generated successfully");
            }

            // Tracing happens before the header is added, so the logged request does not contain
            // the token.
            if (TraceEnabled)
            {
                this.TraceVerboseInformation($"ExactTarget Trace Send: {request}");
            }

            request.Headers.Add(new FuelOAuthHeader(token));

            // No correlation state is needed; AfterReceiveReply ignores it.
            return null;
        }

        #endregion
    }
}
