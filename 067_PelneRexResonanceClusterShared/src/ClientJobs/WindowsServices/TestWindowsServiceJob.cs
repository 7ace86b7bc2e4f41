/*
 * Checks the Windows services named by TestService elements in the job configuration.
 * OnRootConfigurationElementChanged collects the elements whose serviceName is non-empty and sets
 * one step per element. Execute then checks each service in turn. It confirms the service is
 * installed, optionally requires it to be running, and compares its log-on account with the
 * expected service credentials. Results are reported only as info, warning or error log messages,
 * and a problem with one service does not stop checks of the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Utilities;
using System.ComponentModel;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using System.ServiceProcess;
using System.Runtime.Remoting;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.WindowsServices {
  /// <summary>
  /// Contains the execution logic for testing Windows services.
  /// </summary>
  [Localizable(false)]
  public class TestWindowsServiceJob: ClientConfigurationJob {
    #region Private Members
    /// <summary>
    /// Filled by OnRootConfigurationElementChanged. If Execute runs before that, the foreach over a
    /// null list throws, and the outer catch logs the exception.
    /// </summary>
    private List<XElement> TestServiceElements {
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
    public TestWindowsServiceJob() {
      Description = "Test Windows services";
    }
    #endregion

    //---------------------------------------------------------------------------------------------------
    #region Protected Methods
    //---------------------------------------------------------------------------------------------------
    /// <summary>
    /// Called when the RootConfigurationElement has changed.
    /// </summary>
    protected override void OnRootConfigurationElementChanged() {
      TestServiceElements = RootConfigurationElement.Elements("TestService").Where(element => {
        // Keeps elements whose serviceName attribute exists and is non-empty. A whitespace-only
        // value still passes.
        return element.Attribute("serviceName") != null && (element.Attribute("serviceName")?.Value != null && !string.IsNullOrEmpty(element.Attribute("serviceName")?.Value));
      }).ToList();

      if (TestServiceElements.Count > 0) {
        Description = string.Format("Test {0} service(s)", TestServiceElements.Count);
      } else {
        Description = "No services to test";
      }

      // One step per kept element. With no elements, TotalStepCount is 0 and Execute only logs
      // "Completed".
      TotalStepCount = TestServiceElements.Count;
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
        foreach (XElement element in TestServiceElements) {
          string serviceName = element.Attribute("serviceName")?.Value;

          if (ClusterSharedWindowsServiceHelper.ServiceIsInstalled(serviceName)) {
            LogInfoMessage("Service '{0}' is installed", serviceName);

            // When mustBeRunning is not set, the status check is skipped and only the installation
            // and log-on account checks run.
            bool mustBeRunning = XMLHelper.GetAttributeFlag(element, "mustBeRunning");
            if (mustBeRunning) {
              ServiceControllerStatus status = ClusterSharedWindowsServiceHelper.GetServiceStatus(serviceName);
              // A running service is info and a starting service is a warning. Stopping, stopped
              // and any other state, such as paused, are errors.
              switch (status) {
                case ServiceControllerStatus.Running:
                  LogInfoMessage("Service '{0}' is running", serviceName);
                  break;
                case ServiceControllerStatus.StartPending:
                  LogWarningMessage("Service '{0}' is not running, but is currently starting", serviceName);
                  break;
                case ServiceControllerStatus.StopPending:
                  LogErrorMessage("Service '{0}' is stopping", serviceName);
                  break;
                case ServiceControllerStatus.Stopped:
                  LogErrorMessage("Service '{0}' is stopped", serviceName);
                  break;
                default:
                  LogErrorMessage("Service '{0}' is not running and is in the '{1}' state.", serviceName, status.ToString());
                  break;
              }
            }

            // Must confirm that the name of the service logon user is configured correctly, since if it is 
            // incorrect the service will stop working.
            string serviceUser = ClusterSharedWindowsServiceHelper.GetServiceStartName(serviceName);
            // A null start name gives a warning rather than an error, and the account comparison
            // is skipped.
            if (serviceUser != null) {
              if (ConfigurationParameters.IsUsingCustomServiceCredentials) {
                // Case-insensitive exact match, so "DOMAIN\Svc" matches "domain\svc", but spacing
                // differences still count as a mismatch here.
                if (serviceUser.ToLower().Equals(ConfigurationParameters.ServiceCredentialsUsernameStandardized.ToLower())) {
                  LogInfoMessage("The 'log on as' username for the '{0}' service matches the service credential username", serviceName);
                } else {
                  LogWarningMessage("The 'log on as' username for the '{0}' service ({1}) does not match the service credential username ({2})", serviceName, serviceUser, ConfigurationParameters.ServiceCredentialsUsernameStandardized);
                }
              } else {
                // Spaces are removed before comparing, so "NT AUTHORITY\Network Service" and "NT
                // Authority\NetworkService" both reduce to "ntauthority\networkservice" and match.
                if (serviceUser.Replace(" ", "").ToLower().Equals(ClusterSharedAccountHelper.NetworkServiceAccountName.Replace(" ", "").ToLower())) {
                  LogInfoMessage("The 'log on as' username for the '{0}' service matches the default service credential username (Network Service)", serviceName);
                } else {
                  LogWarningMessage("The 'log on as' username for the '{0}' service ({1}) does not match the default service credential username (Network Service)", serviceName, serviceUser);
                }
              }
            } else {
              LogWarningMessage("Could not determine the 'log on as' user name for the '{0}' service", serviceName);
            }
          } else {
            // An uninstalled service is an error, and its status and account checks are skipped.
            LogErrorMessage("Service '{0}' is not installed", serviceName);
          }

          // Advances once per element whatever the outcome, so CompletedStepCount reaches
          // TotalStepCount unless an exception ends the loop early.
          CompletedStepCount++;
        }

        LogInfoMessage("Completed");
      } catch (Exception ex) {
        // Any exception from the helper calls stops the remaining checks and is logged here, so
        // later services are not tested.
        LogException(ex);
      }
    }
    #endregion
  }
}
