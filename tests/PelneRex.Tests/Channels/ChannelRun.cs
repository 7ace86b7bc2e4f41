using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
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
    /// <remarks>
    /// The commands the run asks for are run by the server's command invoker, as the execution service hands them on;
    /// those that <paramref name="remote"/> answers (a remote service's file transfer) are taken as done.
    /// </remarks>
    internal static T Execute<T>(CustomerDatabase db, IChannelDataflow channel, IOfferTemplate? template, string output,
        Action<ActionChannelExecution>? configure = null, Func<IWorkflowCommand, bool>? remote = null)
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
        instance.OnCommandRequest += (_, request) =>
        {
            try
            {
                request.Result = remote?.Invoke(request.Command) == true ? null! : new WorkflowCommandInvoker().Invoke(request.Command);
            }
            catch (Exception ex)
            {
                request.Error = ex;
            }
        };
        instance.SetAudience(new DataflowTemplate("Cork", new DataflowTemplateDefinition("Customers") { ResolutionLevel = new ResolutionLevel(db.Customers, db.CustomerID) }));

        var actionInstance = Xunit.Assert.IsType<T>(action.GetInstance(instance));
        actionInstance.Execute();
        return actionInstance;
    }

    /// <summary>The customers' e-mail addresses (surname@example.com), a column the channels send to.</summary>
    internal static DatabaseColumn AddEmail(CustomerDatabase db)
    {
        var table = $"{db.Objects.QueryGenerator.DefaultSchema}.\"Customers\"";
        db.Objects.DatabaseAccess.Execute(new List<string>
        {
            $"ALTER TABLE {table} ADD \"Email\" varchar(100)",
            $"UPDATE {table} SET \"Email\" = lower(\"Surname\") || '@example.com'"
        });
        return db.Customers.AddColumn("Email", ColumnDataType.String, "varchar", 100);
    }
}
