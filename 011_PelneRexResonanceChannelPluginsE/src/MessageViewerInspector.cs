namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    using PelneRex.Shared;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// SOAP tracing for the username/password endpoint: as an endpoint behavior it registers
    /// itself as the client's message inspector, and while TraceEnabled is set it writes every
    /// request and reply to the plugin trace (the OAuth path traces in FuelOAuthInspector).
    /// </summary>
    internal sealed class MessageViewerInspector : IEndpointBehavior, IClientMessageInspector, IPluginTrace
    {
        public bool TraceEnabled
        {
            get; set;
        }

        #region IClientMessageInspector Members

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            if (this.TraceEnabled)
            {
                this.TraceVerboseInformation($"ExactTarget Trace Reply: {reply}");
            }
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            if (this.TraceEnabled)
            {
                this.TraceVerboseInformation($"ExactTarget Trace Send: {request}");
            }

            return null;
        }

        #endregion

        #region IEndpointBehavior Members

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.ClientMessageInspectors.Add(this);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        #endregion
    }
}
