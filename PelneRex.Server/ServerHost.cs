using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.QueueProcessing;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.Cache;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;

namespace PelneRex.Server;

/// <summary>
/// The server's start: reads the settings, sets the host services, and creates and sets going the
/// trigger service (whose fired triggers play their workflow), the execution service and the queue
/// reader service; Stop stops them in the reverse order.
/// </summary>
public sealed class ServerHost
{
    private readonly IConfiguration _configuration;

    public ServerHost(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public IWorkflowCommandInvoker CommandInvoker { get; } = new WorkflowCommandInvoker();

    public ServiceMetrics Metrics { get; } = new ServiceMetrics();

    public TriggerService TriggerService { get; private set; }

    public ExecutionService ExecutionService { get; private set; }

    public QueueReaderService QueueReaderService { get; private set; }

    public TaskManagerService TaskManagerService { get; private set; }

    public async Task StartAsync()
    {
        AppSettingsConfig.Initialize(_configuration);
        // Config passwords go to the cloud key vault that the settings' KeyVault section names; without one, local encryption.
        EncryptionHelper.SetEncryptionClient(_configuration.GetKeyVaultConfiguration()!, AppSettingsConfig.CloudIdentity);
        AppSettingsConfig.InternalCacheService = new InternalCacheService();
        AppSettingsConfig.Logger = LoggerFactory.Create(builder => builder.AddConsole()).CreateLogger("PelneRex.Server");
        AppSettingsConfig.InitializeHttpClientFactory(new ServiceCollection().AddHttpClient().BuildServiceProvider().GetRequiredService<IHttpClientFactory>());

        TriggerService = new TriggerService(AppSettingsConfig.OperationalDatabase, AppSettingsConfig.ExecutionConfiguration.TriggersMaxDaysInactive, CommandInvoker, Metrics);
        TriggerService.TriggerFired += OnTriggerFired;

        ExecutionService = new ExecutionService(AppSettingsConfig.OperationalDatabase, CommandInvoker, Metrics, new InteractionExecutionSessionFactory());
        ExecutionService.Start();

        QueueReaderService = new QueueReaderService(_configuration.GetQueueServiceConfiguration(), new QueueServiceCache(), Metrics);
        await QueueReaderService.InitializeAsync(CommandInvoker);

        // The task manager: the cluster database's task rows, each run as its schedule says.
        TaskManagerService = new TaskManagerService(AppSettingsConfig.OperationalDatabase, CommandInvoker);
        TaskManagerService.Start();
    }

    public void Stop()
    {
        TriggerService?.StopScheduler();
        QueueReaderService?.Stop();
        ExecutionService?.Stop();
        TaskManagerService?.Stop();
    }

    /// <summary>
    /// Plays the fired trigger's workflow association: its plan, the workflow run, and the plan
    /// activated in the execution schedule for the execution service to run.
    /// </summary>
    private void OnTriggerFired(object source, TriggerServiceEventArgs e)
    {
        var trigger = (ITrigger)source;
        var association = trigger.WorkflowDetails != null ? Deserializor.Deserialize<WorkflowAssociation>(trigger.WorkflowDetails) : trigger.WorkflowAssociation;
        var clientID = e.ClientID ?? trigger.ClientID.Value;
        var connectionStrings = ClientAccessHelper.GetConnectionStrings(clientID, AppSettingsConfig.OperationalDatabase);
        var plan = association.Workflow.GetExecutionPlan(e.TriggerID, association.PrioritizationSettings);
        using var context = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase);
        var instanceID = WorkflowHelper.RequestPlayAssociation(context, e.InteractionID, e.InteractionName, association, e.TriggerID, trigger.IsSandBox,
            trigger.UserName, trigger.WorkflowType, trigger.TriggerExecutionID, WorkflowInstanceStatus.Playing, plan.InstanceID);
        var planState = ExecutionHelper.ActivatePlan(connectionStrings.ClientAccess, clientID, plan, new WorkflowPlanState
        {
            CurrentWave = e.TriggerArguments.TryGetValue("Wave", out var wave) && wave is int number ? number : 1,
            IsTest = trigger.IsSandBox,
            WorkflowAssociationInstanceID = instanceID,
            UserName = trigger.UserName
        }, e.InteractionID, e.InteractionName, instanceID);
        WorkflowHelper.UpdatePlanState(context, instanceID, planState);
    }
}
