/*
 * Creates or updates IIS web applications on a node from XML job configuration, with an optional
 * stop and start of the site around the work. OnRootConfigurationElementChanged reads an overrides
 * element, the CreateWebApplication elements and the StartWebSite and StopWebSite flags, and sets
 * the description and TotalStepCount that Execute relies on. Execute starts from
 * ConfigurationParameters, lets override attributes replace some values, and stops the site if
 * asked. When there is at least one element it ensures the app pool and site exist, sets the pool
 * identity and configuration unless in create service only mode, and calls CreateWebApp for each
 * element while recording status through UpdateRoleStatus. It then starts the site if asked, and
 * CompletedStepCount advances once per stop, start and element.
 */
using Microsoft.Web.Administration;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.WebServices
{
  [Localizable(false)]
  public class CreateWebApplicationJob : ClientConfigurationJob
  {
    /// <summary>
    /// Only the first WebApplicationOverridesElement child is kept and any further ones are
    /// ignored; null means every IIS setting comes from ConfigurationParameters.
    /// </summary>
    private XElement WebApplicationOverridesElement { get; set; }

    /// <summary>
    /// Each element describes one virtual directory through its virtualDirName and physicalPath
    /// attributes and is one progress step.
    /// </summary>
    private List<XElement> WebApplicationElements { get; set; }

    /// <summary>
    /// True when at least one StartWebSite child exists; only presence is checked, not content.
    /// StopWebSite below works the same way.
    /// </summary>
    private bool StartWebSite { get; set; }

    private bool StopWebSite { get; set; }

    public CreateWebApplicationJob()
      : base()
    {
      base.Description = "Create a new web application in IIS";
    }

    protected override void OnRootConfigurationElementChanged()
    {
      base.OnRootConfigurationElementChanged();

      // Read job configuration parameters.
      this.WebApplicationOverridesElement = this.RootConfigurationElement.Elements("WebApplicationOverridesElement").Select((element) => element).FirstOrDefault();
      this.WebApplicationElements = this.RootConfigurationElement.Elements("CreateWebApplication").Select((element) => element).ToList();
      this.StartWebSite = this.RootConfigurationElement.Elements("StartWebSite").Select((element) => element).Any();
      this.StopWebSite = this.RootConfigurationElement.Elements("StopWebSite").Select((element) => element).Any();

      // Update job description.
      if (this.WebApplicationElements.Count > 0)
      {
        base.Description = string.Format("Create {0} web application(s) in IIS", this.WebApplicationElements.Count);
      }
      else
      {
        base.Description = "No web applications to create";
      }

      // Update the total step count.
      base.TotalStepCount = this.WebApplicationElements.Count;
      // One step per CreateWebApplication element plus one each for the start and stop flags. For
      // example, three elements with both flags give 3 + 1 + 1 = 5 steps, matching the increments
      // made in Execute.
      if (this.StartWebSite)
      {
        base.TotalStepCount++;
      }

      if (this.StopWebSite)
      {
        base.TotalStepCount++;
      }
    }

    public override void Execute()
    {
      try
      {
        // Reset the completed step count.
        base.CompletedStepCount = 0;

        // Retrieve default job parameters.
        string iisSiteName = base.ConfigurationParameters.IISSiteName;
        string iisSiteRootFolder = base.ConfigurationParameters.IISSiteRootFolder;
        int iisPortNumber = base.ConfigurationParameters.IISPortNumber;
        // The default certificate hash is the node manager certificate hash converted with
        // GetBytes; the override block below may replace it or set it to null.
        byte[] iisCertHash = PelneRex.Resonance.ClusterShared.ClientJobs.Processors.ClientConfigurationParameters.GetBytes(base.ConfigurationParameters.NodeManagerCertificateHash);
        string iisAppPoolName = base.ConfigurationParameters.IISAppPoolName;
        // The host name has no override attribute, so it always comes from
        // ConfigurationParameters.
        string iisHostName = base.ConfigurationParameters.IISHostName;
        // This, by default, is not overridden.
        bool useOverrideIdentity = false;
        // These credentials reach IIS only when an iisUsername override sets useOverrideIdentity;
        // otherwise the identity branch further down reads ConfigurationParameters directly.
        string iisUsername = base.ConfigurationParameters.ServiceCredentialsUsernameStandardized;
        string iisPassword = base.ConfigurationParameters.ServiceCredentialsPassword;

        bool createServiceOnlyMode = false;

        // Check if there are overridden web application settings.
        if (this.WebApplicationOverridesElement != null)
        {
          this.LogInfoMessage("Web application overrides have been found");

          // Check if we should use the "create service only" mode for the role.
          string createServiceOnlyModeString = XMLHelper.GetAttributeValueOrDefault(this.WebApplicationOverridesElement, "createServiceOnlyMode", "false");
          // The attribute defaults to 'false', and text that bool.TryParse cannot read leaves the
          // mode off rather than failing the job.
          if(!String.IsNullOrEmpty(createServiceOnlyModeString)) {
            bool createServiceOnlyModeResult;
            if(bool.TryParse(createServiceOnlyModeString, out createServiceOnlyModeResult)) {
              // When true, every override attribute below is ignored and the app pool identity and
              // configuration steps are later skipped, but the pool, site and virtual directories
              // are still created.
              createServiceOnlyMode = createServiceOnlyModeResult;
            }
          }

          // Only retrieve IIS settings if this isn't the "create service only" mode.
          if(!createServiceOnlyMode) {
            // Retrieve these settings from the passed xml element if they are
            // present.
            iisSiteName = XMLHelper.GetAttributeValueOrDefault(this.WebApplicationOverridesElement,
                                                               "iisSiteName",
                                                               base.ConfigurationParameters.IISSiteName);
            iisSiteRootFolder = XMLHelper.GetAttributeValueOrDefault(this.WebApplicationOverridesElement,
                                                                     "iisSiteRootFolder",
                                                                     base.ConfigurationParameters.IISSiteRootFolder);
            iisAppPoolName = XMLHelper.GetAttributeValueOrDefault(this.WebApplicationOverridesElement,
                                                                  "iisAppPoolName",
                                                                  base.ConfigurationParameters.IISAppPoolName);

            string iisPortNumberString =  XMLHelper.GetAttributeValue(this.WebApplicationOverridesElement, "iisPortNumber");
            // An empty or non-integer iisPortNumber keeps the default port.
            if(!String.IsNullOrEmpty(iisPortNumberString)) {
              int iisPortNumberResult;
              if(int.TryParse(iisPortNumberString, out iisPortNumberResult)) {
                iisPortNumber = iisPortNumberResult;
              }
            }

            string getIisCertHash = XMLHelper.GetAttributeValue(this.WebApplicationOverridesElement, "iisCertHash");
            // Three cases: an empty attribute clears the hash to null, a null result keeps the
            // default hash, and any other text is converted with GetBytes.
            if (getIisCertHash == "")
            {
                iisCertHash = null;
            }
            else if (getIisCertHash != null)
            {
                iisCertHash = PelneRex.Resonance.ClusterShared.ClientJobs.Processors.ClientConfigurationParameters.GetBytes(getIisCertHash);
            }

            string customIdentityUsername = XMLHelper.GetAttributeValue(this.WebApplicationOverridesElement, "iisUsername");
            // A non-empty iisUsername switches the pool to that account, and an absent iisPassword
            // then gives an empty password; an empty username leaves the defaults unchanged.
            if(!String.IsNullOrEmpty(customIdentityUsername)) {
              useOverrideIdentity = true;
              iisUsername = customIdentityUsername;
              iisPassword = XMLHelper.GetAttributeValueOrDefault(this.WebApplicationOverridesElement,
                                                                 "iisPassword",
                                                                 "");
            }
          }
        }

        // A new helper is built on each run from a new Guid, the job name and the internal server
        // name, and every IIS step below shares it.
        var iisHelper = new PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers.IISHelper(Guid.NewGuid(),
                                                                 base.Name,
                                                                 base.ConfigurationParameters.InternalServerName);

        // Stop the web site, if specified.
        if (this.StopWebSite)
        {
          this.LogInfoMessage("Stopping IIS site '{0}'", iisSiteName);

          try
          {
            bool result = iisHelper.Commands.StopSite(iisSiteName, true);
            // A false result is logged only as information, and the job carries on to create the
            // applications.
            if (result)
            {
              this.LogInfoMessage("IIS site '{0}' has stopped", iisSiteName);
            }
            else
            {
              this.LogInfoMessage("Failed to stop the IIS site '{0}'.", iisSiteName);
            }
          }
          catch (Exception exception)
          {
            // We should not fail the deployment because we can't stop the web site.
            // However, we do want this to be known.
            this.LogException("An error occurred while attempting to stop the IIS site '" + iisSiteName + "'. Please stop this site manually.", exception);
          }

          // The stop step counts as done whether it succeeded, returned false or threw.
          base.CompletedStepCount++;
        }

        // Check whether specified custom role web applications
        if (this.WebApplicationElements.Count > 0)
        {
          // Check if the app pool doesn't already exist
          if (!iisHelper.Commands.AppPoolExists(iisAppPoolName))
          {
            // This block runs only when there is at least one CreateWebApplication element, so
            // with none only the stop and start steps act. The pool is ensured before the site
            // because CreateSite is given the pool name.
            this.LogInfoMessage("IIS app pool '{0}' does not exist. Creating app pool.", iisAppPoolName);
            iisHelper.Commands.CreateAppPool(iisAppPoolName);

            this.LogInfoMessage("IIS app pool '{0}' has been created", iisAppPoolName);
          }

          // Check if the site already exists
          if (!iisHelper.Commands.SiteExists(iisSiteName))
          {
            // An existing site is left as it is: its root folder, port, certificate and host name
            // are neither checked nor changed.
            this.LogInfoMessage("IIS site '{0}' does not exist. Checking for existence of root folder '{1}'.", iisSiteName, iisSiteRootFolder);

            // Check if the root folder doesn't exist.
            if (!Directory.Exists(iisSiteRootFolder))
            {
              this.LogInfoMessage("IIS root folder '{0}' does not exist. Creating root folder.", iisSiteRootFolder);

              Directory.CreateDirectory(iisSiteRootFolder);

              this.LogInfoMessage("IIS root folder '{0}' has been created", iisSiteRootFolder);
            }

            // The resolved port, certificate hash (null when cleared by the override) and host
            // name are used only here, when the site is new.
            Site site = iisHelper.Commands.CreateSite(iisPortNumber,
                                     iisSiteName,
                                     iisSiteRootFolder,
                                     iisAppPoolName,
                                     iisCertHash,
                                     iisHostName);

            this.LogInfoMessage("IIS site '{0}' has been created with site ID {1}", iisSiteName, site.Id);
          }
          else
          {
            this.LogInfoMessage("IIS site '{0}' exists", iisSiteName);
          }

          // Set the current site name to this site.
          iisHelper.SetSite(iisSiteName);

          // Only proceed to update the app pool if this isn't the "create
          // service only" mode.
          if(!createServiceOnlyMode) {
            // Update the app pool identity.
            this.LogInfoMessage("Updating IIS app pool '{0}' identity.", iisAppPoolName);
            // The identity is chosen in order: an iisUsername override first, then the configured
            // custom service credentials, otherwise the NetworkService account.
            if(useOverrideIdentity) {
              this.LogInfoMessage("Using override credentials. Username: {0}", iisUsername);
              iisHelper.Commands.SetAppPoolIdentity(iisAppPoolName, iisUsername, iisPassword);
            } else if(base.ConfigurationParameters.IsUsingCustomServiceCredentials) {
              this.LogInfoMessage("Using customer service credentials. Username: {0}",
                                  base.ConfigurationParameters.ServiceCredentialsUsernameStandardized);
              iisHelper.Commands.SetAppPoolIdentity(iisAppPoolName,
                                                    base.ConfigurationParameters.ServiceCredentialsUsernameStandardized,
                                                    base.ConfigurationParameters.ServiceCredentialsPassword);
            } else {
              this.LogInfoMessage("Using network service credentials");
              iisHelper.Commands.SetAppPoolIdentity(iisAppPoolName,
                                                    AppPoolIdentityType.NetworkService);
            }
            this.LogInfoMessage("IIS app pool '{0}' identity updated.", iisAppPoolName);

            // Update the app pool configuration.
            this.LogInfoMessage("Updating IIS app pool '{0}' configuration.", iisAppPoolName);
            // The configuration is updated on every run, for new and existing pools alike.
            iisHelper.Commands.UpdateAppPoolConfig(iisAppPoolName);
            this.LogInfoMessage("IIS app pool '{0}' configuration updated.", iisAppPoolName);
          }

          // Loop through each web application and create the virtual directory.
          foreach (XElement webApplicationElement in this.WebApplicationElements)
          {
            string virtualDirectoryName = webApplicationElement.Attribute("virtualDirName")?.Value;
            string physicalPath = webApplicationElement.Attribute("physicalPath")?.Value;

            if (!string.IsNullOrEmpty(virtualDirectoryName) && !string.IsNullOrEmpty(physicalPath))
            {
              try
              {
                base.LogMessage(
                    "Creating web application",
                    "Creating web application. Virtual dir: " + virtualDirectoryName + ", Physical path: " + physicalPath + ", IIS app pool name: " + iisAppPoolName,
                    DeploymentLogStatus.Information);

                // The node status is set to Installing before each application and to
                // InstalledAndConfigured or Failed after it. Every element writes the same field,
                // so the value left at the end reflects only the last element processed.
                UpdateRoleStatus(ClusterStatus.Installing);

                // Create the web application.
                this.CreateWebApp(iisHelper, virtualDirectoryName, physicalPath, iisAppPoolName);

                UpdateRoleStatus(ClusterStatus.InstalledAndConfigured);
              }
              catch (Exception exception)
              {
                // The failure is logged and the loop moves on to the next element instead of
                // stopping the job.
                UpdateRoleStatus(ClusterStatus.Failed);
                this.LogException("Failed to create IIS web application using virtual directory name '" + virtualDirectoryName + "' and physical path '" + physicalPath + "'", exception);
              }
            }
            else
            {
              // Elements lacking either attribute are skipped without touching the role status,
              // but they still count as a completed step.
              base.LogMessage("One or both of the path and physicalPath attributes could not be found in the deployment XML file", DeploymentLogStatus.Error);
            }

            // Counted for every element, whether it succeeded, failed or was skipped, so progress
            // reaches TotalStepCount unless an earlier step threw into the outer catch.
            base.CompletedStepCount++;
          }
        }

        // Start the web site, if specified.
        if (this.StartWebSite)
        {
          this.LogInfoMessage("Starting IIS site '{0}'", iisSiteName);

          try
          {
            bool result = iisHelper.Commands.StartSite(iisSiteName, true);
            if (result)
            {
              this.LogInfoMessage("IIS site '{0}' has started", iisSiteName);
            }
            else
            {
              // Unlike the stop step, a false result here is logged as a warning.
              this.LogWarningMessage("Failed to start the IIS site '{0}'. Please start this site manually.", iisSiteName);
            }
          }
          catch (Exception exception)
          {
            // We should not fail the deployment because we can't start the web site.
            // However, we do want this to be known.
            this.LogException("An error occurred while attempting to start the IIS site '" + iisSiteName + "'. Please start this site manually.", exception);
          }

          base.CompletedStepCount++;
        }

        // Update the job completion.
        this.LogInfoMessage("Complete");
      }
      catch (Exception exception)
      {
        // An exception from the pool, site, identity or configuration steps lands here. The
        // remaining steps, including starting the site, are then not attempted, and the completion
        // message is not logged.
        base.LogException(exception);
      }
    }

    /// <summary>
    /// Creates the virtual directory when it is missing, or points an existing one at the given
    /// physical path, and in both cases assigns it to the pool. Exceptions are not caught here and
    /// reach the per-element catch in Execute.
    /// </summary>
    private void CreateWebApp(IISHelper helper, string virtualDirectoryName, string physicalPath, string iisAppPoolName)
    {
      // Check whether the virtual directory already exists
      if (!helper.Commands.VirtualDirectoryExists(virtualDirectoryName))
      {
        this.LogInfoMessage("Creating IIS virtual directory '{0}' with the physical path '{1}'", virtualDirectoryName, physicalPath);
        helper.Commands.CreateVirtualDirectory(virtualDirectoryName, physicalPath);

        this.LogInfoMessage("Created IIS virtual directory '{0}' with the physical path '{1}'", virtualDirectoryName, physicalPath);
      }
      else
      {
        this.LogInfoMessage("IIS virtual directory '{0}' already exists. Updating physical path to '{1}'", virtualDirectoryName, physicalPath);
        helper.Commands.SetPhysicalPath(virtualDirectoryName, physicalPath);

        this.LogInfoMessage("IIS virtual directory '{0}' physical path updated to '{1}'", virtualDirectoryName, physicalPath);
      }

      this.LogInfoMessage("Assigning IIS virtual directory '{0}' to app pool '{1}'", virtualDirectoryName, iisAppPoolName);
      helper.Commands.AssignVirtualDirectoryToAppPool(virtualDirectoryName, iisAppPoolName);

      this.LogInfoMessage("IIS virtual directory '{0}' has been assigned to app pool '{1}'", virtualDirectoryName, iisAppPoolName);
      this.LogInfoMessage("Complete");
    }

    /// <summary>
    /// Writes the status name into WebServicesInstallStatus on the cluster node row found by this
    /// machine's name and the node manager port, using a new context for each call. If no row
    /// matches nothing is saved. Any error is logged as a warning and swallowed, so a failed status
    /// write never fails the application it describes.
    /// </summary>
    public void UpdateRoleStatus(ClusterStatus status)
    {
      try
      {
        using (PulseContext context = ContextHelper.GetPulseContext(
            base.PulseConnectionStringWithPrefix, disableLocalDbConnect: false))
        {
          NortaliaClusterNodes node = ClientAccessHelper.GetClusterItemOnServerName(
              context, Environment.MachineName, ConfigurationParameters.NodeManagerPortNumber);

          if (node != null)
          {
            node.WebServicesInstallStatus = status.ToString();
            context.SaveChanges();
          }
        }
      }
      catch (Exception e)
      {
        LogWarningException("Error updating web role status", e);
      }
    }
  }
}
