using System.Xml.Linq;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;

namespace PelneRex.Server;

/// <summary>
/// The typed commands that stand in for the requests of the API host (not in this program) that
/// give these services their work. Each calls the program's own entry:
///   activate &lt;client id&gt; &lt;workflow association .xml&gt; [interaction name]
///   submit &lt;client id&gt; &lt;client job definition .xml&gt;
///   dataflow &lt;client id&gt; &lt;data flow template .xml&gt;
///   addclient &lt;name&gt; &lt;warehouse connection&gt; [schema]
///   exit
/// </summary>
public sealed class ServerCommands
{
    private readonly ServerHost _host;
    private readonly TextWriter _output;

    public ServerCommands(ServerHost host, TextWriter output)
    {
        _host = host;
        _output = output;
    }

    public const string Usage = "commands: activate <client id> <association.xml> [interaction name] | submit <client id> <job-definition.xml> | dataflow <client id> <template.xml> | addclient <name> <warehouse connection> [schema] | exit";

    /// <summary>
    /// Runs one typed line; false when it was exit.
    /// </summary>
    public bool Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (words.Length == 0)
        {
            return true;
        }
        if (words[0] == "exit")
        {
            return false;
        }
        try
        {
            // The client is added as the API host's AddClient route adds it (see ServerInstall.AddClient); its ID is
            // what the other commands take.
            if (words[0] == "addclient" && words.Length is 3 or 4)
            {
                var added = ServerInstall.AddClient(AppSettingsConfig.OperationalDatabase, words[1], words[2], words.Length > 3 ? words[3] : null);
                _output.WriteLine($"client {added} added: {words[1]}, operational database Interaction_{words[1]}");
                return true;
            }
            if (words.Length < 3 || !Guid.TryParse(words[1], out var clientID))
            {
                _output.WriteLine(Usage);
                return true;
            }
            var xml = XElement.Load(words[2]);
            switch (words[0])
            {
                case "activate":
                    var association = Deserializor.Deserialize<WorkflowAssociation>(xml);
                    var name = words.Length > 3 ? string.Join(' ', words.Skip(3)) : association.Name;
                    var info = Context(clientID).ActivateWorkflowAssociation(ClientAccessHelper.GetConnectionStrings(clientID, AppSettingsConfig.OperationalDatabase),
                        new WorkflowActivationArguments(Guid.NewGuid(), name, association, "Interaction"));
                    _output.WriteLine($"workflow run {info?.WorkflowAssociationInstanceID}: {info?.Status}");
                    break;
                case "submit":
                    var summary = Context(clientID).SubmitClientJob(new ClientJobSubmitRequest { ObjectID = Guid.NewGuid(), JobDefinitionSurrogate = xml });
                    _output.WriteLine($"client job {summary.JobID}: {summary.Status}");
                    break;
                case "dataflow":
                    var template = (DataflowTemplate)Deserializor.Deserialize(xml);
                    var connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientID, null, false,
                        new DatabaseConnectionContext { ExecutionName = "Data flow", ClientID = clientID });
                    // As an audience command runs it: the template updated from the client's collections (its
                    // definition's tables from the catalog, made first when the client has none).
                    var session = new InteractionExecutionSession { ClientID = clientID, ConnectionStrings = connectionDetails.ConnectionStrings };
                    session.LoadSessionCollections();
                    var sessionObjects = session.GetSessionObjects();
                    template.UpdateFromSessionObjects(sessionObjects);
                    template.OutputDefinition = (DataflowTemplateDefinition)sessionObjects.GetUpdate(template.OutputDefinition);
                    if (template.OutputDefinition.MetaDataTable == null)
                    {
                        connectionDetails.DatabaseObjects.QueryGenerator.JoinList = CampaignOutputHelper.ValidateCustomOutputDefintion(
                            connectionDetails.ConnectionStrings, connectionDetails.DatabaseObjects, template.OutputDefinition, sessionObjects);
                    }
                    // The run's instance ID is the client's next process seed, which Play gives an instance without one.
                    var run = template.GetInstance();
                    run.Initialise(connectionDetails);
                    run.OutputWriter = connectionDetails.ConnectionStrings.GetFileOutputWriter();
                    run.OnCommandRequest += (_, request) => request.Result = _host.CommandInvoker.Invoke(request.Command);
                    run.Play();
                    _output.WriteLine($"data flow {template.Name} run {run.InstanceID}: {run.CurrentState}" +
                        (run.CurrentState == ProcessState.Failed ? $" ({run.Error?.Message}; the reasons stand in the logging database's \"Log\" table)" : string.Empty));
                    break;
                default:
                    _output.WriteLine(Usage);
                    break;
            }
        }
        catch (Exception ex)
        {
            _output.WriteLine("error: " + ex.Message);
        }
        return true;
    }

    private static APIContext Context(Guid clientID) => new APIContext
    {
        ClientID = clientID,
        ClusterConnectionString = AppSettingsConfig.OperationalDatabase,
        UserName = Environment.UserName
    };
}
