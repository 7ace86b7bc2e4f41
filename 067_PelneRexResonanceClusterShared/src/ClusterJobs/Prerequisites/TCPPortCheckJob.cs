/*
 * Checks whether a configured TCP port is free on this machine. The port is parsed once when the
 * configuration element changes and kept for Execute. Execute reports a busy port only as a
 * warning and a missing port as an error, and in both cases it completes its single step.
 */
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Prerequisites
{
    using PelneRex.Shared.Globalization;

    [Localizable(false)]
    public class TCPPortCheckJob
        : ConfigurationJob
    {
        /// <summary>
        /// Holds the parsed port, or -1 when none could be parsed; Execute treats any value not
        /// above zero as missing.
        /// </summary>
        private int _portNumber;

        public TCPPortCheckJob()
        {
            this.Description = Shared.DetermineIfThePortIsAvailableOnThisMachine;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // Only the first CheckPort element with a portNumber attribute is read. If its value
            // is not an integer, such as "abc", later elements are not tried and the port becomes
            // -1.
            if (int.TryParse(this.RootConfigurationElement.Elements("CheckPort")
                .Where(element => element.Attribute("portNumber") != null)
                .Select(element => element.Attribute("portNumber")?.Value)
                .FirstOrDefault(), out var portNumber))
            {
                this._portNumber = portNumber;
                this.Description = string.Format(Shared.DetermineIfPort0IsAvailableOnThisMachine, this._portNumber);
            }
            else
            {
                this._portNumber = -1;
                this.Description = Shared.NoPortNumberWasProvided;
            }

            this.TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                if (this._portNumber > 0)
                {
                    if (this.IsPortAvailable(this._portNumber))
                    {
                        this.LogInfoMessage("Port number {0} is available for use", this._portNumber);
                    }
                    else
                    {
                        this.LogWarningMessage("Port number {0} is currently in use. If you are installing to an existing website, you can ignore this warning. Otherwise, please choose a different port number or make this port available", this._portNumber);
                    }
                }
                else
                {
                    this.LogErrorMessage("No port number was provided to check");
                }

                this.CompletedStepCount = 1;
            }
            catch (Exception ex)
            {
                this.LogException(ex);
            }
        }

        /// <summary>
        /// A port counts as taken when any active TCP connection uses it as its local port or any
        /// TCP listener is bound to it, on any local address. UDP use is not checked, and the
        /// answer reflects only the moment of the call.
        /// </summary>
        private bool IsPortAvailable(int portNumber)
        {
            var properties = System.Net.NetworkInformation.IPGlobalProperties
                .GetIPGlobalProperties();
            var connections = properties.GetActiveTcpConnections();
            foreach (var connection in connections)
            {
                if (connection.LocalEndPoint != null)
                {
                    if (connection.LocalEndPoint.Port == portNumber)
                    {
                        return false;
                    }
                }
            }

            var listeners = properties.GetActiveTcpListeners();
            foreach (var listener in listeners)
            {
                if (listener.Port == portNumber)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
