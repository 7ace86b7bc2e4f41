/*
 * Stops, uninstalls, installs and starts Windows services listed in the configuration XML. When
 * the root element changes, it collects the StopService, UninstallService, InstallService and
 * StartService elements, builds a description from their counts and sets TotalStepCount to their
 * sum. Execute processes them in that fixed order, and every element advances CompletedStepCount
 * by one whatever its outcome. Stop, uninstall and install catch and log their own exceptions. An
 * install first stops and uninstalls an existing service of the same name, then installs it under
 * either the custom service credentials or the network service account, as ConfigurationParameters
 * choose.
 */
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Shared.Globalization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WindowsServices
{
    /// <summary>
    /// Implements a job that stops, uninstalls, installs and starts the Windows services
    /// listed in the StopService, UninstallService, InstallService and StartService elements.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public class WindowsServiceJob : ConfigurationJob
    {
        /// <summary>
        /// StopService children in document order, each processed by StopWindowsService.
        /// </summary>
        private List<XElement> StopServiceElements { get; set; }
        /// <summary>
        /// UninstallService children in document order, each processed by UninstallWindowsService.
        /// </summary>
        private List<XElement> UninstallServiceElements { get; set; }
        /// <summary>
        /// InstallService children in document order; their attributes and ServiceDependency
        /// children feed InstallWindowsService.
        /// </summary>
        private List<XElement> InstallServiceElements { get; set; }
        /// <summary>
        /// StartService children in document order, each processed by StartWindowsService.
        /// </summary>
        private List<XElement> StartServiceElements { get; set; }

        public WindowsServiceJob()
            : base()
        {
            Description = PelneRex.Shared.Globalization.Shared.ControlWindowsServices;
        }

        /// <summary>
        /// Recomputes the element lists, description and step total; Execute iterates these lists,
        /// so this must run first.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            // Get the service elements
            StopServiceElements = (from element in RootConfigurationElement.Elements("StopService")
                                   select element).ToList<XElement>();
            UninstallServiceElements = (from element in RootConfigurationElement.Elements("UninstallService")
                                        select element).ToList<XElement>();
            InstallServiceElements = (from element in RootConfigurationElement.Elements("InstallService")
                                      select element).ToList<XElement>();
            StartServiceElements = (from element in RootConfigurationElement.Elements("StartService")
                                    select element).ToList<XElement>();

            // Set the job description to match what it is configured to do
            StringBuilder descriptionStringBuilder = new StringBuilder();

            if (StopServiceElements.Count > 0)
            {
                // Example: 2 stop elements and 1 start element give "Stop 2 service(s). Start 1
                // service(s)."
                descriptionStringBuilder.AppendFormat("Stop {0} service(s). ", StopServiceElements.Count);
            }
            if (UninstallServiceElements.Count > 0)
            {
                descriptionStringBuilder.AppendFormat("Uninstall {0} service(s). ", UninstallServiceElements.Count);
            }
            if (InstallServiceElements.Count > 0)
            {
                descriptionStringBuilder.AppendFormat("Install {0} service(s). ", InstallServiceElements.Count);
            }
            if (StartServiceElements.Count > 0)
            {
                descriptionStringBuilder.AppendFormat("Start {0} service(s).", StartServiceElements.Count);
            }

            // Trim removes the trailing space left when the last added fragment is not the Start
            // one; the result is empty only when all four lists are empty.
            Description = descriptionStringBuilder.ToString().Trim();
            if (string.IsNullOrEmpty(Description))
            {
                Description = "No Windows services to install";
            }

            // Set the total number of steps for the process
            TotalStepCount = UninstallServiceElements.Count + StopServiceElements.Count + InstallServiceElements.Count + StartServiceElements.Count;
        }

        public override void Execute()
        {
            try
            {
                // Reset so that a repeated Execute reports progress from zero again.
                this.CompletedStepCount = 0;

                foreach (XElement element in this.StopServiceElements)
                {
                    string serviceName = GetServiceName(element);
                    if (!string.IsNullOrEmpty(serviceName))
                    {
                        // mustExist is on only for the value "true", compared ignoring case; a
                        // missing attribute or any other value means false.
                        if (element?.Attribute("mustExist")?.Value.Equals("true", StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            StopWindowsService(serviceName, mustExist: true);
                        }
                        else
                        {
                            StopWindowsService(serviceName, mustExist: false);
                        }
                    }
                    else
                    {
                        // A missing serviceName is logged as an error, and the step is still
                        // counted.
                        LogMessage("The 'serviceName' attribute could not be found to stop a Windows service", DeploymentLogStatus.Error);
                    }

                    // Increment our step counter
                    this.CompletedStepCount++;
                }

                foreach (XElement element in this.UninstallServiceElements)
                {
                    string serviceName = GetServiceName(element);
                    if (!string.IsNullOrEmpty(serviceName))
                    {
                        // If the service is not installed, this only logs information; it does not
                        // report an error.
                        UninstallWindowsService(serviceName);
                    }
                    else
                    {
                        LogMessage("The 'serviceName' attribute could not be found to uninstall a Windows service", DeploymentLogStatus.Error);
                    }

                    // Increment our step counter
                    this.CompletedStepCount++;
                }

                foreach (XElement element in this.InstallServiceElements)
                {
                    string serviceFolder = element.Attribute("serviceFolder")?.Value;
                    string serviceFileName = element.Attribute("serviceFileName")?.Value;
                    string serviceName = GetServiceName(element);
                    string serviceDisplayName = GetServiceDisplayName(element);
                    string serviceDescription = GetServiceDescription(element);
                    List<string> dependencies = GetServiceDependencies(element);

                    // Folder, file name, service name and display name must all be non-empty. The
                    // description may be empty, and the dependencies may be an empty list.
                    if (!String.IsNullOrEmpty(serviceFolder) &&
                        !String.IsNullOrEmpty(serviceFileName) &&
                        !String.IsNullOrEmpty(serviceName) &&
                        !String.IsNullOrEmpty(serviceDisplayName))
                    {
                        // Any existing service with this name is replaced: it is stopped and
                        // uninstalled inside InstallWindowsService.
                        InstallWindowsService(serviceFolder, serviceFileName, serviceName, serviceDisplayName, serviceDescription, dependencies);
                    }
                    else
                    {
                        LogMessage("One or more of the serviceFolder, serviceFileName, serviceDisplayName, serviceDescription or serviceName attributes could not be found or is empty", DeploymentLogStatus.Error);
                    }

                    // Increment our step counter
                    this.CompletedStepCount++;
                }

                foreach (XElement element in this.StartServiceElements)
                {
                    string serviceName = GetServiceName(element);
                    if (!String.IsNullOrEmpty(serviceName))
                    {
                        // StartService elements run after all installs, so a service installed in
                        // this same run can be started here.
                        StartWindowsService(serviceName);
                    }
                    else
                    {
                        LogMessage("The serviceName attribute could not be found to start a Windows service", DeploymentLogStatus.Error);
                    }

                    // Increment our step counter
                    this.CompletedStepCount++;
                }

                LogInfoMessage("Complete");
            }
            catch (Exception ex)
            {
                // Reached when one of the GetService helpers rethrows, after it has already logged
                // the exception, or when the installed check in StartWindowsService throws. Any
                // elements left to process are then skipped.
                this.LogException(ex);
            }
        }

        /// <summary>
        /// This method stops the windows service if it has been installed
        /// </summary>
        /// <param name="serviceName">Service name</param>
        /// <param name="mustExist">Service must exist or an error gets logged</param>
        private void StopWindowsService(string serviceName, bool mustExist)
        {
            try
            {
                if (ClusterSharedWindowsServiceHelper.ServiceIsInstalled(serviceName))
                {
                    this.LogInfoMessage("Stopping '{0}' service", serviceName);
                    // StopService returns false when the stop does not complete; that case is
                    // logged as a timeout error.
                    if (ClusterSharedWindowsServiceHelper.StopService(serviceName))
                    {
                        this.LogInfoMessage("Service '{0}' stopped", serviceName);
                    }
                    else
                    {
                        this.LogErrorMessage("Service '{0}' timed out while stopping", serviceName);
                    }
                }
                else if (mustExist)
                {
                    // Here we log an error message because it is a requirement to stop the service.
                    LogErrorMessage("Service '{0}' not found to stop and it must exist", serviceName);
                }
                else
                {
                    // Skip stopping because it's not configured to must exist, and the service is not installed
                    this.LogInfoMessage("Service '{0}' not found to stop", serviceName);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so InstallWindowsService, which calls this
                // method, cannot detect a failed stop.
                this.LogException(ex);
            }
        }

        /// <summary>
        /// This method uninstalls the windows service if it has been installed
        /// </summary>
        /// <param name="serviceName">Service name</param>
        private void UninstallWindowsService(string serviceName)
        {
            try
            {
                // A service that is not installed is only logged at information level; the
                // uninstall counts as done.
                if (ClusterSharedWindowsServiceHelper.ServiceIsInstalled(serviceName))
                {
                    this.LogInfoMessage("Uninstalling '{0}' service", serviceName);
                    ClusterSharedWindowsServiceHelper.UninstallService(serviceName);
                    this.LogInfoMessage("Service '{0}' uninstalled", serviceName);
                }
                else
                {
                    this.LogInfoMessage("Service '{0}' not found to uninstall", serviceName);
                }
            }
            catch (Exception ex)
            {
                this.LogException(ex);
            }
        }

        /// <summary>
        /// This method installs a windows service
        /// </summary>
        /// <param name="serviceFolder">Service installation folder</param>
        /// <param name="serviceFileName">Service file name</param>
        /// <param name="serviceName">Service name</param>
        /// <param name="serviceDisplayName">Service display name</param>
        /// <param name="serviceDescription">Service description</param>
        /// <param name="dependencies">Service dependent services</param>
        private void InstallWindowsService(string serviceFolder, string serviceFileName, string serviceName, string serviceDisplayName, string serviceDescription, List<string> dependencies)
        {
            try
            {
                // Upgrade path: an existing service with the same name is stopped, with mustExist
                // false, and then uninstalled before the new install.
                if (ClusterSharedWindowsServiceHelper.ServiceIsInstalled(serviceName))
                {
                    LogInfoMessage("Service '{0}' is already installed and will be stopped/uninstalled before upgrading", serviceName);

                    LogInfoMessage("Stopping '{0}' service", serviceName);
                    this.StopWindowsService(serviceName, false);
                    // This message is written even if the stop above timed out or threw, because
                    // StopWindowsService does not report its outcome.
                    LogInfoMessage("Service '{0}' stopped", serviceName);

                    LogInfoMessage("Uninstalling '{0}' service", serviceName);
                    // If the uninstall throws, the catch below logs the exception and this element
                    // is not installed.
                    ClusterSharedWindowsServiceHelper.UninstallService(serviceName);
                    LogInfoMessage("Service '{0}' uninstalled", serviceName);
                }

                if (this.ConfigurationParameters.IsUsingCustomServiceCredentials)
                {
                    LogInfoMessage("Installing '" + serviceName + "' service using custom service credentials - " + this.ConfigurationParameters.ServiceCredentialsUsernameStandardized);
                    // The executable path is Path.Combine of folder and file name; for example
                    // "C:\Svc" and "Svc.exe" give "C:\Svc\Svc.exe".
                    ClusterSharedWindowsServiceHelper.InstallService(serviceName, System.IO.Path.Combine(serviceFolder, serviceFileName), serviceDisplayName, serviceDescription, true, this.ConfigurationParameters.ServiceCredentialsUsernameStandardized, this.ConfigurationParameters.ServiceCredentialsPassword, dependencies);
                }
                else
                {
                    LogInfoMessage("Installing '" + serviceName + "' service network service account name - " + ClusterSharedAccountHelper.NetworkServiceAccountName);
                    // The network service account is passed with a null password.
                    ClusterSharedWindowsServiceHelper.InstallService(serviceName, System.IO.Path.Combine(serviceFolder, serviceFileName), serviceDisplayName, serviceDescription, true, ClusterSharedAccountHelper.NetworkServiceAccountName, null, dependencies);
                }

                LogInfoMessage("Service '{0}' installed", serviceName);
            }
            catch (Exception ex)
            {
                this.LogException(ex);
            }
        }

        /// <summary>
        /// This method starts a stopped windows service
        /// </summary>
        /// <param name="serviceName">Service name</param>
        private void StartWindowsService(string serviceName)
        {
            // This check is outside the try block, so an exception from it leaves the method and
            // ends Execute through its outer catch.
            if (ClusterSharedWindowsServiceHelper.ServiceIsInstalled(serviceName))
            {
                try
                {
                    LogInfoMessage("Starting '{0}' service", serviceName);
                    if (ClusterSharedWindowsServiceHelper.StartService(serviceName))
                    {
                        LogInfoMessage("Service '{0}' started", serviceName);
                    }
                    else
                    {
                        LogErrorMessage("Service '{0}' timed out while starting", serviceName);
                    }
                }
                catch (Exception ex)
                {
                    this.LogException("Failed to start service '" + serviceName + "'", ex);
                }
            }
            else
            {
                // A start request for a missing service is logged as a warning, not an error.
                this.LogMessage("Service '" + serviceName + "' is not installed and cannot be started", DeploymentLogStatus.Warning);
            }
        }

        /// <summary>
        /// Returns null when serviceName is missing; every caller treats a null or empty name as a
        /// logged error.
        /// </summary>
        private string GetServiceName(XElement elemService)
        {
            try
            {
                XAttribute serviceNameAttribute = elemService.Attribute("serviceName");
                return serviceNameAttribute?.Value;
            }
            catch (Exception ex)
            {
                LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when the attribute is missing, and the install
        /// check then rejects it.
        /// </summary>
        private string GetServiceDisplayName(XElement elemService)
        {
            try
            {
                XAttribute serviceDisplayNameAttribute = elemService.Attribute("serviceDisplayName");
                if (serviceDisplayNameAttribute != null)
                {
                    return serviceDisplayNameAttribute.Value;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns an empty string when the attribute is missing; an empty description is still
        /// installed.
        /// </summary>
        private string GetServiceDescription(XElement elemService)
        {
            try
            {
                XAttribute serviceDescriptionAttribute = elemService.Attribute("serviceDescription");
                if (serviceDescriptionAttribute != null)
                {
                    return serviceDescriptionAttribute.Value;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Collects, in document order, the serviceName of each ServiceDependency child that has
        /// one and passes CheckConstraints; other children are skipped.
        /// </summary>
        private List<string> GetServiceDependencies(XElement elemService)
        {
            try
            {
                List<string> serviceDependencies = new List<string>();
                var elemServiceDependencies = elemService.Elements("ServiceDependency");
                if (elemServiceDependencies != null)
                {
                    foreach (var elemServiceDependency in elemServiceDependencies)
                    {
                        XAttribute serviceNameAttribute = elemServiceDependency.Attribute("serviceName");
                        if (serviceNameAttribute != null && CheckConstraints(elemServiceDependency))
                        {
                            serviceDependencies.Add(serviceNameAttribute.Value);
                        }
                    }
                }
                // Returns an empty list when no dependency qualifies, so callers always receive a
                // list.
                return serviceDependencies;
            }
            catch (Exception ex)
            {
                LogException(ex);
                throw;
            }
        }
    }
}
