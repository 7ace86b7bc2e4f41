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
using PelneRex.Tests.Shared;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.RabbitMQ;
using PelneRex.Shared.Queues;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Process.Interactions.Commands;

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
        return Execute<T>(action, db.Tenant.ClientID, new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections },
            db.RuleOn(db.Customers.GetColumn("City"), "Cork"), new DataflowTemplate("Cork", new DataflowTemplateDefinition("Customers") { ResolutionLevel = new ResolutionLevel(db.Customers, db.CustomerID) }), 0, output, remote);
    }

    /// <summary>
    /// With offer history on: the action takes the audience run's output as its input, as the offer activity that
    /// follows an audience activity takes it (its instance numbered as the run, whose contact table it reads), and its
    /// offer history rows go to the audience definition's table.
    /// </summary>
    internal static T Execute<T>(SampleAudience audience, IChannelDataflow channel, IOfferTemplate? template, string output,
        Action<ActionChannelExecution>? configure = null)
        where T : ActionInstanceChannelExecutionBase
    {
        var action = new ActionChannelExecution { Channel = channel, OfferTemplate = template, Name = channel.Name, ActivityName = "Spring", OfferName = "Spring offer" };
        configure?.Invoke(action);
        // the in-memory internal cache that the server's start sets, where the send queue's reader tracks its batches
        AppSettingsConfig.InternalCacheService ??= new PelneRex.Shared.Cache.InternalCacheService();
        return Execute<T>(action, audience.Tenant.ClientID, audience.Details, audience.Audience.GetOutputFilter(new(), new()), audience.Template, audience.Audience.InstanceID, output, null);
    }

    private static T Execute<T>(ActionChannelExecution action, Guid clientID, DatabaseConnectionDetails details, IDatabaseRule input, IAudience audience, int instanceID,
        string output, Func<IWorkflowCommand, bool>? remote)
        where T : ActionInstanceChannelExecutionBase
    {
        var process = new ProcessInteractionAction { Name = "Spring" };
        process.AddAction(action);
        var instance = (ProcessInteractionActionInstance)process.GetInstance();
        instance.ClientID = clientID;
        instance.InstanceID = instanceID;
        instance.WorkflowAssociationInstanceID = 1;
        instance.OutputWriter = new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, output);
        instance.Initialise(details);
        instance.ParentProcessFilter = input;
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
        instance.SetAudience(audience);

        var actionInstance = Xunit.Assert.IsType<T>(action.GetInstance(instance));
        actionInstance.Execute();
        return actionInstance;
    }

    /// <summary>The messages waiting in a queue of the channel's send queue server; the queue, the test's own, is deleted after.</summary>
    internal static long? Pending(IChannelDataflow channel, string queuePath)
    {
        var queue = channel.PersonalizeContentSendQueueConnector.GetInstance(queuePath, PelneRex.Resonance.Web.Shared.Queues.QueueFunction.Read);
        try
        {
            return queue.GetPendingMessageCountAsync(queuePath).GetAwaiter().GetResult();
        }
        finally
        {
            queue.DeleteQueueAsync(queuePath, PelneRex.Resonance.Web.Shared.Queues.QueueFunction.Read).GetAwaiter().GetResult();
            queue.CloseAsync().GetAwaiter().GetResult();
        }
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

/// <summary>
/// The sample's Cork customers' audience (samples/cork-audience.xml) run as an audience activity runs it, for a client
/// whose PostgreSQL warehouse holds the sample's Customers (samples/customers.sql and customers-email.sql) and what
/// <c>sql</c> adds to them: its definition's tables made in the warehouse as the dataflow command makes them, and its
/// output, the Cork customers in its contact table (Dataflow_n), left for the offer activity that takes it as input.
/// </summary>
internal sealed class SampleAudience : IDisposable
{
    private static readonly string Server = Environment.GetEnvironmentVariable("PELNEREX_TEST_POSTGRES") ?? "Host=127.0.0.1;Port=5432;Username=pelnerex;Password=pelnerex";
    private readonly string _warehouse = "pelnerex_warehouse_" + Guid.NewGuid().ToString("N")[..12];

    public SampleAudience(string sql = "")
    {
        var samples = Path.Combine(AppContext.BaseDirectory, "samples");
        Run(Server + ";Database=postgres", "CREATE DATABASE " + _warehouse);
        Run(Warehouse, File.ReadAllText(Path.Combine(samples, "customers.sql")) + File.ReadAllText(Path.Combine(samples, "customers-email.sql")) + sql);
        Tenant.SetDatabaseAdapter(DatabaseProvider.PostgreSQL, Warehouse);

        Details = new DatabaseConnectionDetails { DatabaseObjects = DatabaseAdapterFactory.CreateDatabaseObjects(Tenant.Connections), ConnectionStrings = Tenant.Connections };
        Template = PelneRex.Shared.Serialization.Deserializor.Deserialize<DataflowTemplate>(System.Xml.Linq.XElement.Load(Path.Combine(samples, "cork-audience.xml")));
        // updated from the client's collections and catalog, as an audience command updates it
        var session = new InteractionExecutionSession { ClientID = Tenant.ClientID, ConnectionStrings = Tenant.Connections };
        session.LoadSessionCollections();
        Template.UpdateFromSessionObjects(session.GetSessionObjects());
        Details.DatabaseObjects.QueryGenerator.JoinList = CampaignOutputHelper.ValidateCustomOutputDefintion(Details.ConnectionStrings, Details.DatabaseObjects, Template.OutputDefinition);
        Audience = (DataflowInstance)Template.GetInstance();
        Audience.ClientID = Tenant.ClientID;
        Audience.Initialise(Details);
        Audience.OutputWriter = Tenant.Connections.GetFileOutputWriter();
        Audience.OnCommandRequest += (_, request) => request.Result = new WorkflowCommandInvoker().Invoke(request.Command);
        Audience.Play();
        Xunit.Assert.True(Audience.CurrentState == ProcessState.Completed, Audience.Error?.ToString());
    }

    public TestTenant Tenant { get; } = new();

    public string Warehouse => Server + ";Database=" + _warehouse;

    public DatabaseConnectionDetails Details { get; }

    public DataflowTemplate Template { get; }

    public DataflowInstance Audience { get; }

    /// <summary>
    /// The client's queue connector that a channel's personalized content goes through: the RabbitMQ server that
    /// .ci/services runs (PELNEREX_TEST_RABBITMQ names its host, 127.0.0.1 unless set), saved in the client's
    /// QueueConnectors collection as the administration saves it.
    /// </summary>
    public RabbitMQConnector SaveSendQueue()
    {
        var connector = new RabbitMQConnector { Name = "Send queue", HostName = Environment.GetEnvironmentVariable("PELNEREX_TEST_RABBITMQ") ?? "127.0.0.1", VirtualHost = "/", UserName = "pelnerex" };
        connector.Password.ClearTextPassword = "pelnerex";
        var connectors = CollectionPersistence.GetObjectCollection<QueueConnectors>(Tenant.Connections.OperationDatabase, false);
        connectors.AddSerializationCollectionItem(connector);
        CollectionPersistence.UpdateObjects(Tenant.Connections.OperationDatabase, connectors);
        return connector;
    }

    public void Dispose()
    {
        Npgsql.NpgsqlConnection.ClearAllPools();
        Run(Server + ";Database=postgres", "DROP DATABASE IF EXISTS " + _warehouse + " WITH (FORCE)");
        Tenant.Dispose();
    }

    internal static void Run(string connectionString, string sql)
    {
        using var connection = new Npgsql.NpgsqlConnection(connectionString);
        connection.Open();
        using var command = new Npgsql.NpgsqlCommand(sql, connection);
        command.ExecuteNonQuery();
    }
}
