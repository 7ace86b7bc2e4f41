using PelneRex.Shared.Serialization;
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// Base item for client summary.
    /// </summary>
    [DataContract]
    public class ClientSummary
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
        /// Icon for the client.
        /// </summary>
        [DataMember]
        public byte[] IconStream { get; set; }

        /// <summary>
        /// Database mode for the client.
        /// </summary>
        [DataMember]
        public ClientDatabaseMode DatabaseMode { get; set; }

        /// <summary>
        /// The primary color for buttons and icons.
        /// </summary>
        [DataMember]
        public Color PrimaryColor { get; set; }

        /// <summary>
        /// The secondary color for text on buttons and icons.
        /// </summary>
        [DataMember]
        public Color SecondaryColor { get; set; }

        /// <summary>
        /// The schema for data taken into the import database.
        /// </summary>
        [DataMember]
        public string DataImportSchema { get; set; }
        /// <summary>
        /// Icon has no DataMember attribute, so it is not serialized and arrives empty on the
        /// receiving side. Only IconStream travels with the contract. Icon holds whatever runtime
        /// image object the caller builds from those bytes, and it has to be filled in again after
        /// each deserialization.
        /// </summary>
        public object Icon { get; set; }
    }
}
