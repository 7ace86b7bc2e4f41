using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Databases;

namespace PelneRex.Tests.Channels;

/// <summary>
/// A channel's action run as an offer activity's fulfilment runs it: the action for the channel and its offer template in
/// the activity's process, its instance for the Cork customers (the audience's rule) as the execution service makes it,
/// and the action instance that ActionChannelExecution gets from the channel, executed.
/// </summary>
internal static class ChannelRun
{
    internal static T Execute<T>(CustomerDatabase db, IChannelDataflow channel, IOfferTemplate? template, string output, Action<ActionChannelExecution>? configure = null)
        where T : ActionInstanceChannelExecutionBase
    {
        var action = new ActionChannelExecution { Channel = channel, OfferTemplate = template, Name = channel.Name, ActivityName = "Spring", OfferName = "Spring offer", DisableOfferHistory = true };
        configure?.Invoke(action);
        var process = new ProcessInteractionAction { Name = "Spring" };
        process.AddAction(action);
        var instance = (ProcessInteractionActionInstance)process.GetInstance();
        instance.ClientID = db.Tenant.ClientID;
        instance.WorkflowAssociationInstanceID = 1;
        instance.OutputWriter = new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, output);
        instance.Initialise(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections });
        instance.ParentProcessFilter = db.RuleOn(db.Customers.GetColumn("City"), "Cork");
        instance.SetAudience(new DataflowTemplate("Cork", new DataflowTemplateDefinition("Customers") { ResolutionLevel = new ResolutionLevel(db.Customers, db.CustomerID) }));

        var actionInstance = Xunit.Assert.IsType<T>(action.GetInstance(instance));
        actionInstance.Execute();
        return actionInstance;
    }
}
