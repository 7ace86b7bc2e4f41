/*
 * Data contract naming a database entity and its view: the entity and view ids together with the
 * table and view names.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class DatabaseEntityName
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "entityId")]
        public long EntityId { get; set; }

        /// <summary>
        /// ViewId uses the same viewId wire name as DatabaseEntityField.ViewId.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "viewId")]
        public long ViewId { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "tableName")]
        public string TableName { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "viewName")]
        public string ViewName { get; set; }
    }
}
