using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Prerequisites
{
    /// <summary>
    /// This class encapsulates the job to check the TCP port in XML configuration is available on this machine.
    /// </summary>
    [Localizable(false)]
    public class TCPPortCheckJob : ClientConfigurationJob
    {
        private int _portNumber;

        /// <summary>
        /// Constructor for the job to see if a TCP port is available in machine.
        /// </summary>
        public TCPPortCheckJob()
        {
            this.Description = "Determine if the port is available on this machine";
        }

        /// <summary>
        /// Pickup update on configuration element changes.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            int portNumber;
            // Only the first CheckPort element that has a portNumber attribute is used.
            var portNumberString = this.RootConfigurationElement.Elements("CheckPort")
                .Where(element => element.Attribute("portNumber") != null)
                .Select(element => element.Attribute("portNumber")?.Value).FirstOrDefault();

            if (int.TryParse(portNumberString, out portNumber))
            {
                this._portNumber = portNumber;
                this.Description = $"Determine if port {this._portNumber} is available on this machine";
            }
            else
            {
                // -1 marks the port as missing or unparsable; Execute treats any value of zero or
                // less as "no port".
                this._portNumber = -1;
                this.Description = "No port number was provided";
            }

            this.TotalStepCount = 1;
        }

        /// <summary>
        /// Executes job to determine if the port number is available on this machine.
        /// </summary>
        public override void Execute()
        {
            try
            {
                // Zero and negative numbers are rejected here, but values above 65535 are not
                // checked and would simply be reported as available.
                if (this._portNumber > 0)
                {
                    if (IsPortAvailable(this._portNumber))
                    {
                        this.LogInfoMessage("Port number {0} is available for use", this._portNumber);
                    }
                    else
                    {
                        this.LogWarningMessage("Port number {0} is currently in use, please choose a different port number or make this port available", this._portNumber);
                    }
                }
                else
                {
                    this.LogErrorMessage("No port number was provided to check");
                }

                this.CompletedStepCount = 1;
            }
            catch (Exception exc)
            {
                this.LogException(exc);
            }
        }

        /// <summary>
        /// A port counts as taken if any active TCP connection uses it as its local port, or if any
        /// TCP listener is bound to it on any address.
        /// </summary>
        private bool IsPortAvailable(int portNumber)
        {
            var ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();

            // check if port is active (either connected or listening)
            TcpConnectionInformation[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();
            foreach (TcpConnectionInformation tcpi in tcpConnInfoArray)
            {
                if (tcpi.LocalEndPoint != null)
                {
                    if (tcpi.LocalEndPoint.Port == portNumber)
                    {
                        return false;
                    }
                }
            }
            IPEndPoint[] tcpListenerEndPoints = ipGlobalProperties.GetActiveTcpListeners();
            foreach (IPEndPoint endpoint in tcpListenerEndPoints)
            {
                if (endpoint.Port == portNumber)
                {
                    return false;
                }
            }
            // UDP use is not checked, so a port bound only over UDP is reported as available.
            return true;
        }
    }
}
