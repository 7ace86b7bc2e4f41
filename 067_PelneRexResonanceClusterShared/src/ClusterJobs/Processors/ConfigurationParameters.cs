using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.ClientAccess;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Processors
{
    /// <summary>
    /// The settings of one cluster install or upgrade, handed to every ConfigurationJob of the run.
    /// </summary>
    [Localizable(false)]
    public class ConfigurationParameters : IClusterConfigurationParameters
    {
        /// <summary>
        /// The port IIS serves on when IsUsingDefaultIISPortNumber is set (https).
        /// </summary>
        public const int DefaultIISPortNumber = 443;

        /// <summary>
        /// The ID of the install run; helpers log under it.
        /// </summary>
        public Guid JobID { get; set; }

        public string SourceRootFolder { get; set; }

        public string NORTALIAFileImportFolder { get; set; }

        public string DestinationFolder { get; set; }

        public string InternalServerName { get; set; }

        public string IISHostName { get; set; }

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

        public int? NodeManagerPortNumber { get; set; }

        public string IISSiteName { get; set; }

        public string IISSiteRootFolder { get; set; }

        public string IISAppPoolName { get; set; }

        public bool IsUsingDefaultIISPortNumber { get; set; }

        public string CustomIISPortNumber { get; set; }

        /// <summary>
        /// DefaultIISPortNumber, unless a custom port is used and CustomIISPortNumber parses as a
        /// number.
        /// </summary>
        public int IISPortNumber
        {
            get
            {
                if (!IsUsingDefaultIISPortNumber && int.TryParse(CustomIISPortNumber, out var port))
                {
                    return port;
                }

                return DefaultIISPortNumber;
            }
        }

        /// <summary>
        /// Sets the IIS port (as discovered from a site's binding): the default one, or else a custom one.
        /// </summary>
        public void SetPortNumber(int portNumber)
        {
            IsUsingDefaultIISPortNumber = portNumber == DefaultIISPortNumber;
            CustomIISPortNumber = IsUsingDefaultIISPortNumber ? null : portNumber.ToString();
        }

        public string IISCertificateHash { get; set; }

        public DatabaseSettings OperationalDatabase { get; set; } = new DatabaseSettings();

        public DatabaseConnectionParameters MainDatabase { get; set; } = new DatabaseConnectionParameters();

        /// <summary>
        /// The schemas of the client's warehouse (MainDatabase) that AddClientJob records on its row:
        /// where the customer data is read, where the program writes (and imports, when
        /// DataImportSchema is not set), the PII vault's, and further schemas to read.
        /// </summary>
        public string MainDatabaseSchema { get; set; }

        public string WriteSchema { get; set; }

        public string DataImportSchema { get; set; }

        public string PIIVaultSchema { get; set; }

        public List<string> AdditionalSchema { get; set; }

        public ClientDatabaseMode DatabaseMode { get; set; }

        public bool IsUsingSeperateClusterDatabaseServer { get; set; }

        public ConnectionStringParameters ClusterDatabase { get; set; } = new ConnectionStringParameters();

        public string InstalledVersion { get; set; }

        public OpDatabaseType CoreDatabaseType { get; set; }

        public GoogleCloudSqlDatabaseType CoreSubDatabaseType { get; set; }

        public bool IsInstalled { get; set; }

        public Guid? ClientID { get; set; }

        /// <summary>
        /// The maximum thread count written to the services' configuration.
        /// </summary>
        public int? MaxThreads { get; set; }

        /// <summary>
        /// The IIS certificate hash as bytes; null when no hash is set.
        /// </summary>
        public byte[] GetIISCertHashBytes()
        {
            return GetBytes(IISCertificateHash);
        }

        /// <summary>
        /// Reads a certificate hash written in hex, skipping anything that is not a hex digit
        /// (spaces and the hidden marks that come with a thumbprint copied from the certificate
        /// dialog): "ab 01" gives { 0xAB, 0x01 }. Null for a blank hash.
        /// </summary>
        public static byte[] GetBytes(string hexString)
        {
            if (string.IsNullOrWhiteSpace(hexString))
            {
                return null;
            }

            var hexDigits = new string(hexString.Where(Uri.IsHexDigit).ToArray());
            return Convert.FromHexString(hexDigits);
        }

        /// <summary>
        /// Writes bytes as upper-case hex, the form of a certificate thumbprint; empty for null.
        /// </summary>
        public static string ByteArrayToString(byte[] bytes)
        {
            if (bytes == null)
            {
                return string.Empty;
            }

            var hex = new StringBuilder(bytes.Length * 2);
            foreach (var b in bytes)
            {
                hex.AppendFormat("{0:X2}", b);
            }

            return hex.ToString();
        }
    }
}
