/*
 * Creates or updates IIS web applications from a configuration XML. Whenever the root element
 * changes, it caches the overrides element, the CreateWebApplication elements and whether
 * StartWebSite or StopWebSite elements exist, and sets TotalStepCount from them. Execute starts
 * from ConfigurationParameters values and lets the overrides element replace them unless
 * createServiceOnlyMode is set. It then drives one IISHelper in a fixed order: optionally stop the
 * site, make sure the app pool and site exist, set the pool identity and configuration, create or
 * repoint each virtual directory, and optionally start the site. Failures inside a single step are
 * logged and the job moves on; anything else is caught and logged by Execute's outer handler.
 */
using Microsoft.Web.Administration;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Services.Jobs.Processors.Exceptions;
using PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers;
using PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices
{
    /// <summary>
    /// Implements job to creates a new entry in the IIS web services
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public class CreateWebApplicationJob : ConfigurationJob
    {
        /// <summary>
        /// First WebApplicationOverridesElement child of the root, or null when there is none;
        /// Execute applies overrides only when it is non-null.
        /// </summary>
        private XElement WebApplicationOverridesElement { get; set; }
        /// <summary>
        /// Every CreateWebApplication child in document order; each one is one counted step in
        /// Execute.
        /// </summary>
        private List<XElement> WebApplicationElements { get; set; }
        /// <summary>
        /// True when at least one StartWebSite element exists; only presence counts, not its
        /// content.
        /// </summary>
        private bool StartWebSite { get; set; }
        /// <summary>
        /// True when at least one StopWebSite element exists; like StartWebSite, only presence
        /// counts.
        /// </summary>
        private bool StopWebSite { get; set; }

        public CreateWebApplicationJob()
            : base()
        {
            Description = PelneRex.Shared.Globalization.Shared.CreateNewWebApplicationInIIS;
        }

        /// <summary>
        /// Recomputes all cached state from RootConfigurationElement; Execute reads these values,
        /// so this must run before Execute.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            // Get the web app overrides
            WebApplicationOverridesElement = (from element in RootConfigurationElement.Elements("WebApplicationOverridesElement")
                                              select element).FirstOrDefault<XElement>();

            // Get the Web App elements
            WebApplicationElements = (from element in RootConfigurationElement.Elements("CreateWebApplication")
                                      select element).ToList<XElement>();

            // Get the Start Web Site element
            StartWebSite = (from element in RootConfigurationElement.Elements("StartWebSite")
                            select element).Any<XElement>();

            StopWebSite = (from element in RootConfigurationElement.Elements("StopWebSite")
                            select element).Any<XElement>();

            // With 3 CreateWebApplication elements the count 3 is formatted into the description;
            // with none, the no-applications text is used.
            Description = WebApplicationElements.Count > 0 ? string.Format(PelneRex.Shared.Globalization.Shared.CreateWebApplicationInIIS, WebApplicationElements.Count) : PelneRex.Shared.Globalization.Shared.NoWebApplicationsToCreate;

            // Set the number of steps for the process
            TotalStepCount = WebApplicationElements.Count;
            if (StartWebSite)
            {
                // Example: 3 web applications plus both StartWebSite and StopWebSite give a
                // TotalStepCount of 5.
                TotalStepCount++;
            }
            if (StopWebSite)
            {
                TotalStepCount++;
            }
        }

        public override void Execute()
        {
            try
            {
                // Reset so that a repeated Execute reports progress from zero again.
                this.CompletedStepCount = 0;

                // Get the Site Name from the params
                string siteName = this.ConfigurationParameters.IISSiteName;

                // Set physical site path.
                string physicalSitePath = this.ConfigurationParameters.IISSiteRootFolder;

                // Set Port number from params
                int portNumber = this.ConfigurationParameters.IISPortNumber;
                
                // Set IIS Cert Hash from params
                var certHashBytes = this.ConfigurationParameters.GetIISCertHashBytes();

                // Get the App Pool name from the params
                string appPoolName = this.ConfigurationParameters.IISAppPoolName;

                // The host name has no XML override; it always comes from the parameters and is
                // used only when the site is created.
                string siteHostName = this.ConfigurationParameters.IISHostName;

                // Becomes true only when the overrides element has a non-empty iisUsername
                // attribute.
                bool useOverrideCreds = false;
                string usernameOverride = this.ConfigurationParameters.ServiceCredentialsUsernameStandardized;
                string passwordOverride = this.ConfigurationParameters.ServiceCredentialsPassword;

                // When true, all site, pool, port, certificate and credential overrides are
                // ignored, and the pool identity and configuration update below are skipped.
                bool createServiceOnlyMode = false;

                // Try to get override values from config XML.
                if (WebApplicationOverridesElement != null)
                {
                    LogInfoMessage(PelneRex.Shared.Globalization.Shared.WebApplicationOverridesHaveBeenFound);

                    // Defaults to "false"; a value that does not parse, such as "yes", leaves
                    // createServiceOnlyMode false. bool.TryParse ignores case, so "TRUE" is
                    // accepted.
                    string createServiceOnlyModeString = XMLHelper.GetAttributeValueOrDefault(WebApplicationOverridesElement, "createServiceOnlyMode", "false");

                    if (!string.IsNullOrEmpty(createServiceOnlyModeString) && bool.TryParse(createServiceOnlyModeString, out bool parsedcreateServiceOnlyMode))
                    {
                        createServiceOnlyMode = parsedcreateServiceOnlyMode;
                    }

                    if (createServiceOnlyMode == false)
                    {
                        // Each override passes the matching configuration parameter as the
                        // fallback value.
                        siteName = XMLHelper.GetAttributeValueOrDefault(WebApplicationOverridesElement, "iisSiteName", this.ConfigurationParameters.IISSiteName);

                        physicalSitePath = XMLHelper.GetAttributeValueOrDefault(WebApplicationOverridesElement, "iisSiteRootFolder", this.ConfigurationParameters.IISSiteRootFolder);

                        appPoolName = XMLHelper.GetAttributeValueOrDefault(WebApplicationOverridesElement, "iisAppPoolName", this.ConfigurationParameters.IISAppPoolName);

                        string portNumberString = XMLHelper.GetAttributeValue(WebApplicationOverridesElement, "iisPortNumber");
                        // An empty or non-numeric value keeps the parameter port; for example
                        // "8443" gives 8443, while "abc" is ignored.
                        if (!string.IsNullOrEmpty(portNumberString) && int.TryParse(portNumberString, out int parsedPortNumber))
                        {
                            portNumber = parsedPortNumber;
                        }

                        string certHash = XMLHelper.GetAttributeValue(WebApplicationOverridesElement, "iisCertHash");
                        // There are three cases. If the attribute is present but blank, the
                        // certificate hash is cleared to null. If it is non-blank, it is converted
                        // with GetBytes. If it is absent, the parameter bytes stay.
                        if (WebApplicationOverridesElement.Attribute("iisCertHash") != null && string.IsNullOrWhiteSpace(certHash))
                        {
                            certHashBytes = null;
                        }
                        else if (!string.IsNullOrWhiteSpace(certHash))
                        {
                            certHashBytes = PelneRex.Resonance.ClusterShared.ClusterJobs.Processors.ConfigurationParameters.GetBytes(certHash);
                        }
                        
                        string username = XMLHelper.GetAttributeValue(WebApplicationOverridesElement, "iisUsername");
                        // An empty or missing iisUsername leaves the parameter credentials in
                        // place, and they are used only if custom service credentials are enabled.
                        if (!string.IsNullOrEmpty(username))
                        {
                            useOverrideCreds = true;
                            usernameOverride = username;
                            // Note that password override may be empty.
                            passwordOverride = XMLHelper.GetAttributeValueOrDefault(WebApplicationOverridesElement, "iisPassword", string.Empty);
                        }
                    }
                }

                // One helper serves the whole run; it is bound to the site later with SetSite.
                var helper = new IISHelper(this.ConfigurationParameters.JobID, this.Name, this.ConfigurationParameters.InternalServerName);

                // Stopping runs before any IIS change. A failed stop or an exception is only
                // logged, and the step is still counted.
                if (StopWebSite)
                {
                    LogInfoMessage("Stopping IIS site '{0}'", siteName);
                    try
                    {
                        bool successfulStop = helper.Commands.StopSite(siteName, true);
                        if (successfulStop)
                        {
                            LogInfoMessage("IIS site '{0}' has stopped", siteName);
                        }
                        else
                        {
                            LogInfoMessage("Failed to stop the IIS site '{0}'.", siteName);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.LogException("An error occurred while attempting to stop the IIS site '" + siteName + "'. Please stop this site manually.", ex);
                    }
                    this.CompletedStepCount++;
                }

                // Loop through the list of virtual dirs
                if (WebApplicationElements.Count > 0)
                {
                    // Check if the app pool exists and if not then create it
                    if (!helper.Commands.AppPoolExists(appPoolName))
                    {
                        // The pool is ensured first, because CreateSite below is given its name.
                        // When there are no web application elements, the pool, site and identity
                        // work is skipped entirely and only stop and start run.
                        LogInfoMessage("IIS app pool '{0}' does not exist. Creating app pool.", appPoolName);

                        helper.Commands.CreateAppPool(appPoolName);

                        LogInfoMessage("IIS app pool '{0}' has been created", appPoolName);
                    }

                    // Check if the site exists
                    if (!helper.Commands.SiteExists(siteName))
                    {
                        // For a missing site, the root folder is created if needed. The site is
                        // then created with the port, folder, pool, certificate bytes (which may
                        // be null) and host name.
                        LogInfoMessage("IIS site '{0}' does not exist. Checking for existence of root folder '{1}'.", siteName, physicalSitePath);

                        // Check for Site Root Folder Creation
                        if (!System.IO.Directory.Exists(physicalSitePath))
                        {
                            LogInfoMessage("IIS root folder '{0}' does not exist. Creating root folder.", physicalSitePath);

                            // Directory.CreateDirectory also creates any missing parent
                            // directories.
                            System.IO.Directory.CreateDirectory(physicalSitePath);

                            LogInfoMessage("IIS root folder '{0}' has been created", physicalSitePath);
                        }

                        // Create a new Site
                        global::Microsoft.Web.Administration.Site iisSite = helper.Commands.CreateSite(portNumber, siteName, physicalSitePath, appPoolName, certHashBytes, siteHostName);

                        LogInfoMessage("IIS site '{0}' has been created with site ID {1}", siteName, iisSite.Id);
                    }
                    else
                    {
                        LogInfoMessage("IIS site '{0}' exists", siteName);
                    }

                    // Called only once the site is known to exist or has just been created;
                    // CreateWebApp works through this same helper.
                    helper.SetSite(siteName);

                    if (!createServiceOnlyMode)
                    {
                        // Update the Site's App Pool Identity to the custom service account.
                        LogInfoMessage("Updating IIS app pool '{0}' identity.", appPoolName);
                        // Credential precedence: the XML override username first, then custom
                        // service credentials from the parameters, and otherwise the
                        // NetworkService identity.
                        if (useOverrideCreds)
                        {
                            // Use overrides provided from XML to set app pool identity.
                            LogInfoMessage("Using override credentials. Username: {0}", usernameOverride);

                            // passwordOverride may be an empty string when iisPassword is absent.
                            helper.Commands.SetAppPoolIdentity(appPoolName, usernameOverride, passwordOverride);
                        }
                        else if (this.ConfigurationParameters.IsUsingCustomServiceCredentials)
                        {
                            // Use intended credentials.
                            LogInfoMessage("Using customer service credentials. Username: {0}", this.ConfigurationParameters.ServiceCredentialsUsernameStandardized);

                            helper.Commands.SetAppPoolIdentity(appPoolName, this.ConfigurationParameters.ServiceCredentialsUsernameStandardized, this.ConfigurationParameters.ServiceCredentialsPassword);
                        }
                        else
                        {
                            // Just use network account.
                            LogInfoMessage("Using network service credentials");

                            helper.Commands.SetAppPoolIdentity(appPoolName, AppPoolIdentityType.NetworkService);
                        }
                        LogInfoMessage("IIS app pool '{0}' identity updated.", appPoolName);

                        LogInfoMessage("Updating IIS app pool '{0}' configuration.", appPoolName);
                        // Runs after the identity change, whichever of the three branches set it.
                        helper.Commands.UpdateAppPoolConfig(appPoolName);
                        LogInfoMessage("IIS app pool '{0}' configuration updated.", appPoolName);
                    }

                    // Each element counts as one step, even when its attributes are missing or its
                    // creation throws.
                    foreach (XElement element in WebApplicationElements)
                    {
                        // Get the specific attributes
                        string virtualDirName = element.Attribute("virtualDirName")?.Value;
                        // ?.Value gives null for a missing attribute; the IsNullOrEmpty check
                        // below catches that case.
                        string physicalPath = element.Attribute("physicalPath")?.Value;

                        if (!string.IsNullOrEmpty(virtualDirName) && !string.IsNullOrEmpty(physicalPath))
                        {
                            try
                            {
                                LogMessage("Creating web application", 
                                    $"Creating web application. Virtual dir: {virtualDirName}, Physical path: {physicalPath}, IIS app pool name: {appPoolName}",
                                    DeploymentLogStatus.Information);

                                // An exception here is logged per application and the loop
                                // continues with the next element.
                                this.CreateWebApp(helper, virtualDirName, physicalPath, appPoolName);
                            }
                            catch (Exception ex)
                            {
                                this.LogException("Failed to create IIS web application using virtual directory name '" + virtualDirName + "' and physical path '" + physicalPath + "'", ex);
                            }
                        }
                        else
                        {
                            LogMessage("One or both of the path and physicalPath attributes could not be found in the deployment XML file", DeploymentLogStatus.Error);
                        }

                        this.CompletedStepCount++;
                    }
                }

                // The site is started last, even if some web applications failed.
                if (StartWebSite)
                {
                    LogInfoMessage("Starting IIS site '{0}'", siteName);
                    try
                    {
                        bool successfulStart = helper.Commands.StartSite(siteName, true);
                        if (successfulStart)
                        {
                            LogInfoMessage("IIS site '{0}' has started", siteName);
                        }
                        else
                        {
                            // A failed start is logged as a warning, while a failed stop earlier
                            // is logged only as information.
                            LogWarningMessage("Failed to start the IIS site '{0}'. Please start this site manually.", siteName);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.LogException("An error occurred while attempting to start the IIS site '" + siteName + "'. Please start this site manually.", ex);
                    }
                    this.CompletedStepCount++;
                }

                LogInfoMessage("Complete");
            }
            catch (Exception ex)
            {
                // Reached when a pool, site or identity command throws. The remaining steps are
                // skipped, so CompletedStepCount stays below TotalStepCount.
                this.LogException(ex);
            }
        }

        /// <summary>
        /// Creates the virtual directory if it is missing, or otherwise points it at the new
        /// physical path; in both cases it then assigns it to the pool. Running it again with the
        /// same input converges to the same state. Exceptions are not caught here; they reach the
        /// per-application catch in Execute.
        /// </summary>
        private void CreateWebApp(IISHelper helper, string virtualDirectoryName, string physicalPath, string iisAppPoolName)
        {
            if (!helper.Commands.VirtualDirectoryExists(virtualDirectoryName))
            {
                this.LogInfoMessage("Creating IIS virtual directory '{0}' with the physical path '{1}'", virtualDirectoryName, physicalPath);

                // Create new virtual path
                helper.Commands.CreateVirtualDirectory(virtualDirectoryName, physicalPath);

                this.LogInfoMessage("Created IIS virtual directory '{0}' with the physical path '{1}'", virtualDirectoryName, physicalPath);
            }
            else
            {
                this.LogInfoMessage("IIS virtual directory '{0}' already exists. Updating physical path to '{1}'", virtualDirectoryName, physicalPath);

                // An existing directory is not recreated; only its physical path is replaced.
                helper.Commands.SetPhysicalPath(virtualDirectoryName, physicalPath);

                this.LogInfoMessage("IIS virtual directory '{0}' physical path updated to '{1}'", virtualDirectoryName, physicalPath);
            }

            // Assign virtual directory
            this.LogInfoMessage("Assigning IIS virtual directory '{0}' to app pool '{1}'", virtualDirectoryName, iisAppPoolName);
            // Runs for both new and existing directories, so an existing one is also moved to the
            // given pool.
            helper.Commands.AssignVirtualDirectoryToAppPool(virtualDirectoryName, iisAppPoolName);
            this.LogInfoMessage("IIS virtual directory '{0}' has been assigned to app pool '{1}'", virtualDirectoryName, iisAppPoolName);

            LogInfoMessage("Complete");
        }
    }
}
