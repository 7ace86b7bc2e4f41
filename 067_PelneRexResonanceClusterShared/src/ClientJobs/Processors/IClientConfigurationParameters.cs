using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{
    /// <summary>
    /// Defines the parameters required to deploy an contribute client instance.
    /// </summary>
    public interface IClientConfigurationParameters
    {
        /// <summary>
        /// Gets and sets the filename of the manifest file to use.
        /// </summary>
        string DeploymentFilename { get; set; }

        /// <summary>
        /// Gets and sets the xml manifest supplied by the target cluster.
        /// </summary>
        string DeploymentXML { get; set; }

        #region User Settings

        /// <summary>
        /// Whether the cluster admins role needs to be assigned to a user.
        /// </summary>
        bool AssignClusterAdminRole { get; set; }

        /// <summary>
        /// The username of the user that is to be assigned the cluster admins role.
        /// Only used if AssignClusterAdminRole property is true.
        /// </summary>
        string ClusterAdminUserName { get; set; }

        #endregion

        #region Cluster Settings

        /// <summary>
        /// The hash code of the cluster authentication certificate.
        /// </summary>
        string NodeManagerCertificateHash { get; set; }

        /// <summary>
        /// Whether the client install the node manager as a service.
        /// </summary>
        bool InstallNodeManagerService { get; set; }

        /// <summary>
        /// Whether to uninstall core.
        /// </summary>
        bool UninstallCore { get; set; }

        /// <summary>
        /// Whether this node manger is to install a new cluster configuration.
        /// </summary>
        bool InstallNewCluster { get; set; }

        /// <summary>
        /// Whether this node manger is to install a contribution node configuration.
        /// </summary>
        bool CreateLocalClusterNode { get; set; }

        /// <summary>
        /// The port number to use when contacting the node manager service.
        /// </summary>
        int NodeManagerPortNumber { get; set; }

        /// <summary>
        /// Indicates whether data warehouse access is disabled on a particular machine.
        /// </summary>
        bool IsNodeDataWarehouseAccessDisabled { get; set; }

        #endregion

        #region License

        /// <summary>
        /// Sets and gets the name of a json file that contains the license data.
        /// </summary>
        string LicenseFilename { get; set; }

        /// <summary>
        /// Sets and gets license machine code.
        /// </summary>
        string LicenseMachineCode { get; set; }

        /// <summary>
        /// Indicates whether to enable remote licensing activation.
        /// </summary>
        bool EnableRemoteLicenseActivation { get; set; }

        /// <summary>
        /// The license activation code. Only available if 'Enable Remote Activation' is true.
        /// </summary>
        string LicenseActivationCode { get; set; }

        /// <summary>
        /// Sets and gets the license information status.
        /// </summary>
        LicenseInfoStatus LicenseInfoStatus { get; set; }

        /// <summary>
        /// Sets and gets the loaded license details.
        /// </summary>
        LicenseDetail LicenseInformation { get; set; }

        #endregion

        #region IIS Settings

        /// <summary>
        /// The IIS site host name and root folder.
        /// </summary>
        string IISHostName { get; set; }

        /// <summary>
        /// Indicates whether the IIS site uses the default port number.
        /// </summary>
        bool IsUsingDefaultIISPortNumber { get; set; }

        /// <summary>
        /// Held as a string so it can be bound to input as typed; it is only meaningful when
        /// IsUsingDefaultIISPortNumber is false and must be parsed before use.
        /// </summary>
        string CustomIISPortNumber { get; set; }

        /// <summary>
        /// Site, root folder and pool name together identify the web site that the install creates
        /// or updates.
        /// </summary>
        string IISSiteName { get; set; }

        /// <summary>
        /// Filesystem path of the site content, distinct from IISHostName.
        /// </summary>
        string IISSiteRootFolder { get; set; }

        /// <summary>
        /// Application pool the site runs under; it pairs with the service account settings below.
        /// </summary>
        string IISAppPoolName { get; set; }        

        #endregion

        #region Deployment        

        /// <summary>
        /// Gets and sets the source root folder for a deployment package.
        /// </summary>
        string SourceRootFolder { get; set; }

        /// <summary>
        /// Gets and sets the destination root folder for a deployment package.
        /// </summary>
        string DestinationFolder { get; set; }

        /// <summary>
        /// The location where deployment file can reside.  Typically C:\ResonanceShare
        /// </summary>
        string DeploymentFileShareLocalPath { get; set; }

        /// <summary>
        /// The name of the file share that will host the updated executable files. Typically '[servername]\ResonanceShare"
        /// </summary>
        string DeploymentFileShareName { get; set; }

        #endregion

        #region Server Settings

        /// <summary>
        /// Sets and gets the private server name.
        /// </summary>
        string InternalServerName { get; set; }

        /// <summary>
        /// Sets and gets the public server name.
        /// </summary>
        string ExternalServerName { get; set; }

        /// <summary>
        /// Indicates whether the system should use a custom service credentials.
        /// </summary>
        bool IsUsingCustomServiceCredentials { get; set; }

        /// <summary>
        /// Used only when IsUsingCustomServiceCredentials is true; otherwise these may stay empty.
        /// </summary>
        string ServiceCredentialsUsername { get; set; }

        /// <summary>
        /// Plain string in memory, so avoid logging or serializing this parameter set as is.
        /// </summary>
        string ServiceCredentialsPassword { get; set; }
        #endregion

        #region Database

        /// <summary>
        /// Gets or sets the operational database settings based on the type of database provider selected.
        /// </summary>
        DatabaseSettings OperationalDatabase { get; set; }       

        #endregion

        #region SMTP Settings

        /// <summary>
        /// The mail server host; port, credentials and SSL below all refer to this server.
        /// </summary>
        string SMTPServerName { get; set; }

        /// <summary>
        /// String like the IIS port, so it must be parsed and an empty value handled before
        /// connecting.
        /// </summary>
        string CustomSMTPPortNumber { get; set; }

        /// <summary>
        /// When false, SMTPUserName and SMTPPassword are ignored.
        /// </summary>
        bool IsUsingSMTPCredentials { get; set; }

        /// <summary>
        /// Whether the mail connection must use SSL, chosen separately from the credential setting.
        /// </summary>
        bool IsSSLRequiredForSMTP { get; set; }

        /// <summary>
        /// Only read when IsUsingSMTPCredentials is true.
        /// </summary>
        string SMTPUserName { get; set; }

        /// <summary>
        /// Plain string held alongside the other settings, so do not write it out with them.
        /// </summary>
        string SMTPPassword { get; set; }

        /// <summary>
        /// The From address on mail the system sends, independent of the login name.
        /// </summary>
        string EmailSenderAddress { get; set; }

        /// <summary>
        /// Gets and sets the Google Cloud SQL database (CoreSystem, CoreSubscription or CoreApplication).
        /// </summary>
        GoogleCloudSqlDatabaseType CoreSubDatabaseType { get; set; }
        #endregion

        #region Version

        /// <summary>
        /// Sets and gets the currently installed core version.
        /// </summary>
        string ClusterInstalledVersion { get; set; }

        /// <summary>
        /// Sets and gets the node manager version.
        /// </summary>
        string LocalNodeManagerVersion { get; set; }
        #endregion

        #region Core operation

        /// <summary>
        /// Whether the core is already present on this machine, which decides between install and
        /// upgrade or uninstall paths.
        /// </summary>
        bool IsInstalled { get; set; }

        #endregion  

        /// <summary>
        /// Set when discovering existing settings fails, so the caller can show why instead of just
        /// a blank form.
        /// </summary>
        public string DiscoverSettingsFailureMessage { get; set; }
    }
}
