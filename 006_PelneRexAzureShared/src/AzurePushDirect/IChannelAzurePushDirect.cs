/*
 * Connection settings for a direct-push channel: an attribute used as the recipient address key
 * field, plus the hub name and connection string.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.HealthCheck;

namespace PelneRex.Azure.Shared.AzurePushDirect
{

    public interface IChannelAzurePushDirect: IChannelConnection
    {
        IAttribute RecipientAddressKeyField { get; set; }
        string NotificationHubName { get; set; }    
        string ConnectionString { get; set; }
       
    }
}
