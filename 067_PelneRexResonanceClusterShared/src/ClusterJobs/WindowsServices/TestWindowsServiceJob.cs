/*
 * Checks a configured list of Windows services and logs the result of each check. Changing the
 * root configuration element rebuilds the list of TestService elements, the job description and
 * the step total. Execute then checks each entry in turn. It confirms the service is installed
 * and, when mustBeRunning is set, that it is running. It also compares the service's 'log on as'
 * account with the expected credential account. Each entry completes one step, and any exception
 * stops the rest of the run and is logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceProcess;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Shared.Globalization;
using System.Xml.Linq;
using PelneRex.Shared.Utilities;
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WindowsServices
{
    [Localizable(false)]
    public class TestWindowsServiceJob : ConfigurationJob
    {
        /// <summary>
        /// Stays null until OnRootConfigurationElementChanged has run, so that callback must happen
        /// before Execute.
        /// </summary>
        private List<XElement> TestServiceElements { get; set; }
        public TestWindowsServiceJob()
        {
            Description = PelneRex.Shared.Globalization.Shared.TestWindowsServices;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // Keeps only elements whose serviceName attribute exists and is not empty.
            // Whitespace-only names still pass this filter.
            TestServiceElements = RootConfigurationElement.Elements("TestService").Where(element => !string.IsNullOrEmpty(element.Attribute("serviceName")?.Value)).ToList();
            Description = TestServiceElements.Count > 0 ? string.Format(PelneRex.Shared.Globalization.Shared.TestService, TestServiceElements.Count) : PelneRex.Shared.Globalization.Shared.NoServicesToTest;
            // One step per kept element, so three valid TestService elements give a total of 3.
            // Zero elements give a total of 0 and the "no services" description.
            TotalStepCount = TestServiceElements.Count;
        }

        public override void Execute()
        {
            try
            {
                foreach (var testServiceElement in TestServiceElements)
                {
                    var serviceName = testServiceElement.Attribute("serviceName")?.Value;
                    // Whitespace-only names pass the earlier filter but are skipped here. Their
                    // step is still counted below, so the completed count can reach the total.
                    if (!string.IsNullOrWhiteSpace(serviceName))
                    {
                        if (ClusterSharedWindowsServiceHelper.ServiceIsInstalled(serviceName))
                        {
                            LogInfoMessage("Service '{0}' is installed", serviceName);
                            // The running state is checked only when this flag is set. An
                            // installed service without the flag is never reported as stopped.
                            var mustBeRunning = testServiceElement.GetAttributeFlag("mustBeRunning");
                            if (mustBeRunning)
                            {
                                var status = ClusterSharedWindowsServiceHelper.GetServiceStatus(serviceName);
                                switch (status)
                                {
                                    // Running is the only state logged as success. StartPending is
                                    // only a warning because the service may still come up, and
                                    // every other state is an error.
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

                            // The account check runs for every installed service, whether or not
                            // mustBeRunning is set. A null result gives a warning instead of a
                            // failed comparison.
                            var serviceUserName = ClusterSharedWindowsServiceHelper.GetServiceStartName(serviceName);
                            if (serviceUserName != null)
                            {
                                if (ConfigurationParameters.IsUsingCustomServiceCredentials)
                                {
                                    // Both names are lowercased before comparing, so the
                                    // comparison ignores case.
                                    if (serviceUserName.ToLower().Equals(ConfigurationParameters.ServiceCredentialsUsernameStandardized.ToLower()))
                                    {
                                        LogInfoMessage("The 'log on as' username for the '{0}' service matches the service credential username", serviceName);
                                    }
                                    else
                                    {
                                        LogWarningMessage("The 'log on as' username for the '{0}' service ({1}) does not match the service credential username ({2})", serviceName, serviceUserName, ConfigurationParameters.ServiceCredentialsUsernameStandardized);
                                    }
                                }
                                else
                                {
                                    // Spaces are removed from both names and case is ignored. For
                                    // example, "Network Service" and "networkservice" both become
                                    // "networkservice" and count as a match.
                                    if (serviceUserName.Replace(" ", string.Empty).Equals(ClusterSharedAccountHelper.NetworkServiceAccountName.Replace(" ", string.Empty), StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        LogInfoMessage("The 'log on as' username for the '{0}' service matches the default service credential username (Network Service)", serviceName);
                                    }
                                    else
                                    {
                                        LogWarningMessage("The 'log on as' username for the '{0}' service ({1}) does not match the default service credential username (Network Service)", serviceName, serviceUserName);
                                    }
                                }
                            }
                            else
                            {
                                LogWarningMessage("Could not determine the 'log on as' user name for the '{0}' service", serviceName);
                            }
                        }
                        else
                        {
                            LogErrorMessage("Service '{0}' is not installed", serviceName);
                        }
                    }

                    // This runs after each element, even skipped or failed ones, so the progress
                    // count rises by one per element.
                    CompletedStepCount++;
                }
                LogInfoMessage("Completed");
            }
            catch (Exception ex)
            {
                // An exception ends the whole loop. Later services are not checked, "Completed" is
                // not logged, and the step count stays where it stopped.
                LogException(ex);
            }
        }
    }
}
