using System.Xml.Linq;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;

namespace PelneRex.Server;

/// <summary>
/// The typed commands that stand in for the requests of the API host (not in this program) that
/// give these services their work. Each calls the program's own entry:
///   activate &lt;client id&gt; &lt;saved interaction or workflow association .xml&gt; [sandbox|live] [trigger] [interaction name]
///   save &lt;client id&gt; &lt;offer, audience, channel, resolution level or audience definition .xml&gt; [folder]
///   submit &lt;client id&gt; &lt;client job definition .xml&gt;
///   job &lt;client id&gt; &lt;job number&gt;
///   trigger &lt;client id&gt; &lt;workflow association id&gt; fire|deactivate
///   dataflow &lt;client id&gt; &lt;data flow template .xml&gt;
///   workflow &lt;client id&gt; &lt;run number&gt; pause|play|stop|rollback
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

    public const string Usage = "commands: activate <client id> <interaction.xml|association.xml> [sandbox|live] [trigger] [interaction name] | save <client id> <design.xml> [folder] | submit <client id> <job-definition.xml> | job <client id> <job number> | trigger <client id> <workflow association id> fire|deactivate | dataflow <client id> <template.xml> | workflow <client id> <run number> pause|play|stop|rollback | addclient <name> <warehouse connection> [schema] | exit";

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
            // The design commands read their .xml; the others take a number or an ID in its place.
            XElement xml = words[0] is "activate" or "save" or "submit" or "dataflow" ? XElement.Load(words[2]) : null;
            switch (words[0])
            {
                case "activate":
                    // As the client activates them: the workflows of a saved interaction, under its ID and name (a
                    // production run reads the interaction's stored file); an association alone runs under a new ID.
                    var design = Deserializor.Deserialize(xml);
                    var interaction = design as Interaction;
                    // The user's choice of a test (sandbox) or production run, as the activation route takes it; a test run unless live is typed.
                    var mode = words.Length > 3 && words[3] is "sandbox" or "live" ? words[3] : null;
                    // trigger: saved to wait for its trigger, as the interaction designer activates (the route's triggerImmediately=False).
                    var next = mode == null ? 3 : 4;
                    var onTrigger = words.Length > next && words[next] == "trigger";
                    var nameWords = words.Skip(onTrigger ? next + 1 : next).ToArray();
                    if (interaction == null && mode == "live")
                    {
                        _output.WriteLine("a production run activates a saved interaction: save its .xml, then activate it");
                        break;
                    }
                    if (interaction != null && !IsSaved(clientID, interaction.ID))
                    {
                        _output.WriteLine($"interaction {interaction.Name} is not saved: save {clientID} {words[2]} first");
                        break;
                    }
                    var connections = ClientAccessHelper.GetConnectionStrings(clientID, AppSettingsConfig.OperationalDatabase);
                    foreach (var association in interaction?.WorkflowAssociationsCollection ?? [(WorkflowAssociation)design])
                    {
                        var name = interaction?.Name ?? (nameWords.Length > 0 ? string.Join(' ', nameWords) : association.Name);
                        var info = Context(clientID).ActivateWorkflowAssociation(connections,
                            new WorkflowActivationArguments(interaction?.ID ?? Guid.NewGuid(), name, association, "Interaction") { IsSandBox = mode != "live", TriggerImmediately = !onTrigger });
                        _output.WriteLine(onTrigger ? $"workflow association {association.ID}: {info?.Status}" : $"workflow run {info?.WorkflowAssociationInstanceID}: {info?.Status}");
                    }
                    break;
                case "save":
                    _output.WriteLine(Save(clientID, Deserializor.Deserialize(xml), words.Length > 3 ? string.Join(' ', words.Skip(3)) : "Designs"));
                    break;
                case "submit":
                    var summary = Context(clientID).SubmitClientJob(new ClientJobSubmitRequest { ObjectID = Guid.NewGuid(), JobDefinitionSurrogate = xml });
                    _output.WriteLine($"client job {summary.JobID}: {summary.Status}");
                    break;
                case "job":
                    // As the client's job monitor reads them (api/ClientJobs/{id}/Status and /Log): the status, then the log.
                    var job = int.TryParse(words[2], out var jobID) ? Context(clientID).GetClientJobStatus(jobID) : null;
                    if (job == null)
                    {
                        _output.WriteLine($"no client job {words[2]}");
                        break;
                    }
                    _output.WriteLine($"client job {job.JobID} ({job.JobType}): {job.Status}" + (job.LastStatusMessage != null ? $" ({job.LastStatusMessage})" : string.Empty));
                    _output.WriteLine(Context(clientID).GetClientJobLog(jobID) ?? "(no log)");
                    break;
                case "trigger" when words.Length == 4 && Guid.TryParse(words[2], out var associationID) && words[3] is "fire" or "deactivate":
                    // As the client's trigger route asks it (api/Workflows/{id}/Trigger?action=): a refused action
                    // returns the association's status unchanged.
                    var triggered = Context(clientID).RequestActionOnTrigger(associationID, words[3] == "fire" ? TriggerAction.Fire : TriggerAction.Deactivate);
                    _output.WriteLine($"workflow association {associationID}: {triggered.Status}" +
                        (triggered.workflowAssociationInstanceID > 0 ? $" (workflow run {triggered.workflowAssociationInstanceID})" : string.Empty));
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
                case "workflow" when words.Length == 4 && words[3] is "pause" or "play" or "stop" or "rollback":
                    // The client's api/Workflows/Instances/{id}?action=... route: an action on a run, by the number activate printed.
                    if (!int.TryParse(words[2], out var runNumber))
                    {
                        _output.WriteLine($"{words[2]} is not a run number");
                        break;
                    }
                    var workflowRun = APIExecutionHelper.RequestWorkflowInstanceCommand(Context(clientID), runNumber, Enum.Parse<WorkflowAction>(words[3], true));
                    _output.WriteLine(workflowRun == null ? $"workflow run {runNumber}: no such run" : $"workflow run {runNumber}: {workflowRun.Status}");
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

    /// <summary>
    /// Saves a design as the client's save route stores it: a configuration item (a channel, resolution level or audience
    /// definition) in its collection, stored as the collection's next version; any other object (an offer, an audience)
    /// as the next version of its file, or as a new file in the named folder (made at the top when there is none).
    /// </summary>
    private static string Save(Guid clientID, ISerializor design, string folderName)
    {
        var operational = ClientAccessHelper.GetConnectionStrings(clientID, AppSettingsConfig.OperationalDatabase).OperationDatabase;
        if (design is ISerializationCollectionItem item)
        {
            var collection = CollectionPersistence.GetObjectCollection(operational, item.GetParentCollectionType().AssemblyQualifiedName);
            var stored = collection.GetSerializationCollectionItem(item.ID);
            if (stored != null)
            {
                collection.Objects.Remove(stored);
            }
            collection.AddSerializationCollectionItem(item);
            CollectionPersistence.UpdateObjects(operational, collection);
            return $"{item.Name} saved in {collection.GetType().Name}";
        }
        using var storage = new StorageDataContext(operational);
        var existing = storage.GetLatest(design.ID);
        if (existing != null)
        {
            var version = storage.SaveExistingFile(existing, design, Environment.UserName);
            return $"{version.Type} {version.Name} saved: {version.ID}, version {version.VersionMajor}.{version.VersionMinor}";
        }
        if (!storage.FolderExists(null, folderName, out var folderID))
        {
            folderID = storage.CreateFolder(new FolderStorageItem { Name = folderName }, Environment.UserName, out _).ID;
        }
        var file = storage.SaveNewFile(new FileStorageItem(design), Environment.UserName, folderID);
        return $"{file.TypeName} {file.Name} saved in {folderName}: {file.ID}";
    }

    private static bool IsSaved(Guid clientID, Guid fileID)
    {
        using var storage = new StorageDataContext(ClientAccessHelper.GetConnectionStrings(clientID, AppSettingsConfig.OperationalDatabase).OperationDatabase);
        return storage.GetLatest(fileID) != null;
    }

    private static APIContext Context(Guid clientID) => new APIContext
    {
        ClientID = clientID,
        ClusterConnectionString = AppSettingsConfig.OperationalDatabase,
        UserName = Environment.UserName
    };
}
