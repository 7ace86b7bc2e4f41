/*
 * Gives shared access to one ClusterService and one AgentService, each created on first use and
 * reused after that. AgentService addresses the node manager agent on a given server and port.
 * Each of its methods maps to one REST route and returns the typed result of the inherited
 * PerformAPIWebRequest. Values such as flags, roles, operations and instance IDs are placed into
 * the route by string interpolation.
 */
using System;
using System.ComponentModel;
using PelneRex.Resonance.ClusterShared;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.Services;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Services
{
    public class ServiceAccess
    {
        /// <summary>
        /// Cached instances, filled by the property getters below and reused by every later caller.
        /// </summary>
        private static ClusterService _ClusterService;
        private static AgentService _AgentService;

        public static ClusterService ClusterService
        {
            get
            {
                // Created only on the first access; later reads return the same object.
                if (_ClusterService == null)
                {
                    _ClusterService = new ClusterService();
                }

                return _ClusterService;
            }
        }

        public static AgentService AgentService
        {
            get
            {
                if (_AgentService == null)
                {
                    _AgentService = new AgentService();
                }

                return _AgentService;
            }
        }
    }

    /// <summary>
    /// Each method calls PerformAPIWebRequest with the same fourth and fifth arguments and targets
    /// the nodeServer and nodePort passed in.
    /// </summary>
    [Localizable(false)]
    public class AgentService : ServiceBase
    {
        public ClusterNode SetNodeManagerMasterRoleDisabledStatus(string nodeServer, int nodePort, bool isDisabled)
        {
            // The bool is interpolated with its default formatting, so disabling the role requests
            // "api/agent/node/masterrole/True".
            return PerformAPIWebRequest<ClusterNode>($"api/agent/node/masterrole/{isDisabled}", APIRequestVerb.POST, null, null, true, nodeServer, nodePort);
        }

        public Version GetVersion(string nodeServer, int nodePort)
        {
            var result = PerformAPIWebRequest<string>($"api/agent/node/version", APIRequestVerb.GET, null, null, true, nodeServer, nodePort);

            // The agent's string is parsed with Version.TryParse; for example, "2.3.1" gives a
            // Version, and null or unparseable text returns null.
            if (Version.TryParse(result, out var version))
            {
                return version;
            }

            return null;
        }

        public ClusterNode SetOnlineStatus(string nodeServer, int nodePort, bool goOnline)
        {
            return PerformAPIWebRequest<ClusterNode>($"api/agent/node/online/{goOnline}", APIRequestVerb.POST, null, null, true, nodeServer, nodePort);
        }

        public ClusterNode SetRoleOnlineStatus(string nodeServer, int nodePort, ServerRole role, bool goOnline)
        {
            // The ServerRole value appears in the route by its enum name, followed by the flag as
            // True or False.
            return PerformAPIWebRequest<ClusterNode>($"api/agent/role/{role}/{goOnline}", APIRequestVerb.POST, null, null, true, nodeServer, nodePort);
        }

        public ClusterNode GetNodeStatus(string nodeServer, int nodePort)
        {
            return PerformAPIWebRequest<ClusterNode>($"api/agent/node", APIRequestVerb.GET, null, null, true, nodeServer, nodePort);
        }

        public DeploymentCommandStatus ExecuteNodeManagerCommand(string nodeServer, int nodePort, ConfigurationParameters parameters, DeploymentOperationType deploymentOperation)
        {
            // This is the only call here that passes a value, parameters, as the third argument;
            // the operation is placed in the route by its enum name.
            return PerformAPIWebRequest<DeploymentCommandStatus>($"api/agent/command/{deploymentOperation}", APIRequestVerb.POST, parameters, null, true, nodeServer, nodePort);
        }

        public DeploymentCommandStatus ResumeNodeManagerCommand(string nodeServer, int nodePort, Guid deploymentInstanceID)
        {
            // The Guid is interpolated in its default hyphenated form to address one deployment
            // instance, the same route shape GetDeploymentLatest reads with GET.
            return PerformAPIWebRequest<DeploymentCommandStatus>($"api/agent/command/instances/{deploymentInstanceID}/resume", APIRequestVerb.POST, null, null, true, nodeServer, nodePort);
        }

        public DeploymentCommandStatus GetDeploymentLatest(string nodeServer, int nodePort, Guid deploymentInstanceID)
        {
            return PerformAPIWebRequest<DeploymentCommandStatus>($"api/agent/command/instances/{deploymentInstanceID}", APIRequestVerb.GET, null, null, true, nodeServer, nodePort);
        }

        public ConfigurationParameters DiscoverConfigurationSettings(string nodeServer, int nodePort)
        {
            return PerformAPIWebRequest<ConfigurationParameters>($"api/agent/configuration", APIRequestVerb.GET, null, null, true, nodeServer, nodePort);
        }
    }
}
