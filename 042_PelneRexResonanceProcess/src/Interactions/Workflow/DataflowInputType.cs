/*
 * Input source kinds for a workflow activity, including None.
 */
namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public enum DataflowInputType
    {
        Dataflow,
        Fulfillment,
        None,
        ListenerFulfillment
    }
}
