/*
 * Builds the web service host for the callback service and ties a PluginCache to the host's
 * lifetime: the cache is created from the OperationalDatabase connection string when the host
 * opens and disposed when it closes.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Configuration;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ChannelPlugins.OutboundDelivery
{
    public class CallbackServiveHostFactory : WebServiceHostFactory
    {
        private PluginCache _cache;

        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            var result = base.CreateServiceHost(serviceType, baseAddresses);

            /* Add lifecycle events */
            result.Opening += host_Opening;
            result.Closed += host_Closed;

            return result;
        }

        private void host_Opening(object sender, EventArgs e)
        {
            // If the OperationalDatabase entry is absent, the indexer returns null and this line
            // throws while the host is opening.
            _cache = new PluginCache(ConfigurationManager.ConnectionStrings["OperationalDatabase"].ConnectionString);
        }

        private void host_Closed(object sender, EventArgs e)
        {
            try
            {
                // The null check covers a host that closes before the cache was created. Dispose
                // errors are logged and swallowed, so closing still completes.
                _cache?.Dispose();
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Exception Policy");
            }
        }
    }
}
