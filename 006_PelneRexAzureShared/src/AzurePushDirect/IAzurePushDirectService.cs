/*
 * Contract for a service that is initialized from a direct-push channel, tests that channel's
 * connection asynchronously and pushes a message.
 */
using System.Threading.Tasks;

namespace PelneRex.Azure.Shared.AzurePushDirect
{
    public interface IAzurePushDirectService
    {
        void Initialize(ChannelAzurePushDirect channel);
        Task<string> TestConnectionAsync(ChannelAzurePushDirect channel);
        void PushNotification(AzurePushDirectMessage message);
    }
}
