/*
 * Data contract for one name/value pair in an entity schema, as listed in
 * DatabaseEntitySchemaPropertyInfo.Properties.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    public class DatabaseEntitySchemaProperty
    {
        /// <summary>
        /// Both members have Order 0, so a data-contract serializer orders them alphabetically by
        /// wire name.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "propName", Order = 0)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "value", Order = 0)]
        public string Value { get; set; }
    }
}
