/*
 * Works out how the local Resonance node manager is installed. It finds the ResonanceNodeManager
 * Windows service, checks its folder for the shared assembly, and reads the operational database
 * connection string from the service's config file. When that database can be opened, it also
 * reads the cluster version, deployment share, service host and SMTP settings from the
 * configuration store reached through that connection string. DiscoverConfigurationParameters
 * fills one ClientConfigurationParameters object step by step, usually returning it early with
 * IsInstalled false when a piece is missing, and logs its errors instead of throwing.
 * ReplaceSysConfigParameters resolves "@config:" references against the same store, and
 * IsNodeManagerInstalled repeats only the service-folder check.
 */
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Resonance.ClusterShared.Database.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using System.Data;
using System.ServiceModel;

using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.ClusterShared
{
    /// <summary>
    /// Localizable(false) tells design tools that the literal strings in this class, such as the
    /// log texts, are not to be translated.
    /// </summary>
    [Localizable(false)]
    public class ClientUpgradeHelper
    {
        /// <summary>
        /// Builds the result in stages: service folder and account, then the service config file,
        /// then the database, then values from the configuration store. When suppressWarnings is
        /// true, warning and information messages are not logged, but caught exceptions still are.
        /// </summary>
        public static ClientConfigurationParameters DiscoverConfigurationParameters(
            bool suppressWarnings)
        {
            ClientConfigurationParameters result = new ClientConfigurationParameters();

            // Anything thrown and not handled by the inner blocks ends here: it is logged,
            // DiscoverSettingsFailureMessage is set and IsInstalled becomes false.
            try
            {
                // We'll assume we're installed going forward, unless the below marks us as incorrectly installed
                result.IsInstalled = true;

                // This is the only option now
                result.InternalServerName = "localhost";

                try //to Locate windows service folders
                {
                    var serviceName = "ResonanceNodeManager";
                    // A null or empty path counts as the service not being registered and is
                    // handled in the else branch below.
                    var servicePath = ClusterSharedWindowsServiceHelper.GetServiceExecutablePath(serviceName);
                    if (string.IsNullOrEmpty(servicePath) == false)
                    {
                        // The null-conditional leaves DestinationFolder null when the path has no
                        // parent directory, and a null folder skips every config and database step
                        // further down.
                        result.DestinationFolder = new FileInfo(servicePath).Directory?.FullName;

                        if (string.IsNullOrEmpty(result.DestinationFolder) == false)
                        {
                            // The shared assembly in the service folder is the marker of a
                            // complete install; its absence sets IsInstalled false.
                            var rpShared = Path.Combine(result.DestinationFolder, "PelneRex.Shared.dll");
                            if (File.Exists(rpShared) == false)
                            {
                                result.IsInstalled = false;
                                if (suppressWarnings == false)
                                {
                                    ClientDeploymentStatusLog.LogMessage(
                                        "Discover settings",
                                        "The Windows service folder is missing a shared assembly",
                                        "Could not find the " + result.DestinationFolder + " assembly",
                                        DeploymentLogStatus.Warning);
                                }
                                else
                                {
                                    // With warnings suppressed, discovery stops here; with
                                    // warnings on, it logs and goes on to read the config file.
                                    return result;
                                }
                            }
                            else
                            {
                                // The shared assembly's file version is reported as the node
                                // manager version; FileVersion is null when the file carries no
                                // version resource.
                                FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(rpShared);
                                string version = fileInfo.FileVersion;
                                result.LocalNodeManagerVersion = version;
                            }
                        }

                        var serviceStartName = ClusterSharedWindowsServiceHelper.GetServiceStartName(serviceName);
                        // The comparison drops spaces and case, so for example "Network Service"
                        // and "networkservice" are treated as the same account.
                        if (string.IsNullOrEmpty(serviceStartName) == false &&
                            serviceStartName.Replace(" ", "").ToLower().Equals(ClusterSharedAccountHelper.NetworkServiceAccountName.Replace(" ", "").ToLower()))
                        {
                            result.IsUsingCustomServiceCredentials = false;
                        }
                        else
                        {
                            // Every other start name, including a null or empty one, is recorded
                            // as custom credentials with that name as the username.
                            result.IsUsingCustomServiceCredentials = true;
                            result.ServiceCredentialsUsername = serviceStartName;
                        }
                    }
                    else
                    {
                        result.IsUsingCustomServiceCredentials = false;
                        if (suppressWarnings == false)
                        {
                            ClientDeploymentStatusLog.LogMessage(
                                "Discover settings",
                                "Could not find the '" + serviceName + "' Windows service",
                                DeploymentLogStatus.Error);
                        }
                        result.IsInstalled = false;
                    }
                }
                catch (Exception ex)
                {
                    // Failing to locate the service is fatal to discovery and is logged whatever
                    // suppressWarnings says.
                    ClientDeploymentStatusLog.LogException("Discover settings", "An error occurred while locating the Windows Services folder", ex);
                    result.IsInstalled = false;
                    return result;
                }


                // If we didn't find the windows service folder, we can't proceed.
                if (string.IsNullOrEmpty(result.DestinationFolder) == false)
                {
                    // Look for the Resonance config.
                    var serviceConfigPath = Path.Combine(result.DestinationFolder, "Resonance.NodeManagerService.exe.config");
                    // Without the service config file no connection string can be read, so the
                    // install is treated as incomplete.
                    if (File.Exists(serviceConfigPath) == false)
                    {
                        if (suppressWarnings == false)
                        {
                            ClientDeploymentStatusLog.LogMessage(
                                "Discover settings",
                                "Resonance Node Manager service config not found at '" + serviceConfigPath + "'",
                                DeploymentLogStatus.Warning);
                        }
                        result.IsInstalled = false;
                        return result;
                    }

                    // OK, the service is there, but is it installed?
                    var doc = XElement.Load(serviceConfigPath);
                    // XElement.Load returns the root element, so this finds connectionStrings only
                    // as a direct child of the root.
                    var connectionStrings = doc.Element("connectionStrings");

                    if (connectionStrings == null)
                    {
                        if (suppressWarnings == false)
                        {
                            ClientDeploymentStatusLog.LogMessage(
                                "Discover settings",
                                "Unable to read the connections details from the current web config file",
                                DeploymentLogStatus.Information);
                        }
                        result.IsInstalled = false;
                        return result;
                    }

                    // Entries without a name attribute never match, and a matching entry without a
                    // connectionString attribute yields null.
                    var connectionList = from elem in connectionStrings.Elements("add")
                                         where elem.Attribute("name")?.Value == "OperationalDatabase"
                                         select elem.Attribute("connectionString")?.Value;

                    // Null when no OperationalDatabase entry exists; that null is still handed to
                    // the helpers below.
                    var connectionString = connectionList.FirstOrDefault();

                    // A helper is first chosen from the connection string itself and is replaced
                    // below only if the store names a database type.
                    var opHelper = ClusterSharedDatabaseHelper.GetOpInstallerHelper(connectionString);
                    try
                    {
                        if (ConfigurationHelper.ValueExists(connectionString, "OperationalDatabaseType"))
                        {
                            var tempVal = ConfigurationHelper.GetValue<string>(
                                connectionString,
                                "OperationalDatabaseType");
                            OpDatabaseType dbResult;

                            // Enum.TryParse accepts a member name or a numeric string; anything
                            // else keeps the helper chosen from the connection string.
                            if (Enum.TryParse(tempVal, out dbResult))
                            {
                                opHelper = ClusterSharedDatabaseHelper.GetOpInstallerHelper(dbResult);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failing to read the type from the store is only traced, and discovery
                        // continues with the first helper.
                        Trace.TraceError(typeof(ClientUpgradeHelper).FullName + "." + nameof(DiscoverConfigurationParameters) +
                            Environment.NewLine + ex);
                    }

                    var connectionStringParameters = new ConnectionStringParameters();
                    // The helper parses the connection string into connectionStringParameters,
                    // whose fields are then copied one by one into the result.
                    opHelper.SetDatabaseSettingsFromConnectionString(connectionString, connectionStringParameters);

                    result.OperationalDatabase.DatabaseName = connectionStringParameters.DatabaseName;
                    result.OperationalDatabase.Server = connectionStringParameters.Server;
                    result.OperationalDatabase.IsUsingCredentials = connectionStringParameters.IsUsingCredentials;
                    result.OperationalDatabase.Username = connectionStringParameters.Username;
                    result.OperationalDatabase.Password = connectionStringParameters.Password;
                    result.OperationalDatabase.Port = connectionStringParameters.Port;

                    // Verify the database connectability.
                    var connection = opHelper.GetConnection(
                        opHelper.RemoveConnectionPrefix(connectionString));
                    // An Open failure is swallowed. In that case the method returns with
                    // IsInstalled still true and only the service and database details filled in.
                    bool isConnectable = false;
                    try
                    {
                        // closes the connection again
                        connection.Open();
                        connection.Close();

                        isConnectable = true;
                    }
                    catch (Exception)
                    {
                    }

                    if (isConnectable)
                    {
                        // Since we can connect, the cluster must already be installed.
                        if (ConfigurationHelper.ValueExists(connectionString, "DeploymentFileShare"))
                        {
                            result.DeploymentFileShareLocalPath = ConfigurationHelper.GetValue<string>(
                                connectionString,
                                "DeploymentFileShare");
                            // The share name is the last segment of the local path; for example,
                            // "D:\Shares\Deploy" gives "Deploy".
                            result.DeploymentFileShareName = new DirectoryInfo(result.DeploymentFileShareLocalPath).Name;
                        }

                        // Installed version
                        try
                        {
                            // A version that cannot be read is not fatal; ClusterInstalledVersion
                            // stays unset.
                            result.ClusterInstalledVersion =
                                ClientAccessHelper.GetClusterVersion(connectionString).ToString();
                        }
                        catch (Exception)
                        {
                            if (suppressWarnings == false)
                            {
                                ClientDeploymentStatusLog.LogMessage(
                                    "Discover settings",
                                    "Unable to read the cluster version details",
                                    DeploymentLogStatus.Information);
                            }
                        }

                        // Read in the web value bag.
                        var webValues = ConfigurationHelper.GetValues(
                            connectionString,
                            new List<string>
                                {
                                    "ServiceHostName",
                                    "ServiceHostPortNumber",
                                    "SMTPServerName",
                                    "SMTPPortNumber",
                                    "EmailSenderAddress",
                                    "SMTPCredentials",
                                    "SMTPUseCredentials",
                                    "SMTPEnableSSL",
                                    "OperationalDatabaseType"
                                });

                        // Keys missing from the bag leave the matching result fields at their
                        // defaults. A value of the wrong type makes the cast throw, which the
                        // outer catch turns into IsInstalled false.
                        if (webValues.ContainsKey("ServiceHostName"))
                        {
                            result.IISHostName = (string)webValues["ServiceHostName"];
                        }

                        result.IsUsingDefaultIISPortNumber = true;
                        if (webValues.ContainsKey("ServiceHostPortNumber"))
                        {
                            // The stored port must be a boxed int for this cast to succeed.
                            var port = (int)webValues["ServiceHostPortNumber"];
                            // A port equal to the default leaves CustomIISPortNumber unset; any
                            // other value, for example 9000, is stored as the string "9000".
                            if (port != ClusterJobs.Processors.ConfigurationParameters.DefaultIISPortNumber)
                            {
                                result.CustomIISPortNumber = port.ToString();
                            }
                        }

                        if (webValues.ContainsKey("SMTPServerName"))
                        {
                            result.SMTPServerName = (string)webValues["SMTPServerName"];
                        }

                        if (webValues.ContainsKey("SMTPPortNumber"))
                        {
                            // The SMTP port is always copied as a custom port string, with no
                            // comparison against a default.
                            result.CustomSMTPPortNumber = ((int)webValues["SMTPPortNumber"]).ToString();
                        }

                        if (webValues.ContainsKey("EmailSenderAddress"))
                        {
                            result.EmailSenderAddress = (string)webValues["EmailSenderAddress"];
                        }

                        if (webValues.ContainsKey("SMTPUseCredentials"))
                        {
                            result.IsUsingSMTPCredentials = (bool)webValues["SMTPUseCredentials"];
                        }

                        // This must follow the SMTPUseCredentials step, because it reads the flag
                        // set there; credentials are ignored unless that flag is true and the
                        // value has the expected type.
                        if (result.IsUsingSMTPCredentials
                            && webValues.ContainsKey("SMTPCredentials")
                            && webValues["SMTPCredentials"] is CredentialsConfigurationItem)
                        {
                            var smtpCredentials = (CredentialsConfigurationItem)webValues["SMTPCredentials"];
                            result.SMTPUserName = smtpCredentials.Login;
                            // A null Password yields a null SMTPPassword; otherwise the stored
                            // password is decrypted before it is placed in the result.
                            result.SMTPPassword = smtpCredentials.Password?.GetDecryptedPassword();
                        }

                        if (webValues.ContainsKey("OperationalDatabaseType")
                            && webValues["OperationalDatabaseType"] != null)
                        {
                            OpDatabaseType outDbType;
                            // The parse result is not checked, so a value that does not parse sets
                            // CoreDatabaseType to the enum's default value.
                            Enum.TryParse(
                                webValues["OperationalDatabaseType"].ToString(),
                                out outDbType);
                            result.CoreDatabaseType = outDbType;
                        }

                        if (webValues.ContainsKey("SMTPEnableSSL"))
                        {
                            result.IsSSLRequiredForSMTP = (bool)webValues["SMTPEnableSSL"];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClientDeploymentStatusLog.LogException("Discover settings", "An error occurred while discovering settings", ex);
                // Callers can show this message to explain why IsInstalled is false.
                result.DiscoverSettingsFailureMessage = "An error occurred while discovering settings";
                result.IsInstalled = false;
                return result;
            }

            return result;
        }

        /// <summary>
        /// If the given config value is prefixed with @config then get the sys config value.
        /// </summary>
        public static string ReplaceSysConfigParameters(string pulseConnection, string parameter)
        {
            try
            {
                // Only values that begin with the "@config:" prefix are looked up; all other
                // values pass through unchanged.
                if (parameter.StartsWith("@config:") == false)
                {
                    return parameter;
                }

                // For example, "@config:SMTPServerName" becomes the key "SMTPServerName", which is
                // read from the store reached through pulseConnection. Replace removes every
                // occurrence of the prefix, not only the leading one.
                parameter = parameter.Replace("@config:", "");
                return ConfigurationHelper.GetValue<string>(pulseConnection, parameter);
            }
            catch (Exception ex)
            {
                // A null parameter or a failed lookup is logged here with the parameter text.
                ClientDeploymentStatusLog.LogException(
                    "Get sys config setting",
                    "An error occurred while replacing the config setting '" + parameter + "'",
                    ex);

                // A bare throw re-raises the exception with its original stack trace, so callers
                // still see the failure.
                throw;
            }
        }

        /// <summary>
        /// Runs the same service-folder and shared-assembly check as discovery, without reading the
        /// config file or opening the database.
        /// </summary>
        public static bool IsNodeManagerInstalled()
        {
            try
            {
                var servicePath = ClusterSharedWindowsServiceHelper.GetServiceExecutablePath("ResonanceNodeManager");
                if (string.IsNullOrEmpty(servicePath) == false)
                {
                    // There is no null-conditional here, so a path with no parent directory
                    // throws; the catch below turns that into a logged false.
                    var directoryName = new FileInfo(servicePath).Directory.FullName;
                    if (string.IsNullOrEmpty(directoryName) == false)
                    {
                        var rpShared = Path.Combine(directoryName, "PelneRex.Shared.dll");
                        if (File.Exists(rpShared))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                ClientDeploymentStatusLog.LogException("Discover settings", "An error occurred while locating the Windows Services folder", ex);
                // Every failure is reported as not installed instead of being thrown to the
                // caller.
                return false;
            }
        }
    }
}
