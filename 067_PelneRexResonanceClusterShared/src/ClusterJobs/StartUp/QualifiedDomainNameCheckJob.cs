/*
 * Checks whether the IIS host name from ConfigurationParameters resolves through DNS, and can add
 * a hosts-file entry when it does not. Execute reads the updateHosts flag from the Options element
 * and calls PingDomain. PingDomain only cares whether the lookup throws, and on a socket failure
 * it can hand off to UpdateHostsFile. UpdateHostsFile appends a line mapping a local address to
 * the name, then calls PingDomain once more with the update turned off. As a result, at most one
 * hosts write happens per run.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp
{
    using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using PelneRex.Shared;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.Configuration.Core;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Cluster;
    using PelneRex.Shared.Security;

    [Localizable(false)]
    public class QualifiedDomainNameCheckJob : ConfigurationJob
    {
        public QualifiedDomainNameCheckJob()
        {
            Description = global::PelneRex.Shared.Globalization.Shared.CheckIfTheQualifiedDomainNameCanBeResolved;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            this.TotalStepCount = 1;
        }

        public override void Execute()
        {
            // With no host name configured the check is skipped, but the step is still marked
            // complete and "Completed" is logged.
            if (string.IsNullOrEmpty(ConfigurationParameters.IISHostName) == false)
            {
                var uri = ConfigurationParameters.IISHostName;
                try
                {
                    this.CompletedStepCount = 0;

                    this.LogInfoMessage("Resolving the domain name '" + uri + "'");
                    bool updateHostsEnabled = false;
                    // A missing Options element or updateHosts attribute gives null through the ?.
                    // chain. Only a value equal to "True" ignoring case, such as "true" or "TRUE",
                    // enables the hosts update; anything else, null included, keeps it off.
                    var updateHosts = this.RootConfigurationElement.Element("Options")?.Attribute("updateHosts")?.Value;
                    if (string.Equals("True", updateHosts, StringComparison.InvariantCultureIgnoreCase))
                    {
                        updateHostsEnabled = true;
                    }

                    this.PingDomain(uri, updateHostsEnabled);


                }
                catch (Exception ex)
                {
                    // Errors are only logged, so the step below is counted as complete on every
                    // path.
                    this.LogException(ex);
                }
            }

            this.CompletedStepCount = 1;
            this.LogInfoMessage("Completed");
        }

        /// <summary>
        /// The addresses returned are not used: success just means the name resolved. A
        /// SocketException is logged at Information when a hosts update will follow and at Error
        /// when it will not. Any other exception is logged as Error without trying the hosts file.
        /// </summary>
        private void PingDomain(string qualifiedName, bool updateHostsEnabled)
        {
            try
            {
                var entry = Dns.GetHostAddresses(qualifiedName);
            }
            catch (SocketException ex)
            {
                if (updateHostsEnabled)
                {
                    this.LogMessage("Unable to resolve the host name '" + qualifiedName + "'", ex.Message + "\r\nIn order to carry out some of the post validation checks, the installer will attempt to connect to services using the fully qualified domain name. This will need to be added to the local hosts file to allow the DNS to resolve it", DeploymentLogStatus.Information);
                }
                else
                {
                    this.LogMessage("Unable to resolve the host name '" + qualifiedName + "'", ex.Message + "\r\nPlease add the external server name to the local hosts file to allow the DNS to resolve the host name", DeploymentLogStatus.Error);
                }

                //Update hosts file
                if (updateHostsEnabled)
                {
                    this.UpdateHostsFile(qualifiedName);
                }
            }
            catch (Exception ex)
            {
                this.LogMessage("An error was encountered while resolving the host name '" + qualifiedName + "'", ex.Message + "\r\nIn order to carry out some of the post validation checks, the installer will attempt to connect to services using the fully qualified domain name.", DeploymentLogStatus.Error);
            }
        }

        private void UpdateHostsFile(string qualifiedName)
        {
            try
            {
                this.LogInfoMessage("Updating the hosts file");

                // Resolves this machine's own name and keeps the first address that is neither
                // loopback nor IPv6. FirstOrDefault gives null when none qualifies, and the check
                // below turns that into a warning and returns without touching the file.
                var localIpAddress = Dns.GetHostAddresses(Dns.GetHostName())
                    .ToList()
                    .Where(ip => (!IPAddress.IsLoopback(ip)) && (ip.AddressFamily != AddressFamily.InterNetworkV6))
                    .FirstOrDefault();

                if (localIpAddress == null)
                {
                    this.LogMessage("Unable to obtain the local IP address", DeploymentLogStatus.Warning);
                    return;
                }

                // The true argument opens the hosts file in append mode, so existing lines are
                // kept. Each run that reaches here adds another line, even for a name already
                // listed.
                using (var sw = new System.IO.StreamWriter(System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.Windows),
                    "system32\\drivers\\etc\\hosts"), true))
                {
                    sw.WriteLine("{0}   {1}", localIpAddress, qualifiedName);
                    sw.Close();
                }

                this.LogInfoMessage("Host file has been updated");
                this.LogInfoMessage("Reattempt to resolve to the domain name '" + qualifiedName + "'");
                // Passing false means a second resolution failure only logs an Error and cannot
                // call back into this method, which limits the retry to one.
                this.PingDomain(qualifiedName, false);
            }
            catch (Exception ex)
            {
                // Any failure while finding the local address or writing the file is logged as a
                // Warning and not rethrown.
                this.LogMessage("Unable to update the hosts file with the fully qualified domain name", ex.Message, DeploymentLogStatus.Warning);
            }
        }
    }
}
