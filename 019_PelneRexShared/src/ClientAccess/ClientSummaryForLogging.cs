using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// Client summary for logging.
    /// </summary>
    [DataContract]
    public class ClientSummaryForLogging
    {
        /// <summary>
        /// ID for the client.
        /// </summary>
        [DataMember]
        public Guid ID { get; set; }

        /// <summary>
        /// Name of the client.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Description of the client.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Suffix to apply to databases.
        /// </summary>
        [DataMember]
        public string DatabaseSuffix { get; set; }

        /// <summary>
        /// Database mode for the client.
        /// </summary>
        [DataMember]
        public ClientDatabaseMode DatabaseMode { get; set; }
    }
}
