using System.Collections.Generic;
using PelneRex.Shared.ClientAccess;

namespace PelneRex.Shared.Clustering
{
    /// <summary>
    /// The cluster as read by ClientAccessHelper.GetClusterDetails: its nodes with their role
    /// states, and its clients.
    /// </summary>
    public class ClusterDetails
    {
        public List<ClusterNodeDetails> Nodes { get; set; } = new List<ClusterNodeDetails>();

        public List<ClientFullDetails> Clients { get; set; } = new List<ClientFullDetails>();
    }
}
