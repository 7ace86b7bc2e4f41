using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.Commands;

/// <summary>
/// Builds the requests that run data management projects.
/// </summary>
public static class DataManagementCommandHelper
{
    /// <summary>
    /// The configuration value that holds the address of the data management web service (OAPI).
    /// </summary>
    public const string OAPIWebServiceAddressConfigName = "DataManagementOAPIWebServiceAddress";

    /// <summary>
    /// The configuration value that names the client's default data management connection.
    /// </summary>
    public const string DataConnectionConfigName = "DataManagementDataConnection";

    /// <summary>
    /// A run request for the client whose operational database is given: sent to the OAPI web
    /// service when its address is configured, else to the default service, with the client's
    /// default connection; located in the
    /// repository, or locally for a generated project file. Callers set the project path and
    /// parameters (and may move the location).
    /// </summary>
    public static RunDataManagementJobCommand GetDMRunCommand(string operationalConnectionString, bool isProjectFile = false)
    {
        var command = new RunDataManagementJobCommand
        {
            Location = isProjectFile ? Location.Local : Location.Repository,
            ServiceType = DMServiceType.Default,
        };

        var address = ConfigurationHelper.GetValue(operationalConnectionString, OAPIWebServiceAddressConfigName, true)?.Value?.ToString();
        if (!string.IsNullOrWhiteSpace(address))
        {
            command.ServiceType = DMServiceType.OAPI;
            command.ServiceAddress = address;
        }

        command.DefaultConnectionName = ConfigurationHelper.GetValue(operationalConnectionString, DataConnectionConfigName, true)?.Value?.ToString();

        return command;
    }
}
