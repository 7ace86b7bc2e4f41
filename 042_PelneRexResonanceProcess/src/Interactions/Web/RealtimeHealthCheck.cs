/*
 * Builds a tree of HealthMonitor nodes that reports the state of the realtime service to the
 * health-check framework. PerformHealthCheck first reads the publish addresses. It returns a
 * single node when realtime is disabled or has no address; otherwise it asks the service for its
 * status and hangs version, cache, queue and agent nodes under one main monitor. Version nodes are
 * compared with the cluster version: any difference gives a warning, and a differing major or
 * minor number makes it critical. The two AddRealtimeSubSystem overloads turn one status item into
 * a leaf under a given parent.
 */
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class RealtimeHealthCheck : HealthCheckBase
    {
        /// <summary>
        /// A null item adds nothing, so status sections the service leaves out produce no node. A
        /// false Status marks the child Critical and records the item's message, or a generic
        /// prompt when the message is blank. A true Status leaves SystemHealth unset here.
        /// </summary>
        private void AddRealtimeSubSystem(string name, string description, StatusItem statusItem, HealthMonitor parentSystem)
        {
            try
            {
                if (statusItem == null)
                {
                    // Nothing to add
                }
                else
                {
                    // Every node built in this class is typed Performance and stamped with the
                    // local time when it is created.
                    HealthMonitor subSystem = new HealthMonitor(name, description)
                    {
                        Type = eMonitorType.Performance,
                        LastRefresh = DateTime.Now
                    };

                    // status is healthy, no messages
                    if (!statusItem.Status)
                    {
                        // unhealthy
                        subSystem.SystemHealth = eSystemHealth.Critical;
                        if (!string.IsNullOrWhiteSpace(statusItem.Message))
                        {
                            subSystem.AddIssue(statusItem.Message);    
                        }
                        else
                        {
                            subSystem.AddIssue("Please validate in the realtime environment");
                        }
                    }

                    parentSystem.ChildSystems.Add(subSystem);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged; when called from the status walk
                // in PerformHealthCheck, it lands in that method's inner catch and becomes a
                // Critical issue on the main monitor.
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Follows the same rules as the StatusItem overload, but for DatabaseStatusItem; the
        /// compiler picks between the two by the argument's static type.
        /// </summary>
        private void AddRealtimeSubSystem(string name, string description, DatabaseStatusItem statusItem, HealthMonitor parentSystem)
        {
            try
            {
                if (statusItem == null)
                {
                    // Nothing to add
                }
                else
                {
                    HealthMonitor subSystem = new HealthMonitor(name, description)
                    {
                        Type = eMonitorType.Performance,
                        LastRefresh = DateTime.Now
                    };

                    // status is healthy, no messages
                    if (!statusItem.Status)
                    {
                        // unhealthy
                        subSystem.SystemHealth = eSystemHealth.Critical;
                        if (!string.IsNullOrWhiteSpace(statusItem.Message))
                        {
                            subSystem.AddIssue(statusItem.Message);
                        }
                        else
                        {
                            subSystem.AddIssue("Please validate in the realtime environment");
                        }
                    }

                    parentSystem.ChildSystems.Add(subSystem);
                }
            }
            catch (Exception ex)
            {
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This fixed text also becomes the main monitor's initial description when realtime is
        /// enabled.
        /// </summary>
        public override string Category
        {
            get
            {
                return "Realtime Service";
            }
        }

        public override string CategoryDescription
        {
            get
            {
                return "Checks the status of the realtime service";
            }
        }

        /// <summary>
        /// The details element is not read. Every path that returns gives a list holding exactly
        /// one monitor.
        /// </summary>
        public override List<HealthMonitor> PerformHealthCheck(ConnectionStrings connectionStrings, XElement details)
        {
            try
            {
                var addresses = InteractionAPIService.GetPublishAddresses(connectionStrings.OperationDatabase, connectionStrings.ClientID, true);

                if (!addresses.IsRealtimeEnabled)
                {
                    // When realtime is disabled, a single informational node with no issue and no
                    // SystemHealth set is returned, so this case is not reported as a failure.
                    return new List<HealthMonitor>
                    {
                        new HealthMonitor("No Service", "Realtime Services are not configured in this environment")
                        {
                            Type = eMonitorType.Performance,
                            LastRefresh = DateTime.Now
                        }
                    };
                }
                else
                {
                    // The name is the lowercased service address; with ?. a null address gives a
                    // null name, which the blank check below then replaces.
                    var mainMonitor = new HealthMonitor(addresses.ServiceAddress?.ToLower(), this.CategoryDescription)
                    {
                        Type = eMonitorType.Performance,
                        LastRefresh = DateTime.Now
                    };

                    // A null or blank address is renamed "Not Configured", marked Critical and
                    // returned without contacting the service.
                    if (string.IsNullOrWhiteSpace(addresses.ServiceAddress))
                    {
                        mainMonitor.Name = "Not Configured";
                        mainMonitor.SystemHealth = eSystemHealth.Critical;
                        mainMonitor.AddIssue("Please provide a value for the 'RealtimeAPIAddress' configuration setting");

                        return new List<HealthMonitor>
                        {
                            mainMonitor
                        };
                    }
                    else
                    {
                        mainMonitor.Description = "Realtime service available at " + addresses.ServiceAddress?.ToLower();

                        // This runs outside the inner try, so a failure here reaches the outer
                        // catch and is rethrown instead of being recorded as an issue.
                        var clusterVersion = ClientAccessHelper.GetClusterVersion(connectionStrings);

                        try
                        {
                            // Everything from here down sits inside the inner try. If any step
                            // throws, mainMonitor is still returned, marked Critical with the
                            // exception message, and keeps whatever children were added before the
                            // failure.
                            var rtStatus = InteractionAPIService.GetRealtimeStatus(addresses, connectionStrings.ClientID);

                            // The node name embeds the reported version string as it is, even when
                            // that string later fails to parse.
                            var mainVersion = new HealthMonitor("Realtime Version " + rtStatus.Version, "Checks the version of the service")
                            {
                                Type = eMonitorType.Performance,
                                LastRefresh = DateTime.Now
                            };
                            mainMonitor.ChildSystems.Add(mainVersion);



                            // Version.TryParse needs at least major.minor, so "5" fails and falls
                            // to the warning below. Worked examples: cluster 5.2.1 against
                            // realtime 5.2.3 gives a Warning, and 5.2.1 against 5.3.0 gives
                            // Critical because the minor numbers differ. Version.Equals compares
                            // every component, so 5.2 and 5.2.0 count as different and give a
                            // Warning.
                            if (Version.TryParse(rtStatus.Version, out Version realtimeVersion))
                            {
                                try
                                {
                                    // is the current server version set
                                    if (clusterVersion == null)
                                    {
                                        // Without a cluster version, a version that does parse
                                        // still cannot be compared, so the node only warns.
                                        mainVersion.SystemHealth = eSystemHealth.Warning;
                                        mainVersion.AddIssue("Unable to validate the realtime version as cannot detect current cluster version");
                                    }
                                    // ensure the versions are the same
                                    else if (!clusterVersion.Equals(realtimeVersion))
                                    {
                                        // Warning is set first and then raised to Critical below
                                        // when the difference reaches major or minor.
                                        mainVersion.SystemHealth = eSystemHealth.Warning;
                                        mainVersion.AddIssue($"The realtime version '{rtStatus.Version}' is different to the NORTALIA version '{clusterVersion}'");

                                        // if the version difference spans major or minor versions, then make unhealthy
                                        if (clusterVersion.Major != realtimeVersion.Major || clusterVersion.Minor != realtimeVersion.Minor)
                                        {
                                            mainVersion.SystemHealth = eSystemHealth.Critical;
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                            else
                            {
                                mainVersion.SystemHealth = eSystemHealth.Warning;
                                mainVersion.AddIssue("Unable to validate version");
                            }

                            // caches
                            if (rtStatus.Caches != null)
                            {
                                // The Caches node appears only when the status has caches. Each of
                                // the five entries adds a leaf only when it is non-null, so this
                                // node can end up with no children.
                                var cachesMonitor = new HealthMonitor("Caches", "Checks the status of each realtime cache")
                                {
                                    Type = eMonitorType.Performance,
                                    LastRefresh = DateTime.Now
                                };
                                mainMonitor.ChildSystems.Add(cachesMonitor);

                                this.AddRealtimeSubSystem("Visitor Profile Cache", "Stores the visitor profiles", rtStatus.Caches.VisitorProfile, cachesMonitor);
                                this.AddRealtimeSubSystem("Visitor History Cache", "Stores the visitor history data. This may be the same as the profile cache", rtStatus.Caches.VisitorHistory, cachesMonitor);
                                this.AddRealtimeSubSystem("Visitor Profile Backup Cache", "Stores the back up of the visitor profiles", rtStatus.Caches.VisitorBackup, cachesMonitor);
                                this.AddRealtimeSubSystem("Metadata Cache", "Stores rules, metadata and other non-visitor data", rtStatus.Caches.NonVisitorData, cachesMonitor);
                                this.AddRealtimeSubSystem("Product Recommendation Cache", "Stores product recommendation data", rtStatus.Caches.ProductRecommendations, cachesMonitor);
                            }


                            // queues
                            if (rtStatus.Queues != null)
                            {
                                // Same pattern as the caches: the Queues node appears only when
                                // queues are reported, and each null queue entry is skipped.
                                var queueMonitor = new HealthMonitor("Queues", "Checks the status of each realtime queue")
                                {
                                    Type = eMonitorType.Performance,
                                    LastRefresh = DateTime.Now
                                };
                                mainMonitor.ChildSystems.Add(queueMonitor);

                                this.AddRealtimeSubSystem("Listener Queue", "The queue listener queue", rtStatus.Queues.ListenerQueue, queueMonitor);
                                this.AddRealtimeSubSystem("Interaction Queues", "The queues used to pull back event, form, decision and profile data", rtStatus.Queues.ClientQueues, queueMonitor);
                            }


                            // agent
                            if (rtStatus.RealtimeAgent != null)
                            {
                                var realtimeMonitor = new HealthMonitor("Agent", "Checks the status of the realtime agent")
                                {
                                    Type = eMonitorType.Performance,
                                    LastRefresh = DateTime.Now
                                };
                                mainMonitor.ChildSystems.Add(realtimeMonitor);


                                // This label is kept when InProcessAgentEnabled has no value. True
                                // gives the in-process label, and false uses the agent URL, or a
                                // placeholder when the URL is blank.
                                string agentName = "Agent Service";

                                if (rtStatus.RealtimeAgent.InProcessAgentEnabled.HasValue)
                                {
                                    if (rtStatus.RealtimeAgent.InProcessAgentEnabled.Value)
                                    {
                                        agentName = "In-Process Agent";
                                    }
                                    else if (string.IsNullOrWhiteSpace(rtStatus.RealtimeAgent.AgentURL))
                                    {
                                        agentName = "Unknown Agent URL";
                                    }
                                    else
                                    {
                                        agentName = rtStatus.RealtimeAgent.AgentURL;
                                    }
                                }

                                // The agent's own availability becomes a leaf named with the label
                                // chosen above, placed before the version node.
                                this.AddRealtimeSubSystem(agentName, "Realtime Agent service availability", rtStatus.RealtimeAgent.ServiceStatus, realtimeMonitor);


                                var agentMonitor = new HealthMonitor("Realtime Agent Version " + rtStatus.RealtimeAgent.Version, "Checks the version of the service")
                                {
                                    Type = eMonitorType.Performance,
                                    LastRefresh = DateTime.Now
                                };
                                realtimeMonitor.ChildSystems.Add(agentMonitor);

                                // Unlike the service version check, a missing cluster version and
                                // an unparsable agent version both reach the same else branch and
                                // get the same generic warning.
                                if (clusterVersion != null && Version.TryParse(rtStatus.RealtimeAgent.Version, out Version agentVersion))
                                {
                                    try
                                    {
                                        if (!clusterVersion.Equals(agentVersion))
                                        {
                                            agentMonitor.SystemHealth = eSystemHealth.Warning;
                                            agentMonitor.AddIssue($"The realtime agent version '{rtStatus.RealtimeAgent.Version}' is different to the NORTALIA version '{clusterVersion}'");

                                            // if the version difference spans major or minor versions, then make unhealthy
                                            if (clusterVersion.Major != agentVersion.Major || clusterVersion.Minor != agentVersion.Minor)
                                            {
                                                agentMonitor.SystemHealth = eSystemHealth.Critical;
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                }
                                else
                                {
                                    agentMonitor.SystemHealth = eSystemHealth.Warning;
                                    agentMonitor.AddIssue("Unable to validate version");
                                }

                                // Added only when the agent reports client availability; a null
                                // value leaves no node.
                                this.AddRealtimeSubSystem("Agent Client Resources", "Client resources accessed by the realtime agent", rtStatus.RealtimeAgent.ClientAvailability, realtimeMonitor);

                                // A Databases node appears only when the agent reports databases.
                                // It holds four fixed entries, each skipped when null, followed by
                                // any auxiliary databases.
                                if (rtStatus.RealtimeAgent.Databases != null)
                                {
                                    var agentDBMonitor = new HealthMonitor("Databases", "Client databases")
                                    {
                                        Type = eMonitorType.Performance,
                                        LastRefresh = DateTime.Now
                                    };
                                    realtimeMonitor.ChildSystems.Add(agentDBMonitor);

                                    this.AddRealtimeSubSystem("Data Warehouse", "Data warehouse connectivity", rtStatus.RealtimeAgent.Databases.DataWarehouse, agentDBMonitor);
                                    this.AddRealtimeSubSystem("Pulse Database", "Pulse database connectivity", rtStatus.RealtimeAgent.Databases.PulseDatabase, agentDBMonitor);
                                    this.AddRealtimeSubSystem("Logging Database", "Logging database connectivity", rtStatus.RealtimeAgent.Databases.LoggingDatabase, agentDBMonitor);
                                    this.AddRealtimeSubSystem("Interaction Database", "Interaction database connectivity", rtStatus.RealtimeAgent.Databases.ClientOperationalDatabase, agentDBMonitor);

                                    // ?.Any() == true treats a null list and an empty one alike
                                    // and skips the loop. Two auxiliary databases with the same
                                    // name produce two nodes with the same name.
                                    if (rtStatus.RealtimeAgent.Databases.AuxDatabases?.Any() == true)
                                    {
                                        foreach (var auxDB in rtStatus.RealtimeAgent.Databases.AuxDatabases)
                                        {
                                            this.AddRealtimeSubSystem("Auxiliary Database " + auxDB.DatabaseName, "Auxiliary Database " + auxDB.DatabaseName + " connectivity", auxDB, agentDBMonitor);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");

                            // The main monitor is marked Critical whatever state its already-added
                            // children are in.
                            mainMonitor.SystemHealth = eSystemHealth.Critical;
                            mainMonitor.AddIssue("Error retrieving realtime system health, " + ex.Message);
                        }

                        return new List<HealthMonitor>
                        {
                            mainMonitor
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // This covers the address lookup, the cluster version fetch and the early-return
                // paths; the exception is logged and rethrown so the caller sees the failure.
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
