using System.ComponentModel;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{
    /// <summary>
    /// The settings of one client install, upgrade or uninstall, handed to every ClientConfigurationJob
    /// of the run: the client twin of the cluster's ConfigurationParameters.
    /// </summary>
    [Localizable(false)]
    public class ClientConfigurationParameters : IClientConfigurationParameters
    {
        /// <summary>
        /// Which client operation the run performs.
        /// </summary>
        public ClientConfigParamsType ParamsType { get; set; }

        public string DeploymentFilename { get; set; }

        public string DeploymentXML { get; set; }

        public bool AssignClusterAdminRole { get; set; }

        public string ClusterAdminUserName { get; set; }

        public string NodeManagerCertificateHash { get; set; }

        public bool InstallNodeManagerService { get; set; }

        public bool UninstallCore { get; set; }

        public bool InstallNewCluster { get; set; }

        public bool CreateLocalClusterNode { get; set; }

        public int NodeManagerPortNumber { get; set; }

        public bool IsNodeDataWarehouseAccessDisabled { get; set; }

        public string LicenseFilename { get; set; }

        public string LicenseMachineCode { get; set; }

        public bool EnableRemoteLicenseActivation { get; set; }

        public string LicenseActivationCode { get; set; }

        public LicenseInfoStatus LicenseInfoStatus { get; set; }

        public LicenseDetail LicenseInformation { get; set; }

        public string IISHostName { get; set; }

        public bool IsUsingDefaultIISPortNumber { get; set; }

        public string CustomIISPortNumber { get; set; }

        /// <summary>
        /// The cluster's DefaultIISPortNumber, unless a custom port is used and CustomIISPortNumber
        /// parses as a number.
        /// </summary>
        public int IISPortNumber
        {
            get
            {
                if (!IsUsingDefaultIISPortNumber && int.TryParse(CustomIISPortNumber, out var port))
                {
                    return port;
                }

                return ConfigurationParameters.DefaultIISPortNumber;
            }
        }

        public string IISSiteName { get; set; }

        public string IISSiteRootFolder { get; set; }

        public string IISAppPoolName { get; set; }

        public string SourceRootFolder { get; set; }

        public string DestinationFolder { get; set; }

        public string DeploymentFileShareLocalPath { get; set; }

        public string DeploymentFileShareName { get; set; }

        public string InternalServerName { get; set; }

        public string ExternalServerName { get; set; }

        public bool IsUsingCustomServiceCredentials { get; set; }

        public string ServiceCredentialsUsername { get; set; }

        /// <summary>
        /// ServiceCredentialsUsername in domain\user form: a name without a domain gets the local
        /// machine's '.', so "svc" gives ".\svc" and "CORP\svc" stays as it is.
        /// </summary>
        public string ServiceCredentialsUsernameStandardized
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ServiceCredentialsUsername) || ServiceCredentialsUsername.Contains('\\'))
                {
                    return ServiceCredentialsUsername;
                }

                return ".\\" + ServiceCredentialsUsername;
            }
        }

        public string ServiceCredentialsPassword { get; set; }

        public DatabaseSettings OperationalDatabase { get; set; } = new DatabaseSettings();

        /// <summary>
        /// The kind of server that holds the operational (Pulse) databases.
        /// </summary>
        public OpDatabaseType CoreDatabaseType { get; set; }

        /// <summary>
        /// The password hash that SetCoreUserJob stores for the core user.
        /// </summary>
        public string CorePasswordHash { get; set; }

        public string SMTPServerName { get; set; }

        public string CustomSMTPPortNumber { get; set; }

        public bool IsUsingSMTPCredentials { get; set; }

        public bool IsSSLRequiredForSMTP { get; set; }

        public string SMTPUserName { get; set; }

        public string SMTPPassword { get; set; }

        public string EmailSenderAddress { get; set; }

        public GoogleCloudSqlDatabaseType CoreSubDatabaseType { get; set; }

        public string ClusterInstalledVersion { get; set; }

        public string LocalNodeManagerVersion { get; set; }

        public bool IsInstalled { get; set; }

        public string DiscoverSettingsFailureMessage { get; set; }

        /// <summary>
        /// Reads a certificate hash written in hex (see the cluster's ConfigurationParameters.GetBytes).
        /// </summary>
        public static byte[] GetBytes(string hexString)
        {
            return ConfigurationParameters.GetBytes(hexString);
        }
    }
}
