using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// List of clients with maintenance status.
    /// </summary>
    [DataContract]
    public class ClientList
    {
        /// <summary>
        /// List of clients available.
        /// </summary>
        [DataMember]
        public List<ClientSummary> Clients { get; set; }

        /// <summary>
        /// Flag to indicate if under maintenance mode
        /// </summary>
        [DataMember]
        public bool IsInMaintenanceMode { get; set; }

        /// <summary>
        /// Message to display as in maintenance mode
        /// </summary>
        [DataMember]
        public string StatusMessage { get; set; }
    }
}
