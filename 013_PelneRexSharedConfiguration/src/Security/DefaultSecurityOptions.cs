/*
 * Security enums for user management, cloud and Azure credentials; default(CloudProvider) is None.
 */
namespace PelneRex.Shared.Configuration.Security;

public enum UserManagementProvider
{
    Keycloak
}

public enum CloudProvider
{
    None,
    Azure,
    Google,
    Amazon,
}

public enum AzureCredentialType
{
    AzureIdentity,
    ClientCertificate,
    EnvironmentCredential
}
