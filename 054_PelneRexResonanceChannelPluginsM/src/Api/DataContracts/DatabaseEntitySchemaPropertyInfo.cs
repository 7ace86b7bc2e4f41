/*
 * Data contract grouping schema properties under an id. The Order values make properties come
 * before id when written.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    public class DatabaseEntitySchemaPropertyInfo
    {
        /// <summary>
        /// Declared nullable: a missing properties field deserializes as null, not as an empty
        /// array.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "properties", Order = 0)]
        public DatabaseEntitySchemaProperty[]? Properties { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "id", Order = 1)]
        public long Id { get; set; }
    }
}
