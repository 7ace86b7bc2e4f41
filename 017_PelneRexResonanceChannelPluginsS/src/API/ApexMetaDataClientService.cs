/*
 * Builds a Metadata API client from the caller's binding, using metadataUri unchanged as the
 * endpoint address, and adds a settable TraceEnabled flag for IPluginTrace.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API
{
    using PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData;
    using System.ServiceModel;
    using PelneRex.Shared;

    public class ApexMetaDataClientService : MetadataPortTypeClient, IPluginTrace
    {
        public ApexMetaDataClientService(System.ServiceModel.Channels.Binding binding, string metadataUri)
            : base(binding, new EndpointAddress(metadataUri))
        {
        }

        public bool TraceEnabled { get; set; }
    }
}
