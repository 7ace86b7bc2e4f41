/*
 * Data contract for a property map: the owning customer and entity ids, flat-file settings in
 * MapFlat, and the mapped properties as DataMapProperty entries.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class DataMap
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "cust_id")]
        public long CustomerId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "entity_id")]
        public long EntityId { get; set; }

        /// <summary>
        /// Settings is read from propMapFlat and Properties from propMapProps. A missing array
        /// deserializes as null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "propMapFlat")]
        public MapFlat Settings { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "propMapProps")]
        public DataMapProperty[] Properties { get; set; }
    }
}
