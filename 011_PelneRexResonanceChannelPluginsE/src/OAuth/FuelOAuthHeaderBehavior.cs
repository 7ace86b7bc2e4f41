/*
 * Attaches the OAuth token to outgoing SOAP messages: FuelOAuthHeaderBehavior, added to a client
 * endpoint, registers a FuelOAuthInspector for the channel, and that inspector adds a
 * FuelOAuthHeader carrying the token.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.OAuth
{
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.Xml;

    using Message = System.ServiceModel.Channels.Message;

    internal class FuelOAuthHeader : MessageHeader
    {
        private readonly string _accessToken;

        public FuelOAuthHeader(string accessToken) : base()
        {
            _accessToken = accessToken;
        }

        public override string Name
        {
            get { return "fueloauth"; }
        }

        public override string Namespace
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The header is an element named fueloauth in no namespace whose only content is the raw
        /// token text.
        /// </summary>
        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            writer.WriteValue(_accessToken);
        }
    }

    internal sealed class FuelOAuthHeaderBehavior : IEndpointBehavior
    {
        private readonly IExactTargetChannel _channel;

        public FuelOAuthHeaderBehavior(IExactTargetChannel channel)
        {
            _channel = channel;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint,
            BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// Only the client side is hooked: the inspector gets the channel so it can look up that
        /// channel's token, while the other IEndpointBehavior members do nothing.
        /// </summary>
        public void ApplyClientBehavior(ServiceEndpoint endpoint,
            System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            clientRuntime.ClientMessageInspectors.Add(new FuelOAuthInspector(_channel));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint,
            System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
