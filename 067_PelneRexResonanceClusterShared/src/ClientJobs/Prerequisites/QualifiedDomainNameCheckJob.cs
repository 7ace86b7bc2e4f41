/*
 * Checks that the configured IIS host name resolves through DNS and, when the Options element
 * allows it, appends a hosts file entry and tries once more. Execute reads the host name and the
 * updateHosts flag and hands them to PingDomain. On a SocketException, PingDomain logs the failure
 * and, if updates are allowed, calls UpdateHostsFile. UpdateHostsFile appends the local address
 * and calls PingDomain again with updates disabled. Results are logged rather than thrown, and the
 * single step is marked complete even when resolution fails.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Prerequisites
{
    /// <summary>
    /// Encapsulates the prerequisite job to ensure the qualified domain name is resolvable.
    /// </summary>
    [Localizable(false)]
    public class QualifiedDomainNameCheckJob : ClientConfigurationJob
    {
        /// <summary>
        /// Constructor for the post validation qualified domain name check job class.
        /// </summary>
        public QualifiedDomainNameCheckJob()
        {
            this.Description = "Check if the qualified domain name can be resolved";
        }

        /// <summary>
        /// Sets the step count when the configuration element changes.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            this.TotalStepCount = 1;
        }

        /// <summary>
        /// Executes the qualified domain name validation.
        /// </summary>
        public override void Execute()
        {
            // With no host name configured nothing is resolved, but the step is still counted as
            // complete and Completed is logged.
            if (!string.IsNullOrEmpty(this.ConfigurationParameters.IISHostName))
            {
                string prerequisiteName = this.ConfigurationParameters.IISHostName;
                try
                {
                    this.CompletedStepCount = 0;
                    this.LogInfoMessage("Resolving the domain name '" + prerequisiteName + "'");

                    bool updateHostsEnabled = false;
                    var optionsElement = this.RootConfigurationElement.Element("Options");
                    if (optionsElement?.Attribute("updateHosts") != null)
                    {
                        // The comparison is exact and case-sensitive, so only the text True
                        // enables updates; "true" or a missing attribute leaves them off.
                        if (optionsElement.Attribute("updateHosts")?.Value == "True")
                        {
                            updateHostsEnabled = true;
                        }
                    }

                    this.PingDomain(prerequisiteName, updateHostsEnabled);
                }
                catch (System.Exception exc)
                {
                    this.LogException(exc);
                }
            }

            this.CompletedStepCount = 1;
            this.LogInfoMessage("Completed");
        }

        /// <summary>
        /// Pings the domain in order to better inform the installer if additional provisioning
        /// is required in order to get better failure results.
        /// </summary>
        /// <param name="qualifiedName">The domain name to use.</param>
        /// <param name="updateHostsEnabled">True if updating the hosts file is allowed.</param>
        private void PingDomain(string qualifiedName, bool updateHostsEnabled)
        {
            try
            {
                // Only success or failure matters here; the returned addresses are discarded.
                System.Net.Dns.GetHostAddresses(qualifiedName);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
                // When updates are allowed, the failure is logged as information because the hosts
                // file is about to be patched. Otherwise it is logged as an error that the
                // installer must resolve by hand.
                if (updateHostsEnabled)
                {
                    this.LogMessage("Unable to resolve the host name '" + qualifiedName + "'", sex.Message + "\r\nIn order to carry out some of the post validation checks, the installer will attempt to connect to services using the fully qualified domain name. This will need to be added to the local hosts file to allow the DNS to resolve it", DeploymentLogStatus.Information);
                }
                else
                {
                    this.LogMessage("Unable to resolve the host name '" + qualifiedName + "'", sex.Message + "\r\nPlease add the external server name to the local hosts file to allow the DNS to resolve the host name", DeploymentLogStatus.Error);
                }

                if (updateHostsEnabled)
                {
                    this.UpdateHostsFile(qualifiedName);
                }
            }
            catch (System.Exception exc)
            {
                // Other exceptions, such as one for an invalid or over-long name, are logged as
                // errors and never trigger a hosts file update.
                this.LogMessage("An error was encountered while resolving the host name '" + qualifiedName + "'", exc.Message + "\r\nIn order to carry out some of the post validation checks, the installer will attempt to connect to services using the fully qualified domain name.", DeploymentLogStatus.Error);
            }
        }

        /// <summary>
        /// Writes the qualified domain name to the hosts file.
        /// </summary>
        /// <param name="qualifiedName">The domain name to use.</param>
        private void UpdateHostsFile(string qualifiedName)
        {
            try
            {
                this.LogInfoMessage("Updating the hosts file");
                // Takes the first address of this machine that is neither loopback nor IPv6; if
                // there is none, no entry is written.
                var localIp = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName())
                    .ToList().Where(ip => !IPAddress.IsLoopback(ip) && !(ip.AddressFamily == AddressFamily.InterNetworkV6))
                    .FirstOrDefault();
                if (localIp == null)
                {
                    this.LogMessage("Unable to obtain the local IP address", DeploymentLogStatus.Warning);
                    return;
                }

                var windowsLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows);
                var hostFilePath = System.IO.Path.Combine(windowsLocation, "system32\\drivers\\etc\\hosts");
                // Opens the hosts file in append mode, so existing entries are kept. Writing this
                // file usually needs administrative rights, and a denied write is caught below and
                // logged as a warning.
                using (var sw = new System.IO.StreamWriter(hostFilePath, true))
                {
                    // Writes one line made of the address, three spaces and the qualified name.
                    sw.WriteLine("{0}   {1}", localIp, qualifiedName);
                    sw.Close();
                }

                this.LogInfoMessage("Host file has been updated");
                this.LogInfoMessage("Reattempt to resolve to the domain name '" + qualifiedName + "'");

                // Passing false means a second failure cannot edit the hosts file again, so the
                // retry never recurses; a repeat failure is logged as an error.
                this.PingDomain(qualifiedName, false);
            }
            catch (System.Exception exc)
            {
                this.LogMessage("Unable to update the hosts file with the fully qualified domain name", exc.Message, DeploymentLogStatus.Warning);
            }
        }
    }
}
