using System;
using System.Collections.Generic;

namespace PelneRex.Shared.Commands;

/// <summary>
/// A request to run a data management project: the project (a repository path or a generated
/// project file), where it runs, the parameters handed to it and the service that runs it. The
/// workflow command handler that receives the request sends it to the data management service.
/// </summary>
public class RunDataManagementJobCommand : IWorkflowCommand
{
    /// <summary>
    /// The project to run: its repository path or the path of a generated project file.
    /// </summary>
    public string ProjectPath { get; set; }

    /// <summary>
    /// Where the project runs.
    /// </summary>
    public Location Location { get; set; }

    /// <summary>
    /// Values handed to the project, by parameter name.
    /// </summary>
    public Dictionary<string, string> ProjectParameters { get; set; } = new Dictionary<string, string>();

    /// <summary>
    /// The data management service that runs the project.
    /// </summary>
    public DMServiceType ServiceType { get; set; }

    /// <summary>
    /// The web service address of the service (OAPI); null for the default service.
    /// </summary>
    public string ServiceAddress { get; set; }

    /// <summary>
    /// The client's default data management connection (its data warehouse), which projects
    /// import into unless told otherwise.
    /// </summary>
    public string DefaultConnectionName { get; set; }

    public int WorkflowAssociationInstanceID { get; set; }

    /// <summary>
    /// The run itself is done by the handler that the command is sent to.
    /// </summary>
    public virtual object Execute()
    {
        throw new NotSupportedException($"{GetType().Name} is carried out by the workflow command handler it is sent to.");
    }
}
