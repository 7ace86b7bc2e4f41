/*
 * A file storage item extended with the schema, table and column it belongs to, a catalog search
 * type and optional usage data, all serialized as data contract members.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    [DataContract]
    public class CatalogSearchFileItem : FileStorageItem
    {
        [DataMember]
        public FileCatalogSearchType CatalogFileType { get; set; }

        [DataMember]
        public string Schema { get; set; }

        [DataMember]
        public string TableName { get; set; }

        [DataMember]
        public string ColumnName { get; set; }

        [DataMember]
        public int? InUseCount { get; set; }

        [DataMember]
        public DateTime? LastUsedUTC { get; set; }
    }
}
