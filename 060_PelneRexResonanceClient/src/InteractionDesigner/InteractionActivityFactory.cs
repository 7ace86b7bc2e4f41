using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Shared.DataManagement;

namespace PelneRex.Resonance.Client.InteractionDesigner;

/// <summary>
/// The interaction designer's activity factory, made once the page's session and channels are loaded.
/// It makes the trigger or the activity of a toolbox entry's kind; the channel activities start with the
/// channels it was made with.
/// </summary>
public class InteractionActivityFactory
{
    private readonly ClientSession _session;
    private readonly Channels _channels;

    public InteractionActivityFactory(ClientSession session, Channels channels)
    {
        _session = session;
        _channels = channels;
    }

    /// <summary>
    /// True for the kinds that start a workflow (a trigger panel), false for the activities.
    /// </summary>
    public static bool IsTriggerType(InteractionActivityType type)
    {
        return type == InteractionActivityType.TriggerManual ||
            type == InteractionActivityType.TriggerScheduled ||
            type == InteractionActivityType.TriggerRecurring ||
            type == InteractionActivityType.TriggerActivityState ||
            type == InteractionActivityType.TriggerOperational;
    }

    public ITrigger CreateTrigger(InteractionActivityType type)
    {
        switch (type)
        {
            case InteractionActivityType.TriggerManual: return new TriggerManual();
            case InteractionActivityType.TriggerScheduled: return new TriggerScheduleOnce();
            case InteractionActivityType.TriggerRecurring: return new TriggerRecurrence();
            case InteractionActivityType.TriggerActivityState: return new TriggerActivityState();
            case InteractionActivityType.TriggerOperational: return new TriggerOperational();
            default: return null;
        }
    }

    /// <summary>
    /// A new activity of the kind given; null for a kind that is not an activity.
    /// </summary>
    public IInteractionActivity CreateActivity(InteractionActivityType type, DataManagementProject dataManagementProject)
    {
        switch (type)
        {
            case InteractionActivityType.DataFlowBatch: return new BatchDataflowActivity();
            case InteractionActivityType.DataFlowInteractive: return new InteractiveDataflowActivity();
            case InteractionActivityType.WorkflowDelay: return new DelayActivity();
            case InteractionActivityType.WorkflowWaitForTrigger: return new WaitForTriggerActivity();
            case InteractionActivityType.Export: return new ExportActivity();
            case InteractionActivityType.Offer: return new OfferActivity(_channels);
            case InteractionActivityType.Control: return new ControlActivity(_channels);
            case InteractionActivityType.Transpromo: return new TranspromoActivity(_channels);
            case InteractionActivityType.Broadcast: return new BroadcastActivity(_channels);
            case InteractionActivityType.SubscriptionGroup: return new SubscriptionGroupActivity();
            case InteractionActivityType.Decision: return new DecisionActivity();
            case InteractionActivityType.MessageList: return new MessageListActivity();
            case InteractionActivityType.DataTransfer: return new DataTransferActivity();
            case InteractionActivityType.Operational: return new OperationalTriggerActivity();
            case InteractionActivityType.Rollback: return new WorkflowRollbackActivity();
            case InteractionActivityType.DataManagementProject: return new DataManagementActivity { DMProject = dataManagementProject };
            default: return null;
        }
    }
}
