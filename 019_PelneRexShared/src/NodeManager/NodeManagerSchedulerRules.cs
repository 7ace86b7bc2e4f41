/*
 * Serializable suspension settings: global flags for workflows, client jobs and tasks, a list of
 * suspended service names, and per-client flag sets keyed by a client Guid, plus a separate rule
 * pairing a server name with one suspended flag. The classes only hold values and apply nothing
 * themselves.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace PelneRex.Shared.NodeManager
{
    [DataContract()]
    public class NodeManagerSchedulerRules
    {
        /// <summary>
        /// Starts with nothing suspended and both collections empty rather than null; a serializer
        /// that skips constructors, as DataContractSerializer does, leaves these defaults unset.
        /// </summary>
        public NodeManagerSchedulerRules()
        {
            SuspendAllWorkflows = false;
            SuspendAllClientJobs = false;
            SuspendAllTasks = false;
            SuspendedServices = new ObservableCollection<string> { };
            ClientRules = new ObservableCollection<NodeManagerClientRules>();
        }
        [DataMember()]
        public bool SuspendAllWorkflows { get; set; }
        [DataMember()]
        public bool SuspendAllClientJobs { get; set; }
        [DataMember()]
        public bool SuspendAllTasks { get; set; }
        [DataMember()]
        public ObservableCollection<string> SuspendedServices { get; set; }
        [DataMember()]
        public ObservableCollection<NodeManagerClientRules> ClientRules { get; set; }
    }

    [DataContract()]
    public class NodeManagerClientRules
    {
        /// <summary>
        /// Each client starts with all three flags off; ClientID stays Guid.Empty until it is set.
        /// </summary>
        public NodeManagerClientRules()
        {
            SuspendWorkflows = false;
            SuspendClientJobs = false;
            SuspendTasks = false;
        }
        [DataMember()]
        public Guid ClientID { get; set; }
        [DataMember()]
        public bool SuspendWorkflows { get; set; }
        [DataMember()]
        public bool SuspendClientJobs { get; set; }
        [DataMember()]
        public bool SuspendTasks { get; set; }
    }

    [DataContract()]
    public class NodeManagerServiceRule
    {
        [DataMember()]
        public string ServerName { get; set; }
        [DataMember()]
        public bool IsSuspended { get; set; }
    }
}
