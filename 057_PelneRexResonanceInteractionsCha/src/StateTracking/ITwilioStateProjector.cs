/*
 * Contract for projecting tracked Twilio state for one channel execution. It receives connection
 * strings, database adapter objects and the channel name, and accepts cancellation.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

public interface ITwilioStateProjector
{
    Task ProjectAsync(
        ConnectionStrings connectionStrings,
        ChannelExecution channelExecution,
        DatabaseAdapterObjects databaseObjects,
        string channelName,
        CancellationToken cancellationToken);
}
