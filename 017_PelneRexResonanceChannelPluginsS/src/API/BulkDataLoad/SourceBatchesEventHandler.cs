
/*
 * Callback signature for handlers that receive SourceBatchesEventArgs.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    public delegate void SourceBatchesEventHandler(SourceBatchesEventArgs e);
}
