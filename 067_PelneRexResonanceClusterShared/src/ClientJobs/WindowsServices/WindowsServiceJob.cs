/*
 * Stops, uninstalls, installs and starts Windows services as listed in the job configuration.
 * OnRootConfigurationElementChanged sorts the StopService, UninstallService, InstallService and
 * StartService elements into four lists, builds the description, and sets one step per element.
 * Execute always processes the lists in that fixed order, whatever their order in the XML, so a
 * service can be stopped and uninstalled before a new copy is installed and started. Each private
 * action method catches and logs its own exceptions, so one failing service does not block the
 * rest. The attribute readers instead log and rethrow, and StartWindowsService checks installation
 * outside its try, so their exceptions end Execute early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using PelneRex.Shared.Utilities;
using System.ComponentModel;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.WindowsServices {
  /// <summary>
  /// Contains the execution logic for the "InstallWindowsServices" configuration task.
  /// </summary>
  [Localizable(false)]
  public class WindowsServiceJob: ClientConfigurationJob {
    #region Private Members
    /// <summary>
    /// Holds every StopService child unfiltered. Elements with a missing serviceName are only
    /// detected and logged during Execute.
    /// </summary>
    private List<XElement> StopServiceElements {
      get;
      set;
    }

    private List<XElement> UninstallServiceElements {
      get;
      set;
    }

    private List<XElement> InstallServiceElements {
      get;
      set;
    }

    private List<XElement> StartServiceElements {
      get;
      set;
    }
    #endregion

    //---------------------------------------------------------------------------------------------------
    #region Constructors
    //---------------------------------------------------------------------------------------------------
    /// <summary>
    /// Parameterless constructor.
    /// </summary>
    public WindowsServiceJob() {
      Description = "Control Windows services";
    }
    #endregion

    //---------------------------------------------------------------------------------------------------
    #region Protected Methods
    //---------------------------------------------------------------------------------------------------
    /// <summary>
    /// Called when the RootConfigurationElement has changed.
    /// </summary>
    protected override void OnRootConfigurationElementChanged() {
      // The identity Select only copies the elements into a list. Nothing is filtered or
      // transformed here.
      StopServiceElements = RootConfigurationElement.Elements("StopService").Select(element => {
        return element;
      }).ToList();

      UninstallServiceElements = RootConfigurationElement.Elements("UninstallService").Select(element => {
        return element;
      }).ToList();

      InstallServiceElements = RootConfigurationElement.Elements("InstallService").Select(element => {
        return element;
      }).ToList();

      StartServiceElements = RootConfigurationElement.Elements("StartService").Select(element => {
        return element;
      }).ToList();

      // With 2 stop and 1 start element this builds "Stop 2 service(s). Start 1 service(s)." Trim
      // removes the trailing space left when the last segment present ends with ". ".
      StringBuilder description = new StringBuilder(512);

      if (StopServiceElements.Count > 0) {
        description.AppendFormat("Stop {0} service(s). ", StopServiceElements.Count);
      }

      if (UninstallServiceElements.Count > 0) {
        description.AppendFormat("Uninstall {0} service(s). ", UninstallServiceElements.Count);
      }

      if (InstallServiceElements.Count > 0) {
        description.AppendFormat("Install {0} service(s). ", InstallServiceElements.Count);
      }

      if (StartServiceElements.Count > 0) {
        description.AppendFormat("Start {0} service(s).", StartServiceElements.Count);
      }

      Description = description.ToString().Trim();

      // With no elements of any kind, the trimmed text is empty and this fallback description is
      // used.
      if (string.IsNullOrEmpty(Description)) {
        Description = "No Windows services to install";
      }

      // Matches the loops in Execute, which each advance CompletedStepCount once per element, so a
      // run without escaping exceptions ends with the two counts equal.
      TotalStepCount = UninstallServiceElements.Count +
                       StopServiceElements.Count +
                       InstallServiceElements.Count +
                       StartServiceElements.Count;
    }
    #endregion

    //---------------------------------------------------------------------------------------------------
    #region Public Methods
    //---------------------------------------------------------------------------------------------------
    /// <summary>
    /// Call to execute this job
    /// </summary>
    public override void Execute() {
      try {
        // Resets the counter so that running the job again counts from zero instead of adding to
        // the previous total.
        CompletedStepCount = 0;

        #region Stop Service Elements
        foreach (XElement elemService in StopServiceElements) {
          string serviceName = GetServiceName(elemService);

          if (string.IsNullOrEmpty(serviceName) == false) {
            // mustExist is true only when the attribute's value equals "true" ignoring case, such
            // as "TRUE". A missing attribute or any other value gives false.
            if ((elemService.Attribute("mustExist") != null) &&
                (elemService.Attribute("mustExist")?.Value.Equals("true", StringComparison.CurrentCultureIgnoreCase) == true)) {
              StopWindowsService(serviceName, true);
            } else {
              StopWindowsService(serviceName, false);
            }
          } else {
            // A missing or empty serviceName is logged as an error, but the step is still counted
            // and the loop goes on.
            LogMessage("The serviceName attribute could not be found to stop a Windows service", DeploymentLogStatus.Error);
          }

          CompletedStepCount++;
        }
        #endregion

        #region Uninstall Service Elements
        foreach (XElement elemService in UninstallServiceElements) {
          string serviceName = GetServiceName(elemService);

          if (string.IsNullOrEmpty(serviceName) == false) {
            // UninstallWindowsService does its own existence check, so a service that is already
            // gone is logged and skipped.
            UninstallWindowsService(serviceName);
          } else {
            LogMessage("The serviceName attribute could not be found to uninstall a Windows service", DeploymentLogStatus.Error);
          }

          CompletedStepCount++;
        }
        #endregion

        #region Install Service Elements
        foreach (XElement elemService in InstallServiceElements) {
          // A missing serviceFolder or serviceFileName yields null, which the guard below treats
          // like an empty value.
          string serviceFolder = elemService.Attribute("serviceFolder")?.Value;
          string serviceFileName = elemService.Attribute("serviceFileName")?.Value;
          string serviceName = GetServiceName(elemService);
          string serviceDisplayName = GetServiceDisplayName(elemService);
          // The description and dependencies are not part of the guard, so a service with an empty
          // description or no dependencies still installs.
          string serviceDescription = GetServiceDescription(elemService);
          List<string> dependencies = GetServiceDependencies(elemService);

          if ((string.IsNullOrEmpty(serviceFolder) == false) &&
              (string.IsNullOrEmpty(serviceFileName) == false) &&
              (string.IsNullOrEmpty(serviceName) == false) &&
              (string.IsNullOrEmpty(serviceDisplayName) == false)) {
            // An already-installed service with the same name is replaced, not skipped; see
            // InstallWindowsService.
            InstallWindowsService(serviceFolder, serviceFileName, serviceName, serviceDisplayName, serviceDescription, dependencies);
          } else {
            LogMessage("One or more of the serviceFolder, serviceFileName, serviceDisplayName, serviceDescription or serviceName attributes could not be found or is empty", DeploymentLogStatus.Error);
          }

          CompletedStepCount++;
        }
        #endregion

        #region Start Service Elements
        foreach (XElement elemService in StartServiceElements) {
          string serviceName = GetServiceName(elemService);

          if (string.IsNullOrEmpty(serviceName) == false) {
            // By this point any install in the same run has finished, so a service installed above
            // can be started here.
            StartWindowsService(serviceName);
          } else {
            LogMessage("The serviceName attribute could not be found to start a Windows service", DeploymentLogStatus.Error);
          }

          CompletedStepCount++;
        }
        #endregion

        // Logged even when individual services failed, because those failures were only logged.
        LogInfoMessage("Complete");
      } catch (Exception ex) {
        // Reached by exceptions rethrown from the Get helpers or thrown by ServiceIsInstalled in
        // StartWindowsService. The remaining elements are then not processed.
        LogException(ex);
      }
    }
    #endregion

    //---------------------------------------------------------------------------------------------------
    #region Private Methods
    //---------------------------------------------------------------------------------------------------
    /// <summary>
    /// Stops the specified service.
    /// </summary>
    /// <param name="serviceName">Name of the service.</param>
    /// <param name="mustExist">true if the service must exist, false otherwise</param>
    private void StopWindowsService(string serviceName,
                                    bool mustExist) {
      // All exceptions are logged here and not rethrown, so Execute and InstallWindowsService
      // carry on after a failed stop.
      try {
        if (ClusterSharedWindowsServiceHelper.ServiceIsInstalled(serviceName)) {
          LogInfoMessage("Stopping '{0}' service", serviceName);
          // A false result from StopService is reported as a timeout.
          if (ClusterSharedWindowsServiceHelper.StopService(serviceName)) {
            LogInfoMessage("Service '{0}' stopped", serviceName);
          } else {
            LogErrorMessage("Service '{0}' timed out while stopping", serviceName);
          }
        } else {
          // A missing service is an error only when the element required it. Otherwise it is info.
          if (mustExist) {
            LogErrorMessage("Service '{0}' not found to stop and it must exist", serviceName);
          } else {
            LogInfoMessage("Service '{0}' not found to stop", serviceName);
          }
        }
      } catch (Exception ex) {
        LogException(ex);
      }
    }

    /// <summary>
    /// Uninstalls the specified service.
    /// </summary>
    /// <param name="serviceName">Name of the service.</param>
    private void UninstallWindowsService(string serviceName) {
      // A service that is not installed is only info, so repeated uninstalls are harmless.
      // Exceptions are logged and not rethrown.
      try {
        if (ClusterSharedWindowsServiceHelper.ServiceIsInstalled(serviceName)) {
          LogInfoMessage("Uninstalling '{0}' service", serviceName);
          ClusterSharedWindowsServiceHelper.UninstallService(serviceName);
          LogInfoMessage("Service '{0}' uninstalled", serviceName);
        } else {
          LogInfoMessage("Service '{0}' not found to uninstall", serviceName);
        }
      } catch (Exception ex) {
        LogException(ex);
      }
    }

    /// <summary>
    /// Installs the specified service.
    /// </summary>
    /// <param name="serviceFolder">Name of the target path folder.</param>
    /// <param name="serviceFileName">The file name for the service.</param>
    /// <param name="serviceName">Name of the service.</param>
    /// <param name="serviceDisplayName">Display name of the service.</param>
    /// <param name="serviceDescription">The service description</param>
    /// <param name="dependencies">A list of services that this service depends on.</param>
    private void InstallWindowsService(string serviceFolder,
                                       string serviceFileName,
                                       string serviceName,
                                       string serviceDisplayName,
                                       string serviceDescription,
                                       List<string> dependencies) {
      // If the service already exists, it is stopped and uninstalled first, so the install always
      // registers a fresh service.
      try {
        //-----------------------------------------------------------------------------------------------
        // Upgrade the service if it is already installed
        //-----------------------------------------------------------------------------------------------
        if (ClusterSharedWindowsServiceHelper.ServiceIsInstalled(serviceName)) {
          LogInfoMessage("Service '{0}' is already installed and will be stopped/uninstalled before upgrading", serviceName);

          LogInfoMessage("Stopping '{0}' service", serviceName);
          // StopWindowsService swallows its own failures and timeouts, so the uninstall below runs
          // even when the stop did not succeed, and the next line logs "stopped" regardless.
          StopWindowsService(serviceName, false);
          LogInfoMessage("Service '{0}' stopped", serviceName);

          LogInfoMessage("Uninstalling '{0}' service", serviceName);
          // An exception here jumps to the catch below, so the new install is skipped and the old
          // service stays removed or half-removed.
          ClusterSharedWindowsServiceHelper.UninstallService(serviceName);
          LogInfoMessage("Service '{0}' uninstalled", serviceName);
        }

        // Uses the same account choice as SSLConfigurePortJob's URL reservation, so the installed
        // service runs under the account that owns the reserved https URL.
        if (ConfigurationParameters.IsUsingCustomServiceCredentials) {
          LogInfoMessage("Installing '" + serviceName + "' service using custom service credentials - " + ConfigurationParameters.ServiceCredentialsUsernameStandardized);

          // Path.Combine joins "C:\Svc" and "Host.exe" into "C:\Svc\Host.exe". If serviceFileName
          // is itself rooted, the folder is dropped.
          ClusterSharedWindowsServiceHelper.InstallService(serviceName, Path.Combine(serviceFolder, serviceFileName),
                                                         serviceDisplayName, serviceDescription,
                                                         startAutomatically: true,
                                                         logOnAs: ConfigurationParameters.ServiceCredentialsUsernameStandardized,
                                                         logonAsPassword: ConfigurationParameters.ServiceCredentialsPassword,
                                                         dependencies: dependencies);
        } else {
          LogInfoMessage("Installing '" + serviceName + "' service network service account name - " + ClusterSharedAccountHelper.NetworkServiceAccountName);

          ClusterSharedWindowsServiceHelper.InstallService(serviceName,
                                                         Path.Combine(serviceFolder, serviceFileName),
                                                         serviceDisplayName,
                                                         serviceDescription,
                                                         startAutomatically: true,
                                                         logOnAs: ClusterSharedAccountHelper.NetworkServiceAccountName,
                                                         logonAsPassword: null,
                                                         dependencies: dependencies);
        }

        LogInfoMessage("Service '{0}' installed", serviceName);
      } catch (Exception ex) {
        LogException(ex);
      }
    }

    /// <summary>
    /// Starts the specified service.
    /// </summary>
    /// <param name="serviceName">Name of the service.</param>
    private void StartWindowsService(string serviceName) {
      // The installed check is outside the try, so an exception from it reaches Execute's catch
      // and stops any remaining starts.
      if (ClusterSharedWindowsServiceHelper.ServiceIsInstalled(serviceName)) {
        try {
          LogInfoMessage("Starting '{0}' service", serviceName);
          // A false result from StartService is reported as a timeout rather than an exception.
          if (ClusterSharedWindowsServiceHelper.StartService(serviceName)) {
            LogInfoMessage("Service '{0}' started", serviceName);
          } else {
            LogErrorMessage("Service '{0}' timed out while starting", serviceName);
          }
        } catch (Exception ex) {
          LogException("Failed to start service '" + serviceName + "'", ex);
        }
      } else {
        // Starting a service that is not installed is only a warning, not an error.
        LogMessage("Service '" + serviceName + "' is not installed and cannot be started", DeploymentLogStatus.Warning);
      }
    }

    /// <summary>
    /// Retrieves the service name attribute.
    /// </summary>
    /// <param name="elemService">An element containing a serviceName attribute</param>
    /// <returns>The value of the serviceName attribute</returns>
    private string GetServiceName(XElement elemService) {
      try {
        XAttribute serviceNameAttribute = elemService.Attribute("serviceName");

        // Returns null when the attribute is missing. Execute treats that the same as an empty
        // name.
        return serviceNameAttribute?.Value;
      } catch (Exception ex) {
        // Logs and rethrows, so the exception is logged again by Execute's catch and the current
        // loop stops.
        LogException(ex);
        throw;
      }
    }

    /// <summary>
    /// Retrieves the service display name attribute.
    /// </summary>
    /// <param name="elemService">An element containing a serviceDisplayName attribute</param>
    /// <returns>The value of the serviceDisplayName attribute</returns>
    private string GetServiceDisplayName(XElement elemService) {
      try {
        XAttribute serviceDisplayNameAttribute = elemService.Attribute("serviceDisplayName");

        if (serviceDisplayNameAttribute != null) {
          return serviceDisplayNameAttribute.Value;
        }

        // A missing display name becomes an empty string, which fails the install guard in
        // Execute.
        return string.Empty;
      } catch (Exception ex) {
        LogException(ex);
        throw;
      }
    }

    /// <summary>
    /// Retrieves the service description attribute.
    /// </summary>
    /// <param name="elemService">An element containing a serviceDescription attribute</param>
    /// <returns>The value of the serviceDescription attribute</returns>
    private string GetServiceDescription(XElement elemService) {
      try {
        XAttribute serviceDescriptionAttribute = elemService.Attribute("serviceDescription");

        if (serviceDescriptionAttribute != null) {
          return serviceDescriptionAttribute.Value;
        }

        // A missing description becomes an empty string, which is still accepted for installation.
        return string.Empty;
      } catch (Exception ex) {
        LogException(ex);
        throw;
      }
    }

    /// <summary>
    /// Retrieves the service dependencies.
    /// </summary>
    /// <param name="elemService">An element containing ServiceDependencies elements</param>
    /// <returns>A list of services that this service depends on</returns>
    private List<string> GetServiceDependencies(XElement elemService) {
      try {
        // Returns an empty list when there are no ServiceDependency children, so the install call
        // always receives a non-null list.
        List<string> dependencies = new List<string>();

        foreach (XElement elemDependency in elemService.Elements("ServiceDependency")) {
          XAttribute dependencyAttribute = elemDependency.Attribute("serviceName");
          // A dependency is added only when it has a serviceName attribute and CheckConstraints
          // accepts the element. Duplicate names are kept as given.
          if (dependencyAttribute != null && CheckConstraints(elemDependency)) {
            dependencies.Add(dependencyAttribute.Value);
          }
        }

        return dependencies;
      } catch (Exception ex) {
        LogException(ex);
        throw;
      }
    }
    #endregion
  }
}
