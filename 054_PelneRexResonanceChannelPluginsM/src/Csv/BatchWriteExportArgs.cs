/*
 * Arguments for writing an export batch: the shared export state plus personalized content
 * templates and an optional queue instance and queue path.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Web.Shared.Queues;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

internal class BatchWriteExportArgs : BatchExportBase
{
    public List<PersonalizeContentTemplate>? Templates { get; set; }
    public IQueueInstance? QueueInstance { get; set; }
    public string? QueuePath { get; set; }
}
