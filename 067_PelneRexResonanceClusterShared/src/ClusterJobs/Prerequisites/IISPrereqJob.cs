/*
 * Checks that IIS is ready on the target server and reports each finding as a log message rather
 * than stopping the job. OnRootConfigurationElementChanged reads the optional minIISVersion,
 * ASPNETVersion and validateCertHash attributes of the CheckIIS element into properties, leaving
 * each null when it is absent or cannot be parsed. Execute runs only the checks whose property is
 * set. It also always runs the W3SVC service check and the site and application pool checks
 * through an IISHelper. The version and registry checks catch their own exceptions, while any
 * other exception ends the remaining checks in the outer catch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.ServiceProcess;
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Prerequisites
{
    using PelneRex.Shared.Globalization;
    /// <summary>
    /// Asserts that Microsoft IIS is correctly installed on this machine. 
    /// </summary>
    [Localizable(false)]
    public class IISPrereqJob : ConfigurationJob
    {
        #region properties
        private Version MinimumIISVersion
        {
            get;
            set;
        }

        private Version AspNetVersion
        {
            get;
            set;
        }

        private string ValidateCertHash
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public IISPrereqJob()
        {
            Description = Shared.CheckIfInternetInformationServicesIsCorrectlyInstalledAndConfigured;
        }

        /// <summary>
        /// fn_OnRootConfigurationElementChanged
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            XElement mainNode = RootConfigurationElement.Element("CheckIIS");
            // When CheckIIS is missing, mainNode is null and the Attribute call on the next line
            // throws.
            System.Diagnostics.Contracts.Contract.Assert(mainNode != null, "IISPrereqJob.OnRootConfigurationElementChanged ==> mainNode != null");

            //check IIS settings
            string iisVerString = mainNode.Attribute("minIISVersion")?.Value;
            // Version.TryParse needs at least major and minor parts: "7.5" sets the minimum, while
            // "7" or "seven" leave it null, so Execute skips the version check.
            if (mainNode.Attribute("minIISVersion") != null && iisVerString != null)
            {
                Version iisVer;
                if (Version.TryParse(iisVerString, out iisVer))
                {
                    MinimumIISVersion = iisVer;
                }
                else
                {
                    MinimumIISVersion = null;
                }
            }
            else
            {
                MinimumIISVersion = null;
            }

            string aspNetVersion = mainNode.Attribute("ASPNETVersion")?.Value;
            // Whitespace-only counts as absent here; "4.0" parses to a version whose Major of 4
            // later selects the registry key.
            if (!String.IsNullOrWhiteSpace(aspNetVersion))
            {
                Version version;
                if (Version.TryParse(aspNetVersion, out version))
                {
                    AspNetVersion = version;
                }
                else
                {
                    AspNetVersion = null;
                }
            }
            else
            {
                AspNetVersion = null;
            }

            //Certificates
            string validateCertHash = mainNode.Attribute("validateCertHash")?.Value;
            // Only null or empty is treated as absent, so a whitespace-only value is kept, unlike
            // the ASP.NET attribute above.
            if (!String.IsNullOrEmpty(validateCertHash))
            {
                ValidateCertHash = validateCertHash;
            }
            else
            {
                ValidateCertHash = null;
            }

            //end of checks
        }

        /// <summary>
        /// Entry point
        /// </summary>
        [SuppressMessage(
             "Microsoft.Design",
             "CA1031:DoNotCatchGeneralExceptionTypes",
             Justification = "Exception is rethrown as a DeploymentException.")]
        public override void Execute()
        {
            try
            {
                //assert service is installed
                bool serviceIsInstalled = ClusterSharedWindowsServiceHelper.ServiceIsInstalled("W3SVC");
                // A missing service is logged as an error but does not stop the job; every later
                // check still runs.
                if (!serviceIsInstalled)
                {
                    LogErrorMessage("The IIS service (W3SVC) could not be found. IIS is not correctly installed on this server.");
                }
                else
                {
                    LogInfoMessage("The IIS service (W3SVC) was found on this server.");
                }

                // The same helper serves the version query and the site and application pool
                // queries below.
                IISHelper iisHelper = new IISHelper(ConfigurationParameters.JobID, this.Name, ConfigurationParameters.InternalServerName);

                //version check
                if (this.MinimumIISVersion != null)
                {
                    // Caught locally so a failed version query is logged and the certificate,
                    // ASP.NET and IIS checks still run.
                    try
                    {
                        Version iisVersion = iisHelper.GetServerVersion();
                        // Version compares part by part: a server at 10.0 meets a minimum of 7.5,
                        // and 7.0 does not. A part left undefined ranks below any defined one, so
                        // 7.5 is below 7.5.0.
                        if (iisVersion < this.MinimumIISVersion)
                        {
                            LogErrorMessage("The IIS version ({0}) does not meet the minimum required ({1})", iisVersion.ToString(), this.MinimumIISVersion);
                        }
                        else
                        {
                            LogInfoMessage("The IIS version ({0}) meets the minimum required ({1})", iisVersion.ToString(), this.MinimumIISVersion);
                        }

                    }
                    catch (Exception ex)
                    {
                        LogException("An error occurred while retrieving the IIS Version", ex);
                    }
                }

                //certificate check
                if (!String.IsNullOrEmpty(this.ValidateCertHash))
                {
                    // The configured hash passes through GetBytes and ByteArrayToString before the
                    // search, and an empty result skips the certificate check entirely.
                    byte[] b = ConfigurationParameters.GetBytes(this.ValidateCertHash);
                    string certHash = ConfigurationParameters.ByteArrayToString(b);
                    if (!String.IsNullOrEmpty(certHash))
                    {
                        //check
                        var store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
                        // Built from a StoreLocation alone, X509Store opens the personal (My)
                        // store of the local machine, read-only here.
                        store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
                        // With validOnly true, Find returns only certificates that pass
                        // validation; the else branch searches again with false to tell "present
                        // but invalid" apart from "absent".
                        var certs = store.Certificates.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByThumbprint, certHash, true);
                        if (certs.Count > 0)
                        {
                            //valid!
                            foreach (var c in certs)
                            {
                                LogInfoMessage("A valid certificate was found in the LocalMachine store with the specified hash '{0}' and has the friendly name '{1}'", certHash, c.FriendlyName);

                                if (c.HasPrivateKey)
                                {
                                    LogInfoMessage("The '{0}' certificate has a private key", c.FriendlyName);
                                }
                                else
                                {
                                    LogErrorMessage("The '{0}' certificate does not have a private key", c.FriendlyName);
                                }

                                // Verify runs basic X.509 chain validation; a failure here is
                                // logged only as a warning.
                                if (c.Verify())
                                {
                                    LogInfoMessage("The '{0}' certificate passed verification", c.FriendlyName);
                                }
                                else
                                {
                                    LogWarningMessage("The '{0}' certificate failed X.509 chain validation using basic validation policy.", c.FriendlyName);
                                }
                            }
                        }
                        else
                        {
                            //check for invalid certs
                            var invalidCerts = store.Certificates.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByThumbprint, certHash, false);
                            if (invalidCerts.Count > 0)
                            {
                                LogErrorMessage("A certificate was found with the specified hash '{0}' in the LocalMachine store but it is not valid", certHash);
                            }
                            else
                            {
                                LogErrorMessage("No certificates were found with the specified hash '{0}' in the LocalMachine store", certHash);
                            }
                        }
                        store.Close();

                    }
                }

                //.NET versions
                if (this.AspNetVersion != null)
                {
                    string subKey = null;
                    // Only major version 4 maps to a registry key. Any other value, such as 2.0,
                    // leaves subKey null and is reported as an error in the else branch below.
                    switch (this.AspNetVersion.Major)
                    {
                        case 4:
                            subKey = ASPNETv4SubKey;
                            break;
                    }

                    if (subKey != null)
                    {
                        try
                        {
                            // String.Empty is passed as the second argument; a null or empty
                            // result is reported as ASP.NET not found.
                            string asp = ClusterSharedRegistryHelper.GetRegistryValue<string>(subKey, String.Empty);
                            if (!String.IsNullOrEmpty(asp))
                            {
                                LogInfoMessage("ASP.NET version {0} was found", this.AspNetVersion);
                            }
                            else
                            {
                                LogErrorMessage("ASP.NET version {0} was not found", this.AspNetVersion);
                            }

                        }
                        catch (Exception ex)
                        {
                            LogException("An error occurred while attempting to check the registry for the ASP.NET Version", ex);
                        }
                    }
                    else
                    {
                        LogErrorMessage("Only ASP.NET v1.1, v2.0 and v4.0 are valid versions to check");
                    }
                }

                //IIS site/appools
                if (iisHelper.Commands.SiteExists(ConfigurationParameters.IISSiteName))
                {
                    LogInfoMessage("The IIS site '{0}' already exists", ConfigurationParameters.IISSiteName);
                }
                else
                {
                    LogInfoMessage("The IIS site '{0}' does not currently exist and will be created during installation", ConfigurationParameters.IISSiteName);
                }

                if (iisHelper.Commands.AppPoolExists(ConfigurationParameters.IISAppPoolName))
                {
                    LogInfoMessage("The IIS application pool '{0}' already exists", ConfigurationParameters.IISAppPoolName);
                    //check for valid appool

                    bool valid = iisHelper.Commands.IsAppPoolValid(
                        ConfigurationParameters.IISSiteName,
                        ConfigurationParameters.IISAppPoolName,
                        out var invalidParams);

                    if (valid)
                    {
                        LogInfoMessage("IIS application pool '{0}' is configured correctly", ConfigurationParameters.IISAppPoolName);
                    }
                    else
                    {
                        //check all parameters
                        var content = new System.Text.StringBuilder();
                        foreach (string param in invalidParams)
                        {
                            content.AppendLine(param);
                        }

                        // Uses LogMessage so the list of invalid parameters goes in as a separate
                        // details body, with Error status.
                        LogMessage("IIS application pool '" + ConfigurationParameters.IISAppPoolName + "' is not configured correctly", content.ToString(), DeploymentLogStatus.Error);
                    }
                }
                else
                {
                    LogInfoMessage("The IIS application pool '{0}' does not currently exist and will be created during installation", ConfigurationParameters.IISAppPoolName);
                }

                LogInfoMessage("Completed");

            }
            catch (Exception ex)
            {
                // Reached by exceptions from the service check, helper construction, certificate
                // store or site and pool queries; the checks after the failure point are skipped
                // and Completed is not logged.
                this.LogException(ex);
            }
        }

        /// <summary>
        /// A full hive-qualified path, used only when the requested ASP.NET major version is 4.
        /// </summary>
        private const string ASPNETv4SubKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\ASP.NET\4.0.30319.0\AssemblyVersion";
    }
}
