/*
 * Carries one fulfillment metric value (a state name, a count and two flags on how the count is
 * applied) along with its channel, workflow data context, channel execution and an XML breakdown
 * element.
 */
using System.Xml.Linq;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;

namespace PelneRex.Amazon.Shared.Pinpoint;

public class FulfillmentMetricResult
{
    public IChannelDataflow Channel { get; set; }
    public InteractionWorkflowDataContext DataContext { get; set; }
    public PelneRex.Shared.DataModels.Client.ChannelExecution ChannelExecutionObject { get; set; }
    
    public string StateName { get; set; }
    public long Count { get; set; }
    public bool IsAddAsIncrement { get; set; }
    public bool AllowCountDecrease { get; set; }
    
    public XElement BreakdownElement { get; set; }
}
