/*
 * Declares the settings of the service's channel connection on top of IChannelConnection and
 * IPluginTrace: name, API URL, account, username and a password held as a PasswordEncryptor,
 * audience list and event names, content attribute, batch sizes, an import timeout, asynchronous
 * upload switches and a send queue path.
 */
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.mPulse;

public interface IMPulseChannel : IChannelConnection, IPluginTrace
{
    string Name { get; set; }
    string ApiServiceURL { get; set; }
    string AccountID { get; set; }
    string Username { get; set; }
    PasswordEncryptor Password { get; set; }
    string AudienceListId { get; set; }
    string EventName { get; set; }
    string ContentAttribute { get; set; }
    int ListUploadBatchSize { get; set; }
    int ListImportTimeout { get; set; }
    int EventsUploadBatchSize { get; set; }
    bool AsynchronousListUploadEnabled { get; set; }
    bool AsynchronousEventUploadEnabled { get; set; }
    string EventUploadSendQueuePath { get; set; }
}
